/*
 * Flags for dialog items: checked, visible and whether the user changed them.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
	public interface IContent
	{
		bool IsChecked { get; set; }
		bool IsVisisble { get; set; }
		
		bool IsChanged { get; set; }
	}
}
