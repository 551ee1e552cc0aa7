/*
 * Replaces null with an empty string in both directions and returns any non-null value unchanged,
 * whatever its type; Initialize ignores its data.
 */
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class NullToEmptyStringConvertor : IPropertyConvertor
    {
        #region IPropertyConvertor メンバ

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            
        }

        public object Vo2Ui(object value)
        {
            return value ?? "";
        }

        public object Ui2Vo(object value)
        {
            return value ?? "";
        }

        #endregion
    }
}
