namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Controller handler for SNMPv3 Enable.
    /// This is a public class
    /// </summary>
    /// <remarks>
    /// Please refer to kmdc_standard_growth_mib_2201300.mib for the OID used below:-
    ///             kmGrowthModelSNMPv3enable,              .1.3.6.1.4.1.1347.42.5.1.1.4.3.11.0
    /// </remarks>
    public class SNMPv3ProtocolModeOp : TemplateIntOp
    {
        /// <summary>
        /// Index appended to the key when the base class accesses it.
        /// </summary>
        private const int kmNetworkIndex = 1;

        /// <summary>
        /// Constructor. This is a public constructor
        /// </summary> 
        public SNMPv3ProtocolModeOp()
            : base(10150,
                    "kmGrowthModelSNMPv3enable", kmNetworkIndex, typeof(SnmpV3Enable))
        {
        }

    }
}
