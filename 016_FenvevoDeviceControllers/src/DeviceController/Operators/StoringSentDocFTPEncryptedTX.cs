/*
 * Declares an integer setting, kmStoreSendingOriginalImageSecureSend, with On1Off0Enum values; all
 * behavior is inherited.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFTPEncryptedTX : TemplateIntOp
    {
        public StoringSentDocFTPEncryptedTX() : base(6764, "kmStoreSendingOriginalImageSecureSend", 0, typeof(On1Off0Enum)) { }
    }
}
