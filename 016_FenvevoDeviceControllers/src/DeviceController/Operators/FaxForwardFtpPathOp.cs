namespace Fenvevo.Device.Controllers.DeviceController.Operators
{    
    /// <summary>
    /// Represnts Fax Forward path
    /// This operator handle all actions of this param, with the exception of
    /// the Fax device check peformed, in the parent class.
    /// </summary>
    public class FaxForwardFtpPathOp : TemplateStringOp
    {
        public FaxForwardFtpPathOp()
            : base(6203, "kmFaxForwardFTPpath", 4)
        {
            // The path is limited to 128 characters.
            setMaxLen(128);
        }      
    }
}
