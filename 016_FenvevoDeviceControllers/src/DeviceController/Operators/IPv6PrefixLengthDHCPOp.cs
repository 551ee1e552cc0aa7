/*
 * Declares property 10033 on key kmnetTcpipIpv6LinkStatefulAddressPrefix with default device index
 * 1, leaving all reads and writes to TemplateIntOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// IPv6PrefixLengthDHCPOp class
    /// </summary>
    public class IPv6PrefixLengthDHCPOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public IPv6PrefixLengthDHCPOp() :
            base(10033, "kmnetTcpipIpv6LinkStatefulAddressPrefix", 1)
        {
        }
    }
}
