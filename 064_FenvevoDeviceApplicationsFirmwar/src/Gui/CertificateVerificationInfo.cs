/*
 * Names the three certificate verification results the wizard GUI can distinguish.
 */
namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    public enum CertificateVerificationInfo
    {
        Official,
        Dev,
        NotVerified,
    }
}
