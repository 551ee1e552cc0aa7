/*
 * Checks protocol filter lists against the supported protocol names stored under property id
 * 2107203.
 */
namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
	internal sealed class InetProtocolv6FilterValidator : InetProtocolFilterValidator
	{
		protected override int SupportedIPFiltersPropertyId
		{
			get
			{
				return 2107203;
			}
		}
	}
}
