using System;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
	/// <summary>
	/// Description of IntParser.
	/// </summary>
	internal class IntParser: BaseUsbResultParser
	{
		/// <summary>
		/// Constructor IntParser
		/// </summary>
		public IntParser()
		{
			
		}
		
		/// <summary>
		/// Convert usb result into interger.
		/// </summary>
		/// <param name="usbResult">Usb result.</param>
		/// <returns>Request Result.</returns>
		public override RequestResult Parse(string usbResult)
		{
			// Text that is not a whole number gives an unexpected-response error instead of a
			// value.
			int intVal;
			return int.TryParse(usbResult, out intVal) ? new RequestResult(intVal) : new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		}
	}
}
