/*
 * Converts the remote panel password in both directions by taking the value's string form and
 * trimming white space at both ends, so "  abc " becomes "abc"; Initialize does nothing.
 */
using System.Collections.Generic;
using System.Xml;
using KmwsDeviceController = Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class RemotePanelPasswordConvertor : IPropertyConvertor
    {

        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();


        #endregion

        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
        }

        /// <summary>
        /// A null value makes ToString throw, in either direction.
        /// </summary>
        public object Vo2Ui(object value)
        {
            return value.ToString().Trim();
        }

        public object Ui2Vo(object value)
        {
            return value.ToString().Trim();
        }


    }
}
