/*
 * Wizard step showing an upgrade warning with a confirmation check box. Each change of the box,
 * including one made by setting IsConfirmed to a new value, raises ConfirmationChanged with its
 * checked state.
 */
using Fenvevo.Core.Services.Configuration;
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    internal partial class WarningStepControl : BaseFirmwareUpgradeWizardControl
    {
        public event EventHandler<BoolEventArgs> ConfirmationChanged;

        public WarningStepControl()
        {
            InitializeComponent();

            // In OEM configuration, the welcome text set from the designer resources is replaced
            // by the localized WelcomeText string.
            if (Configuration.Oem)
            {
                labelWelcome.Text= LocalizeManager.GetLocalized("WelcomeText");
            }
        }

        public bool IsConfirmed
        {
            get { return checkBoxConfirm.Checked; }
            set { checkBoxConfirm.Checked = value; }
        }

        private void CheckBoxConfirmCheckedChanged(object sender, EventArgs e)
        {
            if (ConfirmationChanged != null)
            {
                ConfirmationChanged(this, new BoolEventArgs(checkBoxConfirm.Checked));
            }
        }
    }
}
