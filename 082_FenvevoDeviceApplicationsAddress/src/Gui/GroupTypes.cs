/*
 * Internal group kinds, numbered from Mail at zero to IFax at four.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	internal enum GroupTypes
	{
		Mail = 0,
		FTP,
		SMB,
		Fax,
		IFax
	}
}
