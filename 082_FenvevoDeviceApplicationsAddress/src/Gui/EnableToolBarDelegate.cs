/*
 * Callback that gets one flag, isEnable, to switch a toolbar.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	public delegate void EnableToolBarDelegate(bool isEnable);
}
