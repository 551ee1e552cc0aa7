namespace Fenvevo.Device.Controllers.OperatorTemplates
{
}

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// Turns the local device agent's text answer for one property into the controller's result
    /// (UsbDeviceController picks one by the parser name of Conf\usbproperty-map.xml).
    /// </summary>
    internal interface IUsbResultParser
    {
        RequestResult Parse(string usbResult);

        /// <summary>The result of a property the device does not support.</summary>
        RequestResult GenerateNotSupportedResult();
    }
}
