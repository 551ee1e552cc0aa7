/*
 * Wraps a USB result string unchanged in a RequestResult; a null or empty string gives an
 * unexpected-response error.
 */
namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    internal class StringParser : BaseUsbResultParser
    {

        public override RequestResult Parse(string usbResult)
        {
            if (string.IsNullOrEmpty(usbResult)) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            return new RequestResult(usbResult); 
        }
    }
}
