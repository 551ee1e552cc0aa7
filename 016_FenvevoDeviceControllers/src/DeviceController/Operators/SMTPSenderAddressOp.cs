/*
 * Exposes property 10120 as a string on the kmsvSMTPsenderAddress key at network index 1, with all
 * reading and writing inherited from TemplateStringOp.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region SMTP SenderAddress

    public class SMTPSenderAddressOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;

        public SMTPSenderAddressOp()
            : base(10120, "kmsvSMTPsenderAddress", kmNetworkIndex) { }
    }

    #endregion
}
