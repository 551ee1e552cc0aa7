/*
 * Shows the firmware upgrade wizard modally under a caption read from the string resources. If the
 * user accepts it with a firmware chosen, it opens a progress dialog for the wizard's devices and
 * firmware at the wizard's position.
 */
using System.Resources;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.FirmwareUpgrade.Gui;
using Fenvevo.Device.Applications.FirmwareUpgrade.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Commands
{
	/// <summary>
	/// StartFWUpgradeWizardCommand opens the firmware upgrade wizard and starts the upgrade
	/// </summary>
	public sealed class StartFWUpgradeWizardCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
            string caption = new ResourceManager(typeof(StringResource)).GetString("fw_upgrade_wizard_caption");

		    FirmwareUpgradeWizardDlg wizard = new FirmwareUpgradeWizardDlg();
            wizard.Text = caption;

            if (wizard.ShowDialog() == DialogResult.OK)
            {
                // A cancelled wizard, or OK with no firmware, ends the command with nothing else
                // shown.
                if (wizard.Firmware != null)
                {
                    FirmwareUpgradeProgressDlg dlg = new FirmwareUpgradeProgressDlg(wizard.Devices, wizard.Firmware);
                    dlg.Location = wizard.Location;
                    // Show is non-modal, so Run returns while the progress dialog stays open.
                    dlg.Show();
                }
            }
		}
	}
}
