namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The logic types (the type attribute of a model's def\dev table, an operator's logicType)
    /// that select how an operator reads its property.
    /// </summary>
    public sealed class MappingLogicType
    {
        /// <summary>the maker's MIB, then the other vendor MIB's key as a fallback</summary>
        public const int SNMP = 1;
        /// <summary>the other vendor MIB's key only</summary>
        public const int RICOHMIB = 2;
        /// <summary>the fax output trays by port (FaxOutputTrayOp), names from the supported parameters</summary>
        public const int LIST_SET = 4;

        private MappingLogicType()
        {
        }
    }

    /// <summary>How an operator answers: over SNMP, or with a value fixed for the model.</summary>
    public enum ServiceType
    {
        SNMP = MappingLogicType.SNMP,
        STATIC = 3
    }
}
