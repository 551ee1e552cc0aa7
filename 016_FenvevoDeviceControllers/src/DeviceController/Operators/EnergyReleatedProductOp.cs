/*
 * Declares property 5184 on key kmErpMode with default device index 1, leaving all reading and
 * writing to TemplateIntOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public sealed class EnergyReleatedProductOp : Fenvevo.Device.Controllers.DeviceController.Operators.TemplateIntOp
    {
        public EnergyReleatedProductOp()
            : base(5184, "kmErpMode", 1)
        {
        }
    }
}
