/*
 * Edits the FunctionLogin2 part of a SecurityValue: a default user name, its furigana reading, an
 * account code, and black-and-white and colour print permissions. The constructor looks up the
 * device UserModel by the security model's name, hides or disables panels the locale or device
 * does not support, then copies the incoming value into the controls. On OK, the controls are
 * copied back into a fresh FunctionLoginValue and the dialog closes with DialogResult.OK; the
 * caller reads the result through SecurityValue. The account code is kept to digits while typing
 * and clamped to the bounds of nudAccountCode on load and on save.
 */
namespace Fenvevo.Device.Applications.DevicePAC.Gui {
	using System;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using log4net;

    using Fenvevo.Device.Controllers.UserController.ModelHandling;
    using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
	using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using SecurityModel = Fenvevo.Device.Controllers.DevicePACController.ModelHandling.SecurityModel;

    public partial class FunctionLogin2SettingsDlg : Form {
		private static readonly ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Shown when no name is stored. The text box is then non-empty, so saving without clearing
		/// it stores this text as the default name.
		/// </summary>
		const string DEFAULT_USERNAME_VALUE = "No User Name";

        private UserModel userModel;
		private SecurityValue securityValue;
		private SecurityModel model;
        private UIController uiController;
        private List<TextBoxValueChecker> valCheckers = new List<TextBoxValueChecker>();

        /// <summary>
        /// userModel must be set before EnableControls and BindDataToControls, because both read
        /// its print support flags.
        /// </summary>
        public FunctionLogin2SettingsDlg(UIController uiController, SecurityValue securityValue) {
			InitializeComponent();
            model = uiController.ControllerAuth.GetModel();
            this.uiController = uiController;
            this.securityValue = securityValue;
            userModel = Fenvevo.Device.Controllers.UserController.UserController.GetDeviceUserModel(model.ModelName);
			EnableControls();
			BindDataToControls(securityValue);
		}

		/// <summary>
		/// After OK this may be a newly created object rather than the one passed in, because
		/// BindDataFromControls replaces a null value through its ref parameter.
		/// </summary>
		public SecurityValue SecurityValue {
            get { return securityValue; }
		}

