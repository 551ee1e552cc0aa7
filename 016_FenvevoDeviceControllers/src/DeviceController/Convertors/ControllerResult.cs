/*
 * Holds a shared result code string for an unexpected device response.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class ControllerResult
    {
        public const string UnexpectedResponse = "UNEXPECTED_RESPONSE";
    }
}
