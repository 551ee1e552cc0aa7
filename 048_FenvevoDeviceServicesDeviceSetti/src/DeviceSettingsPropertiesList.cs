namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Property IDs of the device settings that 044's SOAP section names (the IDs of 048's SOAPSectionEntBuilder:
    /// the four visible settings in their order, the hidden revocation support list and the two hidden entries
    /// the section reads for its revocation check).
    /// </summary>
    public static class DeviceSettingsPropertiesList
    {
        public const int PROP_ADVANCED_AGENT_TYPE = 5011;
        public const int PROP_ADVANCED_MANAGEMENT_SERVER_ADDRESS = 5085;
        public const int PROP_SECTION_SOAP_USE_DEFAULT_SETTING = 60279;
        public const int PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE = 60280;
        public const int PROP_SECTION_SOAP_REVOCATION_CHECK = 60281;
        public const int PROP_SECTION_SOAP_SERVER_IDENTITY_HASH = 60282;
        public const int PROP_SECTION_SOAP_REVOCATION_CHECK_SUPPORT = 60387;
    }
}
