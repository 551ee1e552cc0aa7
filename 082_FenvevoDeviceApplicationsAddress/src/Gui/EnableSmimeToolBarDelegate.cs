/*
 * Callback that gets one flag, isEnable, to switch the Smime toolbar.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	public delegate void EnableSmimeToolBarDelegate(bool isEnable);
}
