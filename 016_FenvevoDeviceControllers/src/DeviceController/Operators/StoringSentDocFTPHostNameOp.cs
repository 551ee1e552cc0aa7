/*
 * A TemplateStringOp with property ID 6759, key kmStoreSendingOriginalImageFTPsettingAddr, and 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    public class StoringSentDocFTPHostNameOp : TemplateStringOp {
        public StoringSentDocFTPHostNameOp() : 
                base(6759, "kmStoreSendingOriginalImageFTPsettingAddr", 1) {
        }
    }
}
