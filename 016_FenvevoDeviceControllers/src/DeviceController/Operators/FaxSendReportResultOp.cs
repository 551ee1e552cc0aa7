/*
 * Binds property 6212 to key kmFaxTxResultReportEnable through TemplateIntAutoLoadOp, also passing
 * 4 and 2104226.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxSendReportResultOp : TemplateIntAutoLoadOp
    {
        public FaxSendReportResultOp()
            : base(6212, "kmFaxTxResultReportEnable", 4, 2104226)
        {
        }
    }
}
