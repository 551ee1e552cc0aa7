/*
 * Lists the known devices that the current copier can read and lets the user pick exactly one. On
 * Next it records that device as the source and asks the copier to read it. The list is rebuilt
 * each time the wizard assigns Parameters, preselecting the device stored earlier so that coming
 * back keeps the choice. Next leads to the export choices or straight to the confirmation,
 * depending on what the copier supports, and Back depends on the wizard mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    /// <summary>
    /// The step where the user picks the device the settings are read from: the devices of the
    /// list that the copier can read. Next reads them (the copier shows its own progress window).
    /// </summary>
    public class SelectSourceDeviceStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Shared wizard state; NextStep, PreviousStep, LoadDevices and the Next click read it
        /// without a null check.
        /// </summary>
        private WizardParams parameters;
        private ListView lvDevices;

        public SelectSourceDeviceStep()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvDevices = new ListView();
            this.SuspendLayout();
            this.lvDevices.Dock = DockStyle.Fill;
            this.lvDevices.FullRowSelect = true;
            this.lvDevices.HideSelection = false;
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.View = System.Windows.Forms.View.Details;
            this.lvDevices.Columns.Add(LocalizeManager.GetLocalized("DISPLAY_NAME"), 160);
            this.lvDevices.Columns.Add(LocalizeManager.GetLocalized("IP_ADDRESS"), 120);
            this.lvDevices.Columns.Add(LocalizeManager.GetLocalized("MODEL_NAME"), 160);
            this.Controls.Add(this.lvDevices);
            this.Name = "SelectSourceDeviceStep";
            this.Size = new Size(460, 260);
            this.ResumeLayout(false);
        }

        public string Title => LocalizeManager.GetLocalized("wSelectSourceDeviceStep");

        public string SubTitle => LocalizeManager.GetLocalized("wSelectSourceDeviceStepSub");

        public string CustumButtonTitle => null;

        public bool CustomButtonVisible => false;

        public string CustumButton1Title => null;

        public bool CustomButton1Visible => false;

        /// <summary>
        /// The export choices are asked only when the source device has document or system data
        /// to export.
        /// </summary>
        public Type NextStep
        {
            get
            {
                // A copier that is not a MultiSetCopierBase gives null here and so always skips
                // the export step. A copier that supports only system data, with
                // IsSourceExportSupported false and IsSourceSystemSupported true, still goes to
                // ExportDocDataStep.
                MultiSetCopierBase copier = parameters.Copier as MultiSetCopierBase;
                if (copier != null && (copier.IsSourceExportSupported || copier.IsSourceSystemSupported))
                    return typeof(ExportDocDataStep);
                return typeof(ConfirmStep);
            }
        }

        /// <summary>
        /// In the quick mode the source device follows the destinations at once.
        /// </summary>
        public Type PreviousStep => parameters.MultiSetModeType == MultiSetModeType.Quick
            ? parameters.DestinationDeviceStep
            : typeof(SourceDeviceStep);

        public WizardParams Parameters
        {
            get { return parameters; }
            set
            {
                parameters = value;
                // The device list depends on the copier, so it is rebuilt whenever new parameters
                // arrive.
                LoadDevices();
            }
        }

        private void LoadDevices()
        {
            lvDevices.Items.Clear();
            foreach (string deviceId in DeviceInfoMemoryDB.GetAllDeviceIds())
            {
                // With no copier every device is listed; otherwise only the devices the copier
                // accepts as a source.
                if (parameters.Copier != null && !parameters.Copier.IsSupportedAsSourceDevice(deviceId))
                    continue;
                ListViewItem item = new ListViewItem(new string[] {
                    CommonOperations.GetDeviceProperty(deviceId, "DISPLAY_NAME"),
                    CommonOperations.GetDeviceProperty(deviceId, "IP_ADDRESS"),
                    DeviceInfoMemoryDB.GetCorrectModelName(deviceId) });
                // The device id is kept in Tag and is what Next reads back, because the visible
                // columns are display text only.
                item.Tag = deviceId;
                lvDevices.Items.Add(item);
                // Set after Add, so the item is already in the list; it restores the earlier
                // choice when the user returns to this step.
                item.Selected = deviceId == parameters.SourceDeviceID;
            }
        }

        /// <summary>
        /// A device that cannot be read keeps the wizard on this step; the copier has shown why.
        /// </summary>
        public bool ParentFormNextClick()
        {
            // MultiSelect is off, so at most one item is selected, and index 0 below is the
            // choice.
            if (lvDevices.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, LocalizeManager.GetLocalized("msNoSourceDevice"), LocalizeManager.GetLocalized("tool_multiset_prop"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Source id and type are stored before the read, so they stay set even when the read
            // fails and the step is kept.
            parameters.SourceDeviceID = (string)lvDevices.SelectedItems[0].Tag;
            parameters.SourceType = SourceType.Device;
            try
            {
                // Reads the source settings now. Exceptions other than the communication one are
                // not caught here and reach the wizard.
                parameters.Copier.SetSourceDevice(parameters.SourceDeviceID);
            }
            catch (Fenvevo.Device.Applications.MultiSet.Copiers.SourceCommunicationException)
            {
                return false;
            }
            return true;
        }

        public void ParentFormBackClick()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormClose()
        {
        }
    }
}
