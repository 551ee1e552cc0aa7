/*
 * Exposes integer property 10113 through TemplateIntOp with an empty key at index 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SMTPServerTimeoutOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public SMTPServerTimeoutOp() : base(10113, "", kmNetworkIndex) { }
    }
}
