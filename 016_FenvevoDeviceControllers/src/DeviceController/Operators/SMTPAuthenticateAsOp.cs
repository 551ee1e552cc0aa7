/*
 * Declares property 10115 with default device index 1 and the On3Off4Enum type, leaving the work
 * to TemplateIntOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// SMTPAuthenticateAsOp class
    /// </summary>
    public class SMTPAuthenticateAsOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public SMTPAuthenticateAsOp() :
            base(10115, "", 1, typeof(On3Off4Enum))
        {
        }
    }
}
