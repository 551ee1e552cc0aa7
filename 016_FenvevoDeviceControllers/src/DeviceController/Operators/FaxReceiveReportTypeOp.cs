/*
 * Integer setting, device index 4, whose value labels load from parameter property 2104229.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxReceiveReportTypeOp : TemplateIntAutoLoadOp
    {
        public FaxReceiveReportTypeOp()
            : base(6215, "kmFaxRxResultReportOutputAhead", 4, 2104229)
        {
        }
    }
}