		/// <summary>
		/// Cancel needs no handler, because btnCancel carries DialogResult.Cancel and is the form's
		/// CancelButton.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
            btnOk.Focus();
            if (!ValidateControls()) {
                TextBoxValueChecker.ShowErrorMessageBox();
            }
            else {
                BindDataFromControls(ref securityValue);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Accepts all input, so btnOk_Click always saves and closes; an out-of-range account code
        /// is clamped rather than rejected.
        /// </summary>
        private bool ValidateControls() {
            return true;
        }

        /// <summary>
        /// Outside Japan the furigana panel is hidden and disabled, and both bind methods skip it
        /// too. A print panel is disabled when the device lacks that print mode.
        /// </summary>
        private void EnableControls() {
			logger.Debug("FunctionLogin2SettingsDlg.EnableControls() started.");
            if (!LocaleChecker.IsJapan) {
                pnlDefUserNameFurigana.Visible = false;
                pnlDefUserNameFurigana.Enabled = false;
            }

            pnlPrintRestriction.Enabled = userModel.SupportPrintBlackAndWhite;
            pnlPrintRestrictionClr.Enabled = userModel.SupportPrintFullColor;
            logger.Debug("FunctionLogin2SettingsDlg.EnableControls() finished.");
        }

		/// <summary>
		/// A null value, or one with no FunctionLogin2Value, fills only the name boxes; the account
		/// code and radio buttons keep their designer state. A stored account code is clamped to
		/// nudAccountCode's range. With Maximum 100000000 and the default Minimum of 0, 123456789
		/// is shown as 100000000.
		/// </summary>
		private void BindDataToControls(SecurityValue securityValue) {
			logger.Debug("BindDataToControls started");
			if (securityValue == null || securityValue.FunctionLogin2Value == null) {
				tbDefUserName.Text = DEFAULT_USERNAME_VALUE;
                if (LocaleChecker.IsJapan)
				    tbDefUserNameFurigana.Text = DEFAULT_USERNAME_VALUE;
			}
			else {
                if (!string.IsNullOrEmpty(securityValue.FunctionLogin2Value.DefaultUserName))
                    tbDefUserName.Text = securityValue.FunctionLogin2Value.DefaultUserName;
                else
                    tbDefUserName.Text = DEFAULT_USERNAME_VALUE;

                if (LocaleChecker.IsJapan) {
                    if (!string.IsNullOrEmpty(securityValue.FunctionLogin2Value.DefaultUserNameFurigana))
                        tbDefUserNameFurigana.Text = securityValue.FunctionLogin2Value.DefaultUserNameFurigana;
                    else
                        tbDefUserNameFurigana.Text = DEFAULT_USERNAME_VALUE;
                }

                // set account code
                if (System.Convert.ToInt32(securityValue.FunctionLogin2Value.AccountCode)
                          > nudAccountCode.Maximum)
                    textAccountCode.Text = nudAccountCode.Maximum.ToString();
                else if (System.Convert.ToInt32(securityValue.FunctionLogin2Value.AccountCode)
                          < nudAccountCode.Minimum)
                    textAccountCode.Text = nudAccountCode.Minimum.ToString();
                else
                    textAccountCode.Text = securityValue.FunctionLogin2Value.AccountCode.ToString();

                // A null restriction leaves both radio buttons unchecked.
                if (userModel.SupportPrintBlackAndWhite)
                    SetCheckedValue(securityValue.FunctionLogin2Value.PrintRestriction, rbPrintRestrictionPermit,
                        rbPrintRestrictionProhibit);

                if (userModel.SupportPrintFullColor)
                    SetCheckedValue(securityValue.FunctionLogin2Value.PrintRestrictionColor, rbPrintRestrictionClrPermit,
                        rbPrintRestrictionClrProhibit);
				logger.Debug("BindDataToControls finished.");
			}
		}

		/// <summary>
		/// Builds a new FunctionLoginValue on every call, so nothing is carried over from the old
		/// one except what is written below. Names are trimmed, and blank or whitespace-only names
		/// are left unset. An empty account code is saved as 100000000, equal to
		/// nudAccountCode.Maximum. Other codes are clamped, so 123456789 becomes 100000000.
		/// </summary>
		private void BindDataFromControls(ref SecurityValue securityValue) {
			logger.Debug("BindDataFromControls started.");
			if (securityValue == null) 
				securityValue = new SecurityValue();
			securityValue.FunctionLogin2Value = new FunctionLoginValue();

            if (!string.IsNullOrEmpty(tbDefUserName.Text.Trim()))
                securityValue.FunctionLogin2Value.DefaultUserName = tbDefUserName.Text.Trim();

            if (LocaleChecker.IsJapan && !string.IsNullOrEmpty(tbDefUserNameFurigana.Text.Trim()))
                securityValue.FunctionLogin2Value.DefaultUserNameFurigana = tbDefUserNameFurigana.Text.Trim();

            // set account code
            if (textAccountCode.Text == "")
                securityValue.FunctionLogin2Value.AccountCode = "100000000";
            else if (System.Convert.ToInt32(textAccountCode.Text) > nudAccountCode.Maximum)
                securityValue.FunctionLogin2Value.AccountCode = nudAccountCode.Maximum.ToString();
            else if (System.Convert.ToInt32(textAccountCode.Text) < nudAccountCode.Minimum)
                securityValue.FunctionLogin2Value.AccountCode = nudAccountCode.Minimum.ToString();
            else
                securityValue.FunctionLogin2Value.AccountCode = textAccountCode.Text;

            // Print modes the device does not support are not written and stay as the new
            // FunctionLoginValue holds them.
            if (userModel.SupportPrintBlackAndWhite)
                securityValue.FunctionLogin2Value.PrintRestriction =
                    GetCheckedValue(rbPrintRestrictionPermit, rbPrintRestrictionProhibit);

            if (userModel.SupportPrintFullColor)
                securityValue.FunctionLogin2Value.PrintRestrictionColor =
                    GetCheckedValue(rbPrintRestrictionClrPermit, rbPrintRestrictionClrProhibit);

			logger.Debug("BindDataFromControls finished.");
		}

        /// <summary>
        /// Three-state read: when neither button is checked the result is null, so an unset
        /// restriction loaded through SetCheckedValue is saved back as null.
        /// </summary>
        private bool? GetCheckedValue(RadioButton trueRB, RadioButton falseRB) {
            if (trueRB.Checked)
                return true;
            else if (falseRB.Checked)
                return false;
            else
                return null;
        }

        /// <summary>
        /// Checking one button is enough, because radio buttons in the same panel uncheck each
        /// other.
        /// </summary>
        private void SetCheckedValue(bool? value, RadioButton trueRB, RadioButton falseRB) {
            if (!value.HasValue)
                return;
            if (value.Value) {
                trueRB.Checked = true;
            }
            else {
                falseRB.Checked = true;
            }
        }

        /// <summary>
        /// Strips every non-digit character, which keeps the Convert.ToInt32 calls on this text to
        /// digits. Assigning Text re-raises this handler, which rescans the shortened string. The
        /// caret goes where the removed character was: "12a3" becomes "123" with the caret at 2.
        /// </summary>
        private void textAccountCode_TextChanged(object sender, EventArgs e) {
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("^[0-9]*$");
            for(int i=0; i<((TextBox)sender).TextLength; i++) {
                if(!(re.IsMatch(((TextBox)sender).Text[i].ToString()))) {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i,1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textAccountCode_KeyPress(object sender, KeyPressEventArgs e) {

        }
    }
}
