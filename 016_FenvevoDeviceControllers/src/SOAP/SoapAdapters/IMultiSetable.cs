/*
 * Declares a MultiSetMode flag that implementing types must let callers read and set.
 */
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters
{
	public interface IMultiSetable
	{
		bool MultiSetMode
		{
			set;
			get;
		}
	}

}
