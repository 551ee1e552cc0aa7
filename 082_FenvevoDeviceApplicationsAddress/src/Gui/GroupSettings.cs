/*
 * Edits one address-book group: its display name, its subname, its number and its member list. All
 * edits are written straight into the IndvGroupAddressValue passed in, which callers read back
 * through GroupAddressValue. Cancel does not undo them here. The constructor picks validators by
 * device generation and locale. Load fills the number list, then starts a thread-pool load that
 * walks the record cache and adds one grid row per member and destination type, sending each grid
 * update to the UI thread. Add and Delete change the group's per-type id arrays and then reload
 * the grid. Every load is bracketed by loaderSyncObject.Enter/Exit, and closing or cancelling the
 * progress asks that object to stop.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.Common;
using System.Globalization;

using ICSharpCode.Core; 

using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    public partial class GroupSettings : Form
    {
        #region délégates
        /// <summary>
        /// Lets ClearGrid re-call itself on the UI thread through Invoke when reached from the
        /// loader thread.
        /// </summary>
        private delegate void ClearGridDelegate();
        /// <summary>
        /// Lets AddPersonal re-post itself, with its two arguments, to the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void AddPersonalDelegate(IndvPersonalAddressValue personal, GroupTypes type);
        #endregion

        #region fields
        /// <summary>
        /// Static logger; it is used only for Debug entries of exceptions caught while loading.
        /// </summary>
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The group being edited. The text and number handlers and Delete change this same
        /// instance in place.
        /// </summary>
        private readonly IndvGroupAddressValue groupAddressValue;
        private readonly IDeviceIndvAddressBookController controller;
        /// <summary>
        /// Shared with AddGroupMembers. Each load holds it between Enter and Exit and polls
        /// NeedTerminate once per record, and TryStopOperation is called on cancel and on close.
        /// </summary>
        private readonly UILoaderSyncObject loaderSyncObject;
        /// <summary>
        /// Records are read by 1-based index from 1 to Count. The same cache instance is handed to
        /// AddGroupMembers.
        /// </summary>
        private readonly AddressRecordTOCCache cache;
        /// <summary>
        /// Localized type labels indexed by the integer value of GroupTypes. The array length is
        /// the number of enum values, so each value used as an index must be below that count.
        /// </summary>
        private readonly string[] types;
        /// <summary>
        /// Only created in the Japan/China/Korea branch. btnOk_Click skips any checker left null.
        /// </summary>
        private readonly SubnameChecker subnameChecker;
        private readonly TextBoxValueCharSetChecker jckChecker;
        /// <summary>
        /// Only created in the non-CJK branch, so at most one of jckChecker and nameChecker is
        /// non-null.
        /// </summary>
        private readonly TextBoxValueCharSetChecker nameChecker;
        private DataGridFilterHandler filter;
        private bool isAddNewGroup;
        /// <summary>
        /// For an existing group it decides whether the number can be changed. It also changes the
        /// fax member rule when faxIndependent is 1.
        /// </summary>
        private bool isMultiset;
        /// <summary>
        /// Set by Delete and by any name, subname or number edit made after Load. It is merged into
        /// the controller's flag only when OK passes validation.
        /// </summary>
        private bool isDataChanged;
        private bool isFaxInstalled;
        /// <summary>
        /// Read once from the group model. The value 1 selects the fax branch that also looks at
        /// isMultiset and isFaxInstalled.
        /// </summary>
        private int faxIndependent;
        /// <summary>
        /// Copy of the group's IndvID, passed to GetUnusedPerGroupIndexes when building the number
        /// list.
        /// </summary>
        private int _indvID;
        #endregion

        #region Constructor
        public GroupSettings(IndvGroupAddressValue groupAddressValue,
                            IDeviceIndvAddressBookController controller, 
                            UILoaderSyncObject loaderSyncObject, 
                            bool isAddNewGroup,
                            bool isMultiset, 
                            bool isFaxInstalled)
        {
            // Must run first: the lines below touch txtName, splitContainer and the grid's
            // columns, which only exist after it.
            InitializeComponent();

            this.isAddNewGroup = isAddNewGroup;
            this.groupAddressValue = groupAddressValue;
            this.controller = controller;
            this.loaderSyncObject = loaderSyncObject;
            _indvID = groupAddressValue.IndvID;

            // With the Fax entry, for example, types[(int)GroupTypes.Fax] holds the "type_fax"
            // text. AddPersonal later writes that text into each row's Type cell.
            types = new string[Enum.GetValues(typeof(GroupTypes)).Length];
            types[(int)GroupTypes.Mail] = LocalizeManager.GetLocalized("type_mail");
            types[(int)GroupTypes.FTP] = LocalizeManager.GetLocalized("type_ftp");
            types[(int)GroupTypes.SMB] = LocalizeManager.GetLocalized("type_smb");
            types[(int)GroupTypes.Fax] = LocalizeManager.GetLocalized("type_fax");
            types[(int)GroupTypes.IFax] = LocalizeManager.GetLocalized("type_ifax");

            // Built before Load so the first grid load can read records from it.
            cache = new AddressRecordTOCCache(controller, groupAddressValue.IndvID);

            // The name must never be empty. The subname becomes required only in the CJK branch
            // below.
            emptyChecker.RegisterTextBox(this.txtName);

            this.isMultiset = isMultiset;
            this.isFaxInstalled = isFaxInstalled;

            faxIndependent = this.controller.GetModel().GroupModel.FaxIndependent;
            AddressBookModel.DeviceGenerations generation;
            // If reading the generation throws, the value falls back to Unknown so construction
            // goes on.
            try
            {
                generation = this.controller.GetModel().DeviceGeneration;
            }
            catch
            {
                generation = AddressBookModel.DeviceGenerations.Unknown;
            }

            // On the named generations in CJK locales the subname panel stays visible, the subname
            // is required and checked, and the name is checked against the Japanese/Chinese/Korean
            // character set. Otherwise the subname panel and grid column are hidden and the name
            // is checked against the general character set.
            if (GenerationNames.Is(generation, "Capella", "Elmo1", "C3PS3") &&
                LocaleChecker.IsJapanChineseKorean) // Japan, China and Korea regions
            {
                emptyChecker.RegisterTextBox(textBoxSubname);

                subnameChecker = new SubnameChecker();
                subnameChecker.RegisterTextBox(textBoxSubname);

                jckChecker = new TextBoxValueCharSetChecker(controller.GetModel().PersonalModel.Name.JapChKorCharacterSet);
                jckChecker.RegisterTextBox(this.txtName);
            }
            else
            {
                splitContainer.Panel2.Visible = false;
                gridMembers.Columns[this.subnameDataGridViewTextBoxColumn.Index].Visible = false;

                nameChecker = new TextBoxValueCharSetChecker(controller.GetModel().PersonalModel.Name.CharacterSet);
                nameChecker.RegisterTextBox(this.txtName);
            }

            // Sets the initial enabled states while the grid is still empty.
            UpdateButtonsState();

            // The handler ties the grid to the filter combo, text box and clear button.
            // FilterChanged re-runs UpdateButtonsState, because filtering changes the row count.
            filter = new DataGridFilterHandler(gridMembers, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
            filter.FilterChanged += new EventHandler(filter_FilterChanged);

            progress.Canceled += new EventHandler(progress_Canceled);

            // Any change to a grid cell value sets the controller's changed flag at once, without
            // waiting for OK.
            gridMembers.CellValueChanged += new DataGridViewCellEventHandler(gridMembers_CellValueChanged);
        }
        #endregion


        #region propreties
        public IndvGroupAddressValue GroupAddressValue
        {
            get
            {
                return groupAddressValue;
            }
        }
        #endregion


        #region method
      
        /// <summary>
        /// Shared change handler. Load attaches it to the number combo and both text boxes only
        /// after filling them, so the initial values do not count as edits.
        /// </summary>
        public void cmbx_indexChanged(object sender, EventArgs e)
        {
            isDataChanged = true;
        }
     
        
        #endregion


        #region events


        /// <summary>
        /// The checkers are chained with &amp;&amp;, so once one fails the later ones are not run.
        /// If all pass, DialogResult becomes OK, which ends a modal dialog. On failure an error box
        /// titled with the form text is shown and the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            bool result = true;

            if (emptyChecker != null)
                result = result && emptyChecker.CheckAllAndAlarm(false);
            if (subnameChecker != null)
                result = result && subnameChecker.CheckAllAndAlarm(false);
            if (jckChecker != null)
                result = result && jckChecker.CheckAllAndAlarm(false);
            if (nameChecker != null)
                result = result && nameChecker.CheckAllAndAlarm(false);

            if (result)
            {
                this.DialogResult = DialogResult.OK;
                // OR keeps any earlier change already recorded on the controller; this dialog can
                // only set the flag, never clear it.
                controller.isDataChanged = controller.isDataChanged || isDataChanged;
            }
            else
            {
                TextBoxValueChecker.ShowErrorMessageBox(this.Text);
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }


        /// <summary>
        /// Cancelling the progress bar asks the running load to stop. The loader sees this through
        /// NeedTerminate between records.
        /// </summary>
        private void progress_Canceled(object sender, EventArgs e)
        {
            loaderSyncObject.TryStopOperation(false);
        }


        /// <summary>
        /// AddGroupMembers gets the same group value, cache and loader object. Whatever that dialog
        /// returns, the grid is reloaded afterwards from the group's id arrays.
        /// </summary>
        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            AddGroupMembers form = new AddGroupMembers(this.controller,
                controller.GetModel().DeviceGeneration,
                groupAddressValue,
                controller.GetModel(),
                cache,
                this.loaderSyncObject,
                this.isMultiset,
                this.isFaxInstalled);

            form.ShowDialog();

            LoadDataToGrid();
        }


        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
                DialogResult result;
                // For right-to-left UI cultures the confirmation uses RightAlign and RtlReading.
                if(System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    result = MessageBox.Show(LocalizeManager.GetLocalized("AbDeleteConfirm"), LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show(LocalizeManager.GetLocalized("AbDeleteConfirm"),LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                }
                



            if (result == DialogResult.Yes)
            {
                // The Number cell gives the record id, and the IType cell, cast to GroupTypes,
                // picks which id array to shrink. For example, Number 12 with IType Mail turns
                // IdMail {3,12} into {3}.
                foreach (DataGridViewRow row in gridMembers.SelectedRows)
                {
                    int id = int.Parse(row.Cells[numberDataGridViewTextBoxColumn.Index].Value.ToString());

                    switch ((GroupTypes)row.Cells[this.iTypeDataGridViewTextBoxColumn.Index].Value)
                    {
                        case GroupTypes.Fax:
                            groupAddressValue.IdFAX = removeFromArray(groupAddressValue.IdFAX, id);
                            break;
                        case GroupTypes.FTP:
                            groupAddressValue.IdFTP = removeFromArray(groupAddressValue.IdFTP, id);
                            break;
                        case GroupTypes.IFax:
                            groupAddressValue.IdIFax = removeFromArray(groupAddressValue.IdIFax, id);
                            break;
                        case GroupTypes.Mail:
                            groupAddressValue.IdMail = removeFromArray(groupAddressValue.IdMail, id);
                            break;
                        case GroupTypes.SMB:
                            groupAddressValue.IdSMB = removeFromArray(groupAddressValue.IdSMB, id);
                            break;
                    }

                    // Set once per removed row; one change is enough for the flag.
                    isDataChanged = true;
                }

                // Rebuilds the grid from the reduced arrays rather than removing rows one by one.
                LoadDataToGrid();
            }
        }


        private void GroupSettings_Load(object sender, EventArgs e)
        {
            // Clears the designer's Fill on the Type column. NotSet makes it follow the grid-wide
            // mode set in GroupSettings_SizeChanged.
            this.typeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            txtName.Text = groupAddressValue.DisplayName;
            textBoxSubname.Text = groupAddressValue.DisplayNameKana;

            // The number list is built from the controller's unused indexes. For a new group, -1
            // ("auto") is moved to the front. For an existing group, -1 is dropped and the group's
            // own Id goes first. For example, unused {-1,5,7} gives {-1,5,7} for a new group and
            // {3,5,7} for an existing group with Id 3.
            List<int> ilist = null;
            if (isAddNewGroup)
            {
                ilist = this.controller.GetUnusedPerGroupIndexes(true, true, _indvID);
                ilist.Remove(-1);
                ilist.Insert(0, -1);
                cmbxNumber.Enabled = true;
            }
            else
            {
                ilist = this.controller.GetUnusedPerGroupIndexes(true, true, _indvID);
                ilist.Remove(-1);
                ilist.Insert(0, groupAddressValue.Id);
                cmbxNumber.Enabled = this.isMultiset;
            }

            cmbxNumber.Items.Clear();
            // Any value of 0 or less is shown as the auto text, so -1 and 0 look the same.
            foreach (int i in ilist)
            {
                if (i <= 0)
                    cmbxNumber.Items.Add(IndvAddressBookPropertyController.AutoString);
                else
                    cmbxNumber.Items.Add(i.ToString());
            }

            // The designer already wired cmbxNumber_SelectedIndexChanged, so this selection writes
            // back to groupAddressValue.Id. An Id of 0 becomes -1.
            if (groupAddressValue.Id <= 0)
            {
                cmbxNumber.SelectedItem = IndvAddressBookPropertyController.AutoString;
            }
            else
            {
                cmbxNumber.SelectedItem = groupAddressValue.Id.ToString();
            }

            // Returns at once; rows appear as the thread-pool load posts them.
            LoadDataToGrid();

            // Attached after the initial text and selection are set, so filling the form does not
            // mark the data as changed.
            cmbxNumber.SelectedIndexChanged += new EventHandler(cmbx_indexChanged);
            txtName.TextChanged += new EventHandler(cmbx_indexChanged);
            textBoxSubname.TextChanged += new EventHandler(cmbx_indexChanged);
        }


        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text is stored, while the box keeps what was typed. For example, " Team
            // " shows as typed but is saved as "Team".
            groupAddressValue.DisplayName = txtName.Text.Trim();
        }


        private void txtSubname_TextChanged(object sender, EventArgs e)
        {
            groupAddressValue.DisplayNameKana = textBoxSubname.Text.Trim();
        }


        /// <summary>
        /// The auto text maps to -1 and any other item is parsed as the number. A null selection
        /// leaves Id unchanged.
        /// </summary>
        private void cmbxNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (cmbxNumber.SelectedItem != null)
			{
				if (cmbxNumber.SelectedItem.ToString() == IndvAddressBookPropertyController.AutoString)
				{
					groupAddressValue.Id = -1;
				}
				else
				{
					groupAddressValue.Id = int.Parse(cmbxNumber.SelectedItem.ToString());
			}
        }
        }


        private void gridMembers_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            UpdateButtonsState();
        }


        private void filter_FilterChanged(object sender, EventArgs e)
        {
            UpdateButtonsState();
        }


        /// <summary>
        /// ORing with true always leaves the controller's flag set.
        /// </summary>
        private void gridMembers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            controller.isDataChanged = controller.isDataChanged || true;
        }


        private void panelNameSubname_Resize(object sender, EventArgs e) {}


        private void GroupSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.GroupSettings);
        }


        /// <summary>
        /// Ctrl+A selects the whole name and suppresses the key press, so no character reaches the
        /// box.
        /// </summary>
        private void txtName_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtName.SelectAll();
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }


        private void GroupSettings_SizeChanged(object sender, EventArgs e)
        {
            // Sets the whole grid to Fill on every size change. Columns with NotSet, such as Type
            // after Load, follow it.
            gridMembers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The progress control is disposed before the loader is asked to stop, so a load still
            // running can fail on it. The finally block in the worker guards its last progress
            // call for that reason.
            progress.Dispose();
            loaderSyncObject.TryStopOperation(false);

            base.OnClosing(e);
        }
        #endregion


        #region other methods
        /// <summary>
        /// Queues the worker on the thread pool and returns without waiting. Two calls close
        /// together each run a full load, one after the other through loaderSyncObject.
        /// </summary>
        private void LoadDataToGrid()
        {
            ThreadPool.QueueUserWorkItem(LoadDataToGrid);
        }


        private void LoadDataToGrid(object obj)
        {
            // True when any of the five per-type id arrays has entries; all five arrays must be
            // non-null. When none has entries, the grid is still cleared but the cache is not
            // scanned.
            bool someone = (groupAddressValue.IdFTP.Length != 0 || groupAddressValue.IdSMB.Length != 0 ||
                groupAddressValue.IdFAX.Length != 0 || groupAddressValue.IdMail.Length != 0 ||
                groupAddressValue.IdIFax.Length != 0);

            try
            {
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);

                // Paired with the Exit at the end of finally, which runs on every path out of this
                // try.
                loaderSyncObject.Enter();

                // ClearGrid uses the blocking Invoke, so the table is empty before any AddPersonal
                // call is posted.
                ClearGrid();

                if (someone)
                {
                    bool cancel = false;

                    // The progress range matches the 1-based loop. With Count 200, the position
                    // goes from 1 to 200.
                    progress.SetProgressMax(cache.Count);
                    progress.SetProgressPosition(0);

                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);

                    for (int i = 1; i <= cache.Count && !cancel; i++)
                    {
                        // Breaking here skips the remaining records, but finally still locks
                        // security and exits the loader.
                        if (loaderSyncObject.NeedTerminate())
                            break;

                        try
                        {
                            // Unlocked once per record and locked only once, in finally.
                            controller.UnlockSecurity();

                            IndvPersonalAddressValue val = cache[i];
                            // continue goes straight to i++, so a null record does not advance the
                            // progress position.
                            if (val == null) continue;

                            // Each destination type adds a row only when the record's id is in
                            // that type's array and its address field is non-empty. One person can
                            // therefore give up to five rows.
                            if (isIdInList(groupAddressValue.IdFTP, val.Id) &&
                                !string.IsNullOrEmpty(val.FtpHostName))
                                AddPersonal(val, GroupTypes.FTP);
                            if (isIdInList(groupAddressValue.IdSMB, val.Id) &&
                                !string.IsNullOrEmpty(val.SmbHostName))
                                AddPersonal(val, GroupTypes.SMB);

                            // With faxIndependent 1 and not multiset, a fax member also needs
                            // isFaxInstalled. In every other case the id and a fax number are
                            // enough.
                            if (faxIndependent == 1)
                            {
                                if (!isMultiset)
                                {
                                    if (isFaxInstalled &&
                                        isIdInList(groupAddressValue.IdFAX, val.Id) &&
                                        !string.IsNullOrEmpty(val.FaxNumber))
                                        AddPersonal(val, GroupTypes.Fax);
                                }
                                else
                                {
                                    // MCST
                                    if (isIdInList(groupAddressValue.IdFAX, val.Id) &&
                                        !string.IsNullOrEmpty(val.FaxNumber))
                                        AddPersonal(val, GroupTypes.Fax);
                                }
                            }
                            else
                            {
                                if (isIdInList(groupAddressValue.IdFAX, val.Id) &&
                                    !string.IsNullOrEmpty(val.FaxNumber))
                                    AddPersonal(val, GroupTypes.Fax);
                            }

                            if (isIdInList(groupAddressValue.IdMail, val.Id) &&
                                !string.IsNullOrEmpty(val.MailAddress))
                                AddPersonal(val, GroupTypes.Mail);
                            if (isIdInList(groupAddressValue.IdIFax, val.Id) &&
                                !string.IsNullOrEmpty(val.InetFAXAddr))
                                AddPersonal(val, GroupTypes.IFax);
                        }
                        catch (Exception ex)
                        {
                            // A failure on one record is logged and reported with the form text as
                            // title. Progress is still advanced for that index afterwards.
                            log.Debug("GroupSettings->LoadDataToGrid(object obj) (1) Exception catch : ", ex);
                            DialogResult result;
                            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                result = MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                result = MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            if (result == DialogResult.Abort) cancel = true; 
                            else if (result == DialogResult.Retry) i--;
                        }

                        progress.SetProgressPosition(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-record block are only logged; no message is shown.
                log.Debug("GroupSettings->LoadDataToGrid(object obj) (2) Exception catch : ", ex);
            }
            finally
            {
                try
                {
                    // Runs even when no record was read and nothing was unlocked.
                    controller.LockSecurity();
                }
                catch (Exception ex)
                {
                    log.Debug("GroupSettings->LoadDataToGrid(object obj) (3) Exception catch : ", ex);
                    // The error box is skipped once the form is disposed or a stop has been
                    // requested.
                    if (!IsDisposed && !loaderSyncObject.NeedTerminate())
                    {
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                        MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // The progress is disposed when the dialog closes during a load: a failure here
                // must not skip the Exit.
                try { progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress); }
                catch (Exception) { }

                // Releases the loader last, after security is locked and the progress style is
                // reset.
                loaderSyncObject.Exit();
            }
        }


        /// <summary>
        /// Linear scan. The load calls it up to five times per cached record.
        /// </summary>
        private bool isIdInList(int[] ids, int id)
        {
            foreach (int t in ids)
            {
                if (t == id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every occurrence of id and keeps the order of the others, for example {4,9,4}
        /// without 4 gives {9}. It returns a new array and leaves the input unchanged.
        /// </summary>
        private int[] removeFromArray(int[] ids, int id)
        {
            List<int> l = new List<int>();
            foreach (int t in ids)
            {
                if (t != id)
                    l.Add(t);
            }

            return ListToArray(l);
        }

        /// <summary>
        /// Copies the list element by element into an array of the same length.
        /// </summary>
        private int[] ListToArray(List<int> list)
        {
            int[] array = new int[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                array[i] = list[i];
            }
            return array;
        }

        private void ClearGrid()
        {
            // Invoke blocks the worker until the table is cleared on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ClearGridDelegate(ClearGrid));
                return;
            }

            // Table 0 is GroupMembersTable, the member the groupUsers binding source shows.
            groupMembersDataSet.Tables[0].Clear();
            UpdateButtonsState();
        }


        /// <summary>
        /// Unlike ClearGrid, this posts with BeginInvoke and returns at once. Rows can still be
        /// added after the worker has moved on.
        /// </summary>
        private void AddPersonal(IndvPersonalAddressValue personal, GroupTypes type)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AddPersonalDelegate(AddPersonal), personal, type);
                return;
            }

            GroupMembersDataSet.GroupMembersTableDataTable table = 
                (GroupMembersDataSet.GroupMembersTableDataTable) groupMembersDataSet.Tables[0];

            // The address cell takes the field that matches the type. Any other type value leaves
            // it null.
            string address = null;
            switch (type)
            {
                case GroupTypes.FTP:
                    address = personal.FtpHostName;
                    break;
                case GroupTypes.Fax:
                    address = personal.FaxNumber;
                    break;
                case GroupTypes.IFax:
                    address = personal.InetFAXAddr;
                    break;
                case GroupTypes.Mail:
                    address = personal.MailAddress;
                    break;
                case GroupTypes.SMB:
                    address = personal.SmbHostName;
                    break;
            }

            // IType stores the integer type. Delete casts it back to GroupTypes to pick which id
            // array to shrink.
            table.AddGroupMembersTableRow(personal.Id, personal.DisplayName,
                personal.DisplayNameKana, address, types[(int)type], (int)type);

            UpdateButtonsState();
        }

        /// <summary>
        /// Delete is enabled only while at least one row is selected.
        /// </summary>
        private void UpdateButtonsState()
        {
            int selectedCount = gridMembers.SelectedRows.Count;

            toolStripButton_Delete.Enabled = selectedCount > 0;

            // The filter controls stay enabled while filter text exists, even when the filter
            // hides every row, so the filter can still be changed.
            toolStripComboBoxFilter.Enabled = toolStripTextBoxFilter.Enabled = 
                !string.IsNullOrEmpty(toolStripTextBoxFilter.Text) ||
                gridMembers.Rows.Count != 0;

            UpdateSelectedCount();
        }
       

        private void UpdateSelectedCount()
        {
            // Counts are formatted with N0 in the UI culture; for example, 1234 rows show as
            // "1,234" under en-US. The model's MaxPersonsInGroup is passed as the third value.
            lblSelectedCount.Text = String.Format(LocalizeManager.GetLocalized("ab_contacts_selected"),
                    gridMembers.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                    gridMembers.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                    controller.GetModel().MaxPersonsInGroup);
        }


        private void progress_VisibleChanged(object sender, EventArgs e)
        {
            // The panel's visibility follows the progress control, so it shows only while progress
            // is visible.
            pnlProgress.Visible = progress.Visible;
        }        
        #endregion
    }
}
