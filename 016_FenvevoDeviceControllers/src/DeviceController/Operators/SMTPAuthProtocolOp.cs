/*
 * Declares an integer SMTP authentication setting with On3Off4Enum values; all behavior is
 * inherited.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SMTPAuthProtocolOp : TemplateIntOp
    {
        const int kmNetworkIndex = 1;

        public SMTPAuthProtocolOp() : base(10114, "kmsvSMTPauthentication", 1, typeof(On3Off4Enum)) { }
    }
}
