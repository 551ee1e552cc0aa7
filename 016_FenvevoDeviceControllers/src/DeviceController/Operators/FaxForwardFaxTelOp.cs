/*
 * Exposes property 6187 as a string on key kmFaxForwardTel, with maximum length 64.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardFaxTelOp : TemplateStringOp
    {
        public FaxForwardFaxTelOp()
            : base(6187, "kmFaxForwardTel", 4)
        {
            this.setMaxLen(64);
        }
    }
}
