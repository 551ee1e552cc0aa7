/*
 * Builds, as the wizard's last step, a read-only text listing the chosen copier, the source (a
 * file path or a device's name and IP address) and every destination. The text is built only when
 * the wizard assigns Parameters, so that property must be set after the earlier steps have filled
 * WizardParams. Back returns to whichever step chose the source. Next always finishes, since no
 * step follows. The custom button hands control to the copier's own view-and-edit window when it
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    /// <summary>
    /// The last step: what will be copied, from where, to which devices or file. Finishing the
    /// wizard here lets its opener run the copier.
    /// </summary>
    public class ConfirmStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Shared wizard state, assigned through Parameters; PreviousStep, Summary and the custom
        /// button click read it without a null check, so they must not run before it is set.
        /// </summary>
        private WizardParams parameters;
        private TextBox tbxSummary;

        public ConfirmStep()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbxSummary = new TextBox();
            this.SuspendLayout();
            this.tbxSummary.Dock = DockStyle.Fill;
            this.tbxSummary.Multiline = true;
            this.tbxSummary.ReadOnly = true;
            this.tbxSummary.ScrollBars = ScrollBars.Vertical;
            this.tbxSummary.Name = "tbxSummary";
            this.Controls.Add(this.tbxSummary);
            this.Name = "ConfirmStep";
            this.Size = new Size(460, 260);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string Title => LocalizeManager.GetLocalized("wConfirmStep");

        public string SubTitle => LocalizeManager.GetLocalized("wConfirmStepSub");

        public string CustumButtonTitle => LocalizeManager.GetLocalized("ViewAndEdit");

        /// <summary>
        /// The source read can be looked at and edited in the window of a copier that has one (it
        /// overrides MultiSetCopierBase.ViewAndEdit, as the mailboxes' copier opens 037's window).
        /// </summary>
        public bool CustomButtonVisible => parameters != null && parameters.Copier != null && parameters.Copier.IsServiceInitialized
            && parameters.Copier.GetType().GetMethod("ViewAndEdit").DeclaringType != typeof(Copiers.MultiSetCopierBase);

        public string CustumButton1Title => null;

        public bool CustomButton1Visible => false;

        /// <summary>
        /// Null means there is no step after this one.
        /// </summary>
        public Type NextStep => null;

        /// <summary>
        /// A file source goes back to the mapping step when the opener set one, else to the file
        /// choice. A device source goes back to the export choices when either export flag is set,
        /// else to the device list. For example, SourceType Device with ExportSystemData true and
        /// ExportDocumentData false returns ExportDocDataStep.
        /// </summary>
        public Type PreviousStep
        {
            get
            {
                if (parameters.SourceType == SourceType.File)
                    return parameters.MappingWizardStep ?? typeof(SelectSourceFileStep);
                if (parameters.ExportDocumentData || parameters.ExportSystemData)
                    return typeof(ExportDocDataStep);
                return typeof(SelectSourceDeviceStep);
            }
        }

        public WizardParams Parameters
        {
            get { return parameters; }
            set
            {
                parameters = value;
                // The summary is built here only, so later changes to the same WizardParams object
                // do not show until Parameters is assigned again.
                tbxSummary.Text = Summary();
            }
        }

        /// <summary>
        /// The settings (for several copiers, each destination group with its settings), the
        /// source and the destinations, one a line.
        /// </summary>
        private string Summary()
        {
            StringBuilder text = new StringBuilder();
            // Without a copier the settings heading and name are left out entirely.
            if (parameters.Copier != null)
                text.AppendLine(LocalizeManager.GetLocalized("msConfirmSettings")).AppendLine("\t" + LocalizeManager.GetLocalized(parameters.Copier.Name));
            text.AppendLine(LocalizeManager.GetLocalized("msConfirmSource"));
            // A file source shows its stored path; a device source shows the device's name and
            // address.
            text.AppendLine("\t" + (parameters.SourceType == SourceType.File
                ? parameters.SourceFilePath
                : DeviceText(parameters.SourceDeviceID)));
            text.AppendLine(LocalizeManager.GetLocalized("msConfirmDestinations"));
            if (parameters.IsSaveToFile)
                text.AppendLine("\t" + parameters.TargetFilePath);
            // Devices chosen directly come first, then each group's devices in the dictionary's
            // order. Nothing is removed, so a device that is both chosen directly and in a group
            // is listed twice.
            List<string> destinations = new List<string>();
            if (parameters.TargetDeviceIDs != null)
                destinations.AddRange(parameters.TargetDeviceIDs);
            if (parameters.GroupsTargetDeviceIDs != null)
                foreach (List<string> group in parameters.GroupsTargetDeviceIDs.Values)
                    destinations.AddRange(group);
            foreach (string deviceId in destinations)
                text.AppendLine("\t" + DeviceText(deviceId));
            return text.ToString();
        }

        private static string DeviceText(string deviceId)
        {
            // Shows the device's display name followed by its IP address in parentheses, both read
            // as device properties.
            return CommonOperations.GetDeviceProperty(deviceId, "DISPLAY_NAME") + " (" + CommonOperations.GetDeviceProperty(deviceId, "IP_ADDRESS") + ")";
        }

        public bool ParentFormNextClick()
        {
            // Always true, so the finish is never held back on this step.
            return true;
        }

        public void ParentFormBackClick()
        {
        }

        public void ParentFormCustomButtonClick()
        {
            // Reached only while the button is shown, which requires a non-null copier whose
            // service is initialised.
            parameters.Copier.ViewAndEdit();
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormClose()
        {
        }
    }
}
