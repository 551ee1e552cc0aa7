namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>Positions of the values in a device's reply (ContextData).</summary>
    public enum INDEX
    {
        INDEX_0 = 0,
        INDEX_1 = 1,
        INDEX_2 = 2,
        INDEX_3 = 3,
    }

    /// <summary>What an operator's message does: read (TYPE_GET) or write a value (TYPE_VALUE).</summary>
    public enum OperateType
    {
        TYPE_GET = AdaptorMessage.GET,
        TYPE_VALUE = AdaptorMessage.SET,
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The branches of an operator (its logicType, the type attribute of the model's def\dev
    /// table: 1, 2, 3), under the names the operators give them.
    /// </summary>
    public static class LogicType
    {
        public const int LogicType1 = 1;
        public const int LogicType2 = 2;
        public const int LogicType3 = 3;
        public const int Type1 = 1;
        public const int Type2 = 2;
        public const int Type3 = 3;
        public const int TYPE_A = 1;
        public const int TYPE_B = 2;
        public const int TYPE_C = 3;
    }

    /// <summary>The hrDevice index of the fax unit (the fax keys' first index).</summary>
    public enum FaxCommonIndex
    {
        MASTER_INDEX = 4,
    }

    /// <summary>Property ids of operators that name theirs.</summary>
    public enum OperatorTypes
    {
        DUPLEXER = DeviceProperty.DEV_DUPLEXER,
        ECOPRINT = 5022,
        RAMDISKMODE = 5085,
        AUTO_CLEAR_PANEL = 5089,
        GR20_INPUT_GROUP_MEMBER = 5420,
        GR20_INPUT_GROUP_NAME = 5422,
        FAX_REMOTE_CHANGE_NO = 6164,
        FAX_FORWARD_ADDTYPE = 6186,
        FAX_FORWARD_FAXBOX_ENABLE = 6192,
        FAX_FORWARD_SMB_PSW = 6198,
        CUSTOM_YSIZE = 5406,
        PRINT_SPEED = DeviceProperty.DEV_PRINTSPEED,
        SCAN_DENSITY = 7195,
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>Property ids and MIB names of operators that name theirs.</summary>
    public static class OperatorConstants
    {
        /// <summary>the fax firmware version (5020, as FaxSystemFirmwareOp reads it)</summary>
        public const int KM_FAX_FIRMWARE_VERSION = 5020;
        public const string KM_FAX_FIRMWARE_VERSION_KEY = "kmFaxApliFirmwareVersion";
        /// <summary>copies (CopiesOp) and the range the model gives for them</summary>
        public const int COPIES = 5025;
        public const int SUPPORTED_COPIES = 2104456;
        /// <summary>the printer's free memory in KB (MemoryAvailableOp) and its two logic types: the printer's memory devices or hrStorage</summary>
        public const int MEMORY_AVAILABLE = 7019;
        public const int NS_SNMP_LOGIC_HRPRINTER = 1;
        public const int NS_SNMP_LOGIC_HRSTORAGE = 2;
        /// <summary>the media type of received faxes (FaxMediaTypeOp); the media names and input media types it reads; the model's media type names</summary>
        public const int KM_FAX_MEDIA_TYPE = 6170;
        public const string KM_FAX_MEDIA_TYPE_KEY = "kmFaxIncomMediaType";
        public const int MEDIA_NAMES_SNMP = 5500;
        public const int INPUT_MEDIA_TYPE_SNMP = 5509;
        public const int SUPPORTED_MEDIATYPE_NAMES = 2104203;
        /// <summary>the fax forwarding's ECM (6195) and SMB login name (6196)</summary>
        public const int KM_FAX_FORWARD_FAX_ECM = 6195;
        public const string KM_FAX_FORWARD_FAX_ECM_KEY = "kmFaxForwardFaxEcm";
        public const int KM_FAX_FORWARD_SMB_NAME = 6196;
        public const string KM_FAX_FORWARD_SMB_NAME_KEY = "kmFaxForwardSmbLoginName";
        /// <summary>the rejected numbers list (6209) and the most entries the model takes</summary>
        public const int KM_FAX_FAXRECEIVE_REJECT_NUMBER = 6209;
        public const string KM_FAX_FAXRECEIVE_REJECT_NUMBER_KEY = "kmFaxIncomRejectNumber";
        public const int KM_FAX_FAXRECEIVE_SUPPORTED_REJETCT_NUMBERS = 2104342;
        /// <summary>high-compression PDF: its image quality and whether the scanner has it (ScanHcpdSupportOp)</summary>
        public const int KM_SCAN_HCPDF_QUALITY = 7193;
        public const string KM_SCAN_HCPDF_QUALITY_KEY = "kmscnHcpdfImageQuality";
        public const int KM_SCAN_HCPDF_SUPPORT = 6127;
        /// <summary>the unit of the custom original sizes</summary>
        public const int KM_SCAN_ORIGINAL_SIZE_UNIT = 5412;
        public const string KM_SCAN_ORIGINAL_SIZE_UNIT_KEY = "kmscnCustomOriginalSizeUnit";
        /// <summary>the scan resolution (6105)</summary>
        public const int KM_SCAN_RESOLUTION = 6105;
        public const string KM_SCAN_READER_RESOLUTION_KEY = "kmscnReaderResolution";
        /// <summary>the printer's page counter (7022, PrintedPagePrinterCountOp: the sheets the printer controller put out)</summary>
        public const int KM_CTLRHARDWARE_TOTAL_SHEET_OUT_COUNTER = DeviceProperty.DEV_PRINTEDPAGEPRINTERCOUNT;
        public const string KM_CTLRHARDWARE_TOTAL_SHEET_OUT_COUNTER_KEY = "kmCtlrHardwareTotalSheetOutCounter";
        /// <summary>the input tray group mode (TrayGroupModeOp)</summary>
        public const int KM_INPUT_GROUP_MODE = 7194;
        public const string KM_INPUT_GROUP_MODE_KEY = "kmprnInputGroupMode";
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public static class OperatorUtil
    {
        /// <summary>
        /// How a page counter is read (the counter operators' logic types, as MonochromePageCountOp
        /// numbers them): summed over the engines' MFP counters, one device counter, the Ralvirix
        /// counters, or summed over engines that are not combined.
        /// </summary>
        public enum TEMPLATE
        {
            MFP_LOGIC = 1,
            DEVICE_LOGIC = 2,
            RALVIRIX_LOGIC = 3,
            DYNASTY_LOGIC = 4,
        }
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>The printer's hrDevice index (its input trays and media).</summary>
    public enum JalrovikPrinterTrayIndex
    {
        tray1 = 1,
    }

    /// <summary>The kmNetwork table's row of the TCP/IP interface (the network operators' index 1).</summary>
    public enum JalrovikNetworkInterfaceIndex
    {
        TCP_IP = 1,
    }

    /// <summary>Firmware types (FirmwareInfoOp) of the optional cassettes and the ECM.</summary>
    public enum Option_Cassette_Index
    {
        CASSETTE2 = FirmwareInfoOp.FWTYPE_OPTION_CASSETTE2,
        CASSETTE3 = FirmwareInfoOp.FWTYPE_OPTION_CASSETTE3,
        CASSETTE4 = FirmwareInfoOp.FWTYPE_OPTION_CASSETTE4,
        ECM = FirmwareInfoOp.FWTYPE_ECM,
    }

    /// <summary>Firmware types (FirmwareInfoOp) of the panel's boards.</summary>
    public enum KECMBasicFirmwareIndex
    {
        PANEL_BOARD_VERSION = FirmwareInfoOp.FWTYPE_PANEL_OPTION_MSG,
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>MIB names (Conf\SnmpOid.xml) of the job status and sending settings, each its own name.</summary>
    public static class kmJobStatusOIDs
    {
        public const string kmDefaultAgentProgramKey = "kmDefaultAgentProgramKey";
        public const string kmMediaColorCoverageHighCounterItem = "kmMediaColorCoverageHighCounterItem";
        public const string kmStoreSendingOriginalImageJPEGimageQuality = "kmStoreSendingOriginalImageJPEGimageQuality";
    }
}


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The message types as the IPv6 operators spell them (DataType.AT_GET, DataType.Enum.READ).
    /// </summary>
    public static class DataType
    {
        public const sbyte AT_GET = AdaptorMessage.GET;
        public const sbyte AT_SET = AdaptorMessage.SET;

        public static class Enum
        {
            public const sbyte READ = AT_GET;
            public const sbyte WRITE = AT_SET;
        }
    }

    /// <summary>The two logic types of FaxBoardOp: the fax firmware is read, or the fax localization.</summary>
    public static class Operator
    {
        public const int DATA_GETTER_LOGIC = 1;
        public const int SETTINGS_LOGIC = 2;
    }

    /// <summary>Device property ids the operators name by their objects.</summary>
    public enum ObjDeviceProptyID
    {
        firmwareVersionOption = OperatorConstants.KM_FAX_FIRMWARE_VERSION,
        prtUISetting = 5032,
        uiPanelLanguageName = 7190,
        jobReceptionTimeStartOp = 5062,
        uiOptionFlag = 7191,
    }

    /// <summary>The logic type of operators whose values the model's supported parameters give.</summary>
    public enum LogicTypes
    {
        AUTOLOAD = 1,
    }

    /// <summary>What a user may do with a setting, as flags.</summary>
    public static class Permission_Field
    {
        public const int PM_WRITE_PERMISSION = 0x01;
        public const int PM_USER_POLLING = 0x02;
        public const int PM_KNOW_BOOK = 0x04;
        public const int PM_LOCAL_SETTING = 0x08;
        public const int PM_ADMIN_PERMISSION = 0x10;
    }

    /// <summary>The logic type of models whose custom sizes are kept per tray (CustomYSizeOp).</summary>
    public static class UiOperatorFactory
    {
        public const int GROUP_GRADE_1 = 2;
    }

    /// <summary>The supported parameter that names the standard scan's location (ScnFileNameOp).</summary>
    public enum UiDeviceState
    {
        StandardScan = 2104500,
    }

    /// <summary>The logic types of FuncBasePrintedFullPageCount: a colour MFP or a black and white one.</summary>
    public static class PhysicalType
    {
        public const int COLOR_MFP = 1;
        public const int BLACK_WHITE_MFP = 2;
    }

    /// <summary>The logic types of IPv4IPAddressOp: MIB-II, then SEH; or the maker's IP address key.</summary>
    public enum IP_ADDRESS_RESOURCE
    {
        MIB_II_And_SEH = 1,
        IP = 2,
    }

    /// <summary>The logic types of ScanOriginalImagesCustomNameCopy: which custom name key is read.</summary>
    public enum SCAN_ORIGINAL_IMAGES_CUSTOM_NAME_MODE
    {
        ORIGINAL_QUALITY_CUSTOM_NAME = 1,
        ORIGINAL_QUALITY_DOWNLOAD_CUSTOM_NAME = 2,
    }

    /// <summary>The printing permission of an encrypted PDF (StoringSentDocFileSetPrintingAllowedOp).</summary>
    public enum StoringSentDocFileSetPrintingAllowedType
    {
        NotAllowed = 0,
        LowReslution = 1,
        Allowed = 2,
    }

    /// <summary>The fax line the device info (kmFaxDeviceSettingInfo) reports, as FaxReceiveOp tests it.</summary>
    public enum KATDeviceFaxEnums
    {
        BYPASS_FAX = 1,
        LINAEMTRANS_WITHOUT_TEL = 2,
        VIRTUAL_HANGUP = 3,
        SIMPLIFIED_FINE = 4,
        BUS_LINE = 5,
    }

    /// <summary>The fax reception modes, the codes FaxReceiveOp's table names.</summary>
    public enum JalrovikFaxReceptionModeBasic
    {
        AUTO_NORMAL = 1,
        AUTO_FAX_TEL = 2,
        AUTO_TAD = 3,
        AUTO_DRD = 4,
        MANUAL = 5,
    }

    /// <summary>MIB names (Conf\SnmpOid.xml) of the IEEE 802.1X operators.</summary>
    public static class Keys
    {
        public const string DEVICE_8021X_CLIENT_NAME_KEY = "kmnet8021xClientName";
        public const string DEVICE_8021X_EAP_CERTIFICATION_ADMIN_STATUS_KEY = "kmnet8021xEapAdminStatus";
    }

    // The values of the template operators' properties, each under the name of its operator.
    public enum CopyMTypeEnabled { Off = 0, On = 1 }
    /// <summary>the Printer MIB's size units (prtMediaPathMediaSizeUnit)</summary>
    public enum CustomSizeUnit { inch = 3, mm = 4 }
    public enum OriginalSizeUnit { inch = 3, mm = 4 }
    public enum DrdPattern { pattern_0 = 0, pattern_1 = 1, pattern_2 = 2, pattern_3 = 3 }
    public enum FaxForwardFileFormat { PDF = 1, TIFF = 2 }
    public enum FaxForwardTime { AllDay = 1, Time = 2 }
    public enum FaxReceiveReduction { Off = 0, On = 1 }
    public enum FaxTti { On = 3, Off = 4 }
    public enum FaxTtiPosition { Outside = 1, Inside = 2 }
    public enum IFaxTti { On = 3, Off = 4 }
    public enum IFaxTtiPosition { Outside = 1, Inside = 2 }
    public enum OutputCollate { Off = 0, Collate = 1 }
    public enum OutputOffset { Off = 0, On = 1 }
    public enum SnmpV3Enable { ON = 3, OFF = 4 }
}

namespace Fenvevo.Device.Snmp
{
    /// <summary>The adaptor type, the message types and the MIB names of CopiesOp and MemoryAvailableOp.</summary>
    public static class SnmpConstants
    {
        public const string ADAPTER_TYPE = "Snmp";
        public const sbyte NS_SNMP_MESSAGE_TYPE_GET = Fenvevo.Device.Controllers.DeviceController.AdaptorMessage.GET;
        public const sbyte NS_SNMP_MESSAGE_TYPE_SET = Fenvevo.Device.Controllers.DeviceController.AdaptorMessage.SET;
        public const string NS_SNMP_KEY_COPIES = "kmprnCopies";
        public const string NS_SNMP_KEY_PRINTER_MEMORY_TOTALSIZE = "kcprtMemoryDeviceTotalSize";
        public const string NS_SNMP_KEY_PRINTER_MEMORY_USED = "kcprtMemoryDeviceUsedSize";
        public const string NS_SNMP_KEY_PRINTER_MEMORY_ALLOC_UNIT = "hrStorageAllocationUnits";
        public const string NS_SNMP_KEY_PRINTER_MEMORY_STORAGE_TOTALSIZE = "hrStorageSize";
        public const string NS_SNMP_KEY_PRINTER_MEMORY_STORAGE_USED = "hrStorageUsed";
    }
}

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// A test chart to print (PrintTestChartOp, 027's offset dialog): the feeder and the page size,
    /// in the order of the dialog's lists. Sent as a PJL job of one page that names both.
    /// </summary>
    public class TestChartValue
    {
        public enum Feeder
        {
            MPTray = 0,
            Cassette1 = 1,
            Cassette2 = 2
        }

        public enum PageSize
        {
            Letter = 0,
            A4 = 1
        }

        private static readonly string[] sources = { "MPTRAY", "TRAY1", "TRAY2" };
        private readonly Feeder feeder;
        private readonly PageSize pageSize;

        public TestChartValue(Feeder feeder, PageSize pageSize)
        {
            this.feeder = feeder;
            this.pageSize = pageSize;
        }

        public override string ToString()
        {
            const string uel = "\u001B%-12345X";
            return uel + "@PJL JOB NAME=\"TEST CHART\"\r\n"
                + "@PJL SET PAPER=" + pageSize.ToString().ToUpperInvariant() + "\r\n"
                + "@PJL SET MEDIASOURCE=" + sources[(int)feeder] + "\r\n"
                + "@PJL ENTER LANGUAGE=PCL\r\n"
                + "TEST CHART " + feeder + " " + pageSize + "\f"
                + uel + "@PJL EOJ\r\n" + uel;
        }
    }
}
