/*
 * String operator that binds 10116 to kmsvSMTPaccountName at index 1; TemplateStringOp supplies
 * all behavior.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// SMTPLoginOp
    /// </summary>
    public class SMTPLoginOp : TemplateStringOp
    {
        const int kmNetworkIndex = 1;

        public SMTPLoginOp()
            : base(10116,
                   "kmsvSMTPaccountName", 1)
        {
        }
    }
}
