/*
 * Declares a callback type taking a bool and an enum with five int-backed members.
 */
namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    public delegate void EnableSmimeToolBarDelegate(bool isEnable);

    /// <summary>
    /// Members get implicit values 0 to 4 in declaration order.
    /// </summary>
    public enum InstallationArea : int
    {
        encryptionCert,
        rootCert,
        intermediateCert1,
        intermediateCert2,
        intermediateCert3
    }
}
