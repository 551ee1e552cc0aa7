/*
 * Shows a dialog where the user ticks the accounts of one device to add to an individual address
 * entry. The total of pre-existing local users plus ticked accounts may not exceed a maximum. When
 * shown, the dialog loads the device's accounts from the in-memory account table or through
 * GetAccountsFromDevice. Each account becomes an AccountContent in AccountContentList and a
 * checkbox row tagged with that object. Check changes are written back to the tag, so the search
 * filter can rebuild the rows from AccountContentList without losing ticks. OK gathers the ticked
 * objects, drops those that fail the name checks on SF-generation devices, applies the limit
 * again, and returns the result through SelectedAccountContentList.
 */
using log4net;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Controllers.AccountController;
using AccountContent = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue.AccountContent;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Data.DeviceInfoData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
  public class AddIndividualAccounts : Form  
  {
    /// <summary>
    /// Holds the caller's preselection on input. After OK it holds the accepted accounts. ShowData
    /// and ShowDataFromFile tick every loaded account whose ID matches an entry here.
    /// </summary>
    private List<AccountContent> _selectedAccountContentList = new List<AccountContent>();
    /// <summary>
    /// Holds every loaded account, whatever the search filter shows. GetCurrentSelectedAccounts and
    /// ApplyFilter read from this list, not from the list view.
    /// </summary>
    private List<AccountContent> _accountContentList = new List<AccountContent>();
    private string _deviceId;
    /// <summary>
    /// Stays false while rows are being bulk-added. The ItemChecked handler skips the limit check
    /// and the tag update while it is false, and SelectedAccountsCount reports 0.
    /// </summary>
    private bool _isLoaded;
    /// <summary>
    /// Stays true only during SelectItems' loop, so SelectedAccountsCount reads 0 until the loop's
    /// final UpdateControls.
    /// </summary>
    private bool _isBeingModified;
    /// <summary>
    /// These two values start as Descending on ACCOUNT_ID. The simulated ACCOUNT_ID click at the
    /// end of AddAccountsShown therefore toggles the sort to Ascending.
    /// </summary>
    private SortOrder _order = SortOrder.Descending;
    private readonly bool _isSf;
    private readonly bool _multiSet;
    private string _previousColumnName = "ACCOUNT_ID";
    private readonly DataTable _accountsTable;
    /// <summary>
    /// Maps each trimmed account ID to the checked state its row had when it was loaded. A repeated
    /// ID overwrites the earlier entry.
    /// </summary>
    private readonly Dictionary<string, bool> _initialStates = new Dictionary<string, bool>();
    private readonly DataTable _allAccounts;
    /// <summary>
    /// IsAlreadySelectedMaxAccounts adds this count to the number of ticked accounts and compares
    /// the sum with _maxSpecifiedUsers.
    /// </summary>
    private readonly int _localUserListCount;
    private readonly int _maxSpecifiedUsers;
    private List<string> deviceList;
    /// <summary>
    /// Records the button of the last mouse click on the list. ListViewAddRemAccountsItemCheck uses
    /// it to block check changes.
    /// </summary>
    private MouseButtons _mouseButtons = MouseButtons.Left;

    private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
    /// <summary>
    /// The values 1 and 2 are tested, together with _multiSet, by IsSourceFromFile and IsCreateNew.
    /// </summary>
    private int _sourceType;
    private IndvAddressValue _indvAddressValue;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tLPAddRemoveDevices;
    private Panel pnlAccountInfo;
    private ToolStrip tSAccountInfo;
    private ToolStripButton tSBApplyFilter;
    private ToolStripTextBoxCtrlA tSTBSearch;
    private Panel pnlHeader;
    private Label lblHeader;
    private Panel pnlControl;
    private Label lblCount;
    private Button btCancel;
    private Button btOK;
    private Button btDeselectAll;
    private Button btSelectAll;
    private ScrollableListView lVAddRemAccounts;
    private ColumnHeader cHChecking;
    private ColumnHeader cHAccountID;
    private ColumnHeader cHAccountName;
    private ColumnHeader ACCOUNT_ID;
    private ColumnHeader ACCOUNT_NAME;

    /// <summary>
    /// Reports 0 during loading and during a bulk select, so the counts shown stay stable until the
    /// final UpdateControls.
    /// </summary>
    internal int SelectedAccountsCount => !this._isLoaded || this._isBeingModified ? 0 : this.lVAddRemAccounts.CheckedItems.Count;

    internal int AccountsCount => this.lVAddRemAccounts.Items.Count;

    public string DeviceId
    {
      get => this._deviceId;
      set => this._deviceId = value;
    }

    public List<AccountContent> AccountContentList
    {
      get => this._accountContentList;
      set => this._accountContentList = value;
    }

    public List<AccountContent> SelectedAccountContentList
    {
      get => _selectedAccountContentList;
      set => _selectedAccountContentList = value;
    }

    private List<string> DeviceList
    {
      get => deviceList;
      set => deviceList = value;
    }

    public AddIndividualAccounts(string deviceId) => this.DeviceId = deviceId;

    public AddIndividualAccounts(
        string deviceId,
        IndvAddressValue indvAddressValue,
        List<AccountContent> selectedAccountL,
        string indvAddName,
        int localUserListCount,
        int maxSpecifiedUsers,
        bool multiset,
        int sourceType)
    {
      // Controls are created first because the lines below change lblHeader, tSTBSearch and the
      // list view.
      this.InitializeComponent();
      if (string.IsNullOrEmpty(deviceId))
        throw new ArgumentNullException("deviceId can't be null or empty");

      // When the accounts come from a file in multiset mode, only preselected entries already
      // flagged IsChecked are kept.
      if (multiset && sourceType == 1)
      {
        SelectedAccountContentList = selectedAccountL.Where(sacl => sacl.IsChecked).ToList();
      }
      else
      {
        SelectedAccountContentList = selectedAccountL;
      }

      this._indvAddressValue = indvAddressValue;
      this._sourceType = sourceType;
      this._localUserListCount = localUserListCount;
      this._deviceId = deviceId;
      this._maxSpecifiedUsers = maxSpecifiedUsers;
      this._multiSet = multiset;
      this.lVAddRemAccounts.ItemChecked += new ItemCheckedEventHandler(this.ListViewAddRemAccountsItemChecked);
      // The header's designer text serves as a localization key. Its localized format receives the
      // entry name.
      this.lblHeader.Text = string.Format(null, LocalizeManager.GetLocalized(this.lblHeader.Text), indvAddName) + "‎";
      this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
      // Sets a static flag on AccountInfo, which is shared beyond this dialog.
      AccountInfo.RefreshFromDevice = true;
      try
      {
        // _isSf switches on the SF-only name validation in ButtonOkClick and the duplicate-name
        // skipping when loading. If the model lookup fails, the error is only logged and _isSf
        // stays false.
        AccountModel deviceModel = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(this.DeviceId));
        if (deviceModel != null)
          this._isSf = deviceModel.DeviceGeneration == AccountModel.DeviceGenerations.SF;
      }
      catch (Exception ex)
      {
        AddIndividualAccounts.Logger.Debug("AddAccounts.AddAccounts", ex);
      }
    }

    /// <summary>
    /// Works like the constructor above, except that it takes no IndvAddressValue and keeps the
    /// preselected list unfiltered.
    /// </summary>
    public AddIndividualAccounts(
        string deviceId,
        List<AccountContent> selectedAccountL,
        string indvAddName,
        int localUserListCount,
        int maxSpecifiedUsers,
        bool multiset,
        int sourceType)
    {
      this.InitializeComponent();
      this.SelectedAccountContentList = selectedAccountL;
      if (string.IsNullOrEmpty(deviceId))
        throw new ArgumentNullException("deviceId can't be null or empty");
      this._sourceType = sourceType;
      this._localUserListCount = localUserListCount;
      this._deviceId = deviceId;
      this._maxSpecifiedUsers = maxSpecifiedUsers;
      this._multiSet = multiset;
      this.lVAddRemAccounts.ItemChecked += new ItemCheckedEventHandler(this.ListViewAddRemAccountsItemChecked);
      this.lblHeader.Text = string.Format(null, LocalizeManager.GetLocalized(this.lblHeader.Text), indvAddName) + "‎";
      this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
      AccountInfo.RefreshFromDevice = true;
      try
      {
        AccountModel deviceModel = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(this.DeviceId));
        if (deviceModel != null)
          this._isSf = deviceModel.DeviceGeneration == AccountModel.DeviceGenerations.SF;
      }
      catch (Exception ex)
      {
        AddIndividualAccounts.Logger.Debug("AddAccounts.AddAccounts", ex);
      }
    }

    /// <summary>
    /// Enforces the account limit whenever a row is ticked, then copies the row's checked state
    /// into its AccountContent tag. Rows added while _isLoaded is false skip this part and only
    /// refresh the controls.
    /// </summary>
    private void ListViewAddRemAccountsItemChecked(object sender, ItemCheckedEventArgs e)
    {
      if (e.Item is ListViewItem &&
          this._isLoaded && e.Item.Tag is AccountContent)
      {
        if (e.Item.Checked)
        {
          var currnetChecked = this.GetCurrentSelectedAccounts();

          // The tag of this row is still unticked at this point, so the 1 counts the row itself.
          // Example: with 3 local users, a maximum of 5 and 2 accounts ticked, the sum is 3 + 3 =
          // 6 > 5, so the tick is undone.
          if (this.IsAlreadySelectedMaxAccounts(1 + currnetChecked.Count))
          {
            // The return below skips the tag update, so the tag keeps its unticked state.
            e.Item.Checked = !e.Item.Checked;

            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
              MessageBox.Show(
                  string.Format(LocalizeManager.GetLocalized("exc_max_users")),
                  this.Text,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
              MessageBox.Show(
                  string.Format(LocalizeManager.GetLocalized("exc_max_users")),
                  this.Text,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation);
            }

            return;
          }
        }

        AccountContent tag = (AccountContent)e.Item.Tag;
        tag.IsChecked = e.Item.Checked;
        // IsChanged marks that the user touched this account after loading.
        tag.IsChanged = true;
      }

      this.UpdateControls();
    }

    /// <summary>
    /// Returns true when the local users plus the proposed selection exceed the maximum. Example: 4
    /// + 2 = 6 against a maximum of 6 is still allowed.
    /// </summary>
    private bool IsAlreadySelectedMaxAccounts(int selectedAccounts)
    {
      if (this._localUserListCount + selectedAccounts > this._maxSpecifiedUsers)
      {
        return true;
      }
      return false;
    }

    private void UpdateControls()
    {
      this.btDeselectAll.Enabled = this.SelectedAccountsCount > 0;
      // Select All stays enabled until every visible row is ticked.
      this.btSelectAll.Enabled = this.SelectedAccountsCount != this.AccountsCount;
      this.lblCount.Text = string.Format(null, LocalizeManager.GetLocalized("sb_msg_accounts_count"), this.SelectedAccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture), this.AccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture));
      // The search box is disabled only when it is empty and the list has no rows, so a filter
      // that matches nothing can still be cleared.
      this.tSTBSearch.Enabled = !string.IsNullOrEmpty(this.tSTBSearch.Text) || this.AccountsCount != 0;
    }

    private void ButtonSelectAllClick(object sender, EventArgs e) => this.SelectItems(true);

    /// <summary>
    /// Ticks or unticks every visible row. Before ticking, it tests the whole visible row count
    /// against the limit, whatever is ticked already. Each tick still passes through the
    /// ItemChecked handler and its own limit check.
    /// </summary>
    private void SelectItems(bool check)
    {
      if (check && this.IsAlreadySelectedMaxAccounts(this.lVAddRemAccounts.Items.Count))
      {
        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
        {
          MessageBox.Show(
              string.Format(LocalizeManager.GetLocalized("exc_max_users")),
              this.Text,
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        else
        {
          MessageBox.Show(
              string.Format(LocalizeManager.GetLocalized("exc_max_users")),
              this.Text,
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
        }

        return;
      }

      Cursor.Current = Cursors.WaitCursor;

      // The flag holds SelectedAccountsCount at 0 while each row's ItemChecked event runs, so the
      // counts are drawn once, at the end.
      this._isBeingModified = true;

      foreach (ListViewItem item in this.lVAddRemAccounts.Items)
        item.Checked = check;

      this._isBeingModified = false;

      this.UpdateControls();

      Cursor.Current = Cursors.Default;
    }

    private void ButtonDeselectAllClick(object sender, EventArgs e) => this.SelectItems(false);

    /// <summary>
    /// Accepts the dialog with the ticked accounts, hidden rows included, because the list is read
    /// from AccountContentList.
    /// </summary>
    private void ButtonOkClick(object sender, EventArgs e)
    {
      List<AccountContent> currentSelectedAccounts = this.GetCurrentSelectedAccounts();
      if (this._isSf)
      {
        List<AccountContent> accountContentList = new List<AccountContent>();
        // Walks the list backwards so that RemoveAt does not shift the indices still to be
        // visited.
        for (int index = currentSelectedAccounts.Count - 1; index >= 0; --index)
        {
          // An account is rejected if its name fails the B1Cheker check or its subname fails the
          // SubnameChecker check.
          if (!new B1Cheker(32, true, null).CheckValue(currentSelectedAccounts[index].AccountName) ||
              !new SubnameChecker().CheckValue(currentSelectedAccounts[index].AccountSubName))
          {
            accountContentList.Add(currentSelectedAccounts[index]);
            currentSelectedAccounts.RemoveAt(index);
          }
        }
        if (accountContentList.Count != 0)
        {
          string message = LocalizeManager.GetLocalized("cannotAddAccountCharactersType");
          using (List<AccountContent>.Enumerator enumerator = accountContentList.GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              AccountContent current = enumerator.Current;
              // Each rejected account adds a line. The line includes the subname only when
              // LocaleChecker.IsSubnameAvailable is true.
              message = message + Environment.NewLine + (!LocaleChecker.IsSubnameAvailable ? string.Format(null, LocalizeManager.GetLocalized("accountInfo"), current.AccountId, current.AccountName) : string.Format(null, LocalizeManager.GetLocalized("accountInfoJapanese"), current.AccountId, current.AccountName, current.AccountSubName));
            }
          }
          // The error icon appears only when every selected account was rejected. The dialog then
          // stays open. Otherwise the warning icon appears and the remaining accounts go on to the
          // limit check.
          if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, currentSelectedAccounts.Count == 0 ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
          else
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, currentSelectedAccounts.Count == 0 ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
          if (currentSelectedAccounts.Count == 0)
            return;
        }
      }

      // The limit is tested again on the accounts that survived the name checks.
      if (this.IsAlreadySelectedMaxAccounts(currentSelectedAccounts.Count))
      {
        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
        {
          MessageBox.Show(
              string.Format(LocalizeManager.GetLocalized("exc_max_users")),
              this.Text,
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        else
        {
          MessageBox.Show(
              string.Format(LocalizeManager.GetLocalized("exc_max_users")),
              this.Text,
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
        }

        return;
      }

      this.SelectedAccountContentList = currentSelectedAccounts;
      // Setting DialogResult closes a modal dialog with OK.
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Reads the workbench's current selection into DeviceList. It returns true only when exactly
    /// one item is selected.
    /// </summary>
    private bool CheckPreConditions()
    {
      DeviceList = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
      if (DeviceList.Count != 1)
        return false;

      return true;
    }

    /// <summary>
    /// Fills the list once the form is shown. The ItemChecked logic is suppressed while rows are
    /// added, and painting is held back by BeginUpdate.
    /// </summary>
    private void AddAccountsShown(object sender, EventArgs e)
    {
      WindowManager.SetFormIcon(this);
      Cursor.Current = Cursors.WaitCursor;
      this._initialStates.Clear();
      this.lVAddRemAccounts.BeginUpdate();
      this._isLoaded = false;
      try
      {
        // In multiset mode, the device selected in the workbench replaces the DeviceId given to
        // the constructor, but only when exactly one item is selected.
        if (this._multiSet && CheckPreConditions())
          this.DeviceId = DeviceList[0];

        if (IsSourceFromFile())
        {
          List<AccountContent> accountsFromDevice = this.GetAccountsFromDevice();
          foreach(AccountContent obj in accountsFromDevice)
            this.ShowDataFromFile(obj, false);
        }
        else if (!IsCreateNew())
        {
          DataTable deviceAccountRows = AccountInfoMemoryDB.GetDeviceCounters(this.DeviceId);
          foreach (DataRow dataRow in (InternalDataCollectionBase)deviceAccountRows.Rows)
          {
            if (_isSf)
            {
              // On SF devices, every row whose name appears more than once in the table is
              // skipped, each copy included. Single quotes are doubled so the name is valid inside
              // the Select filter expression.
              if (deviceAccountRows.Select("ACCOUNT_NAME='" + Convert.ToString(dataRow["ACCOUNT_NAME"]?.ToString().Replace("'", "''") + "'")).Length > 1)
                continue;
              if (LocaleChecker.IsSubnameAvailable)
              {
                if (deviceAccountRows.Select("ACCOUNT_SUBNAME='" + Convert.ToString(dataRow["ACCOUNT_SUBNAME"]?.ToString().Replace("'", "''") + "'")).Length > 1)
                  continue;
              }
            }

            int result;
            // Only rows whose ACCOUNT_ID parses as an integer are shown.
            if (int.TryParse(Convert.ToString(dataRow["ACCOUNT_ID"]), out result))
              this.ShowData(dataRow, false);
          }
        }
      }
      catch (Exception ex)
      {
        // Load errors are only logged. The steps after the catch still run, so the list is always
        // re-enabled and marked as loaded.
        if (AddIndividualAccounts.Logger.IsDebugEnabled)
          AddIndividualAccounts.Logger.Debug("AddAccountIndividualAccounts.AddAccountsShown()", ex);
      }
      this._isLoaded = true;
      this.lVAddRemAccounts.EndUpdate();
      this.UpdateControls();
      int column = this.lVAddRemAccounts.Columns.IndexOfKey("ACCOUNT_ID");
      // Simulates a click on the ID column so the list opens sorted ascending by ID.
      this.ListViewAddRemAccountsColumnClick(lVAddRemAccounts, new ColumnClickEventArgs(column));
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Builds AccountContent objects from the device's account table without touching the list
    /// view. It applies the same SF duplicate skipping and integer ID filter as AddAccountsShown.
    /// The device is re-read from the workbench whenever exactly one item is selected, even outside
    /// multiset mode.
    /// </summary>
    public List<AccountContent> GetAccountsFromDevice()
    {
      List<AccountContent> accountsFromDevice = new List<AccountContent>();
      try
      {
        if (this.CheckPreConditions())
          this.DeviceId = DeviceList[0];
        DataTable deviceCounters = AccountInfoMemoryDB.GetDeviceCounters(this.DeviceId);
        foreach (DataRow dataRow in (InternalDataCollectionBase) deviceCounters.Rows)
        {
          if (this._isSf)
          {
            if (deviceCounters.Select("ACCOUNT_NAME='" + Convert.ToString(dataRow["ACCOUNT_NAME"]?.ToString().Replace("'", "''") + "'")).Length > 1)
              continue;
            if (LocaleChecker.IsSubnameAvailable)
            {
              if (deviceCounters.Select("ACCOUNT_SUBNAME='" + Convert.ToString(dataRow["ACCOUNT_SUBNAME"]?.ToString().Replace("'", "''") + "'")).Length > 1)
                continue;
            }      
          }

          int result;
          if (int.TryParse(Convert.ToString(dataRow["ACCOUNT_ID"]), out result) && dataRow != null)
          {
            // IDs are trimmed before they are stored, so they match the IDs ShowData stores.
            string accountIndex = dataRow["ACCOUNT_ID"].ToString().Trim();
            AccountContent accountContentFromDevice = new AccountContent();
            accountContentFromDevice.AccountId = accountIndex.ToString();
            accountContentFromDevice.AccountName = string.Format("{0}", dataRow["ACCOUNT_NAME"]);
            accountContentFromDevice.AccountSubName = string.Format("{0}", dataRow["ACCOUNT_SUBNAME"]);

            accountsFromDevice.Add(accountContentFromDevice);
          }
        }

        return accountsFromDevice;
      }
      catch (Exception ex)
      {
        // The error is logged and then rethrown, so the caller's catch receives it.
        if (AddIndividualAccounts.Logger.IsDebugEnabled)
          AddIndividualAccounts.Logger.Debug("AddAccountIndividualAccounts.GetAccountsFromDevice()", ex);
        throw ex;
      }
    }

    /// <summary>
    /// Adds one table row to the list view and to AccountContentList. The row is ticked when its ID
    /// matches a preselected entry. In that case the preselected entry's IsChanged is cleared.
    /// </summary>
    private void ShowData(DataRow row, bool isSameDevice)
    {
      if (row == null)
        return;
      AccountContent accountContent = new AccountContent();
      ListViewItem listViewItem = new ListViewItem()
      {
        Checked = accountContent.IsChecked = isSameDevice
      };
      string strA = row["ACCOUNT_ID"].ToString().Trim();
      foreach (AccountContent selectedAccountContentList in this.SelectedAccountContentList)
      {
        if (selectedAccountContentList.AccountId == row["ACCOUNT_ID"].ToString())
        {
          listViewItem.Checked = true;
          accountContent.IsChecked = true;
          selectedAccountContentList.IsChanged = false;
          break;
        }
      }
      // The array initializer fills the AccountContent fields as it builds the sub-items. The
      // first column holds the empty item text under the checkbox, followed by ID and name.
      listViewItem.SubItems.AddRange(new string[2] { accountContent.AccountId = strA, accountContent.AccountName= string.Format("{0}", row["ACCOUNT_NAME"]) });
      accountContent.AccountSubName = string.Format("{0}", row["ACCOUNT_SUBNAME"]);
      listViewItem.Tag = accountContent;
      this.lVAddRemAccounts.Items.Add(listViewItem);
      this.AccountContentList.Add(accountContent);
      // The initial state is keyed by the trimmed ID.
      this._initialStates[strA] = listViewItem.Checked;
    }

    /// <summary>
    /// Adds one account read by GetAccountsFromDevice. Its values are copied into a new
    /// AccountContent, so the list never holds the source object.
    /// </summary>
    private void ShowDataFromFile(AccountContent accountContentFromDevice, bool isSameDevice)
    {
      AccountContent accountContent = new AccountContent();
      ListViewItem listViewItem = new ListViewItem()
      {
        Checked = accountContent.IsChecked = isSameDevice
      };
      foreach (AccountContent selectedAccountContentList in this.SelectedAccountContentList)
      {
        if (selectedAccountContentList.AccountId == accountContentFromDevice.AccountId)
        {
          listViewItem.Checked = true;
          accountContent.IsChecked = true;
          selectedAccountContentList.IsChanged = false;
          break;
        }
      }
      listViewItem.SubItems.AddRange(new string[3] { accountContent.AccountId = accountContentFromDevice.AccountId, accountContent.AccountName = accountContentFromDevice.AccountName, accountContent.AccountSubName = accountContentFromDevice.AccountSubName });
      listViewItem.Tag = accountContent;
      this.lVAddRemAccounts.Items.Add(listViewItem);
      this.AccountContentList.Add(accountContent);
      this._initialStates[accountContentFromDevice.AccountId] = listViewItem.Checked;
    }

    private void ButtonCancelClick(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

    /// <summary>
    /// The button clears the search box. The resulting TextChanged event then reruns ApplyFilter,
    /// which restores all rows.
    /// </summary>
    private void TSbApplyFilterClick(object sender, EventArgs e) => this.tSTBSearch.Text = string.Empty;

    /// <summary>
    /// Rebuilds the visible rows from AccountContentList. The match is a case-insensitive substring
    /// test on ID, name or subname, so an empty search shows everything. Row ticks come from each
    /// IsChecked, so ticks survive filtering.
    /// </summary>
    private void ApplyFilter()
    {
      string lower = string.Format("{0}", tSTBSearch.Text).ToLower();
      this.lVAddRemAccounts.Items.Clear();
      // The flag is cleared so that adding ticked rows is not treated as user ticks.
      this._isLoaded = false;
      foreach (AccountContent accountContent in this.AccountContentList)
      {
        accountContent.IsVisisble = accountContent.AccountId.ToLower().Contains(lower) || accountContent.AccountName.ToLower().Contains(lower) ||  accountContent.AccountSubName.ToLower().Contains(lower);
        if (accountContent.IsVisisble)
        {
          ListViewItem listViewItem = new ListViewItem()
          {
            Checked = accountContent.IsChecked
          };
          listViewItem.SubItems.AddRange(new string[2]
          {
            accountContent.AccountId,
            accountContent.AccountName
          });
          listViewItem.Tag = accountContent;
          this.lVAddRemAccounts.Items.Add(listViewItem);
        }
      }
      this._isLoaded = true;
      this.UpdateControls();
    }

    private void TStbSearchTextChanged(object sender, EventArgs e)
    {
      this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
      this.ApplyFilter();
    }

    private void AddAccountsHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      if (WorkbenchForm.Instance.IsHelpFileENorJA)
      {
        Help.ShowHelp(new Form(),
                      WorkbenchForm.Instance.HelpFilePath,
                      HelpNavigator.Topic,
                      HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
        return;
      }
      Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
    }

    /// <summary>
    /// Locks the width of the checkbox column by cancelling the resize and restoring its current
    /// width.
    /// </summary>
    private void ListViewAddRemAccountsColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
      if (e.ColumnIndex != 0)
        return;
      e.Cancel = true;
      e.NewWidth = this.lVAddRemAccounts.Columns[e.ColumnIndex].Width;
    }

    private void ListViewAddRemAccountsMouseClick(object sender, MouseEventArgs e)
    {
      ListViewItem itemAt = this.lVAddRemAccounts.GetItemAt(e.X, e.Y);
      // Shift-click or Ctrl-click anywhere on a row toggles its checkbox.
      if (itemAt != null && e.Button == MouseButtons.Left && (ModifierKeys == Keys.Shift || ModifierKeys == Keys.Control))
        itemAt.Checked = !itemAt.Checked;
      this._mouseButtons = e.Button;
    }

    private void ListViewAddRemAccountsColumnClick(object sender, ColumnClickEventArgs e)
    {
      ColumnHeader column = this.lVAddRemAccounts.Columns[e.Column];
      if (!(column.Name == "ACCOUNT_ID") && !(column.Name == "ACCOUNT_NAME"))
        return;
      // Clicking the same column again flips the order. A new column always starts ascending.
      // Example: ID is showing descending, a click gives ascending, and a click on Name then gives
      // Name ascending.
      this._order = column.Name == this._previousColumnName ? (this._order == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.Ascending;
      this._previousColumnName = column.Name;
      ((ListView) sender).SetSortIcon(e.Column, this._order);
      this.lVAddRemAccounts.ListViewItemSorter = new AccountItemComparer(column, this._order);
    }

    /// <summary>
    /// Rejects every check change while the last mouse click on the list was not a left click.
    /// Until the next left click, keyboard and code changes are blocked as well.
    /// </summary>
    private void ListViewAddRemAccountsItemCheck(object sender, ItemCheckEventArgs e)
    {
      if (this._mouseButtons == MouseButtons.Left)
        return;
      e.NewValue = e.CurrentValue;
    }

    /// <summary>
    /// Collects the ticked accounts from every loaded row, including rows hidden by the search.
    /// </summary>
    private List<AccountContent> GetCurrentSelectedAccounts()
    {
      List<AccountContent> currentSelectedAccounts = new List<AccountContent>();
      foreach (AccountContent accountContent in this.AccountContentList)
      {
        if (accountContent.IsChecked)
        {
          currentSelectedAccounts.Add(accountContent);
        }
      }
      return currentSelectedAccounts;
    }

    private bool IsSourceFromFile()
    {
      if (_multiSet && _sourceType == 1)
        return true;

      return false;
    }

    private bool IsCreateNew()
    {
      if (_multiSet && _sourceType == 2)
        return true;

      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the three-row layout of header, toolbar and list, and buttons, and wires the event
    /// handlers. ItemChecked is wired in the constructors instead. The ID and Name columns get Name
    /// values so that IndexOfKey and the sort handler can find them.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (AddIndividualAccounts));
      this.tLPAddRemoveDevices = new TableLayoutPanel();
      this.pnlAccountInfo = new Panel();
      this.lVAddRemAccounts = new ScrollableListView(this.components);
      this.cHChecking = new ColumnHeader();
      this.ACCOUNT_ID = new ColumnHeader();
      this.ACCOUNT_NAME = new ColumnHeader();
      this.tSAccountInfo = new ToolStrip();
      this.tSBApplyFilter = new ToolStripButton();
      this.tSTBSearch = new ToolStripTextBoxCtrlA();
      this.pnlHeader = new Panel();
      this.lblHeader = new Label();
      this.pnlControl = new Panel();
      this.lblCount = new Label();
      this.btCancel = new Button();
      this.btOK = new Button();
      this.btDeselectAll = new Button();
      this.btSelectAll = new Button();
      this.tLPAddRemoveDevices.SuspendLayout();
      this.pnlAccountInfo.SuspendLayout();
      this.tSAccountInfo.SuspendLayout();
      this.pnlHeader.SuspendLayout();
      this.pnlControl.SuspendLayout();
      this.SuspendLayout();
      this.tLPAddRemoveDevices.BackColor = Color.Transparent;
      resources.ApplyResources(tLPAddRemoveDevices, "tLPAddRemoveDevices");
      this.tLPAddRemoveDevices.Controls.Add(pnlAccountInfo, 0, 1);
      this.tLPAddRemoveDevices.Controls.Add(pnlHeader, 0, 0);
      this.tLPAddRemoveDevices.Controls.Add(pnlControl, 0, 2);
      this.tLPAddRemoveDevices.Name = "tLPAddRemoveDevices";
      this.pnlAccountInfo.Controls.Add(lVAddRemAccounts);
      this.pnlAccountInfo.Controls.Add(tSAccountInfo);
      resources.ApplyResources(pnlAccountInfo, "pnlAccountInfo");
      this.pnlAccountInfo.Name = "pnlAccountInfo";
      this.lVAddRemAccounts.Activation = ItemActivation.OneClick;
      this.lVAddRemAccounts.BorderStyle = BorderStyle.FixedSingle;
      this.lVAddRemAccounts.CheckBoxes = true;
      this.lVAddRemAccounts.Columns.AddRange(new ColumnHeader[3]
      {
        this.cHChecking,
        this.ACCOUNT_ID,
        this.ACCOUNT_NAME
      });
      resources.ApplyResources(lVAddRemAccounts, "lVAddRemAccounts");
      this.lVAddRemAccounts.FullRowSelect = true;
      this.lVAddRemAccounts.GridLines = true;
      this.lVAddRemAccounts.HideSelection = false;
      this.lVAddRemAccounts.Name = "lVAddRemAccounts";
      this.lVAddRemAccounts.ShowGroups = false;
      this.lVAddRemAccounts.UseCompatibleStateImageBehavior = false;
      this.lVAddRemAccounts.View = View.Details;
      this.lVAddRemAccounts.ColumnClick += new ColumnClickEventHandler(this.ListViewAddRemAccountsColumnClick);
      this.lVAddRemAccounts.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.ListViewAddRemAccountsColumnWidthChanging);
      this.lVAddRemAccounts.ItemCheck += new ItemCheckEventHandler(this.ListViewAddRemAccountsItemCheck);
      this.lVAddRemAccounts.MouseClick += new MouseEventHandler(this.ListViewAddRemAccountsMouseClick);
      resources.ApplyResources(cHChecking, "cHChecking");
      this.ACCOUNT_ID.Name = "ACCOUNT_ID";
      resources.ApplyResources(ACCOUNT_ID, "ACCOUNT_ID");
      this.ACCOUNT_NAME.Name = "ACCOUNT_NAME";
      resources.ApplyResources(ACCOUNT_NAME, "ACCOUNT_NAME");
      this.tSAccountInfo.ImageScalingSize = new Size(20, 20);
      this.tSAccountInfo.Items.AddRange(new ToolStripItem[2]
      {
         tSBApplyFilter,
         tSTBSearch
      });
      resources.ApplyResources(tSAccountInfo, "tSAccountInfo");
      this.tSAccountInfo.Name = "tSAccountInfo";
      this.tSBApplyFilter.Alignment = ToolStripItemAlignment.Right;
      this.tSBApplyFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.tSBApplyFilter.Image = Properties.Resources.Clear_Quick_Search;
      resources.ApplyResources(tSBApplyFilter, "tSBApplyFilter");
      this.tSBApplyFilter.Name = "tSBApplyFilter";
      this.tSBApplyFilter.Click += new EventHandler(this.TSbApplyFilterClick);
      this.tSTBSearch.Alignment = ToolStripItemAlignment.Right;
      this.tSTBSearch.BorderStyle = BorderStyle.FixedSingle;
      resources.ApplyResources(tSTBSearch, "tSTBSearch");
      this.tSTBSearch.Name = "tSTBSearch";
      this.tSTBSearch.TextChanged += new EventHandler(this.TStbSearchTextChanged);
      this.pnlHeader.Controls.Add(lblHeader);
      resources.ApplyResources(pnlHeader, "pnlHeader");
      this.pnlHeader.Name = "pnlHeader";
      resources.ApplyResources(lblHeader, "lblHeader");
      this.lblHeader.Name = "lblHeader";
      this.pnlControl.BackColor = Color.Transparent;
      this.pnlControl.Controls.Add(lblCount);
      this.pnlControl.Controls.Add(btCancel);
      this.pnlControl.Controls.Add(btOK);
      this.pnlControl.Controls.Add(btDeselectAll);
      this.pnlControl.Controls.Add(btSelectAll);
      resources.ApplyResources(pnlControl, "pnlControl");
      this.pnlControl.Name = "pnlControl";
      resources.ApplyResources(lblCount, "lblCount");
      this.lblCount.Name = "lblCount";
      resources.ApplyResources(btCancel, "btCancel");
      this.btCancel.DialogResult = DialogResult.Cancel;
      this.btCancel.Name = "btCancel";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new EventHandler(this.ButtonCancelClick);
      resources.ApplyResources(btOK, "btOK");
      this.btOK.Name = "btOK";
      this.btOK.UseVisualStyleBackColor = true;
      this.btOK.Click += new EventHandler(this.ButtonOkClick);
      resources.ApplyResources(btDeselectAll, "btDeselectAll");
      this.btDeselectAll.Name = "btDeselectAll";
      this.btDeselectAll.UseVisualStyleBackColor = true;
      this.btDeselectAll.Click += new EventHandler(this.ButtonDeselectAllClick);
      resources.ApplyResources(btSelectAll, "btSelectAll");
      this.btSelectAll.Name = "btSelectAll";
      this.btSelectAll.UseVisualStyleBackColor = true;
      this.btSelectAll.Click += new EventHandler(this.ButtonSelectAllClick);
      this.AcceptButton = btOK;
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.CancelButton = btCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(tLPAddRemoveDevices);
      this.Name = nameof (AddIndividualAccounts);
      this.SizeGripStyle = SizeGripStyle.Show;
      this.Shown += new EventHandler(this.AddAccountsShown);
      this.HelpRequested += new HelpEventHandler(this.AddAccountsHelpRequested);
      this.tLPAddRemoveDevices.ResumeLayout(false);
      this.pnlAccountInfo.ResumeLayout(false);
      this.pnlAccountInfo.PerformLayout();
      this.tSAccountInfo.ResumeLayout(false);
      this.tSAccountInfo.PerformLayout();
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      this.pnlControl.ResumeLayout(false);
      this.pnlControl.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
