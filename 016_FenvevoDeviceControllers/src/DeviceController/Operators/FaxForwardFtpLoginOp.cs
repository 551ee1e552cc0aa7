namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Represnts Fax Fowar FTP Login
    /// This operator handle all actions of this param, with the exception of
    /// the Fax device check peformed, in the parent class.
    /// </summary>
    public class FaxForwardFtpLoginOp : TemplateStringOp
    {
        public FaxForwardFtpLoginOp()
            : base(6200, "kmFaxForwardFTPuserName", 4)
        {
            // The login is limited to 64 characters.
            setMaxLen(64);
        }      
    }
}
