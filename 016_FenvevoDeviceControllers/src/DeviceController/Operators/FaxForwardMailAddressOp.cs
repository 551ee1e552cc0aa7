/*
 * Exposes property 6204 as a string on key kmFaxForwardEmailAddr, with maximum length 128.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardMailAddressOp : TemplateStringOp
    {
        public FaxForwardMailAddressOp()
            : base(6204, "kmFaxForwardEmailAddr", 4)
        {
            this.setMaxLen(128);
        }
    }
}
