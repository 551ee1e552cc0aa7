/*
 * Exposes property 5076 as an integer on the kmnetIPPSenable key at network index 1, passing
 * ON3OFF4 to TemplateIntOp as the value type.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region INETIPPSENABLE

    public class IppsProtocolModeOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public IppsProtocolModeOp()
            : base(5076, "kmnetIPPSenable", kmNetworkIndex, typeof(ON3OFF4)) { }
    }
    
    #endregion
}
