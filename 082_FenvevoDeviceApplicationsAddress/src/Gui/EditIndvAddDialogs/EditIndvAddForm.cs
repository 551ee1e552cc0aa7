/*
 * Edit dialog for one individual address book entry. The constructor fills the number, name and
 * sharing controls from the model and the given IndvAddressValue through FillParameters, and
 * SelectUsers turns the user-selection panels on or off to follow the sharing choice. The
 * accounting-list and local-user-list buttons open sub-dialogs; each OK from them sets
 * specificUsersCount to the selected users plus the selected accounts. The list of selected users
 * lives in uiCtrl.SelectedUsers, which the user dialog also fills and Cancel clears.
 * buttonOK_Click writes the choices back into the same IndvAddressValue object and closes the
 * dialog only when every check passes, and account features depend on CheckRequiredAssemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using System.Windows;
using System.Globalization;
using System.Reflection;
using System.Drawing;
using AccountContent = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    public partial class EditIndvAddForm : Form
    {
        /// <summary>
        /// Upper bound taken from the model's MaxSpecifiedUsers. HasExceededMaxUsers only fails
        /// when the count is strictly above it, so with a bound of 10, exactly 10 users and
        /// accounts together are accepted.
        /// </summary>
        private int maxSpecifiedUsers = 0;
        private IndividualAddressModel individualAddressModel;
        private IndvAddressValue indvAddressValue;

        /// <summary>
        /// Built once in the constructor from the character set that suits the current locale, and
        /// attached to the name box.
        /// </summary>
        private readonly TextBoxValueCharSetChecker nameChecker;

        /// <summary>
        /// Registered for the name box in the constructor, so AreFieldsValid rejects the name when
        /// this checker fails.
        /// </summary>
        private readonly EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker(true);
        /// <summary>
        /// Holds selected users plus selected accounts. FillParameters sets it first, and each OK
        /// from a sub-dialog computes it again.
        /// </summary>
        private int specificUsersCount = 0;

        private string _deviceID;
        /// <summary>
        /// Shared with the local user list dialog. Its SelectedUsers list carries the chosen users
        /// between that dialog, this form and buttonOK_Click.
        /// </summary>
        private UIController uiCtrl;

        /// <summary>
        /// Read in buttonOK_Click to decide whether the stored display name is trimmed.
        /// </summary>
        bool trimEditBoxValues = false;
        private bool multiset;
        private int modelMaxIndvAddBook;

        /// <summary>
        /// Account choices made on this form. The accounting dialog replaces the whole list on OK,
        /// and AddOnlyAccountsThatExistsInDevice copies it into the value object.
        /// </summary>
        List<AccountContent> selectedAccountingList = new List<AccountContent>();
        string indvAddName = string.Empty;
        /// <summary>
        /// Filled from the user controller when an existing entry is edited. FillParameters then
        /// marks which users are selected so they can be counted.
        /// </summary>
        UsersListValue allSelectedUsers = new UsersListValue();

        /// <summary>
        /// Its SourceType value picks between the file-source and create-new paths, and it is
        /// passed to the sub-dialogs.
        /// </summary>
        private IDeviceIndvAddressBookController _controller;

        protected bool TrimEditBoxValues
        {
            // buttonOK_Click assigns this property before it reads the name box.
            get { return trimEditBoxValues; }
            // Any assignment stores true, so the flag can never return to false after it has been
            // set.
            set { trimEditBoxValues = true; }
        }

        /// <summary>
        /// Constructor for the form
        /// </summary>
        /// 
        public EditIndvAddForm(AddressBookModel _model, IndvAddressValue indvValue, string deviceID, bool multiSet, IDeviceIndvAddressBookController controller, UIController _uiCtrl)
        {
            // Must run first. Every control that the following lines and FillParameters touch is
            // created here.
            InitializeComponent();
            this.uiCtrl = _uiCtrl;
            this._controller = controller;
            maxSpecifiedUsers = _model.MaxSpecifiedUsers;
            indvAddressValue = indvValue;
            this.multiset = multiSet;
            tbIndvAddName.Text = "";
            // The empty-text check is hooked to the name box before any text can be typed.
            emptyChecker.RegisterTextBox(tbIndvAddName);
            AddressBookModel abModel = controller.GetModel();
            string nameCharSet;
            // Japanese, Chinese and Korean locales use the model's other character set for names.
            if (LocaleChecker.IsJapanChineseKorean)
            {
                nameCharSet = abModel.IndividualAddressModel.Name.JapChKorCharacterSet;
            }
            else
            {
                nameCharSet = abModel.IndividualAddressModel.Name.CharacterSet;
            }
            nameChecker = new TextBoxValueCharSetChecker(nameCharSet);
            nameChecker.RegisterTextBox(tbIndvAddName);
            nameChecker.RegisterTextBox(tbIndvAddName);
            this._deviceID = deviceID;
            // Needs uiCtrl and _controller, which are set above, because IsCreateNew and the user
            // lookups read them. An exception from reading device accounts is not caught here, so
            // it leaves this constructor.
            FillParameters(_model, indvValue);
            // Used only in the message that buttonOK_Click shows when no free address book number
            // is left.
            modelMaxIndvAddBook = _model.MaxIndivAddress;
        }

        /// <summary>
        /// Fills the controls in one of two ways, depending on NewAddbook. A new entry gets a
        /// choice of numbers and the default sharing. An existing entry shows its fixed number,
        /// name, sharing, accounts and users, and sets specificUsersCount from them. Both paths
        /// then show the maximum user count text.
        /// </summary>
        public void FillParameters(AddressBookModel _model, IndvAddressValue indvValue)
        {
            int maxIndvAddress = _model.MaxIndivAddress;
            uiCtrl.MaxSpecifiedUsers = _model.MaxSpecifiedUsers;
            List<int> numberList = new List<int>(maxIndvAddress);
            List<string> numbers = new List<string>();
            List<string> sharingList = new List<string>();
            string onByIndvUsers = LocalizeManager.GetLocalized("On__by_all_users_");

            try
            {
                // The user list is loaded only when SourceType is not 2 and a user controller
                // exists. Otherwise allSelectedUsers stays empty.
                if (!IsCreateNew() && uiCtrl.Controller != null)
                {
                    uiCtrl.Controller.GetUsersCount();
                    this.allSelectedUsers = uiCtrl.Controller.GetUserList();
                }
            }
            catch (UserControllerException ex)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("IABMessage"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("IABMessage"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The failure is reported through uiCtrl.DialogResult, and the method returns
                // before any combo is filled.
                uiCtrl.DialogResult = System.Windows.Forms.DialogResult.Abort;
                return;
            }

            // Sharing can only be chosen when the value carries a sharing setting. A null Sharing
            // disables both the label and the combo.
            labelIndvAddSharing.Enabled = cmbIndvAddSharing.Enabled = indvValue.Sharing != null;

            if (indvValue.NewAddbook)
            {
                if (indvValue.NumberList != null)
                {
                    // Entries of 0 or less become AutoString. For example, NumberList {0, 3, 5}
                    // gives the items Auto, "3", "5", and Auto is selected.
                    foreach (int numberSpec in indvValue.NumberList)
                    {
                        if (numberSpec <= 0)
                        {
                            numbers.Add(IndvAddressBookPropertyController.AutoString);
                        }
                        else
                        {
                            numbers.Add(numberSpec.ToString());
                        }
                    }
                    if (numbers != null)
                    {
                        string valueToSelect = IndvAddressBookPropertyController.AutoString;
                        LocalizeManager.Instance.setComboBoxValues(cmbIndvAddNumber, numbers, valueToSelect);
                        // For a new entry the user chooses the number, so the panel stays enabled.
                        panelIndvAddNumber.Enabled = true;
                    }
                    else
                    {
                        panelIndvAddNumber.Enabled = false;
                    }
                }

                if (indvValue.Sharing != null)
                {
                    if (_model.IndividualAddressModel.AllSharingTypes != null)
                    {
                        foreach (string sharingSpec in _model.IndividualAddressModel.AllSharingTypes)
                        {
                            sharingList.Add(sharingSpec);
                        }
                        // The sharing type key shown as the localized "by all users" text is the
                        // default for a new address book.
                        LocalizeManager.Instance.setComboBoxValues(cmbIndvAddSharing, sharingList, sharingList.Find(sharingType => LocalizeManager.GetLocalized(sharingType) == onByIndvUsers));
                    }
                    // Sets the user-selection panels to match the default sharing choice just
                    // bound.
                    SelectUsers();
                }
            }
            else
            {
                // Lists every number from 1 to MaxIndivAddress. For example, a maximum of 3 with
                // IndvID 2 gives "1", "2", "3" with "2" selected.
                for (int i = 1; i <= maxIndvAddress; i++)
                {
                    numberList.Add(i);
                }
                if (numberList != null)
                {
                    foreach (int numberSpec in numberList)
                    {
                        numbers.Add(numberSpec.ToString());
                    }
                }
                if (numbers != null)
                {
                    string valueToSelect = indvValue.IndvID.ToString();
                    LocalizeManager.Instance.setComboBoxValues(cmbIndvAddNumber, numbers, valueToSelect);
                    // An existing entry keeps its number, so the panel is disabled and only shows
                    // the number.
                    panelIndvAddNumber.Enabled = false;
                }
                else
                {
                    panelIndvAddNumber.Enabled = false;
                }

                tbIndvAddName.Text = indvValue.DisplayName;

                if (indvValue.Sharing != null)
                {
                    // Here, as for a new address book, the raw sharing type keys are bound.
                    // SelectUsers passes the selected value through GetLocalized before comparing.
                    LocalizeManager.Instance.setComboBoxValues(cmbIndvAddSharing, _model.IndividualAddressModel.AllSharingTypes, indvValue.Sharing);
                    SelectUsers();
                }

                if (IsSourceFromFile())
                {
                    // File source: the entry's accounts are matched against the accounts read from
                    // the device.
                    AddIndividualAccounts accountingForm = new AddIndividualAccounts(this._deviceID);//if the source value is file
                    List<AccountContent> accountingListInDevice;
                    try
                    {
                        accountingListInDevice = accountingForm.GetAccountsFromDevice();
                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    if (indvValue != null && indvValue.IndvAccountList.Any())
                    {
                        foreach (AccountContent accountInDevice in accountingListInDevice)
                        {
                            // An account counts only when both AccountId and AccountName match a
                            // device account. The sub name is taken from the device copy, and each
                            // match adds one to specificUsersCount.
                            if (indvValue.IndvAccountList.Any(acc => acc.AccountId == accountInDevice.AccountId && acc.AccountName == accountInDevice.AccountName))
                            {
                                AccountContent account = new AccountContent()
                                {
                                    AccountId = accountInDevice.AccountId,
                                    AccountName = accountInDevice.AccountName,
                                    AccountSubName = accountInDevice.AccountSubName,
                                    IsChecked = true
                                };
                                selectedAccountingList.Add(account);
                                specificUsersCount++;
                            }
                        }
                    }
                }
                else if (indvValue != null && indvValue.IndvAccountList.Any())//if source value is manual
                {
                    // Manual source: every account stored on the entry is copied as checked and
                    // counted, with no check against the device.
                    foreach (Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent accountSpec in indvAddressValue.IndvAccountList)
                    {
                        AccountContent account = new AccountContent()
                        {
                            AccountId = accountSpec.AccountId,
                            AccountName = accountSpec.AccountName,
                            AccountSubName = accountSpec.AccountSubName,
                            IsChecked = true
                        };
                        selectedAccountingList.Add(account);
                        specificUsersCount++;
                    }
                }

                if (indvAddressValue.UserList.Users != null)
                {
                    // The entry's users are added to the shared uiCtrl list, so the user dialog
                    // and buttonOK_Click see them. After that, only users marked as selected in
                    // allSelectedUsers are counted.
                    uiCtrl.SelectedUsers.Users.AddRange(indvAddressValue.UserList.Users);
                    this.allSelectedUsers.PopulateSelectedUsers(uiCtrl.SelectedUsers);
                    foreach (UsersValue userList in allSelectedUsers.Users)
                    {
                        if (userList.IsUserSelected)
                        {
                            specificUsersCount++;
                        }
                    }
                }

                labelIndvNumberOfSpecificUsers.Text = specificUsersCount.ToString();
            }
            // The localized text gets the model's MaxSpecifiedUsers in its format placeholder.
            labelNumSpecificUsers.Text = String.Format(LocalizeManager.GetLocalized("iab_number_of_specific_users"), _model.MaxSpecifiedUsers);
        }


        /// <summary>
        /// Checks the Sharing value and enables (or disables) the User Selections buttons
        /// </summary>
        public void SelectUsers()
        {
            // The raw key in the combo is passed through GetLocalized before it is compared with
            // this localized text, so the check holds whatever the key looks like.
            string onByIndvUsers = LocalizeManager.GetLocalized("On__by_specified_users_");
            // With nothing bound (no sharing setting, or no sharing types), all four
            // user-selection panels are disabled.
            if (cmbIndvAddSharing.DataSource != null)
            {
                bool enableValue;

                if (LocalizeManager.GetLocalized(cmbIndvAddSharing.SelectedValue as string) != onByIndvUsers)
                {
                    // Every sharing choice other than the specified-users one disables the count,
                    // local-user, select-user and accounting panels together.
                    enableValue = panelIndvAddNumberofUsers.Enabled = panelIndvAddLocalUserList.Enabled = false;
                    panelIndvAddSelectUser.Enabled = panelIndvAddAccountingList.Enabled = enableValue;
                }
                else
                {
                    enableValue = panelIndvAddNumberofUsers.Enabled = panelIndvAddLocalUserList.Enabled = true;
                    panelIndvAddSelectUser.Enabled = panelIndvAddAccountingList.Enabled = enableValue;
                }
            }
            else
            {
                bool enableValue;
                enableValue = panelIndvAddNumberofUsers.Enabled = panelIndvAddLocalUserList.Enabled = false;
                panelIndvAddSelectUser.Enabled = panelIndvAddAccountingList.Enabled = enableValue;
            }
        }

        /// <summary>
        /// Makes every TextBox on the form read-only, including boxes nested inside panels.
        /// </summary>
        public void ReadOnlyProperties()
        {
            foreach (Control item in GetAllTextBoxControls(this))
            {
                TextBox control = (TextBox)item;
                control.ReadOnly = true;
            }
        }

        /// <summary>
        /// Depth-first walk over the control tree. A container's nested TextBoxes are added before
        /// the container itself is tested.
        /// </summary>
        private IEnumerable<Control> GetAllTextBoxControls(Control container)
        {
            var controlList = new List<Control>();
            foreach (Control ctrl in container.Controls)
            {
                controlList.AddRange(GetAllTextBoxControls(ctrl));
                if (ctrl is TextBox)
                {
                    controlList.Add(ctrl);
                }
            }
            return controlList;
        }

        /// <summary>
        /// Checks the text-fields for correct content
        /// </summary>
        /// <returns>true if all fields are correct</returns>
        private bool AreFieldsValid()
        {
            // && short-circuits, so once the empty check fails the name character check is not run
            // and raises no alarm.
            bool valid = true;
            if (emptyChecker != null)
            {
                valid = valid && emptyChecker.CheckAllAndAlarm(false);
            }

            if (nameChecker != null)
            {
                valid = valid && nameChecker.CheckAllAndAlarm(false);
            }

            return valid;
        }

        /// <summary>
        /// Strictly greater than the maximum. A count equal to maxSpecifiedUsers passes.
        /// </summary>
        private bool HasExceededMaxUsers()
        {
            if (specificUsersCount > maxSpecifiedUsers)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SourceType 1 selects the path where accounts are checked against the device.
        /// </summary>
        private bool IsSourceFromFile()
        {
            if (_controller.SourceType == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SourceType 2 makes FillParameters skip loading the user list.
        /// </summary>
        private bool IsCreateNew()
        {
            if (_controller.SourceType == 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the account selection dialog. This needs the account assemblies to be loaded and
        /// the name field to be valid. On OK, the chosen accounts replace selectedAccountingList
        /// and the count becomes users plus accounts. Any exception ends in a plain message box.
        /// </summary>
        public void btnIndvAddAccountingList_Click(object sender, EventArgs e)
        {
            // Passed to the account dialog so it can show the name currently typed.
            indvAddName = tbIndvAddName.Text;

            try
            {
                if (CheckRequiredAssemblies())
                {
                    // This instance is always replaced by one of the two below. Only the
                    // file-source version also gets the IndvAddressValue.
                    AddIndividualAccounts AccountingForm = new AddIndividualAccounts(this._deviceID);
                    if (IsSourceFromFile())
                    {
                        AccountingForm = new AddIndividualAccounts(this._deviceID, indvAddressValue, selectedAccountingList, indvAddName, uiCtrl.SelectedUsers.Users.Count, maxSpecifiedUsers, multiset, _controller.SourceType);
                    }
                    else
                    {
                        AccountingForm = new AddIndividualAccounts(this._deviceID, selectedAccountingList, indvAddName, uiCtrl.SelectedUsers.Users.Count, maxSpecifiedUsers, multiset, _controller.SourceType);
                    }
                    if (AreFieldsValid())
                    {
                        DialogResult formResult = AccountingForm.ShowDialog();
                        if (formResult == DialogResult.OK)
                        {
                            selectedAccountingList = AccountingForm.SelectedAccountContentList;
                            // TryParse only checks the current label. Its result in
                            // specificUsersCount is overwritten right away by the sum, and an
                            // unreadable label shows the error box without updating the count.
                            if (Int32.TryParse(labelIndvNumberOfSpecificUsers.Text, out specificUsersCount))
                            {
                                // For example, 4 selected users and 3 chosen accounts give 7.
                                specificUsersCount = uiCtrl.SelectedUsers.Users.Count + selectedAccountingList.Count;
                                labelIndvNumberOfSpecificUsers.Text = specificUsersCount.ToString();
                            }
                            else
                            {
                                TextBoxValueChecker.ShowErrorMessageBox(this.Text);
                            }
                        }
                    }
                    else
                    {
                        TextBoxValueChecker.ShowErrorMessageBox(Text);
                    }
                }
                else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("Iab_req_account_component")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("Iab_req_account_component")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fewer than two numbers in the combo means no number can be given. This sends
        /// buttonOK_Click to the maximum-reached message.
        /// </summary>
        private bool HasExceededMaxIAB()
        {
            if (cmbIndvAddNumber.Items.Count < 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the text-fields for valid input when the OK-button is pressed
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Set before the name is read at the lines below, so the stored display name is
            // trimmed.
            TrimEditBoxValues = true;
            // The entry's user list is emptied here and filled again from uiCtrl further down,
            // even when the dialog then stays open.
            indvAddressValue.UserList.Users.Clear();

            if (HasExceededMaxIAB() == false)
            {
                // On a new entry, index 0 holds AutoString when NumberList starts with 0 or less.
                // The selection then moves to index 1 so that a number is parsed. For example,
                // items Auto, "4", "7" with Auto selected store 4.
                if (cmbIndvAddNumber.SelectedIndex == 0 && indvAddressValue.NewAddbook)
                {
                    cmbIndvAddNumber.SelectedIndex = 1;
                    indvAddressValue.IndvID = int.Parse(cmbIndvAddNumber.SelectedValue.ToString());
                }
                else
                {
                    indvAddressValue.IndvID = Int32.Parse(cmbIndvAddNumber.SelectedValue.ToString());
                }
            }
            else
            {
                // The dialog stays open: the check failed.
                DialogResult = DialogResult.None;
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("IABMaxAddressBooksReach"), modelMaxIndvAddBook), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("IABMaxAddressBooksReach"), modelMaxIndvAddBook), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }

            indvAddressValue.DisplayName = trimEditBoxValues ? tbIndvAddName.Text.Trim() : tbIndvAddName.Text;
            // An unbound sharing combo (no sharing setting or no sharing types) keeps the value's own.
            if (cmbIndvAddSharing.SelectedValue != null)
            {
                // The raw sharing key is stored, not its localized text.
                indvAddressValue.Sharing = cmbIndvAddSharing.SelectedValue.ToString();
            }

            // Cleared so that AddOnlyAccountsThatExistsInDevice can rebuild the account list from
            // selectedAccountingList.
            indvAddressValue.IndvAccountList.Clear();

            if (uiCtrl.SelectedUsers.Users != null)
            {
                indvAddressValue.UserList.Users.AddRange(uiCtrl.SelectedUsers.Users);
            }

            // Without the account assemblies the account list stays empty here, and the final
            // check below refuses OK anyway.
            if (CheckRequiredAssemblies())
            {
                try
                {
                    AddOnlyAccountsThatExistsInDevice();
                }
                catch (Exception ex)
                {
                    // The accounts could not be read: the failure is shown, as the accounting list
                    // button shows it, and the dialog stays open.
                    DialogResult = DialogResult.None;
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            // All three checks must pass before the form is closed with OK. If the account
            // assemblies are missing, OK is always refused.
            if (AreFieldsValid() && !HasExceededMaxUsers() && CheckRequiredAssemblies())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open. By this point the value object already holds the new
                // name, sharing, users and accounts.
                DialogResult = DialogResult.None;
                // Each failed check shows its own message, so several boxes can appear in a row.
                if (!AreFieldsValid())
                {
                    TextBoxValueChecker.ShowErrorMessageBox(this.Text);
                }

                if (HasExceededMaxUsers())
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("exc_max_users")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("exc_max_users")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                if (!CheckRequiredAssemblies())
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("Iab_req_account_component")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("Iab_req_account_component")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Copies selectedAccountingList into the value's account list. With a file source, only
        /// accounts whose AccountId and AccountName pair is found on the device are kept. With a
        /// manual source, all of them are copied. In both cases the device is still read, so a read
        /// failure blocks OK.
        /// </summary>
        private void AddOnlyAccountsThatExistsInDevice()
        {
            // The device account list is read on every call. Any exception from it reaches the
            // caller; buttonOK_Click shows it and keeps the dialog open.
            AddIndividualAccounts accountingForm = new AddIndividualAccounts(this._deviceID);
            List<AccountContent> accountingListInDevice;
            try
            {
                accountingListInDevice = accountingForm.GetAccountsFromDevice();
            }
            catch (Exception)
            {
                throw;
            }

            if (IsSourceFromFile())
            {
                foreach (AccountContent selectedAccount in selectedAccountingList)
                {
                    Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent indexAccount = new Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent();

                    // For example, if the selection holds A and B but the device only has A, only
                    // A is stored, and B is dropped without any message.
                    if (accountingListInDevice.Any() && accountingListInDevice.Any(acc => acc.AccountId == selectedAccount.AccountId && acc.AccountName == selectedAccount.AccountName))
                    {
                        indexAccount.AccountId = selectedAccount.AccountId;
                        indexAccount.AccountName = selectedAccount.AccountName;
                        indexAccount.AccountSubName = selectedAccount.AccountSubName;
                        indvAddressValue.IndvAccountList.Add(indexAccount);
                    }
                }
            }
            else
            {
                foreach (AccountContent accForm in selectedAccountingList)
                {
                    Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent acc = new Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent()
                    {
                        AccountId = accForm.AccountId,
                        AccountName = accForm.AccountName,
                        AccountSubName = accForm.AccountSubName
                    };

                    indvAddressValue.IndvAccountList.Add(acc);
                }
            }
        }

        /// <summary>
        /// cancels the dialog when the Cancel-button is pressed
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (uiCtrl.SelectedUsers.Users != null)
            {
                uiCtrl.SelectedUsers.Users.Clear();
            }
            // The designer gives buttonCancel DialogResult.Cancel, so the caller sees Cancel.
            Close();
        }

        private void cmbIndvAddSharing_IndexChanged(object sender, EventArgs e)
        {
            // The user-selection panels follow every sharing change.
            SelectUsers();
        }

        /// <summary>
        /// Opens the local user list through uiCtrl. Before that it hands over the typed name and
        /// the current account count, which the user dialog can use against the limit.
        /// </summary>
        private void btnIndvAddLocalUserList_Click(object sender, EventArgs e)
        {
            uiCtrl.IndividualAddressValue = this.tbIndvAddName.Text;
            uiCtrl.AccountingUsersCount = selectedAccountingList.Count;
            if (AreFieldsValid())
            {
                uiCtrl.Start(_controller.SourceType);
                if (uiCtrl.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The count is computed again from the users chosen in uiCtrl plus the
                    // accounts already selected.
                    specificUsersCount = uiCtrl.SelectedUsers.Users.Count + selectedAccountingList.Count;
                    labelIndvNumberOfSpecificUsers.Text = specificUsersCount.ToString();
                }
            }
            else
            {
                TextBoxValueChecker.ShowErrorMessageBox(Text);
            }
        }

        private void EditIndvAddForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpCommand();
        }

        private void HelpCommand()
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.EditItemForm);
        }

        #region Check Controller Files

        /// <summary>
        /// Returns true only when all three account-related names resolve to loaded assemblies. The
        /// loop stops at the first one missing, and any exception counts as not loaded.
        /// </summary>
        private static bool CheckRequiredAssemblies()
        {
            bool isLoadedAssemblies = false;
            try
            {
                List<Assembly> requiredAssemblieList = new List<Assembly>();
                requiredAssemblieList.Add(GetAssemblyByName("Account.AccountInfo"));
                requiredAssemblieList.Add(GetAssemblyByName("AccountController"));
                requiredAssemblieList.Add(GetAssemblyByName("Account.Data.AccountInfoData"));

                foreach (var assembly in requiredAssemblieList)
                {
                    isLoadedAssemblies = IsAssemblyLoaded(assembly);
                    if (!isLoadedAssemblies)
                    {
                        break;
                    }
                }
                return isLoadedAssemblies;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsAssemblyLoaded(Assembly assembly)
        {
            var domain = AppDomain.CurrentDomain;
            var assemblies = domain.GetAssemblies();

            // A null from GetAssemblyByName is never in the loaded list, so a name that was not
            // found gives false.
            bool result = assemblies.ToList().Contains(assembly);

            return result;
        }

        private static Assembly GetAssemblyByName(string assemblyName)
        {
            var domain = AppDomain.CurrentDomain;
            var assemblies = domain.GetAssemblies();

            // Substring match on the simple name. The first loaded assembly whose name contains
            // the text is returned, or null when none does, and IsAssemblyLoaded then reports
            // false. Where the account parts are compiled into the program (one assembly), the
            // assembly holding a namespace with the name's parts in order counts as the component.
            Assembly result = assemblies.ToList().Where(n => n.GetName().Name.Contains(assemblyName) || HoldsNamespace(n, assemblyName)).FirstOrDefault();

            return result;
        }

        /// <summary>
        /// True when some type's namespace segments contain the name's dot-separated parts in
        /// order, with other segments allowed in between. For example,
        /// "Account.Data.AccountInfoData" matches the namespace "Core.Account.Data.AccountInfoData"
        /// and also "Account.X.Data.AccountInfoData". A single name such as "AccountController"
        /// needs only one equal segment.
        /// </summary>
        private static bool HoldsNamespace(Assembly assembly, string name)
        {
            string[] parts = name.Split('.');
            try
            {
                // A segment can move the match forward by one part only, so found reaches
                // parts.Length only when every part was seen in order.
                return assembly.GetTypes().Any(t =>
                {
                    int found = 0;
                    foreach (string part in (t.Namespace ?? string.Empty).Split('.'))
                        if (found < parts.Length && part == parts[found])
                            found++;
                    return found == parts.Length;
                });
            }
            catch (ReflectionTypeLoadException)
            {
                // Types that cannot be loaded make this assembly count as not holding the
                // namespace.
                return false;
            }
        }

        #endregion Check Controller Files

        /// <summary>
        /// Owner-draws each sharing item on a single line, right-aligned when the culture reads
        /// right to left. The highlighted item in the open list also shows a tooltip, so long texts
        /// can be read in full.
        /// </summary>
        private void cmbIndvAddSharing_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index comes with no item to draw, so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }
            string itemText = cmbIndvAddSharing.GetItemText(cmbIndvAddSharing.Items[e.Index]);
            e.DrawBackground();
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            TextRenderer.DrawText(e.Graphics, itemText, e.Font, e.Bounds, cmbIndvAddSharing.ForeColor, flags);
            if (cmbIndvAddSharing.DroppedDown && (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The tooltip sits at the bottom-right corner of the item and hides itself after
                // 3000 ms.
                toolTip1.Show(itemText, cmbIndvAddSharing, e.Bounds.Right, e.Bounds.Bottom, 3000);
            }
            e.DrawFocusRectangle();
        }

        private void cmbIndvAddSharing_DropDownClosed_1(object sender, EventArgs e)
        {
            // This handler, the MouseLeave handler and the form's Click, Leave and Activated
            // handlers all hide the tooltip, so it does not stay on screen.
            toolTip1.Hide(cmbIndvAddSharing);
        }

        private void cmbIndvAddSharing_MouseLeave_1(object sender, EventArgs e)
        {
            toolTip1.Hide(cmbIndvAddSharing);
        }

        private void EditIndvAddForm_Click_1(object sender, EventArgs e)
        {
            toolTip1.Hide(cmbIndvAddSharing);
        }

        private void EditIndvAddForm_Leave_1(object sender, EventArgs e)
        {
            toolTip1.Hide(cmbIndvAddSharing);
        }

        private void EditIndvAddForm_Activated_1(object sender, EventArgs e)
        {
            toolTip1.Hide(cmbIndvAddSharing);
            // Focus goes to the number panel whenever the form is activated.
            panelIndvAddNumber.Focus();
        }

        private void EditIndvAddForm_SizeChanged_1(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Only a normal-sized window moves focus back to the number panel.
                panelIndvAddNumber.Focus();
            }
        }

        private void cmbIndvAddSharing_MouseMove(object sender, MouseEventArgs e)
        {
            // While the list is closed, each mouse move shows the current selection's text at the
            // combo's bottom-right corner for 3000 ms. While it is open, DrawItem shows the
            // tooltip instead.
            if (!cmbIndvAddSharing.DroppedDown)
            {
                string text = cmbIndvAddSharing.Text;
                toolTip1.Show(text, cmbIndvAddSharing, cmbIndvAddSharing.Width, cmbIndvAddSharing.Height, 3000);
            }
        }
    }
}
