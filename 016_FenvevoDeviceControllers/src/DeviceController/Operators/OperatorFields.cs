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
