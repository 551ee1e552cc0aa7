/*
 * Fields to sort by; UserName is zero, so it is the default.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
	public enum SortFields
	{
		UserName = 0,
		UserLogin = 1
	}
}
