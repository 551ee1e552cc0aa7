namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The properties of the IPv6 filters section: the ids of 048's IpFiltersIPv6SectionEntBuilder (the
    /// filter list, and the ThinPrint port the section asks to know whether ThinPrint is on).
    /// </summary>
    public static class DeviceIpFiltersIPv6SectionPropertyID
    {
        public const int PROP_ID_IPV6_FILTERS = 10051;
        public const int PROP_ID_THINPRINT_PORT = 10230;
    }
}
