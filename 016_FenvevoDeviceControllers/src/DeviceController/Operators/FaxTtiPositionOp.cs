/*
 * Binds property 6157 to key kmFaxDispatchRecodePrintPosition through TemplateIntOp, with values
 * mapped by FaxTtiPosition.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxTtiPositionOp : TemplateIntOp
    {
        public FaxTtiPositionOp()
            : base(6157, "kmFaxDispatchRecodePrintPosition", 4, typeof(FaxTtiPosition))
        {
        }
    }
}
