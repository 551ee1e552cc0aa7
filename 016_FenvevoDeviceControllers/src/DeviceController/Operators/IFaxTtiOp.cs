/*
 * Maps integer property 6156 on key kmIfaxOutgoDispatchRecodePrintEnable to IFaxTti values.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IFaxTtiOp : TemplateIntOp
    {
        public IFaxTtiOp() : base(6156, "kmIfaxOutgoDispatchRecodePrintEnable", 0, typeof(IFaxTti))
        {
        }

    }
}
