/*
 * Reads the SNMPv3 read-only user name as a string at network index 1.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{    
    public class SNMPv3ROUserNameOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;

        public SNMPv3ROUserNameOp() : base(10155, "kmGrowthModelReadOnlyUserName", kmNetworkIndex) { }
    }
}
