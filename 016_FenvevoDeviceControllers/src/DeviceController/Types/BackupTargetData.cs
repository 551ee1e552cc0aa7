/*
 * Pairs a backup target string with a checked flag, and Init lists both properties for the base
 * type to save.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class BackupTargetData : BaseDeviceControllerType
    {
        private string targetData;
        private bool isChecked;
        public string TargetData
        {
            get
            {
                return targetData;
            }
            set
            {
                targetData = value;
            }
        }
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }
        /// <summary>
        /// Each entry must match a property name exactly, and the compiler does not check these
        /// strings.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("TargetData");
            savePropertiesNames.Add("IsChecked");
        }
    }
}
