/*
 * Certificate slots: encryption certificate at zero, then root and three intermediates.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	public enum InstallationArea
	{
		encryptionCert = 0
	  , rootCert
	  , intermediateCert1
	  , intermediateCert2
	  , intermediateCert3
	}
}
