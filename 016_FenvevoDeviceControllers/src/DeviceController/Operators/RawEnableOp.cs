/*
 * Maps property 10210 to key kmsvRAWenable at index 1, translating values through ON3OFF4.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class RawEnableOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public RawEnableOp() : base(10210, "kmsvRAWenable", kmNetworkIndex, typeof(ON3OFF4)) { }
    }
}
