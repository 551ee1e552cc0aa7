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
        DUPLEXER = 5009,
        ECOPRINT = 5022,
        RAMDISKMODE = 5085,
        AUTO_CLEAR_PANEL = 5089,
        GR20_INPUT_GROUP_MEMBER = 5420,
        GR20_INPUT_GROUP_NAME = 5422,
        FAX_REMOTE_CHANGE_NO = 6164,
        FAX_FORWARD_ADDTYPE = 6186,
        FAX_FORWARD_FAXBOX_ENABLE = 6192,
        FAX_FORWARD_SMB_PSW = 6198,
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
