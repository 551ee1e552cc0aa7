/*
 * Translates the authentication-setting ON_OFF_TYPE enum to the display strings "On" and "Off" and
 * back; each direction returns null for null or unrecognised input.
 */
using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Converter Class for converting KMWS OnOffType to display On and Off
    /// </summary>
    internal sealed class OnOffTypeAuthenticationConvertor : IPropertyConvertor
    {
        public const string ON = "On";
        public const string OFF = "Off";

        /// <summary>
        /// No setup is needed because the converter holds no state, so convertorData and
        /// kmwsProperty are not read.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
        }

        public object Vo2Ui(object value)
        {
            object result = null;

            if (value != null)
            {
                // Expects a boxed ON_OFF_TYPE; an enum value other than ON or OFF falls through
                // the switch and leaves result null.
                ON_OFF_TYPE onOffValue = (ON_OFF_TYPE) value;

                switch (onOffValue)
                {
                    case ON_OFF_TYPE.OFF:
                        result = OFF;
                        break;

                    case ON_OFF_TYPE.ON:
                        result = ON;
                        break;
                }
            }

            return result;
        }

        public object Ui2Vo(object value)
        {
            object result = null;

            if (value != null)
            {
                // The as-cast turns a non-string input into null, which matches no case; matching
                // is also case-sensitive, so "on" yields null too.
                string onOffValue = value as string;

                switch (onOffValue)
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
    }
}
