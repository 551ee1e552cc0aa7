namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.MultiSet.Properties.DataSources;
    using Fenvevo.Device.Applications.MultiSet.Resources;
    using Fenvevo.Device.Controllers.UserController.ValueObjects;
    using Fenvevo.Device.Controllers.UserController.ModelHandling;
    using Fenvevo.Core.Workbench;
    using ICSharpCode.Core;
    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Implements the visual part of the Device Users window
    /// </summary>
    public partial class DeviceUsers : Form
    {
        #region Private and internal constants
        /// <summary>
        /// Used for the selected and listed counts while users are being reloaded.
        /// </summary>
        private const string zero = "0";
        
        //Shared Model Type Constants
        private const string DG_1 = "WC1";

        //DataGridView Column names
        private const string userNameColumn = "UserID";
        private const string userLoginColumn = "UserLogin";
        private const string userSubnameColumn = "UserNameKana";

        #endregion

        #region Private and internal attributes
        private UIController uiController;
        private SortOrder oldSortOrder = SortOrder.Ascending;

        /// <summary>
        /// Mirrors the table rows. It is used for sorting new entries, for matching edits and
        /// removals, and for the MaxUsers check on Add.
        /// </summary>
        private List<UserValue> allUsers = new List<UserValue>();
        #endregion

        #region Public delegates and attributes
        /// <summary>
        /// Delegates a call to close the Device Users form
        /// </summary>
        /// <param name="mesage">String to show</param>
        /// <seealso cref="MultiSet.Gui.DeviceUsers.Close"/>
        public delegate void CloseDelegate(string mesage);

        /// <summary>
        /// Delegates the ShowData method
        /// </summary>
        public delegate void LoadedDelegate();

        /// <summary>
        /// The attribute loadedDelegate is used to call a method when the Device Users form becomes visible
        /// </summary>
        public LoadedDelegate loadedDelegate;

        #endregion

        #region Constructor
        /// <summary>The DeviceUsers constructor</summary>
        /// <param name="uiController">The UIController</param>
        public DeviceUsers(UIController uiController)
        {
            InitializeComponent();

            if (uiController == null)
                throw new ArgumentNullException("uiController");

            this.loadedDelegate = new LoadedDelegate(this.ShowData);
            this.uiController = uiController;

            if (!string.IsNullOrEmpty(uiController.IpAddress))
                this.labelModelName.Text = uiController.ModelName + "(" + uiController.IpAddress + ")";
            else
                this.labelModelName.Text = uiController.ModelName;

            // userModel must be set before the count label below and every later label update,
            // because all of them read MaxUsers.
            userModel = uiController.GetUserModel();
            // A model with no security model has no advanced settings to open.
            if (userModel.SecurityModel == null)
                this.buttonAdvanced.Enabled = false;

            // The order of these items is the index mapping used by ApplyFilter.
            this.toolStripComboBoxFilter.Items.Insert(0, ResourceService.GetString("users_filter_all_fields"));
            this.toolStripComboBoxFilter.Items.Insert(1, ResourceService.GetString("users_filter_user_login"));
            this.toolStripComboBoxFilter.Items.Insert(2, ResourceService.GetString("users_filter_user_name"));

            //Set user count label with information about the number of users
            this.lblUsersAllowed.Text = string.Format(LocalizeManager.GetLocalized("users_allowed"),
                this.dataGridViewUsers.SelectedRows.Count.ToString(),
                this.dataGridViewUsers.Rows.Count.ToString(),
                this.userModel.MaxUsers.ToString());


            //Add help topic to the Device Users windows
            this.toolStripComboBoxFilter.SelectedIndex = 0;
            // F1 opens the same help as the toolbar Help button.
            this.HelpRequested += new HelpEventHandler(this.toolStripButtonHelp_Click);

            // Fills the grid at construction time. The toolbar buttons below are then set for an
            // empty selection.
            this.GetUsers();

            // set menu entries and toolbar buttons as if no user had been selected
            this.toolStripButtonEdit.Enabled = false;
            this.toolStripMenuItemProperties.Enabled = false;
            this.toolStripMenuItemRemoveUser.Enabled = this.toolStripButtonRemoveUser.Enabled = false;

          }

        #endregion

        #region Public members
        #region Load Event
        /// <summary>
        /// Obtains the device users as they should be loaded when the window is shown
        /// </summary>
        internal void ContinueLoadData()
        {
            // Loads only when neither flag is set.
            if (!this.dataLoaded && !this.dataLoadCanceled)
            {
                this.dataLoadCanceled = false;
                this.LoadData(null);
            }
        }

        #endregion

        #endregion

        #region Private methods

        private void ReloadData()
        {
            this.dataLoadCanceled = false;
            this.LoadData(null);
        }

        /// <summary>
        /// Retrieves the data from the Device.
        /// </summary>
        /// <param name="o">Parameter not used</param>
        /// <seealso cref="MultiSet.Gui.DeviceUsers.GetUsers"/>
        private void LoadData(object o)
        {
            this.ClearData();
            // The device list is fetched on the calling thread. ClearData and ModifyUserInGrid
            // move the grid work onto the UI thread.
            UserListValue userList = this.uiController.Controller.GetUserList();
            foreach (UserValue user in userList.Users)
            {
                this.AddUserToGrid(user);
            }
        }
        private delegate void ClearDataDelegate();
        private void ClearData()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has emptied both stores, so rows added
                // afterwards are never wiped by a late clear.
                this.Invoke(new ClearDataDelegate(this.ClearData));
                return;
            }

            this.deviceUsersDataSet.Tables[0].Clear();
            this.allUsers.Clear();
        }

        /// <summary>
        /// Adds an entry to the grid. This method handles invocation to the MultiSet UI thread.
        /// </summary>
        /// <param name="user">UserValue to add</param>
        public void AddUserToGrid(UserValue user)
        {
            this.ModifyUserInGrid(user, null);
        }

        /// <summary>
        /// Modifies an entry in the grid. This method handles invocation to the MultiSet UI thread.
        /// </summary>
        /// <param name="user">UserValue to update</param>
        /// <param name="row">Row to update. Use null to add</param>
        public void ModifyUserInGrid(UserValue user, DeviceUsersDataSet.UsersRow row)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once. ClearData uses Invoke, so a
                // clear from a worker thread finishes before the adds it is followed by, and
                // queued adds then run in the order they were posted.
                this.BeginInvoke(new ModifyUserInGridDelegate(this.ModifyUserInGrid), new object[] { user, row });

                return;
            }

            if (row == null)
            {
                this.allUsers.Add(user);
                // Each add sorts the whole list again and rebuilds the table, so a new user shows
                // up in the current sort order rather than at the end.
                LoadSortedTable();

                //Set user count label with information about the number of users
                this.lblUsersAllowed.Text = string.Format(LocalizeManager.GetLocalized("users_allowed"),
                    this.dataGridViewUsers.SelectedRows.Count.ToString(),
                    this.dataGridViewUsers.Rows.Count.ToString(),
                    this.userModel.MaxUsers.ToString());
            }
            else
            {
                int i;
                // Match on the row's stored login before the row fields below overwrite it. If the
                // row were updated first, an edit that changes the login would no longer find its
                // entry in allUsers.
                for (i = 0; i < allUsers.Count; i++)
                {
                    if (allUsers[i].UserLogin == row.UserLogin)
                    {
                        allUsers[i] = user;
                        break;
                    }
                }

                row.UserID = user.UserName;
                row.UserLogin = user.UserLogin;
                row.UserPassword = user.UserPassword;
                row.UserEmail = user.UserEmail;
                row.UserAuthority = user.UserAuthority.ToString();
                row.UserAccountCode = user.UserAccountCode;
                row.UserNameKana = user.UserNameKana;
            }

            // Uses >= so the Add button also stays off when the list already holds more than
            // MaxUsers entries.
            if (allUsers.Count >= this.userModel.MaxUsers)
                this.toolStripButtonAdd.Enabled = false;
            else
                this.toolStripButtonAdd.Enabled = true;
        }

        private void ShowLoading()
        {
            // While the reload runs, Add is enabled and the label shows 0 selected and 0 listed
            // against the model's maximum.
            this.toolStripButtonAdd.Enabled = true;
            this.lblUsersAllowed.Text = string.Format(LocalizeManager.GetLocalized("users_allowed"),
                zero, zero, this.userModel.MaxUsers.ToString());
        }

        private void ShowData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LoadedDelegate(this.ShowData));
                return;
            }

            //Set user count label with information about the number of users
            this.lblUsersAllowed.Text = string.Format(
                LocalizeManager.GetLocalized("users_allowed"),
                this.dataGridViewUsers.SelectedRows.Count.ToString(),
                this.dataGridViewUsers.Rows.Count.ToString(),
                this.userModel.MaxUsers.ToString());

            // Add is disabled only when the listed row count equals MaxUsers exactly.
            this.toolStripButtonAdd.Enabled = !(this.dataGridViewUsers.Rows.Count == this.userModel.MaxUsers);

            this.ShowSelected();

            // Turns Advanced on for every model type other than DG_1.
            if (!this.userModel.ModelType.Equals(DG_1))
                this.buttonAdvanced.Enabled = true;

            // Setting None and then Vertical forces the grid to rebuild its scroll bar for the new
            // row count.
            this.dataGridViewUsers.ScrollBars = ScrollBars.None;
            this.dataGridViewUsers.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewUsers.PerformLayout();
            this.dataGridViewUsers.Refresh();
        }
        #endregion

        #region Plumbing methods used for callbacks between application and device

        /// <summary>Retrieves the device users from the Device UserCollection</summary>
        public void GetUsers()
        {
            this.ShowLoading();
            this.ReloadData();
        }

        #region Selections
        /// <summary>
        /// Iterates the users selected in the grid and returns a UserListValue with them
        /// </summary>
        /// <returns>UserValue UserList with the selected users</returns>
        private UserListValue GetSelectedUsers()
        {
            UserListValue selectedList = new UserListValue();
            DataGridViewSelectedRowCollection selectedRows = dataGridViewUsers.SelectedRows;

            foreach (DataGridViewRow row in selectedRows)
            {
                DataRowView drv = null;
                try
                {
                    // A row whose bound item cannot be cast is skipped rather than stopping the
                    // whole selection.
                    drv = (DataRowView)row.DataBoundItem;
                }
                catch
                {
                    continue;
                }

                DeviceUsersDataSet.UsersRow dataRow = (DeviceUsersDataSet.UsersRow)drv.Row;
                if (dataRow != null)
                {
                    // UserAuthority is kept as text in the table and turned back into an int here.
                    // Text that is not a number makes Convert.ToInt32 throw.
                    UserValue user = new UserValue(dataRow.UserID,
                                    dataRow.UserLogin, dataRow.UserPassword,
                                    dataRow.UserEmail, Convert.ToInt32(dataRow.UserAuthority),
                                    dataRow.UserAccountCode, dataRow.UserNameKana);
                    try
                    {
                        selectedList.AddUser(user);
                    }
                    catch (Exception err)
                    {
                        // A user that AddUser rejects is reported and left out, and the remaining
                        // rows are still collected.
                        MessageBox.Show(err.Message, LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            return selectedList;
        }

        private List<UserValue> GetAllUsers()
        {
            List<UserValue> allUsers = new List<UserValue>();
            DeviceUsersDataSet.UsersDataTable usersTable = (DeviceUsersDataSet.UsersDataTable)this.deviceUsersDataSet.Tables[0];


            foreach (DataRow row in usersTable.Rows)
            {
                DeviceUsersDataSet.UsersRow dataRow = (DeviceUsersDataSet.UsersRow)row;

                UserValue user = new UserValue(dataRow.UserID,
                                               dataRow.UserLogin, dataRow.UserPassword,
                                               dataRow.UserEmail, Convert.ToInt32(dataRow.UserAuthority),
                                               dataRow.UserAccountCode, dataRow.UserNameKana);
                try
                {
                    allUsers.Add(user);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return allUsers;
        }

        private void SetAllUsers(List<UserValue> allUsers)
        {
            DeviceUsersDataSet.UsersDataTable usersTable = (DeviceUsersDataSet.UsersDataTable)this.deviceUsersDataSet.Tables[0];
            this.dataGridViewUsers.SuspendLayout();
            // Clears the table and adds the rows again in list order. The grid follows the table's
            // row order, and layout is suspended so it is not recalculated for every row.
            usersTable.Clear();

            foreach (UserValue user in allUsers)
            {
                usersTable.AddUsersRow(user.UserName, user.UserLogin, user.UserPassword,
                                            user.UserNewLogin, user.UserEmail,
                                            user.UserAuthority.ToString(),
                                            user.UserAccountCode, user.UserNameKana);
            }

            this.dataGridViewUsers.ResumeLayout();
            this.dataGridViewUsers.Refresh();
        }


        /// <summary>
        /// Handles a call to close the Device Users form
        /// </summary>
        /// <param name="message">String to show</param>
        public void CloseForm(string message)
        {
            // The form is hidden before the blocking message box appears and is closed only after
            // the box is dismissed.
            this.Hide();
            MessageBox.Show(message);
            this.Close();
        }

        /// <summary>
        /// Shows information about the currently selected users
        /// </summary>
        private void ShowSelected()
        {
            UserListValue list = this.GetSelectedUsers();

            this.lblUsersAllowed.Text = string.Format(LocalizeManager.GetLocalized("users_allowed"),
                    list.Users.Count.ToString(),
                    this.dataGridViewUsers.Rows.Count.ToString(),
                    this.userModel.MaxUsers.ToString());

            // Edit and Properties need exactly one selected user. Remove needs at least one.
            this.toolStripButtonEdit.Enabled = list.Users.Count == 1;
            this.toolStripMenuItemProperties.Enabled = list.Users.Count == 1;

            this.toolStripMenuItemRemoveUser.Enabled = this.toolStripButtonRemoveUser.Enabled = list.Users.Count >= 1;
        }

        private void ApplyFilter()
        {
            string filterString = this.toolStripTextBoxFilterValue.Text;

            // A single quote ends a filter string literal, so it is doubled: "O'Neil" becomes
            // "O''Neil". This step runs on its own because EscapeLikeValue leaves quotes as they
            // are.
            filterString = filterString.Replace("'", "''"); //tick is a sign of simple quatation
            filterString = EscapeLikeValue(filterString);

            // Only empty input stays empty after escaping, so an empty box shows all rows again.
            if (string.Empty.Equals(filterString))
            {
                this.usersBindingSource.RemoveFilter();
            }
            else
            {
                string selectedFilter = string.Empty;

                //Check dropdownbox
                int filterMode = this.toolStripComboBoxFilter.SelectedIndex;

                // The index follows the insert order of the combo items: 0 to 2 come from the
                // constructor, and 3 exists only when DeviceUsers_Load added the reading-name
                // entry.
                switch (filterMode)
                {
                    case 0:// all fields
                        selectedFilter = "UserID like '%" + filterString + "%' ";
                        selectedFilter += "or UserLogin like '%" + filterString + "%' ";
                        selectedFilter += "or UserNameKana like '%" + filterString + "%' ";
                        break;
                    case 1: // login
                        selectedFilter = "UserLogin like '%" + filterString + "%' ";
                        break;
                    case 2: // Name
                        selectedFilter = "UserID like '%" + filterString + "%' ";
                        break;
                    case 3: // Subname
                        selectedFilter = "UserNameKana like '%" + filterString + "%' ";
                        break;
                }

                this.usersBindingSource.Filter = selectedFilter;
            }
            // set refresh grid
            this.dataGridViewUsers.Refresh();
            // Puts back the stored sort arrow on the current sort column after the filter has
            // refreshed the grid.
            this.dataGridViewUsers.Columns[oldSortColumnIndex].HeaderCell.SortGlyphDirection = this.oldSortOrder;
            //For show numbers after Filtering 
            this.lblUsersAllowed.Text = string.Format(LocalizeManager.GetLocalized("users_allowed"),
                this.dataGridViewUsers.SelectedRows.Count.ToString(),
                this.dataGridViewUsers.Rows.Count.ToString(),
                this.userModel.MaxUsers.ToString());

            //reset labels
            this.ShowSelected();

        }

        /// <summary>
        /// Escapes the wildcard characters of a value used inside a LIKE filter expression
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns>The escaped value</returns>
        private static string EscapeLikeValue(string value)
        {
            // In DataView filter LIKE patterns, '*' and '%' are wildcards, and brackets are how a
            // literal is written. Each of those four characters is wrapped in brackets, so "50%"
            // becomes "50[%]" and "a[b" becomes "a[[]b".
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        private void ShowMessage(string key)
        {
            MessageBox.Show(LocalizeManager.GetLocalized(key), LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Calls the uiController to edit the properties of the currently selected user
        /// </summary>
        private void EditUser()
        {
            UserListValue list = this.GetSelectedUsers();

            // No selection and multiple selection each get their own message, and nothing is sent
            // to the controller.
            if (list.Users.Count == 0)
            {
                //We have to select a User to edit
                this.ShowMessage("users_select_user_to_edit");
                return;
            }

            if (list.Users.Count > 1)
            {
                //We have to select a user to edit and only one
                this.ShowMessage("users_select_only_one_user");
                return;
            }
            
            DataGridViewRow selectedRow = this.dataGridViewUsers.SelectedRows[0];

            DataRowView drv = (DataRowView)selectedRow.DataBoundItem;
            DeviceUsersDataSet.UsersRow dataRow = (DeviceUsersDataSet.UsersRow)drv.Row;

            // Passes the bound data row along with the user value, so the grid entry for that user
            // can be updated in place.
            this.uiController.EditUser(list.Users[0], dataRow);
        }

        /// <summary>
        /// Removes the currently selected user
        /// </summary>
        private void RemoveUser()
        {
            UserListValue list = this.GetSelectedUsers();

            if (list.Users.Count == 0)
            {
                //We have to select a User to remove
                this.ShowMessage("users_select_user_to_remove");
                return;
            }

            // Ask the user for confirmation
            DialogResult result = MessageBox.Show(ResourceService.GetString("users_sure_to_remove"),
                                                   ResourceService.GetString("device_users"),
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question,
                                                   MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // If at least one has remained selected, the operation is performed for them alone
                string error = this.uiController.RemoveUser(list);
                if (!string.IsNullOrEmpty(error))
                {
                    // The removal stopped at the user the device refused: the message is shown and
                    // the grid reloaded from the device, which still holds the users not removed.
                    MessageBox.Show(error, LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.GetUsers();
                    return;
                }

                // Remove all of the user values from all users
                foreach (UserValue userValue in list.Users)
                {
                    // The break after Remove is required. Changing allUsers and then continuing
                    // the same foreach would throw InvalidOperationException. Only the first entry
                    // equal to each removed value is taken out.
                    foreach (UserValue user in this.allUsers)
                    {
                        if (user.Equals(userValue))
                        {
                            this.allUsers.Remove(user);
                            break;
                        }
                    }
                }

                DataGridViewSelectedRowCollection selectedRows = this.dataGridViewUsers.SelectedRows;
                foreach (DataGridViewRow row in selectedRows)
                {
                    DataRowView drv = (DataRowView)row.DataBoundItem;
                    DeviceUsersDataSet.UsersRow dataRow = (DeviceUsersDataSet.UsersRow)drv.Row;
                    // Deletes the bound data row, which also takes it out of the grid.
                    drv.Delete();
                }

                // Add becomes available again once the removals bring the count below MaxUsers.
                if (this.allUsers.Count >= this.userModel.MaxUsers)
                    this.toolStripButtonAdd.Enabled = false;
                else
                    this.toolStripButtonAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Calls the help system to show the Device Users help
        /// </summary>
        private void HelpCommand()
        {
            // Opens the fixed help topic in the workbench help file.
            Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "21151.html");
        }
        #endregion
        #endregion

        #region Event Callbacks

        /// <summary>
        /// Shows the string received from the device
        /// </summary>
        public string DeviceInfo
        {
            set
            {
                // Replaces the model name and address text that the constructor set.
                labelModelName.Text = value;
                   
            }
        }


        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.GetUsers();
        }

        private void toolStripButtonEdit_Click(object sender, System.EventArgs e)
        {
            this.EditUser();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            this.uiController.AddUser();
        }

        private void toolStripButtonRemoveUser_Click(object sender, EventArgs e)
        {
            this.RemoveUser();
        }
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            this.uiController.AdvancedSecurity();
        }
        private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
        {
            this.HelpCommand();
        }

        private void dataGridViewUsers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row, so double-clicking a header does not start an
            // edit.
            if (e.RowIndex == -1)
                return;

            // A double-click edits only when exactly one row is selected. With several rows
            // selected, nothing happens.
            if (this.dataGridViewUsers.SelectedRows.Count == 1)
                this.EditUser();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButtonApplyFilter_Click(object sender, EventArgs e)
        {
            this.ApplyFilter();
        }

        private void dataGridViewUsers_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            this.ShowSelected();
        }

        private void toolStripTextBoxFilterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key, so pressing Enter in the filter box applies the filter, just
            // like the filter button.
            if (e.KeyChar == '\r')
            {
                this.ApplyFilter();
            }
        }

        private void toolStripMenuItemAddUser_Click(object sender, EventArgs e)
        {
            this.uiController.AddUser();
        }

        private void toolStripMenuItemRemoveUser_Click(object sender, EventArgs e)
        {
            this.RemoveUser();
        }

        private void toolStripMenuItemProperties_Click(object sender, EventArgs e)
        {
            this.EditUser();
        }

        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            this.GetUsers();
        }

        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            this.HelpCommand();
        }

        private void DeviceUsers_Load(object sender, EventArgs e)
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string twoletterIsoLanguageName = culture.TwoLetterISOLanguageName;
            if (twoletterIsoLanguageName.Equals("ja") || twoletterIsoLanguageName.Equals("zh") || twoletterIsoLanguageName.Equals("ko"))
            {
                // Column 2 is UserNameKana, the third column in the designer's AddRange order. It
                // is shown only for Japanese, Chinese or Korean UI cultures.
                dataGridViewUsers.Columns[2].Visible = true;
                // Index 3 needs items 0 to 2 to be present already. The constructor inserts them,
                // and it runs before Load.
                toolStripComboBoxFilter.Items.Insert(3, ResourceService.GetString("users_filter_user_subname"));
            }
            else
            {
                dataGridViewUsers.Columns[2].Visible = false;
            }
        }

        private void DeviceUsers_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion

        private void dataGridViewUsers_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortTable(e.ColumnIndex);
        }

        /// <summary>
        /// Sorts the users in the grid view. Only needs to be called after a 
        /// new user has been added.
        /// </summary>
        private void LoadSortedTable()
        {
            // The column index maps to a sort field in designer column order: 0 is login, 1 is
            // UserID (name), 2 is the reading name. Any other index falls back to login.
            SortFields sortColumn;
            switch (oldSortColumnIndex)
            {
                case 0:
                    sortColumn = SortFields.UserLogin;
                    break;
                case 1:
                    sortColumn = SortFields.UserName;
                    break;
                case 2:
                    sortColumn = SortFields.UserSubName;
                    break;
                default:
                    sortColumn = SortFields.UserLogin;
                    break;
            }

            allUsers.Sort(new AlphaNumericComparator(oldSortOrder, sortColumn));
            this.SetAllUsers(this.allUsers);
            DataGridViewColumn dataGridViewColumn = dataGridViewUsers.Columns[oldSortColumnIndex];
            dataGridViewColumn.HeaderCell.SortGlyphDirection = oldSortOrder;
        }

        /// <summary>
        /// Sorts the rows of the users grid based on the clicked column and the 
        /// currently displayed sorting system.
        /// </summary>
        /// <param name="columnIndex">The index of the sorted column.</param>
        private void SortTable(int columnIndex)
        {
            // Sorts a list rebuilt from the table rows, then writes it back through SetAllUsers.
            List<UserValue> allUsers = this.GetAllUsers();

            SortFields sortColumn;
            switch (columnIndex)
            {
                case 0:
                    sortColumn = SortFields.UserLogin;
                    break;
                case 1:
                    sortColumn = SortFields.UserName;
                    break;
                case 2:
                    sortColumn = SortFields.UserSubName;
                    break;
                default:
                    sortColumn = SortFields.UserLogin;
                    break;
            }

            //Get the newly sorted column
            DataGridViewColumn newColumnSorted = dataGridViewUsers.Columns[columnIndex];

            //Get the old sorted column
            DataGridViewColumn oldColumnSorted = null;
            // -1 means no column is marked as sorted, and then there is no previous header whose
            // arrow needs clearing.
            if (oldSortColumnIndex != -1)
                oldColumnSorted = dataGridViewUsers.Columns[oldSortColumnIndex];

            //Save the new column index
            int tempColumnIndex = columnIndex;

            //Check if the previous Column was sorted

            if (oldSortColumnIndex != -1)
            {
                // Check if the column is the same and the columns was previously pressed
                if (oldSortColumnIndex == tempColumnIndex)
                {
                    // if the column was sorted ascending sort descending
                    if (oldSortOrder == SortOrder.Ascending)
                    {
                        // Clicking the column that is already sorted flips its direction.
                        allUsers.Sort(new AlphaNumericComparator(SortOrder.Descending, sortColumn));
                    }
                    else // sort the column ascending
                    {
                        allUsers.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortColumn));
                    }
                }
                else // new column was pressed
                {
                    // A different column always starts in ascending order.
                    allUsers.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortColumn));
                }
            }
            else
            {
                allUsers.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortColumn));
            }

            this.SetAllUsers(allUsers);

            //Set the glyph direction depending on wether the previously sorted column same column as the one newly sorted (Gray glyph or else)
            if (oldSortColumnIndex != -1)
            {
                if (oldSortColumnIndex == tempColumnIndex)
                {
                    if (oldSortOrder == SortOrder.Ascending)
                        newColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    else
                        newColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    newColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    oldColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.None;
                    // The stored index changes only when the column changes. A repeated click on
                    // the same column just flips the order.
                    oldSortColumnIndex = tempColumnIndex;
                }
            }
            else
            {
                newColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                // Save the newly sorted index as previous
                oldSortColumnIndex = tempColumnIndex;
            }

            // The header arrow just set is the source of the stored order, so the next click and
            // LoadSortedTable follow what the user sees.
            this.oldSortOrder = newColumnSorted.HeaderCell.SortGlyphDirection;
        }



        private void dataGridViewUsers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a data row changes the selection.
            if ((e.RowIndex == -1) || (e.Button != MouseButtons.Right))
                return;

            // If the row is already selected, leave the selection
            // as it is.
            foreach (DataGridViewRow row in dataGridViewUsers.SelectedRows)
            {
                // Right-clicking a row that is already selected keeps a multiple selection, so the
                // context menu acts on all of those rows.
                if (row.Index == e.RowIndex)
                    return;
            }

            // If the user had multiple selection and clicked on the context
            // menu over a non-selected entry, only select the affected entry.
            foreach (DataGridViewRow row in dataGridViewUsers.SelectedRows)
            {
                row.Selected = false;
            }
            dataGridViewUsers.Rows[e.RowIndex].Selected = true;
        }




        private void dataGridViewUsers_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicks on the header band do not open the context menu.
                if (e.Location.Y > dataGridViewUsers.ColumnHeadersHeight)
                {
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }


        #region UserModel data
        private UserModel userModel;
        /// <summary>
        /// Starts at column 0, so the first load is sorted by login in ascending order.
        /// </summary>
        private int oldSortColumnIndex = 0;
        private int loadedPosition = 0;
        private bool dataLoaded;
        private bool dataLoadCanceled;
        #endregion

        #region UserValue management methods

        private delegate void ModifyUserInGridDelegate(UserValue user, DeviceUsersDataSet.UsersRow row);

        #endregion

    }
}
