/*
 * Adds nothing to PropertyEntity; only its type sets it apart.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class CheckBoxPropertyEntity:PropertyEntity
	{
		public CheckBoxPropertyEntity(int propertyID):base(propertyID)
		{
		}
	}
}
