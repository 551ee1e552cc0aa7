/*
 * Write-only switch a step uses to enable the host's Next button.
 */
namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    public interface IWizard
    {
        bool NextButtonEnable { set; }
    }
}
