/*
 * Reports whether any certificate status entry in a device array is assigned through SCEP,
 * returning true or false. The reverse direction passes non-null values through unchanged. Two
 * helpers translate signature method names between enum-style text and display text.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Ui2Vo and the signature helpers read no state from this converter.
    /// </summary>
    class CertificateAssignmentProtocolConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        private KmwsProperty _torlelinProperty;
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            this._torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            if (value == null)
                return null;
            // An input that is not a DEVICE_CERTIFICATE_STATUS_ENTRY array returns null rather
            // than false.
            DEVICE_CERTIFICATE_STATUS_ENTRY[] deviceSslInformation = value as DEVICE_CERTIFICATE_STATUS_ENTRY[];
            if (deviceSslInformation == null)
                return null;
            try
            {
                // Stops at the first SCEP protocol found in any entry; entries with a null
                // protocol list are skipped, and an empty array gives false.
                foreach (DEVICE_CERTIFICATE_STATUS_ENTRY device_info in deviceSslInformation)
                {
                    if (device_info.assignment_protocol != null)
                    {
                        foreach (ASSIGNMENT_PROTOCOL_TYPE type in device_info.assignment_protocol)
                        {
                            if (type == ASSIGNMENT_PROTOCOL_TYPE.SCEP)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("CertificateAssignmentProtocolConvertor.Vo2Ui() Ex:", ex);
                // Any failure while scanning is logged at debug level and reported as false.
                return false;
            }
            return false;
        }

        public object Ui2Vo(object value)
        {
            if (value == null)
                return null;
            //used to define the method type.
            switch (this._torlelinProperty.ID)
            {

                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Known enum names become their display text, for example "IMAGE2" becomes "image 2"; any
        /// other text is returned as it came in.
        /// </summary>
        public string convertValuesToUI(string signatureMethod)
        {
            switch (signatureMethod)
            {
                case "NAME":
                    return "Name";
                case "IMAGE1":
                    return "image 1";
                case "IMAGE2":
                    return "image 2";
                case "IMAGE3":
                    return "image 3";
                default:
                    return signatureMethod;
            }
        }

        /// <summary>
        /// Inverse of convertValuesToUI; any unrecognised text, including null, falls back to NAME.
        /// </summary>
        public SIGNATURE_METHOD_TYPE convertMethodType(string mTYPE)
        {
            switch (mTYPE)
            {
                case "Name":
                    return SIGNATURE_METHOD_TYPE.NAME;
                case "image 1":
                    return SIGNATURE_METHOD_TYPE.IMAGE1;
                case "image 2":
                    return SIGNATURE_METHOD_TYPE.IMAGE2;
                case "image 3":
                    return SIGNATURE_METHOD_TYPE.IMAGE3;
                default:
                    return SIGNATURE_METHOD_TYPE.NAME;
            }
        }

        /// <summary>
        /// There are 25.4 millimetres in an inch, so dividing millimetres by this value gives
        /// inches.
        /// </summary>
        public const double MmToInch = 25.4;
    }
}
