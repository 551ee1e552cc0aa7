/*
 * Maps integer property 6210 on key kmFaxTxReportEnable to On3Off4Enum values.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxSendReportOp : TemplateIntOp
    {
        public FaxSendReportOp() : base(6210, "kmFaxTxReportEnable", 4, typeof(On3Off4Enum))
        {
        }
    }
}
