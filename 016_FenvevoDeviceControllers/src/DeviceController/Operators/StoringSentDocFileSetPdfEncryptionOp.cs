/*
 * Integer property 0x1A73 under the key "kmStoreSendingOriginalImageEncryptPDFenable", mapped as
 * on/off through On1Off0Enum.
 */
using log4net;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetPdfEncryptionOp : TemplateIntOp
    {
        public StoringSentDocFileSetPdfEncryptionOp()
            : base(0x1A73, "kmStoreSendingOriginalImageEncryptPDFenable", 0, typeof(On1Off0Enum))
        {
        }
    }
}
