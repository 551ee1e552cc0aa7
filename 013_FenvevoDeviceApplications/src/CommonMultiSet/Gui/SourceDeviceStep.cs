/*
 * Offers two radio buttons, device or file, and routes Next to the matching selection step. The
 * choice is written into WizardParams only when Next is clicked. When Parameters is set, the
 * buttons are set from the copier's abilities and from the earlier choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    /// <summary>
    /// The step where the user says where the settings come from: a device of the list, or a file
    /// that the program wrote before.
    /// </summary>
    public class SourceDeviceStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Shared wizard state; PreviousStep and the Next click read it without a null check.
        /// </summary>
        private WizardParams parameters;
        private RadioButton rbDevice;
        private RadioButton rbFile;

        public SourceDeviceStep()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rbDevice = new RadioButton();
            this.rbFile = new RadioButton();
            this.SuspendLayout();
            this.rbDevice.AutoSize = true;
            this.rbDevice.Location = new Point(11, 11);
            this.rbDevice.Name = "rbDevice";
            this.rbDevice.Text = LocalizeManager.GetLocalized("msSourceFromDevice");
            this.rbDevice.Checked = true;
            this.rbFile.AutoSize = true;
            this.rbFile.Location = new Point(11, 40);
            this.rbFile.Name = "rbFile";
            this.rbFile.Text = LocalizeManager.GetLocalized("msSourceFromFile");
            this.Controls.Add(this.rbDevice);
            this.Controls.Add(this.rbFile);
            this.Name = "SourceDeviceStep";
            this.Size = new Size(460, 260);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string Title => LocalizeManager.GetLocalized("wSourceDeviceStep");

        public string SubTitle => LocalizeManager.GetLocalized("wSourceDeviceStepSub");

        public string CustumButtonTitle => null;

        public bool CustomButtonVisible => false;

        public string CustumButton1Title => null;

        public bool CustomButton1Visible => false;

        /// <summary>
        /// Routes by the radio button alone. The setter checks the file option whenever the device
        /// option is off, so Next never leads to the device list for a copier that cannot read a
        /// device.
        /// </summary>
        public Type NextStep => rbFile.Checked ? typeof(SelectSourceFileStep) : typeof(SelectSourceDeviceStep);

        /// <summary>
        /// Back to the step that chose the destinations, which the opener of the wizard names.
        /// </summary>
        public Type PreviousStep => parameters.DestinationDeviceStep;

        /// <summary>
        /// A copier that cannot read a device offers the file only.
        /// </summary>
        public WizardParams Parameters
        {
            get { return parameters; }
            set
            {
                parameters = value;
                // A null copier leaves both options open.
                rbDevice.Enabled = parameters.Copier == null || parameters.Copier.IsSupportedBySource;
                // The file option wins when it was chosen before or when the device option is off.
                // For example, a copier with IsSupportedBySource false always opens on the file.
                rbFile.Checked = parameters.SourceType == SourceType.File || !rbDevice.Enabled;
                // Keeps exactly one of the two buttons checked.
                rbDevice.Checked = !rbFile.Checked;
            }
        }

        public bool ParentFormNextClick()
        {
            // Stored only here, so leaving by Back keeps the earlier SourceType.
            parameters.SourceType = rbFile.Checked ? SourceType.File : SourceType.Device;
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
