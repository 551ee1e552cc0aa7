/*
 * A wizard page that chooses whether document data and system data are exported and, if either is,
 * collects a zip password. The two checkboxes write straight into the shared WizardParams and
 * enable the password panel, and the saved flags are restored on load. Next validates the password
 * only when an export is chosen and stores it as ZipPassword; going back clears both flags.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    public partial class ExportDocDataStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Shared wizard state; it must be assigned through Parameters before the control loads or
        /// any step property is read, since those members dereference it.
        /// </summary>
        private WizardParams _parameters;

        private readonly PasswordMatchValueChecker _passwordChecker;
        private readonly EmptyStringEditBoxChecker _emptyChecker;
        /// <summary>
        /// Limits both password boxes to the A1 character set; together with _passwordChecker, it
        /// is what ParentFormNextClick validates.
        /// </summary>
        private readonly TextBoxValueCharSetChecker _a1Checker;

        public bool CustomButton1Visible => false;

        public bool CustomButtonVisible => false;

        public string CustumButton1Title => null;

        public string CustumButtonTitle => null;

        /// <summary>
        /// A file source goes on to pick its file; any other source type goes to confirmation.
        /// </summary>
        public Type NextStep => 
            (_parameters.SourceType == SourceType.File)? typeof(SelectSourceFileStep) : typeof(ConfirmStep);

        public WizardParams Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public Type PreviousStep
        {
            get
            {
                // The getter has a side effect: reading it clears both export flags, so going back
                // forgets the choice, and then Device leads to SelectSourceDeviceStep and File to
                // SourceDeviceStep.
                _parameters.ExportDocumentData = false;
                _parameters.ExportSystemData = false;
                return (_parameters.SourceType == SourceType.Device)
                    ? typeof(SelectSourceDeviceStep)
                    : typeof(SourceDeviceStep);
            }
        }

        public string SubTitle => LocalizeManager.GetLocalized("Set_export_properties");

        public string Title => LocalizeManager.GetLocalized("Export_data");


        public ExportDocDataStep()
        {
            InitializeComponent();

            _a1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            _a1Checker.RegisterTextBox(txtPassword);
            _a1Checker.RegisterTextBox(txtConfirmPassword);

            _emptyChecker = new EmptyStringEditBoxChecker(false);
            _emptyChecker.RegisterTextBox(txtPassword);
            _emptyChecker.RegisterTextBox(txtConfirmPassword);

            // Compares the confirm box against txtPassword.
            _passwordChecker = new PasswordMatchValueChecker(txtPassword);
            _passwordChecker.RegisterTextBox(txtConfirmPassword);

            txtPassword.Text = string.Empty;
            txtConfirmPassword.Text = string.Empty;
        }

        public void ParentFormBackClick()
        {
            // Clears the copier's source with null; with MultiSetCopier, that also resets both
            // source support flags to false.
            if (_parameters.SourceType == SourceType.Device)
                _parameters.Copier.SetSourceDevice(null);
        }

        public void ParentFormClose()
        {
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        public bool ParentFormNextClick()
        {
            var result = false;

            // Returns true only when no export is chosen, or when both checks pass.
            if (_parameters.ExportDocumentData || _parameters.ExportSystemData)
            {
                // Both checks run before their results are combined, so neither is skipped when
                // the other fails.
                var docResult = _a1Checker.CheckAllAndAlarm(false);
                var passResult = _passwordChecker.CheckAllAndAlarm(false);

                if (docResult && passResult)
                {
                    result = true;
                    // The password is stored only after both checks pass; on a failure,
                    // ZipPassword keeps its previous value.
                    _parameters.ZipPassword = txtPassword.Text;
                }
                else
                {
                    // Right-to-left UI cultures get right-aligned message text with RTL reading
                    // order.
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(
                            LocalizeManager.GetLocalized("SomeFieldsIncorrect"),
                            LocalizeManager.GetLocalized("tool_multiset_prop"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                    }
                    else
                    {
                        MessageBox.Show(
                            LocalizeManager.GetLocalized("SomeFieldsIncorrect"),
                            LocalizeManager.GetLocalized("tool_multiset_prop"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // With no export chosen, any earlier password is discarded.
                _parameters.ZipPassword = string.Empty;
                result = true;
            }
            return result;
        }

        private void BindDataToControls()
        {
            // The system box is usable only when the source supports system data.
            cbxSystem.Enabled = _parameters.IsSourceSystemSupported;

            // The panel follows the boxes as they are before the flags are restored; the
            // CheckedChanged handlers update it again if a restore checks a box.
            if (cbxExport.Checked || cbxSystem.Checked)
            {
                pnlPassword.Enabled = true;
            }
            else
            {
                pnlPassword.Enabled = false;
            }

            // A true flag checks its box, which fires CheckedChanged and enables the panel; a
            // false flag never unchecks a box, and the box state is then written back, so a box
            // still checked makes its flag true again.
            if (_parameters.ExportDocumentData) { cbxExport.Checked = _parameters.ExportDocumentData; }
            _parameters.ExportDocumentData = cbxExport.Checked;

            if (_parameters.ExportSystemData) { cbxSystem.Checked = _parameters.ExportSystemData; }
            _parameters.ExportSystemData = cbxSystem.Checked;
        }

        private void cbxExport_CheckedChanged(object sender, EventArgs e)
        {
            // The panel stays enabled while either box is checked, and this box's state is
            // mirrored into ExportDocumentData.
            if (cbxExport.Checked || cbxSystem.Checked)
            {
                pnlPassword.Enabled = true;
            }
            else
            {
                pnlPassword.Enabled = false;
            }

            _parameters.ExportDocumentData = cbxExport.Checked;
        }
        private void cbxSystem_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors cbxExport_CheckedChanged for the system box and ExportSystemData.
            if (cbxSystem.Checked || cbxExport.Checked)
            {
                pnlPassword.Enabled = true;
            }
            else
            {
                pnlPassword.Enabled = false;
            }

            _parameters.ExportSystemData = cbxSystem.Checked;
        }
        private void SourceDeviceStepLoad(object sender, EventArgs e)
        {
            // Binding runs on Load, so Parameters must be set before the control is shown.
            BindDataToControls();
        }
    }
}
