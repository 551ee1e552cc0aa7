using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Controller handler for IPv4 Auto Ip.
    /// This is a public class
    /// </summary>
    /// <remarks>
    /// kmAutoIp                .1.3.6.1.4.1.1347.42.2.1.1.1.4
    /// </remarks>
    public class IPv4AutoIpOp : TemplateIntOp
    {
        /// <summary>
        /// Index appended to the key when the base class builds messages.
        /// </summary>
        private const int kmNetworkIndex = 1;  // index to use when accessing network data        

        /// <summary>
        /// Constructor. This is a public constructor
        /// </summary>
        public IPv4AutoIpOp()
            : base(10017, "kmAutoIp", kmNetworkIndex, typeof(On3Off4Enum))
        {
        }
    }
}
