/*
 * Converts IPsec authentication settings between the device's IPSEC_ENTRY objects and the strings
 * shown in the UI. Initialize must run first because it stores the property whose ID picks the
 * conversion: the authentication type or the pre-shared key. Vo2Ui reads the relevant field out of
 * an existing entry. Ui2Vo builds a new entry that holds only that field. Inputs that are
 * unrecognised or of the wrong type come back as null.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini
{
    using System;
    using System.Xml;
    using log4net;
    using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
    using Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini;

    class IPSecConvertor: IPropertyConvertor
    {
        private ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Set by Initialize. Both conversions branch on its ID, so calling either one before
        /// Initialize throws on the null reference; Ui2Vo catches that and returns null.
        /// </summary>
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            logger.Debug("DeviceController.IPSecConvertor.Vo2Ui: Started");
            // A null value, or any type other than IPSEC_ENTRY, yields null before the property ID
            // is consulted.
            if (!(value is IPSEC_ENTRY)) return null;

            logger.Debug("DeviceController.IPSecConvertor.Vo2Ui: Value != null");

            IPSEC_ENTRY ipsecEntry = value as IPSEC_ENTRY;
            if (kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_AUTH_TYPE)
            {
                logger.Debug("DeviceController.IPSecConvertor.Vo2Ui: kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_AUTH_TYPE");
                if (ipsecEntry.ike_authentication == null || ipsecEntry.ike_authentication.authentication_mode == null)
                    return null;
                string authenticationMode = ipsecEntry.ike_authentication.authentication_mode;
                // The match is exact and case-sensitive: "CERTIFICATE" becomes "Certificates",
                // "PRE_SHARED" becomes "Pre-shared Key", and any other mode yields null.
                switch (authenticationMode)
                {
                    case "CERTIFICATE":
                        return "Certificates";
                    case "PRE_SHARED":
                        return "Pre-shared Key";
                    default:
                        return null;
                }
            }
            else if (kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_PRESHARED_KEY)
            {
                logger.Debug("DeviceController.IPSecConvertor.Vo2Ui: kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_PRESHARED_KEY");
                if (ipsecEntry.ike_authentication == null)
                    return null;
                // Returned as stored, so a missing key gives null just like a missing
                // authentication block.
                return ipsecEntry.ike_authentication.shared_key;
            }
            return null;
        }

        public object Ui2Vo(object value)
        {
            try
            {
                logger.Debug("DeviceController.IPSecConvertor.Ui2Vo: Started");
                // A fresh entry is built on each call, so the result carries only the single field
                // being converted and nothing else from the device.
                IPSEC_ENTRY myEntry = new IPSEC_ENTRY();
                if (kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_AUTH_TYPE)
                {
                    logger.Debug("DeviceController.IPSecConvertor.Ui2Vo: kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_AUTH_TYPE");
                    // Ui2Vo mirrors Vo2Ui: only the exact UI strings map back to device modes, and
                    // anything else gives null.
                    if (value == null || !(value is string)) return null;
                    myEntry.ike_authentication = new IPSEC_IKE_AUTHENTICATION_ENTRY();
                     if (value.ToString() == "Certificates")
                        myEntry.ike_authentication.authentication_mode = "CERTIFICATE";
                     else if (value.ToString() == "Pre-shared Key")
                         myEntry.ike_authentication.authentication_mode = "PRE_SHARED";
                     else
                        return null;
                     return myEntry;
                }
                else if (kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_PRESHARED_KEY)
                {
                    logger.Debug("DeviceController.IPSecConvertor.Ui2Vo: kmwsProperty.ID == DeviceProperty.KMWS_IPSEC_PRESHARED_KEY");
                    if (value == null || !(value is string)) return null; 
                    myEntry.ike_authentication = new IPSEC_IKE_AUTHENTICATION_ENTRY();
                    myEntry.ike_authentication.shared_key = value.ToString();
                    return myEntry;
                }
                // Any other property ID has no mapping and yields null.
                return null;
            }
            catch (Exception exception)
            {
                // Conversion failures are logged at debug level and reported as null rather than
                // rethrown.
                LogManager.GetLogger("fenvevo.log").Debug("Exception while converting IPSec from UI to VO", exception);
                return null;
            }
        }
    } 
}
