/*
 * An empty class with only a parameterless constructor and no other members.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	public class DevicePropertiesReport
	{
		public DevicePropertiesReport()
		{
		}
	}
}
