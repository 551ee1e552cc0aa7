// Property ids that 027's sections tag their rows with. Where a section's builder (048) names the
// ids, they are its ids in the builder's order; the others' values were lost and are numbered here
// (84000 on, after 048's), so that a row whose id no builder and no model gives stays empty.
namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>APLFilterSection's rows (APLFilterSectionEntBuilder).</summary>
    public enum SpecialId
    {
        APLUSBFilter = 60697,
        LogPrinterFilter1 = 60698,
        LogPrinterFilter2 = 60699,
        LogPrinterFilter3 = 60700,
        LogPrinterFilter4 = 60701,
        StartOfString = 60702,
        EndOfString = 60703,
    }

    /// <summary>ICCProfileSettings' rows (ICCProfileSettingsSectEntBuilder, in its order).</summary>
    public enum PropId
    {
        IDC_USE_ICCPROFILE_W = 60442,
        IDC_RGB_SOURCEPROFILE_W = 60443,
        IDC_RGB_RENDERINGINTENT_W = 60444,
        IDC_GRAY_CIE_SOURCE_W = 60446,
        IDC_CMYK_SIMPROFILE_W = 60445,
        IDC_GCR_LEVEL_W = 60447,
        IDC_CONVERT_SPOT_W = 60448,
    }

    /// <summary>ReceptionSetting3's rows.</summary>
    public enum DevicePropertyId
    {
        DuplexPrinting = FaxPropertyIDs.DuplexPrinting,
        ReductionOverride = 84000,
        FaxReceive = 84001,
        Silent3 = 84002,
        DialNumberMode = 84003,
        DialNumber = 84004,
        DialInFaxNumber = 84005,
    }

    /// <summary>PageControl's rows.</summary>
    public enum PropertyEnum
    {
        ePROP_ENABLE_DUPLEX = 84010,
        ePROP_DEFAULT_DUPLEX_TYPE = 84011,
        ePROP_DEFAULT_COPIES = 84012,
        ePROP_ORIENTATION_TYPE = 84013,
    }

    /// <summary>The fax rows of DefaultWC2 and the media type rows of MediaType (the rows' tags are ints).</summary>
    public static class PropertyIDs
    {
        public const int FAX_LINE = 84020;
        public const int FAX_LOCAL_FAX_NUMBER = 84021;
        public const int FAX_NAME = 84022;
        public const int FAX_LOCAL_FAX_ID = 84023;
        public const int FAX_NUMBER_DISPLAY = 84024;
        public const int FAX_TX_START_SPEED = 84025;
        public const int FAX_RX_START_SPEED = 84026;
        public const int ECM_TX = 84027;
        public const int ECM_RX = 84028;
        public const int FAX_LOCAL_FAX_SUBNAME = 84029;
        public const int MT_AVAILABLE_MEDIA = 84040;
        public const int MT_DENSITY = 84041;
        public const int MT_DUPLEX = 84042;
        public const int MT_HAS_MP = 84043;
        public const int MT_LOGIC_TYPE = 84044;
        public const int MT_MULTIPLEX = 84045;
        public const int MT_TEMPERATURE = 84046;
        public const int MT_USER_MEDIA = 84047;
        public const int MT_WEIGHT = 84048;
    }

    /// <summary>DefaultWC3Alphard's rows: the fax settings of DefaultWC2's, per port, and the account name.</summary>
    public enum DeviceProperties
    {
        FaxLine = PropertyIDs.FAX_LINE,
        LocalFaxNumber = PropertyIDs.FAX_LOCAL_FAX_NUMBER,
        LocalFaxName = PropertyIDs.FAX_NAME,
        TerminalId = PropertyIDs.FAX_LOCAL_FAX_ID,
        FaxNumberDisplay = PropertyIDs.FAX_NUMBER_DISPLAY,
        FaxTxStartSpeed = PropertyIDs.FAX_TX_START_SPEED,
        FaxRxStartSpeed = PropertyIDs.FAX_RX_START_SPEED,
        FaxECMTx = PropertyIDs.ECM_TX,
        FaxECMRx = PropertyIDs.ECM_RX,
        LocalFaxSubname = PropertyIDs.FAX_LOCAL_FAX_SUBNAME,
        OutgoingTelephoneNumberAccountName = 84030,
    }

    /// <summary>MediaInput's other rows: the paper selection and tray switching settings.</summary>
    public static class SettingsStorage
    {
        public const int TORLELIN_AUTO_SWITCHING = 84120;
        public const int TORLELIN_MP_TRAY_MODE = 84121;
        public const int TORLELIN_MEDIA_INPUT_PAPER_SELECTION = 84122;
        public const int TORLELIN_AUTO_CASSETTE_CHANGE = 84123;
        public const int TORLELIN_TRAY_GROUP_MODE_V2 = 84124;
    }
}
