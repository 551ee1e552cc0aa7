/*
 * Stores one model name as a mutable string behind a get/set property.
 */
using log4net;
using Core.CoreServices;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public class BackupRestoreModel
    {
        private string modelName;
        /// <summary>
        /// Stores and returns values unchanged, null included, and stays null until first set.
        /// </summary>
        public string ModelName
        {
            get
            {
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }
    }
}
