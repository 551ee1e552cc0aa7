/*
 * String property 0x1A76 under the key "kmStoreSendingOriginalImageEncryptPDFdocPass", with 0x100
 * (256) passed to setMaxLen.
 */
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetPasswordToOpenOp : TemplateStringOp
    {
        public StoringSentDocFileSetPasswordToOpenOp()
            : base(0x1A76, "kmStoreSendingOriginalImageEncryptPDFdocPass", 0)
        {
            this.setMaxLen(0x100); 
        }
    }
}
