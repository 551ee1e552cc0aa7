/*
 * The same TemplateStringOp pattern with property ID 6763, key
 * kmStoreSendingOriginalImageFTPsettingLoginPasswd, and 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    public class StoringSentDocFTPLoginPasswordOp : TemplateStringOp {
        public StoringSentDocFTPLoginPasswordOp() : 
                base(6763, "kmStoreSendingOriginalImageFTPsettingLoginPasswd", 1) {
        }
    }
}
