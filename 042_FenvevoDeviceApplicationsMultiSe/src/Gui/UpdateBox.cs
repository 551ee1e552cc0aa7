/*
 * Edits the properties of one document box in a modal form and hands the edited value back. The
 * constructor asks the device controller for its authentication types, copies the given BoxValue
 * into the controls, builds the owner list from the shared user list, picks an owner mode, and
 * then registers the field validators in valCheckers. Change handlers keep the shared flag, the
 * password boxes and the owner entry consistent with each other. LostFocus handlers pull the three
 * number fields back into range and show a message. The OK handler builds a new BoxValue, runs the
 * validators and passes the original and new values to fakeBoxController.UpdateBox; on success it
 * stores the result in boxEdited and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Controllers.UserController;
using ListView = System.Windows.Forms.ListView;
using DocBoxUIController = Fenvevo.Device.Applications.DocumentBox.UIController;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;

namespace Fenvevo.Device.Applications.MultiSet.Gui
{
	/// <summary>
	/// Description of UpdateBox.
	/// </summary>
	/// 
	public partial class UpdateBox : Form
	{
		public const int FLAG_PARAM = 0x200000;
        /// <summary>
        /// Device property ID read in the constructor; its vector holds the authentication type
        /// names that decide which owner modes are offered.
        /// </summary>
        const int AUTHENTICATIONTYPE_VALUE = 0x201C29;
        /// <summary>
        /// Device property ID read into a local list in the constructor.
        /// </summary>
        const int XML_BUZZERKEYBOARDCONFIRM_PARAM = 0x201C2E;
		
		private DocBoxUIController uiController;
		private BoxValue boxOriginalInfo;
		private UserListValue users;
        private int maximumNumberOfFaxBox;
		/// <summary>
		/// Holds the user list and performs the update; a new owner saved in local mode that
		/// matches no login is added to its user list.
		/// </summary>
		private FakeDocBoxController fakeBoxController;
		/// <summary>
		/// Validators run by the OK handler. U6checker comes and goes with the owner mode, because
		/// cmbOwnerSetting_SelectedIndexChanged adds or removes it.
		/// </summary>
		private List<TextBoxValueChecker> valCheckers = new List<TextBoxValueChecker>();
		/// <summary>
		/// Checks the owner entry while the owner is typed as a network user; it sits in
		/// valCheckers only in that mode.
		/// </summary>
		private TextBoxValueCharSetChecker U6checker = new TextBoxValueCharSetChecker(CharPatterns.A1);
		/// <summary>
		/// Flags required fields left empty: the name, the owner and, when it is enabled, the sub
		/// address.
		/// </summary>
		private EmptyStringEditBoxChecker  emptyChecker = new EmptyStringEditBoxChecker(true);
		/// <summary>
		/// Created in the constructor, it compares the two password boxes; the OK handler treats
		/// its result apart from the other checkers.
		/// </summary>
		private PasswordMatchValueChecker passCheck = null;
		/// <summary>
		/// Character-set check registered on both password boxes.
		/// </summary>
		private TextBoxValueCharSetChecker A1checker = new TextBoxValueCharSetChecker(CharPatterns.PrintableAscii8Hankaku);
		private TextBoxValueCharSetChecker A6checker = new TextBoxValueCharSetChecker(CharPatterns.PrintableAscii4Hankaku);	
        /// <summary>
        /// Authentication type names reported by the device, or null when the property call fails
        /// or returns nothing.
        /// </summary>
        private List<string> authType = null;
        /// <summary>
        /// Last accepted network-user owner text; cmbOwner_TextChanged restores it when new text
        /// exceeds 64 UTF-8 bytes.
        /// </summary>
        private string networkUser;
        /// <summary>
        /// This form sets it only after a successful update, so the caller can read the saved
        /// values once the form closes.
        /// </summary>
        public BoxValue boxEdited;
		
		/// <summary>
		/// Fills every control from boxInfo. The order matters: the owner controls are filled
		/// before an owner mode is selected, because selecting a mode raises
		/// cmbOwnerSetting_SelectedIndexChanged. The validators are registered last, after that
		/// handler may already have added U6checker.
		/// </summary>
		public UpdateBox(DocBoxUIController uiController, FakeDocBoxController fakeBoxController, BoxValue boxInfo)
		{
			InitializeComponent();
			
			this.Text = ResourceService.GetString("title_properties");
			labelName.Text = ResourceService.GetString("label_name");
			labelType.Text = ResourceService.GetString("label_type");
			labelNumber.Text = ResourceService.GetString("label_number");
			labelOwner.Text = ResourceService.GetString("label_owner");
			chckAuto.Text = ResourceService.GetString("check_automatic");
			chckUsage.Text = ResourceService.GetString("check_usage_restriction");
			chckAutoDelete.Text = ResourceService.GetString("check_auto_file_deletion");
			chckShared.Text = ResourceService.GetString("check_shared");
			labelNewPassword.Text = ResourceService.GetString("label_password");
			labelConfirmPassword.Text = ResourceService.GetString("label_confirm_password");
			chckOverwriteSetting.Text = ResourceService.GetString("check_overwrite_settting");
			labelSubAddress.Text = ResourceService.GetString("label_docbox_sub_address");
			labelOwnerSetting.Text = ResourceService.GetString("label_owner_setting");
            this.chckDeleteAfterPrint.Text = ResourceService.GetString("label_delete_after_print");
			button1.Text = ResourceService.GetString("button_cancel");
			button2.Text = ResourceService.GetString("button_ok");
            authType = null;

            IDeviceController deviceController = DeviceController.GetController(uiController.TargetModelName);
            RequestResult res = (RequestResult)deviceController.GetProperty(AUTHENTICATIONTYPE_VALUE);
            // A failed call or an empty vector leaves authType null, which later disables the
            // owner-setting combo.
            if (!res.isError()
                && res.VectorValue != null
                && res.VectorValue.Count > 0)
            {
                authType = new List<string>((string[])res.VectorValue.ToArray(typeof(string)));
            }

            List<string> keyboardAuthority = null;
            res = (RequestResult)deviceController.GetProperty(XML_BUZZERKEYBOARDCONFIRM_PARAM);
            if (!res.isError()
                && res.VectorValue != null
                && res.VectorValue.Count > 0)
            {
                keyboardAuthority = new List<string>((string[])res.VectorValue.ToArray(typeof(string)));
            }		
			
			this.uiController = uiController;
			this.boxOriginalInfo = boxInfo;
			this.fakeBoxController = fakeBoxController;
			this.users = fakeBoxController.Users;
			
			// Ranges are set before any Value is assigned, since NumericUpDown rejects a Value
			// outside Minimum..Maximum with ArgumentOutOfRangeException.
			nmbrAutoFileDeletion.Minimum = 1;
			nmbrAutoFileDeletion.Maximum = 31;
			nmbrUsageRestriction.Minimum = 1;
			nmbrUsageRestriction.Maximum = 30000;
			
			// Without sub-address support the field stays disabled, which also keeps it out of
			// emptyChecker and leaves off the required-field asterisk.
			if(uiController.getSubAddressEnable()) {
				this.tbSubAddress.Text = boxInfo.SubAddress;
				this.tbSubAddress.MaxLength = 20;
			} else {
				this.labelSubAddress.Enabled = false;
				this.tbSubAddress.Enabled = false;
			}
			
			this.tbName.Text = boxInfo.BoxName;
			
			// The box kind sets the number range: up to 1000 for custom boxes, the controller's
			// fax-box maximum for fax receive boxes (where capacity and auto deletion can't be
			// edited), and the designer's range otherwise.
			switch(boxInfo.BoxType) {
				case BoxKind.CUSTOM:
					this.labelActualType.Text = ResourceService.GetString("custom_box");
					this.nmbrBoxNumber.Maximum = 1000;
					break;
				case BoxKind.FAX_RECEIVE:
                    maximumNumberOfFaxBox = uiController.getMaximumNumberOfFaxBox();
					this.labelActualType.Text = ResourceService.GetString("fax_box");
					this.nmbrBoxNumber.Maximum = maximumNumberOfFaxBox;
					this.chckAutoDelete.Enabled = false;
					this.chckUsage.Enabled = false;
					this.nmbrAutoFileDeletion.Enabled = false;
					this.nmbrUsageRestriction.Enabled = false;	
					break;
				case BoxKind.FAX_POLLING:
					this.labelActualType.Text = ResourceService.GetString("fax_polling_box");
					
					break;
			}
			nmbrBoxNumber.Minimum = 1;
			// A box number of 0 means automatic numbering. It is shown as a blank field with Auto
			// checked rather than assigned as Value, which would fall below the Minimum of 1. A
			// nonzero number must lie within 1..Maximum or the Value setter throws.
			if(boxInfo.BoxNumber == 0){
				this.nmbrBoxNumber.Text = "";
				this.chckAuto.Checked = true;
			} else {
				this.nmbrBoxNumber.Value = boxInfo.BoxNumber;
			}
			bool foundMatchUser= false;
            UserValue anonuser = uiController.GetAnonymousUser();
            // With no anonymous user the owner combo accepts typed text. Otherwise the anonymous
            // user is added to the shared user list so it can be picked as owner.
            if(String.IsNullOrEmpty(anonuser.UserName)) {
                cmbOwner.DropDownStyle = ComboBoxStyle.DropDown;
            } else {
                fakeBoxController.Users.AddUser(anonuser);
            }
            // A login-type owner is shown as plain text and no list is built, so foundMatchUser
            // stays false.
            if (boxInfo.BoxOwnerType == OWNER_TYPE.USER_LOGIN)
            {
                cmbOwner.Text = boxInfo.BoxOwner;
            }
            else
            {
                // i counts users from 1 so the last one can be recognised. Items are added one per
                // user in list order, which is what lets a combo index be passed to users.GetUser
                // elsewhere. With no anonymous user the last user is shown by name alone, and
                // every other user as Name<Login>.
                int i = 1;
                foreach (UserValue user in this.fakeBoxController.Users.Users)
                {
                    int index = 0;
                    if (i == this.fakeBoxController.Users.Users.Count && anonuser.UserName == string.Empty)
                    {
                        index = this.cmbOwner.Items.Add(user.UserName);
                    }
                    else
                    {
                        index = this.cmbOwner.Items.Add(user.UserName + "<" + user.UserLogin + ">");
                    }
                    i++;

                    // Existing owners are matched by user ID.
                    if (boxInfo.BoxOwner.Equals(user.UserID))
                    {
                        this.cmbOwner.SelectedIndex = index;
                        foundMatchUser = true;
                    }
                }
            }
            // Owner modes are offered only when there is no anonymous user. Off always comes
            // first, then local and network items as the device reports them. For example, with
            // both types reported the list is Off, Local, Network; with only NTLM it is Off,
            // Network.
            if (String.IsNullOrEmpty(anonuser.UserName))
            {
                cmbOwnerSetting.Items.Add(ResourceService.GetString("param_off"));
                if (authType != null
                    && authType.Count != 0)
                {
                    if (authType.Contains("Local authentication"))
                    {
                        cmbOwnerSetting.Items.Add(ResourceService.GetString("param_local_user"));
                    }
                    if (authType.Contains("Network authentication (NTLM)"))
                    {
                        cmbOwnerSetting.Items.Add(ResourceService.GetString("param_network_user"));
                    }
                }
                else
                {
                    this.cmbOwnerSetting.Enabled = false;
                    this.labelOwnerSetting.Enabled = false;
                }
                // Selecting an index raises cmbOwnerSetting_SelectedIndexChanged, which clears and
                // refills cmbOwner for that mode. A matched list owner selects index 1, and an
                // empty owner selects Off.
                if (foundMatchUser && cmbOwnerSetting.Items.Count > 1)
                {
                    this.cmbOwnerSetting.SelectedIndex = 1;
                }
                else if (String.IsNullOrEmpty(cmbOwner.Text))
                {
                    this.cmbOwnerSetting.SelectedIndex = 0;
                }
                else if (authType != null)
                {
                    // This branch is reached only when an owner name exists but no local-user
                    // item could be selected for it.
                    if (authType.Contains("Local authentication"))
                    {
                        // When local is offered the network item is index 2, otherwise it is index
                        // 1. For example, owner text abc with both types reported gives index 2
                        // and a networkUser of abc.
                        this.cmbOwnerSetting.SelectedIndex = 2;
                        networkUser = cmbOwner.Text;
                    }
                    else
                    {
                        this.cmbOwnerSetting.SelectedIndex = 1;
                        networkUser = cmbOwner.Text;
                    }
                }

            }
            else
            {
                this.cmbOwnerSetting.Enabled = false;
                this.labelOwnerSetting.Enabled = false;
            }

			// 0 means no auto deletion; the disabled spinner shows 7, so checking the box later
			// starts from that value.
			if(boxInfo.BoxFileDeletion==0){
				this.chckAutoDelete.Checked = false;
				this.nmbrAutoFileDeletion.Enabled = false;
				this.nmbrAutoFileDeletion.Value = 7;
			} else {
				this.chckAutoDelete.Checked = true;
				this.nmbrAutoFileDeletion.Value = boxInfo.BoxFileDeletion;
			}
			
			// Capacity 0, or any fax receive box, leaves the usage restriction off, and Minimum
			// drops to 0 so the disabled field can show 0. With the box unchecked, button2_Click
			// saves capacity 0 whatever the field shows.
			if(boxInfo.BoxCapacity==0 || boxInfo.BoxType == BoxKind.FAX_RECEIVE){
				this.chckUsage.Checked = false;
				this.nmbrUsageRestriction.Enabled = false;
				this.nmbrUsageRestriction.Minimum = 0;
				this.nmbrUsageRestriction.Text = "0";
			} else {
				this.chckUsage.Checked = true;
				this.nmbrUsageRestriction.Value = boxInfo.BoxCapacity;
			}
			
			if(boxInfo.BoxType == BoxKind.CUSTOM) {
				// For custom boxes the controller decides whether the restriction can be toggled,
				// overriding the earlier enable state.
				this.chckUsage.Enabled = uiController.getUsageRestrictionChangeEnable();
			}
			
			// Passwords can be edited when the box is shared or has no owner. Otherwise the fields
			// stay disabled, and button2_Click neither checks nor saves the password.
			if(boxInfo.BoxPermission == BoxSecurity.SECURITY_ON){
				this.chckShared.Checked = true;
				this.tbNewPassword.Enabled = true;
				this.tbConfirmPassword.Enabled = true;
				this.tbNewPassword.Text = boxInfo.BoxPassword;
				this.tbConfirmPassword.Text = boxInfo.BoxPassword;
			} else {
				this.chckShared.Checked = false;
				if(this.cmbOwner.Text == string.Empty) {
					this.tbNewPassword.Enabled = true;
					this.tbConfirmPassword.Enabled = true;
					this.tbNewPassword.Text = boxInfo.BoxPassword;
					this.tbConfirmPassword.Text = boxInfo.BoxPassword;
				} else {
					this.tbNewPassword.Enabled = false;
					this.tbConfirmPassword.Enabled = false;
				}
			}
			
			// Sharing needs an owner, and it can't be toggled when the selected owner is the
			// anonymous user, compared by name.
			if(this.cmbOwner.Text == string.Empty) {
				this.chckShared.Enabled = false;
			} else {
				this.chckShared.Enabled = true;
				
				if(this.cmbOwner.Items.Count != 0 && this.cmbOwner.SelectedIndex >=0) {
					UserValue owner = this.users.GetUser(this.cmbOwner.SelectedIndex);
					if(owner.UserName == anonuser.UserName) {
							this.chckShared.Enabled = false;
					} 					
				}
			}
			
			// Overwrite is editable only for custom boxes on controllers that allow it; elsewhere
			// it is cleared, so OK saves OFF.
			if((uiController.getOverwriteSettingEnable()) && (boxInfo.BoxType == BoxKind.CUSTOM)) {
				this.chckOverwriteSetting.Enabled = true;
				switch(boxInfo.OverWrite){
					case ON_OFF_TYPE.ON:
						this.chckOverwriteSetting.Checked = true;
						break;
					case ON_OFF_TYPE.OFF:
						this.chckOverwriteSetting.Checked = false;
						break;
				}
			}
			else {
				this.chckOverwriteSetting.Enabled = false;
				this.chckOverwriteSetting.Checked = false;
			}
            // The delete-after-print box is shown only when the source value specifies it, and
            // button2_Click uses its visibility to set BoxDeleteAfterPrintSpecified.
            if (boxInfo.BoxDeleteAfterPrintSpecified)
            {
                this.chckDeleteAfterPrint.Visible = true;
                this.chckDeleteAfterPrint.Enabled = true;
                this.chckDeleteAfterPrint.Checked = (boxInfo.BoxDeleteAfterPrint == ON_OFF_TYPE.ON) ? true : false;
            }
            else
            {
                this.chckDeleteAfterPrint.Visible = false;
                this.chckDeleteAfterPrint.Enabled = false;
            }

			// The asterisk marks the fields registered with emptyChecker below.
			this.labelName.Text += "*";
			if(this.labelSubAddress.Enabled) { this.labelSubAddress.Text += "*"; }
			// The owner-setting handler may already have added U6checker when index 2 was
			// selected, hence the Contains guard.
			if(!valCheckers.Contains(U6checker) && cmbOwnerSetting.SelectedIndex == 2) {
				U6checker.RegisterControl(cmbOwner, false);
				valCheckers.Add(U6checker);
			}
			if(!valCheckers.Contains(emptyChecker)) {
				if(this.tbSubAddress.Enabled) { this.emptyChecker.RegisterTextBox(this.tbSubAddress); }
				
				this.emptyChecker.RegisterTextBox(this.tbName);
				
				this.emptyChecker.RegisterControl(cmbOwner, false);	
				
				valCheckers.Add(emptyChecker);
			}
			// passCheck is still null on a new form, so Contains fails and the checker is built
			// for the two password boxes.
			if(!valCheckers.Contains(passCheck)) {
				passCheck = new PasswordMatchValueChecker(tbNewPassword);
				passCheck.RegisterTextBox(tbConfirmPassword, false);
				valCheckers.Add(passCheck);
			}

            if (!valCheckers.Contains(A1checker))
            {
                A1checker.RegisterTextBox(tbNewPassword, false);
                A1checker.RegisterTextBox(tbConfirmPassword, false);
                valCheckers.Add(A1checker);
            }
            if (valCheckers.Contains(A6checker))
            {
                A6checker.RegisterTextBox(tbSubAddress, false);
                valCheckers.Add(A6checker);
            }
		}

		/// <summary>
		/// Builds a new BoxValue from the controls and carries the box type over unchanged.
		/// Validation runs in two passes: a password pass, only when both password boxes are
		/// enabled, and a general pass over every checker except passCheck. Any failure shows a
		/// message and sets DialogResult to None, so the form stays open.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			BoxValue newBoxInfo = new BoxValue();
			
			newBoxInfo.BoxType = boxOriginalInfo.BoxType;
			newBoxInfo.BoxName = this.tbName.Text;
			
			// 0 stands for automatic numbering, matching how the constructor reads it.
			if(this.chckAuto.Checked == true) {
				newBoxInfo.BoxNumber = 0;
			} else {
				newBoxInfo.BoxNumber =(int)this.nmbrBoxNumber.Value;
			}
			// An item picked from the list is saved as that user's ID through the index-to-user
			// mapping; typed text is saved as entered.
			if((this.cmbOwner.Items.Count != 0) && (this.cmbOwner.SelectedIndex >= 0)) {
				UserValue user = this.users.GetUser(this.cmbOwner.SelectedIndex);
								
				newBoxInfo.BoxOwner = user.UserID;
			} else {
				newBoxInfo.BoxOwner = this.cmbOwner.Text;
			}
            bool foundMatchingUser;
            UserValue user2;
            // Index 0 leaves BoxOwnerType as the new BoxValue sets it. Index 1 saves an ID-type
            // owner and index 2 a login-type owner.
            switch (cmbOwnerSetting.SelectedIndex)
			{
                case 0: // オフ
                    break;
                case 1: // ローカルユーザ
                    newBoxInfo.BoxOwnerType = OWNER_TYPE.USER_ID;
                    if (newBoxInfo.BoxOwner != string.Empty)
                    {
                        foundMatchingUser = false;
                        // The owner string is compared with each user's login. If none matches, a
                        // user with that string in all four fields is added to the controller's
                        // shared list.
                        foreach (UserValue user in users.Users)
                        {
                            user2 = user;
                            if (user2.UserLogin == newBoxInfo.BoxOwner)
                            {
                                foundMatchingUser = true;
                            }
                        }
                        if (!foundMatchingUser)
                        {
                            UserValue userValue = new UserValue(newBoxInfo.BoxOwner, newBoxInfo.BoxOwner, newBoxInfo.BoxOwner, newBoxInfo.BoxOwner);
                            this.fakeBoxController.Users.AddUser(userValue);
                        }
                    }
                    break;
			case 2: // ネットワークユーザ
				newBoxInfo.BoxOwnerType = OWNER_TYPE.USER_LOGIN;
				break;
			}

			
			if(chckUsage.Checked == true) {
				newBoxInfo.BoxCapacity =(int)this.nmbrUsageRestriction.Value;
			} else {
				newBoxInfo.BoxCapacity = 0;
			}
			
			if(this.chckAutoDelete.Checked == true) {
				newBoxInfo.BoxFileDeletion =(int)this.nmbrAutoFileDeletion.Value;
			} else {
				newBoxInfo.BoxFileDeletion = 0;
			}
            // Only enabled password boxes are checked and saved; when they are disabled,
            // BoxPassword stays as the new BoxValue sets it.
            if (tbNewPassword.Enabled && tbConfirmPassword.Enabled)
            {
                bool foundInvalidPassword = false;
                foreach (TextBoxValueChecker checker in valCheckers)
                {
                    // Every checker runs, but only a passCheck failure stops here; the second pass
                    // catches the other failures.
                    if (!checker.CheckAllAndAlarm(false))
                    {
                        if (checker == passCheck)
                        {
                            foundInvalidPassword = true;
                        }
                    }
                }
                if (foundInvalidPassword)
                {
					MessageBox.Show(ResourceService.GetString("mes_error_invalid_fields"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // None keeps the form open so the passwords can be corrected.
                    DialogResult = DialogResult.None;
                    return;
                }
                newBoxInfo.BoxPassword = this.tbNewPassword.Text;
            }

			if(this.chckShared.Checked == true) {
				newBoxInfo.BoxPermission = BoxSecurity.SECURITY_ON;
			} else {
				newBoxInfo.BoxPermission = BoxSecurity.SECURITY_OFF;
			}
            newBoxInfo.OverWrite = chckOverwriteSetting.Checked ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;

            newBoxInfo.SubAddress = this.tbSubAddress.Text;
            // Visibility mirrors whether the original box specified the flag; a hidden box saves
            // the flag as unspecified and OFF.
            if (chckDeleteAfterPrint.Visible)
            {
                newBoxInfo.BoxDeleteAfterPrintSpecified = true;
                if(chckDeleteAfterPrint.Checked)
                {
                    newBoxInfo.BoxDeleteAfterPrint = ON_OFF_TYPE.ON;
                }
                else
                {
                    newBoxInfo.BoxDeleteAfterPrint = ON_OFF_TYPE.OFF;
                }
            }
            else
            {
                newBoxInfo.BoxDeleteAfterPrintSpecified = false;
                newBoxInfo.BoxDeleteAfterPrint = ON_OFF_TYPE.OFF;
            }

			// passCheck is skipped here, so a mismatch in disabled password boxes doesn't block
			// saving.
			bool foundInvalid = false;
			foreach(TextBoxValueChecker checker in this.valCheckers) {
				if(!checker.CheckAllAndAlarm(false)) {
					if(checker!=passCheck) {
						foundInvalid = true;
					}
				}
			}
			if(foundInvalid) {
				MessageBox.Show(ResourceService.GetString("mes_error_invalid_fields"),
				               this.Text,
				               MessageBoxButtons.OK,
				               MessageBoxIcon.Exclamation);
				DialogResult = DialogResult.None;
			} else {
				// UpdateBox gets both the original and the new value. A false result is reported
				// as a box that already exists and the form stays open; on success the new value
				// is kept in boxEdited.
				if(!this.fakeBoxController.UpdateBox(boxOriginalInfo,newBoxInfo)) {
					MessageBox.Show(ResourceService.GetString("mes_error_box_already_exist"),
					               this.Text,
					               MessageBoxButtons.OK,
					               MessageBoxIcon.Exclamation);
					DialogResult = DialogResult.None;
				} else { 
					this.boxEdited = newBoxInfo;
					Close();
				}
					
			}
		}
		void button1_Click(object sender, EventArgs e)
		{
			// Closes without touching boxEdited.
			Close();
		}
		void chckAuto_CheckedChanged(object sender, EventArgs e)
		{
			// Auto numbering blanks and locks the number. Turning Auto off puts 1 into a blank
			// field so a valid number is shown.
			if(this.chckAuto.Checked) {
				this.nmbrBoxNumber.Enabled = false;
				this.nmbrBoxNumber.Text = "";
			} else {
				this.nmbrBoxNumber.Enabled = true;
				if(this.nmbrBoxNumber.Text == "") {
					this.nmbrBoxNumber.Text = "1";					
					this.nmbrBoxNumber.Value = 1;
				}
			}
		}
		void chckUsage_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chckUsage.Checked) {
				this.nmbrUsageRestriction.Enabled = true;
				// Value 0 occurs when the constructor lowered Minimum to 0 for an unrestricted
				// box; 200 is then offered as a starting capacity.
				if(this.nmbrUsageRestriction.Value == 0) {
					this.nmbrUsageRestriction.Text = "200";
				}
			} else {
				this.nmbrUsageRestriction.Enabled = false;
			}
		}
		void chckAutoDelete_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chckAutoDelete.Checked) {
				this.nmbrAutoFileDeletion.Enabled = true;
			} else {
				this.nmbrAutoFileDeletion.Enabled = false;
			}
		}
		void chckShared_CheckedChanged(object sender, EventArgs e)
		{
            UserValue anonuser = uiController.GetAnonymousUser();

			// Sharing always enables the passwords. Unsharing disables them unless there is
			// neither an anonymous user nor an owner, matching the constructor's rule.
			if(this.chckShared.Checked) {
				this.tbNewPassword.Enabled = true;
				this.tbConfirmPassword.Enabled = true;	
			} else {
				if(anonuser.UserName == string.Empty && this.cmbOwner.Text == string.Empty) {
					this.tbNewPassword.Enabled = true;
					this.tbConfirmPassword.Enabled = true;
				} else {
					this.tbNewPassword.Enabled = false;
					this.tbConfirmPassword.Enabled = false;
				}
			}
		}
		void tbName_Leave(object sender, EventArgs e)
		{
			// TrimStart and TrimEnd with null trim white space from both ends. The text is
			// assigned only when something changed, so TextChanged isn't raised needlessly.
			string orig = this.tbName.Text;
			string proc = this.tbName.Text.TrimStart(null);
			proc = proc.TrimEnd(null);
			if(!orig.Equals(proc)) {
				this.tbName.Text = proc;
			}
		}
		void tbName_TextChanged(object sender, EventArgs e)
		{
		}
		void cmbOwner_SelectedIndexChanged(object sender, EventArgs e)
		{
            UserValue anonuser = uiController.GetAnonymousUser();
            // Without an anonymous user, sharing is allowed only when an owner is set. With one,
            // choosing the anonymous user forces sharing on and locks it; setting Checked raises
            // chckShared_CheckedChanged, which enables the password boxes.
            if(anonuser.UserName == string.Empty) {
				if(this.cmbOwner.Text == string.Empty) {
					this.chckShared.Checked = false;
					this.chckShared.Enabled = false;
				} else {
					this.chckShared.Enabled = true;
				}
			} else {
				if(this.cmbOwner.Items.Count != 0 && this.cmbOwner.SelectedIndex >=0) {
					UserValue user = this.users.GetUser(this.cmbOwner.SelectedIndex);
					if(user.UserName == anonuser.UserName) {
						this.chckShared.Checked = true;
						this.chckShared.Enabled = false;
					} else {
						this.chckShared.Enabled = true;
					}
				}				
			}
		}
		
		void cmbOwner_TextChanged(object sender, EventArgs e)
		{
			// Clearing the owner drops sharing and opens the password boxes.
			if(this.cmbOwner.Text == string.Empty) {
				this.chckShared.Checked = false;
				this.chckShared.Enabled = false;
				this.tbNewPassword.Enabled = true;
				this.tbConfirmPassword.Enabled = true;
			} else {
				this.chckShared.Enabled = true;
				UserValue anonuser = uiController.GetAnonymousUser();
				if(this.cmbOwner.Items.Count != 0 && this.cmbOwner.SelectedIndex >=0) {
					UserValue user = this.users.GetUser(this.cmbOwner.SelectedIndex);
					if(user.UserName == anonuser.UserName) {
						this.chckShared.Enabled = false;
					} 					
				}
				// Whenever an owner is set, the password boxes follow the shared flag.
				if(this.chckShared.Checked) {
					this.tbNewPassword.Enabled = true;
					this.tbConfirmPassword.Enabled = true;
				} else {
					this.tbNewPassword.Enabled = false;
					this.tbConfirmPassword.Enabled = false;
				}

                // In network mode the owner is limited to 64 UTF-8 bytes, and longer text reverts
                // to the last accepted value. For example, 22 characters of 3 bytes each make 66
                // bytes, so the text reverts. Setting Text raises this handler again with the old
                // value, which then passes.
                if (cmbOwnerSetting.SelectedIndex == 2)
                {
                    if (System.Text.Encoding.GetEncoding("utf-8").GetByteCount(cmbOwner.Text) > 64)
                    {
                        cmbOwner.Text = networkUser;
                    }
                    networkUser = cmbOwner.Text;
                }
			}
		}
		
		void nmbrBoxNumber_LostFocus(object sender, EventArgs e)
		{
			// Unparsable or overflowing text leaves NumberCount at 0, so in the checks below 0
			// also marks a failed parse.
			int NumberCount = 0;
			string msg = string.Empty;
	        
			try{
				NumberCount =int.Parse(this.nmbrBoxNumber.Text);
	        }
	        catch(Exception){}
			
	        // Checked in order. A long unparsable entry, such as 99999999999, goes to Maximum, and
	        // other unparsable text goes to Minimum. After that, values with more than four digits
	        // or above Maximum go to Maximum, and values below Minimum go to Minimum. Each
	        // correction shows the range message with Maximum.
	        if(this.nmbrBoxNumber.Text.Length > 5 && NumberCount == 0){
                this.nmbrBoxNumber.Value = nmbrBoxNumber.Maximum;
 	            this.nmbrBoxNumber.Text =  nmbrBoxNumber.Maximum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range_nmbr_box"), nmbrBoxNumber.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else if(!this.nmbrBoxNumber.Text.Equals("0") && NumberCount == 0){
                this.nmbrBoxNumber.Value = nmbrBoxNumber.Minimum;
 	            this.nmbrBoxNumber.Text =  nmbrBoxNumber.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range_nmbr_box"), nmbrBoxNumber.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else if(this.nmbrBoxNumber.Text == string.Empty) {
	            this.nmbrBoxNumber.Value = nmbrBoxNumber.Minimum;
 	            this.nmbrBoxNumber.Text =  nmbrBoxNumber.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range_nmbr_box"), nmbrBoxNumber.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	            }
	        else if(this.nmbrBoxNumber.Text.Length > 4 || this.nmbrBoxNumber.Maximum < int.Parse(this.nmbrBoxNumber.Text)) {
	            this.nmbrBoxNumber.Value = this.nmbrBoxNumber.Maximum;
	            this.nmbrBoxNumber.Text = this.nmbrBoxNumber.Maximum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range_nmbr_box"), nmbrBoxNumber.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	            }
			else if(this.nmbrBoxNumber.Minimum > int.Parse(this.nmbrBoxNumber.Text)) {
				this.nmbrBoxNumber.Value = this.nmbrBoxNumber.Minimum;
	            this.nmbrBoxNumber.Text = this.nmbrBoxNumber.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range_nmbr_box"), nmbrBoxNumber.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	            }
		}
		
		void nmbrAutoFileDeletion_LostFocus(object sender, EventArgs e)
		{
			// Same steps as nmbrBoxNumber_LostFocus, with length limits 3 and 2 for the 1..31
			// range.
			int NumberCount = 0;
	        try{
	        	NumberCount =int.Parse(this.nmbrAutoFileDeletion.Text);
	        }
	        catch(Exception){}
	        
			if(this.nmbrAutoFileDeletion.Text.Length > 3 && NumberCount == 0){
				this.nmbrAutoFileDeletion.Value = nmbrAutoFileDeletion.Maximum;
	            this.nmbrAutoFileDeletion.Text =  nmbrAutoFileDeletion.Maximum.ToString();
	            System.Windows.Forms.MessageBox.Show(ResourceService.GetString("mes_error_out_of_range_filedel"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else if(!this.nmbrAutoFileDeletion.Text.Equals("0") && NumberCount == 0){
                this.nmbrAutoFileDeletion.Value = nmbrAutoFileDeletion.Minimum;
	            this.nmbrAutoFileDeletion.Text =  nmbrAutoFileDeletion.Minimum.ToString();
	            System.Windows.Forms.MessageBox.Show(ResourceService.GetString("mes_error_out_of_range_filedel"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else if(this.nmbrAutoFileDeletion.Text == "") {
	        	this.nmbrAutoFileDeletion.Value = nmbrAutoFileDeletion.Minimum;
	            this.nmbrAutoFileDeletion.Text =  nmbrAutoFileDeletion.Minimum.ToString();
	            System.Windows.Forms.MessageBox.Show(ResourceService.GetString("mes_error_out_of_range_filedel"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	            }
	        else if(this.nmbrAutoFileDeletion.Text.Length > 2 || this.nmbrAutoFileDeletion.Maximum < int.Parse(this.nmbrAutoFileDeletion.Text)) {
	            this.nmbrAutoFileDeletion.Value = this.nmbrAutoFileDeletion.Maximum;
	            this.nmbrAutoFileDeletion.Text = this.nmbrAutoFileDeletion.Maximum.ToString();
                System.Windows.Forms.MessageBox.Show(ResourceService.GetString("mes_error_out_of_range_filedel"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
			else if(this.nmbrAutoFileDeletion.Minimum > int.Parse(this.nmbrAutoFileDeletion.Text)) {
				this.nmbrAutoFileDeletion.Value = this.nmbrAutoFileDeletion.Minimum;
	            this.nmbrAutoFileDeletion.Text = this.nmbrAutoFileDeletion.Minimum.ToString();
                System.Windows.Forms.MessageBox.Show(ResourceService.GetString("mes_error_out_of_range_filedel"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
		}

		void nmbrUsageRestriction_LostFocus(object sender, EventArgs e)
		{
			// Same steps again, with length limits 10 and 7 for the 1..30000 range.
			int NumberCount = 0;
			string msg = string.Empty;
	        
			try{
				NumberCount =int.Parse(this.nmbrUsageRestriction.Text);
	        }
	        catch(Exception){}
			
	        if(this.nmbrUsageRestriction.Text.Length > 10 && NumberCount == 0){
                this.nmbrUsageRestriction.Value = nmbrUsageRestriction.Maximum;
 	            this.nmbrUsageRestriction.Text =  nmbrUsageRestriction.Maximum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else if(!this.nmbrUsageRestriction.Text.Equals("0") && NumberCount == 0){
                this.nmbrUsageRestriction.Value = nmbrUsageRestriction.Minimum;
 	            this.nmbrUsageRestriction.Text =  nmbrUsageRestriction.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
            else if (this.nmbrUsageRestriction.Text == "")
            {
	            this.nmbrUsageRestriction.Value = nmbrUsageRestriction.Minimum;
 	            this.nmbrUsageRestriction.Text =  nmbrUsageRestriction.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
            else if (this.nmbrUsageRestriction.Text.Length > 7)
            {
	            this.nmbrUsageRestriction.Value = nmbrUsageRestriction.Maximum;
	            this.nmbrUsageRestriction.Text = nmbrUsageRestriction.Maximum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
            else if (this.nmbrUsageRestriction.Maximum < int.Parse(this.nmbrUsageRestriction.Text))
            {
                this.nmbrUsageRestriction.Value = nmbrUsageRestriction.Maximum;
                this.nmbrUsageRestriction.Text = nmbrUsageRestriction.Maximum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
			else if(this.nmbrUsageRestriction.Minimum > int.Parse(this.nmbrUsageRestriction.Text)) {
				this.nmbrUsageRestriction.Value = this.nmbrUsageRestriction.Minimum;
	            this.nmbrUsageRestriction.Text = this.nmbrUsageRestriction.Minimum.ToString();
                msg = string.Format(ResourceService.GetString("mes_error_out_of_range"), nmbrUsageRestriction.Maximum);
                System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
		}
		void tbSubAddress_Leave(object sender, EventArgs e)
		{
			// Only leading white space is trimmed. Trailing spaces stay, and space is one of the
			// keys tbSubAddress_KeyPress accepts.
			string orig = this.tbSubAddress.Text;
			string proc = this.tbSubAddress.Text.TrimStart(null);
			if(!orig.Equals(proc)) {
				this.tbSubAddress.Text = proc;
			}
		}
		void tbSubAddress_TextChanged(object sender, EventArgs e)
		{
		}
		void cmbOwnerSetting_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The owner list is cleared first so each mode starts empty. Off and network modes
			// leave it empty, so the owner is then typed or absent.
			cmbOwner.Items.Clear();
            int SettingCount = 1;
            switch (cmbOwnerSetting.SelectedIndex)
            {
                case 0: // オフ.
                    // Off clears and locks the owner, turns sharing off and opens the password
                    // boxes.
                    cmbOwner.Text = String.Empty;
                    cmbOwner.Enabled = false;
					if(String.IsNullOrEmpty(cmbOwner.Text))
					{
						chckShared.Checked = false;
	                	chckShared.Enabled = false;
	                	tbNewPassword.Enabled = true;
	                	tbConfirmPassword.Enabled = true;
					}
                    break;
                case 1: // ローカルユーザ.
                    // With local authentication, the list is rebuilt from the user list and
                    // matched by user ID, or by login for a network-owned box. The first user is
                    // selected when none matches.
                    if (authType.Contains("Local authentication"))
                    {
                        // List mode allows 256 characters, against 64 for a typed network owner.
                        cmbOwner.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbOwner.Enabled = true;
                        cmbOwner.MaxLength = 256;
                        bool foundMatchUser = false;
                        UserListValue users1 = new UserListValue();
                        UserValue anonuser = uiController.GetAnonymousUser();
                        foreach (UserValue user in this.fakeBoxController.Users.Users)
                        {
                            int index = 0;
                            if (SettingCount == this.fakeBoxController.Users.Users.Count && anonuser.UserName == string.Empty)
                            {
                                index = this.cmbOwner.Items.Add(user.UserName);
                            }
                            else
                            {
                                index = this.cmbOwner.Items.Add(user.UserName + "<" + user.UserLogin + ">");
                            }
                            SettingCount++;

                            if (boxOriginalInfo.BoxOwnerType == OWNER_TYPE.USER_LOGIN
                                ? boxOriginalInfo.BoxOwner.Equals(user.UserLogin)
                                : boxOriginalInfo.BoxOwner.Equals(user.UserID))
                            {
                                this.cmbOwner.SelectedIndex = index;
                                foundMatchUser = true;
                            }
                        }
                        // The count check avoids selecting index 0 in an empty list, which would
                        // throw ArgumentOutOfRangeException. Selecting an item raises cmbOwner's
                        // change handlers.
                        if ((this.fakeBoxController.Users.Users.Count != 0) && (!foundMatchUser))
                        {
                            this.cmbOwner.SelectedIndex = 0;
                        }
                        // Owners picked from the list aren't checked by U6checker.
                        if (valCheckers.Contains(U6checker))
                        {
                            valCheckers.Remove(U6checker);
                        }
                    }

                    else
                    {
                        // Without local authentication, index 1 is the network item, so it is set
                        // up like case 2.
                        cmbOwner.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbOwner.Enabled = true;
                        cmbOwner.MaxLength = 64;
                        if (!valCheckers.Contains(U6checker))
                        {
                            U6checker.RegisterControl(cmbOwner, false);
                            valCheckers.Add(U6checker);
                        }
                    }
                    break;
                case 2: // ネットワークユーザ.
                    // Network mode: the owner is typed, limited to 64 characters here and to 64
                    // UTF-8 bytes in cmbOwner_TextChanged, and checked by U6checker.
                    cmbOwner.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbOwner.Enabled = true;
                    cmbOwner.MaxLength = 64;
                    if (!valCheckers.Contains(U6checker))
                    {
                        U6checker.RegisterControl(cmbOwner, false);
                        valCheckers.Add(U6checker);
                    }
                    break;
            }
		}
		void tbSubAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Digits, backspace, '*', '#' and space pass; setting Handled swallows any other key.
			if((e.KeyChar >= '0' && e.KeyChar <= '9')
			   || e.KeyChar=='\b'	//back space
			   || e.KeyChar=='*'
			   || e.KeyChar=='#'
			   || e.KeyChar==' '	//space
			  ){
			} else {
				e.Handled = true;
			}
		}	
	}
}
