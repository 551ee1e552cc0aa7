/*
 * Converts an on/off enum value to and from the text shown in the UI, and back. Vo2Ui turns
 * ON_OFF_TYPE into "On" or "Off", and Ui2Vo reverses that. Initialize does nothing, so the
 * converter keeps no state and needs no call order.
 */
using System.Xml;

using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal sealed class OnOffTypeConvertor : IPropertyConvertor
    {
        #region Constants
        public const string ON = "On";
        public const string OFF = "Off";
        #endregion Constants

        #region IPropertyConvertor Members

        ///<!--IGNORE-->
        public void Initialize(XmlNodeList convertorData,
                               Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
        }

        ///<!--IGNORE-->
        public object Vo2Ui(object value)
        {
            object result = null;

            if (value != null)
            {
                // The value is unboxed to ON_OFF_TYPE, so it must be that enum type. Any member
                // other than ON or OFF matches no case and returns null.
                switch ((ON_OFF_TYPE)value)
                {
                    case ON_OFF_TYPE.ON:
                        result = ON;
                        break;
                    case ON_OFF_TYPE.OFF:
                        result = OFF;
                        break;
                }
            }

            return result;
        }

        ///<!--IGNORE-->
        public object Ui2Vo(object value)
        {
            object result = null;

            if (value != null)
            {
                // A non-string becomes null and matches no case. Matching is case-sensitive, so
                // "on" or "OFF " also return null.
                switch (value as string)
                {
                    case ON:
                        result = ON_OFF_TYPE.ON;
                        break;
                    case OFF:
                        result = ON_OFF_TYPE.OFF;
                        break;
                }
            }
            return result;
        }

        #endregion
    }
}
