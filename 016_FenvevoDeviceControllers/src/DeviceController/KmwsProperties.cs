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

        // the ids of Operators.cs's operators, as the settings tables (048 UIProperty) give them
        ePropKM_PRINTER_PAGE_ORIENTATION_DEF = 5027,
        ePropKM_OVERRIDE_A4_LETTER = 5059,
        ePropKM_PRINTER_GLOSS_MODE = 5081,
        ePropKM_AUTO_CLEAR_TIME_SWITCH = 5088,
        ePropKM_PRINTER_DEFAULT_EMULATION = 5651,
        ePropKM_SCAN_ORIGINAL_SIZE = 6100,
        ePropKM_SCAN_IMAGE_PHOTO_DENSITY = 6111,
    }
}
