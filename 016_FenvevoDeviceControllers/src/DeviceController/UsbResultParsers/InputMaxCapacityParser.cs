/*
 * Parses input capacity replies through ArrayParser, substituting a fixed string of -1 entries
 * when the reply is null or empty.
 */
namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    internal class InputMaxCapacityParser : ArrayParser
    {
        #region "Operation of BaseUsbResultParser"
        public override RequestResult Parse(string usbResult)
        {
            if(string.IsNullOrEmpty(usbResult))
                usbResult = "-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1";

            return base.Parse(usbResult);
        }
        #endregion

        /// <summary>
        /// Not-supported yields the same all -1 array as an empty reply.
        /// </summary>
        public override RequestResult GenerateNotSupportedResult()
        {
            return base.Parse("-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1;-1");
        }

    }
}
