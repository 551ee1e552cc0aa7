namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// The color monochrome parcer.
    /// </summary>
    internal class ColorMonochromeParcer : BaseUsbResultParser
    {
        private const string COLOR = "Color";

        private const string MONO = "Black & White";

        /// <summary>
        /// The parse.
        /// </summary>
        /// <param name="usbResult">
        /// The usb result.
        /// </param>
        /// <returns>
        /// Parsed result.
        /// </returns>
        public override RequestResult Parse(string usbResult)
        {
            // Exact, case-sensitive match; the device's "Monochrome" is reported as "Black &
            // White", and "Color" passes through unchanged.
            if (usbResult == COLOR)
            {
                return new RequestResult(COLOR);
            }

            if (usbResult == "Monochrome")
            {
                return new RequestResult(MONO);
            }

            // Any other text, including null or empty, is an unexpected response rather than a
            // guess.
            return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
        }
    }
}
