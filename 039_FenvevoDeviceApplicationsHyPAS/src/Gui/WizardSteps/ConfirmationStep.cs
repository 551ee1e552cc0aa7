/*
 * Final wizard page, which summarises the chosen job before it runs. Assigning WizardParams
 * immediately renders a text summary into the read-only box: target devices, the action, the
 * package file for installs, and the application name and version. The Next click marks the shared
 * parameters as confirmed. PrevStep sends the Back button to whichever earlier page led here,
 * based on the action and where the application was chosen.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Controllers;
using IcsCore = ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    public partial class ConfirmationStep : UserControl, IWizardStep
    {
        #region IWizardStep members

        public ConfirmationStep()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return LocalizeManager.GetLocalized("hypas_title_confirmation"); }
        }
        /// <summary>
        /// Returns an empty string.
        /// </summary>
        public string Subtitle
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Returns "null".
        /// </summary>
        public Type NextStep
        {
            get { return null; }
        }
        /// <summary>
        /// Returns the step class implementing an instance of IWizardStep for returning to the "Previous" step.
        /// </summary>
        public Type PrevStep
        {
            get
            {
                // For Install, Back goes to key entry only when activation after installation is
                // requested and the package needs it. If ActivateAfterInstallation is false, Back
                // always goes to package selection.
                if (wizardParams.Action == ActionType.Install)
                    if (wizardParams.ActivateAfterInstallation && wizardParams.PackageInfo.IsActivationRequired) return typeof(EditActivationKeysStep); else return typeof(SelectSourcePackageFileStep);
                if (wizardParams.Action == ActionType.Activate)
                {
                    // For Activate, Back goes to key entry whenever the application came from the
                    // device list, or from a package that requires activation. A null PackageInfo
                    // falls through to package selection.
                    if (wizardParams.IsFromDeviceList() ||
                       (!wizardParams.IsFromDeviceList() && wizardParams.PackageInfo != null &&
                        wizardParams.PackageInfo.IsActivationRequired)) return typeof(EditActivationKeysStep);
                    else return typeof(SelectSourcePackageFileStep);
                }
                // Every other action goes back to the application list or to package selection,
                // depending on where the application was picked.
                if (wizardParams.IsFromDeviceList()) return typeof(SelectApplicationStep); else return typeof(SelectSourcePackageFileStep);
            }
        }

        public bool NextButtonClick()
        {
            // Only this step sets the confirmation flag on the shared parameters, and it sets it
            // on every Next click.
            wizardParams.IsConfirmed = true;
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        public WizardParams WizardParams
        {
            get { return wizardParams; }
            set
            {
                wizardParams = value;
                // The summary is built only here, so every field PopulateStep reads must be filled
                // before the assignment. Later changes to the same object are not shown until it
                // is assigned again.
                PopulateStep();
            }
        }

        #endregion
        #region private members

        private WizardParams wizardParams;

        private void PopulateStep()
        {
            // 0x1000 is only the initial capacity; the builder grows if the summary is longer.
            StringBuilder sb = new StringBuilder(0x1000);
            sb.AppendLine(LocalizeManager.GetLocalized("hypas_confirm_info_target_devices"));
            foreach (InnerDevice d in wizardParams.DestDevices)
                sb.AppendFormat("        {0} ({1})\n", d.Model, d.IpAddress);
            sb.AppendLine();

            string actionStr = WizardParams.GetActionLocalized();

            sb.AppendLine(LocalizeManager.GetLocalized("hypas_confirm_info_action"));
            sb.AppendFormat("        {0}\n\n", actionStr);

            if (wizardParams.Action == ActionType.Install)
            {
                sb.AppendLine(LocalizeManager.GetLocalized("hypas_confirm_info_package_file"));
                sb.AppendFormat("        {0}\n\n", wizardParams.PackageFileName);
            }

            // Name and version come from the device's installed application only for non-install
            // actions picked from a device. Installs and package-based choices read the package
            // info instead.
            bool isInstalled = wizardParams.Action != ActionType.Install && wizardParams.Specify == SpecifyType.FromDevice;

            sb.AppendLine(LocalizeManager.GetLocalized("hypas_confirm_info_application_name"));
            sb.AppendFormat("        {0}\n\n", isInstalled ? wizardParams.SelectedApplication.Name : wizardParams.PackageInfo.ApplicationName);
            sb.AppendLine(LocalizeManager.GetLocalized("hypas_confirm_info_application_version"));
            sb.AppendFormat("        {0}\n\n", isInstalled ? wizardParams.SelectedApplication.Version : wizardParams.PackageInfo.ApplicationVersion);

            // The whole text is replaced, so re-assigning WizardParams rebuilds the summary rather
            // than appending to it.
            textBoxSettings.Text = sb.ToString();
        }

        #endregion
    }
}
