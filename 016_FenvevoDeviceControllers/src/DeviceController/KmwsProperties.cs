namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Ids of the web-service properties that the convertors and validators test by name (the
    /// external LDAP address book of the device's network settings), numbered after
    /// DeviceProperty's own ids.
    /// </summary>
    public enum KmwsProperties
    {
        ExAddressBookLDAPEnabled = 7300,
        ExAddressBookLDAPName,
        ExAddressBookLDAPServerName,
        ExAddressBookLDAPPort,
        ExAddressBookLDAPTimeout,
        ExAddressBookLDAPAuth,
        ExAddressBookLDAPSearch,
        ExAddressBookLDAPUsr,
        ExAddressBookLDAPPwd,
        ExAddressBookLDAPMode,
        ExAddressBookLDAPDisplay,
        ExAddressBookMaxSearchResults,
    }

    /// <summary>The error codes a web-service property's conversion gives in its ErrorResult.</summary>
    public enum KmwsResults
    {
        INTERNAL_SERVER_ERROR = 8001,
    }

    /// <summary>Property ids that the validators report as skipped or read the supported values of.</summary>
    public enum PropID
    {
        ePropKM_PANEL_CONFIGURATION_FUNC_KEY = 7320,
        ePropKM_PORT_RANGE_FRINT,
        ePropKM_IPSEC_V6_SUPPORTED_ENC_ALG,
    }
}
