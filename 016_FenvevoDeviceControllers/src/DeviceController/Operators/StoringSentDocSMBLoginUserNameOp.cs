namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Class to handle storing sent doc smb login username op
    /// </summary>
    public class StoringSentDocSMBLoginUserNameOp : TemplateStringOp
    {
        /// <summary>
        /// Constructor (Sets the template values)
        /// </summary>
        public StoringSentDocSMBLoginUserNameOp()
            : base(6757, "kmStoreSendingOriginalImageSMBsettingLoginName", 1) { }
    }
}
