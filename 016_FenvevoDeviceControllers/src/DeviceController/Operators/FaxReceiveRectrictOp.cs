/*
 * Binds property 6206 to key kmFaxIncomePasswordEnable through TemplateIntAutoLoadOp, also passing
 * 4 and 2104223.
 */
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxReceiveRectrictOp : TemplateIntAutoLoadOp
    {
        public FaxReceiveRectrictOp()
            : base(6206, "kmFaxIncomePasswordEnable", 4, 2104223)
        {
        }
    }
}
