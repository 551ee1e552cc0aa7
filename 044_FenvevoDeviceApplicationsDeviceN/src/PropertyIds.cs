namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The properties whose panels the RESTful and SIEM log sections tag: the property ids 048's
    /// RESTfulSectionEntBuilder gives its two visible settings, and the SIEM log section's.
    /// </summary>
    public enum PropertyIds
    {
        RESTSettings = 60231,
        RESTUserSettings = 60232,
        // the SIEM log section's panels: the ids of 048's SIEMLogSectionEntBuilder, in its order
        SyslogSetting = 60218,
        SyslogServerName = 60219,
        PortNumber = 60220,
        SyslogProtocol = 60221,
        TLSmode = 60222,
        FacilityNumber = 60223,
        RangeOfSeverity = 60224,
    }

    /// <summary>
    /// The places of the syslog transports in the SIEM log section's protocol list (UDP, TCP, TLS).
    /// </summary>
    public enum SyslogProtocol_Constants
    {
        UDP = 0,
        TCP = 1,
        TLS = 2,
    }
}
