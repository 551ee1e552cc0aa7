/*
 * Exposes string property 10193 through TemplateStringOp with an empty key.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IEEEPasswordOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;

        public IEEEPasswordOp() : base(10193, "", kmNetworkIndex) { }
    }
}
