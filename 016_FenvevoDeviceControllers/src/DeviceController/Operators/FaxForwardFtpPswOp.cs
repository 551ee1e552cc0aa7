/*
 * A string setting for the fax forward FTP password, limited by setMaxLen to 64 characters,
 * otherwise handled entirely by TemplateStringOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Password at Fax_Forward_FTP.
    /// </summary>
    public class FaxForwardFtpPswOp : TemplateStringOp
    {
        public FaxForwardFtpPswOp()
            : base(6202, "kmFaxForwardFTPpassword", 4)
        {
            this.setMaxLen(64);
        }
    }
}
