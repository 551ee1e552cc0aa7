/*
 * Lists the applications already loaded into WizardParams.ApplicationList and stores the one
 * picked as SelectedApplication; list row i always matches ApplicationList[i]. Next leads to key
 * entry for an activation and to confirmation otherwise.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    /// <summary>The application, among those read from the source device, to act on.</summary>
    public class SelectApplicationStep : UserControl, IWizardStep
    {
        private readonly ListBox applications = new ListBox();
        private WizardParams wizardParams;

        public SelectApplicationStep()
        {
            Dock = DockStyle.Fill;
            applications.Dock = DockStyle.Fill;
            // Next is on only while a row is selected; the handler first fires from the
            // WizardParams setter, after wizardParams is assigned.
            applications.SelectedIndexChanged += delegate { wizardParams.Wizard.NextButtonEnable = applications.SelectedIndex >= 0; };
            Controls.Add(applications);
        }

        public string Title
        {
            get { return "Select the application"; }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        public Type NextStep
        {
            get { return wizardParams.Action == ActionType.Activate ? typeof(EditActivationKeysStep) : typeof(ConfirmationStep); }
        }

        public Type PrevStep
        {
            get { return typeof(SelectSourceDeviceStep); }
        }

        public bool NextButtonClick()
        {
            // Relies on Next being enabled only with a row selected, so SelectedIndex is at least
            // 0 here.
            wizardParams.SelectedApplication = wizardParams.ApplicationList[applications.SelectedIndex];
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
                foreach (InnerApplication application in wizardParams.ApplicationList)
                {
                    // Each row shows the application's ID, two spaces, then its string form.
                    applications.Items.Add(application.ID + "  " + application);
                    // Reselects the application chosen earlier when the user comes back to this
                    // step.
                    if (application == wizardParams.SelectedApplication)
                        applications.SelectedIndex = applications.Items.Count - 1;
                }
                wizardParams.Wizard.NextButtonEnable = applications.SelectedIndex >= 0;
            }
        }
    }
}
