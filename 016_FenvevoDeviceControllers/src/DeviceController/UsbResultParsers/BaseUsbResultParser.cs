namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// The base usb result parser.
    /// </summary>
    internal abstract class BaseUsbResultParser : IUsbResultParser
    {
        /// <summary>
        /// The generate not supported result.
        /// </summary>
        /// <returns>
        /// The DeviceController.RequestResult.
        /// </returns>
        public virtual RequestResult GenerateNotSupportedResult()
        {
            // Derived parsers may override this to report lack of support differently; the default
            // is OP_NOT_SUPPORTED.
            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }

        /// <summary>
        /// The parse.
        /// </summary>
        /// <param name="usbResult">
        /// The usb result.
        /// </param>
        /// <returns>
        /// The DeviceController.RequestResult.
        /// </returns>
        public abstract RequestResult Parse(string usbResult);
    }
}
