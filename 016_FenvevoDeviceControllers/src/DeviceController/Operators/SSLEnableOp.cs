/*
 * Maps integer property 10200 to its key at index 1, translating values through ON3OFF4.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SSLEnableOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public SSLEnableOp() : base(10200, "kmGrowthModelSSLenable", kmNetworkIndex, typeof(ON3OFF4)) { }
    }
}
