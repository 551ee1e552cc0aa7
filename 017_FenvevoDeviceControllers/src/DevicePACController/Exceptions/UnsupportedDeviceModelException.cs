/*
 * Internal exception deriving from PACControllerException, with only a parameterless and a message
 * constructor.
 */
namespace Fenvevo.Device.Controllers.DevicePACController.Exceptions
{
	internal class UnsupportedDeviceModelException : PACControllerException
	{
		public UnsupportedDeviceModelException() : base()
		{
		}

		public UnsupportedDeviceModelException(string message) : base(message)
		{
		}
	}
}
