/*
 * Turns a USB duplex-mode reply into a result. "None" becomes "Off", null or empty gives an
 * unexpected-response error, and any other text passes through unchanged.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    class DuplexModeParser : BaseUsbResultParser
    {
        public override RequestResult Parse(string usbResult)
        {
            if(usbResult == "None")
                return new RequestResult("Off");
            return string.IsNullOrEmpty(usbResult) ? new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) : new RequestResult(usbResult);
        }        
    }

}
