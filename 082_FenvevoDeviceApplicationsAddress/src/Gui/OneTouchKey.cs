using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using log4net;

using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Thread = System.Threading.Thread;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    /// <summary>
    /// Provides a user interface for displaying and maintaining a one touch keys list.
    /// </summary>
    public partial class OneTouchKey : Form, IOneToucKeysView
    {
        private int oneTouchKeysCount;
        private readonly IDeviceIndvAddressBookController controller;
        private DataGridFilterHandler filterHandler;
        private readonly OneTouchKeyUIController uiController;
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private EnableToolBarDelegate toolBarHandler;
        private bool isMultiset;
        private bool isFaxInstalled;
        private IndvAddressValue indvValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="OneTouchKey"/> class using a specified controller, individual address book and device id.
        /// </summary>
        /// <param name="controller">An individual address book controller.</param>
        /// <param name="indv">The individual address book.</param>
        /// <param name="deviceId">The device id.</param>
        /// <param name="isMultiSet">Flag is set if device is a multiset device.</param>
        /// <param name="progress">The progress dialog.</param>
        /// <param name="isFaxInstalled">Flag is set if a fax is installed on the device.</param>
        public OneTouchKey(IDeviceIndvAddressBookController controller, IndvAddressValue indv, string deviceId, bool isMultiSet, SimpleProgress progress, bool isFaxInstalled)
        {
            // Required by Windows.Form Designer architecture.
            this.InitializeComponent();
            this.isMultiset = isMultiSet;
            this.isFaxInstalled = isFaxInstalled;
            this.controller = controller;
            this.indvValue = indv;            

            // Initialize ui controller.
            this.uiController = new OneTouchKeyUIController(this.controller, this, indv.IndvID);
            // By default the toolbar handler is this form's own method. AddOneTouchKey may replace
            // it later.
            this.toolBarHandler = this.HandleToolBar;
            
            if (progress != null)
            {
                // From here on, Progress and OnClosing refer to the given instance, not the one in
                // panelInfo.
                this.progress = progress;
            }

            //hide name column if device not support it
            if (!controller.GetModel().KmwsdlModel.ShowOneTouchKeyName)
            {
                // The column is matched by its designer Name string. If the column is renamed, the
                // Name column stays visible without any error.
                for (int i = 0; i < this.gridOneTouchKeys.ColumnCount; i++)
                {
                    if (this.gridOneTouchKeys.Columns[i].Name == "nameDataGridViewTextBoxColumn")
                    {
                        this.gridOneTouchKeys.Columns[i].Visible = false;
                    }
                }
            }

            // Only the Detail column takes part in quick search.
            List<DataGridViewColumn> columnsToFilter = new List<DataGridViewColumn>();
            columnsToFilter.Add(this.gridOneTouchKeys.Columns[this.detailDataGridViewTextBoxColumn.Index]);

            this.filterHandler = new DataGridFilterHandler(
                this.gridOneTouchKeys,
                this.toolStripComboBoxFilter, 
                this.toolStripTextBoxFilter,
                this.toolStripButtonApplyFilter,
                columnsToFilter);

            // Handle FilterChanged event
            this.filterHandler.FilterChanged += this.filterHandler_FilterChanged;

            string displayName = indv.DisplayName;
            // The trailing left-to-right mark keeps neutral characters at the end of the name,
            // such as punctuation, from being reordered in right-to-left layouts.
            this.lblindvAddBookName.Text = displayName + " \u200E";

            if(isMultiSet)
            {
                // The refresh button is hidden on multiset devices and is never shown again here.
                this.toolStripButtonRefresh.Visible = false;
            }
        }

        #region Event handlers

        /// <summary>
        /// OneTouchKey window is shown.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void OneTouchKey_Shown(object sender, System.EventArgs e)
        {
            // The buttons and counter are set for the empty grid before loading starts. Loading
            // runs only once the window is visible.
            this.UpdateButtonsState();
            this.ShowSelected();

            // Load data from controller.
            this.RefreshOneTouchKeys();
        }

        /// <summary>
        /// OneTouchKey window is closing.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void OneTouchKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.CancelDataLoading();
        }

        /// <summary>
        ///  OneTouchKey help request.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="hlpevent">Event parameters.</param>
        private void OneTouchKey_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.HelpCommand();
        }

        /// <summary>
        /// Cancel button is clicked.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Add one touch key.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void toolStripButtonAddOneTouchKey_Click(object sender, System.EventArgs e)
        {
            this.AddOneTouchKey(null, this.EnableToolBar);
        }

        /// <summary>
        /// Edit one touch key.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void toolStripButtonEditOneTouchKey_Click(object sender, System.EventArgs e)
        {
            this.EditOneTouchKeys();
        }

        /// <summary>
        /// Delete one touch key.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void toolStripButtonDeleteTouchKey_Click(object sender, EventArgs e)
        {
            this.DeleteOneTouchKeys();
        }
        
        /// <summary>
        /// Refresh one touch keys.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshOneTouchKeys();
        }

        /// <summary>
        /// Show help.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            this.HelpCommand();
        }

        /// <summary>
        /// Grid rows added.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void gridOneTouchKeys_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // This covers only the newly added block. For example, RowIndex 3 with RowCount 2
            // styles rows 3 and 4.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow row = this.gridOneTouchKeys.Rows[i];

                // This unboxing cast needs the AddressTypeInt cell to hold a boxed byte.
                // ReloadOneTouchKey stores it that way; any other type or DBNull throws here.
                byte integerType = (byte)row.Cells[this.addressTypeIntDataGridViewTextBoxColumn.Index].Value;

                // Set row style
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                // Rows whose AddressTypeInt is 6 are shown bold and all others regular. The font
                // is set per cell, so it overrides the grid's default cell style.
                if (integerType == 6)
                {
                    style.Font = new Font(this.gridOneTouchKeys.DefaultCellStyle.Font, FontStyle.Bold);
                }
                else
                {
                    style.Font = new Font(this.gridOneTouchKeys.DefaultCellStyle.Font, FontStyle.Regular);
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.ApplyStyle(style);
                }
            }

            this.ShowSelected();
            this.UpdateButtonsState();
        }

        /// <summary>
        /// Grid rows selected state has change.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void gridOneTouchKeys_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            this.ShowSelected();
            this.UpdateButtonsState();
        }

        /// <summary>
        /// Mouse up event on grid view.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Mouse event parameters.</param>
        private void gridOneTouchKeys_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = this.gridOneTouchKeys.HitTest(e.X, e.Y);
                
                // The context menu opens only over cells and never changes the selection. It acts
                // on whatever rows were already selected.
                if (hitTestInfo.Type != DataGridViewHitTestType.ColumnHeader &&
                    hitTestInfo.Type != DataGridViewHitTestType.RowHeader &&
                    hitTestInfo.Type != DataGridViewHitTestType.None)
                {
                    this.cmsOneTouchKey.Show(this.gridOneTouchKeys, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Cell double click in grid view.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Double click event parameters.</param>
        private void gridOneTouchKeys_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header, so double-clicking a header does not open the
            // editor.
            if (e.Button == MouseButtons.Left && e.RowIndex != -1)
            {
                this.toolStripButtonEditOneTouchKey_Click(sender, e);
            }
        }

        /// <summary>
        /// Delete one touch key menu item click.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void tsmiDeleteOneTouchKey_Click(object sender, EventArgs e)
        {
            this.DeleteOneTouchKeys();
        }

        /// <summary>
        /// Properties menu item click.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void tsmiProperties_Click(object sender, EventArgs e)
        {
            this.EditOneTouchKeys();
        }

        /// <summary>
        /// Progress cancel.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void progress_Canceled(object sender, EventArgs e)
        {
            this.CancelDataLoading();
        }

        /// <summary>
        /// Filter has changes.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void filterHandler_FilterChanged(object sender, EventArgs e)
        {
            this.ShowSelected();
            this.UpdateButtonsState();
            this.UpdateQuickSearchTextBoxAbility();
        }
        #endregion

        /// <summary>
        /// Adds a new one touch key, the properties window is shown.
        /// </summary>
        /// <param name="destination">A preselected destination, or null.</param>
        /// <param name="toolBarHandler">A toolbar enable / disable handler, or null to keep the current one.</param>
        public void AddOneTouchKey(Destination destination, EnableToolBarDelegate toolBarHandler)
        {
            // A null handler keeps the current one. The toolbar button passes EnableToolBar, which
            // is the current handler, so nothing changes in that case.
            if (toolBarHandler != null)
            {
                this.toolBarHandler = toolBarHandler;
            }

            IndvOneTouchKeyValue newOneTouchKey = new IndvOneTouchKeyValue();
            // The individual's id is set before the dialog and the store step both use it.
            newOneTouchKey.IndvID = this.indvValue.IndvID;

            AddressBookModel model = this.controller.GetModel();

            // The key count is read from the device, not from the grid, so keys that are filtered
            // out or not yet loaded still count. A MaxOneTouchKeys of 0 always refuses and shows
            // the limit message. For example, with a limit of 10 and 10 keys on the device, the
            // dialog is not opened.
            if (model.MaxOneTouchKeys > 0 &&
                this.controller.GetIndvOneTouchKeysCountFromDevice(this.indvValue.IndvID) < model.MaxOneTouchKeys)
            {
                PropertiesOneTouchKey propForm = new PropertiesOneTouchKey(this.controller, newOneTouchKey, destination, this.isMultiset, this.isFaxInstalled);

                if (propForm.ShowDialog() == DialogResult.OK)
                {
                    this.LookForOneTouchKeyMatch(this.gridOneTouchKeys.Rows, newOneTouchKey);

                    string progressText = LocalizeManager.GetLocalized("StoreABToDevice");
                    // ShowDialog blocks until the store routine finishes. The cancel button stays
                    // disabled for an add.
                    this.CreateLoadingWindow(
                        progressText,
                        this.uiController.AddOneTouchKeyItem,
                        true,
                        newOneTouchKey)
                        .ShowDialog();
                }
            }
            else
            {
                string message = string.Format(LocalizeManager.GetLocalized("otk_maxotkreach"), model.MaxOneTouchKeys);
                message = string.Format(message, model.MaxOneTouchKeys);

                // Right-to-left UI cultures need RightAlign and RtlReading, or the message is laid
                // out left-to-right.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("one_touch_key_message"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("one_touch_key_message"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Checks whether a one touch key with the same address type and address id is already in the grid.
        /// </summary>
        /// <param name="rows">The grid rows to search.</param>
        /// <param name="newOneTouchKey">new one touch key to add</param>
        /// <returns>True for confict, false for no conflict</returns>
        private bool LookForOneTouchKeyMatch(DataGridViewRowCollection rows, IndvOneTouchKeyValue newOneTouchKey)
        {
            // An empty row collection returns false. A match needs both the same AddressType and
            // the same AddressId.
            foreach (DataGridViewRow row in rows)
            {
                try
                {
                    IndvOneTouchKeyValue existingOneTouchKey = AddressBookTypesConverter.ConvertRowToOneTouchKey((OneTouchKeyDataSet.OneTouchKeyRow)((DataRowView)row.DataBoundItem).Row);

                    if (existingOneTouchKey.AddressType == newOneTouchKey.AddressType &&
                        existingOneTouchKey.AddressId == newOneTouchKey.AddressId)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Any conversion failure ends the search and is reported as no match, even if
                    // later rows would match.
                    log.Debug("Exception for Onetocuhkey while adding" + ex.Message);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets one touch keys and displays data.
        /// </summary>
        private void RefreshOneTouchKeys()
        {
            this.uiController.DisplayOneTouchKeys();
        }

        /// <summary>
        /// Deletes selected one touch keys.
        /// </summary>
        private void DeleteOneTouchKeys()
        {
            bool isDataChanged = true;

            List<OneTouchKeyDataSet.OneTouchKeyRow> selectedRows = this.GetSelectedRows();

            // An empty selection returns before any confirmation is shown.
            if (selectedRows.Count <= 0)
            {
                return;
            }

            DialogResult answer;
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                answer = MessageBox.Show(
                LocalizeManager.GetLocalized("AbDeleteConfirm"),
                LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                answer = MessageBox.Show(
                    LocalizeManager.GetLocalized("AbDeleteConfirm"),
                    LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            }
            
            if (answer == DialogResult.Yes)
            {
                // These are the key Number values stored on the device, not grid row indexes.
                List<int> oneTouchKeyIds = new List<int>(selectedRows.Count);

                foreach (OneTouchKeyDataSet.OneTouchKeyRow row in selectedRows)
                {
                    oneTouchKeyIds.Add(row.Number);
                }

                string progressText = LocalizeManager.GetLocalized("StoreABToDevice");
                // This value is passed as isDisabledCancelButton. Deleting a single key cannot be
                // cancelled, while a batch of several keys can be stopped from the loading window.
                bool isPuiboxEnabled = selectedRows.Count == 1;

                this.CreateLoadingWindow(
                    progressText,
                    uiController.DeleteOneTouchKeyItem,
                    isPuiboxEnabled,
                    oneTouchKeyIds)
                    .ShowDialog();

                // This is reached only when the user confirms the delete. The flag is set and
                // never cleared here.
                this.controller.isDataChanged |= isDataChanged;
            }
        }

        /// <summary>
        /// Edits selected one touch key, the edit properties window is shown.
        /// </summary>
        private void EditOneTouchKeys()
        {
            List<OneTouchKeyDataSet.OneTouchKeyRow> selectedRows = this.GetSelectedRows();

            // Edit works only on exactly one selected row, the same rule UpdateButtonsState uses
            // to enable it.
            if (selectedRows.Count != 1)
            {
                return;
            }

            IndvOneTouchKeyValue oldOneTouchKey = AddressBookTypesConverter.ConvertRowToOneTouchKey(selectedRows[0]);

            // Create the window object
            DestinationHandler destinationHandler = new DestinationHandler(this.controller);
            Destination destination = destinationHandler.GetDestinationByAddressType(oldOneTouchKey.AddressId, oldOneTouchKey.AddressType, indvValue.IndvID);
            // The value converted from the row gets this book's IndvID before the dialog and the
            // store step use it.
            oldOneTouchKey.IndvID = indvValue.IndvID;
            PropertiesOneTouchKey propForm = new PropertiesOneTouchKey(this.controller, oldOneTouchKey, destination, isMultiset, isFaxInstalled);

            // The user confirmed the changes with the OK button
            if (propForm.ShowDialog() == DialogResult.OK)
            {
                // Edit one touch key
                LookForOneTouchKeyMatch(this.gridOneTouchKeys.Rows, oldOneTouchKey);

                string progressText = LocalizeManager.GetLocalized("StoreABToDevice");
                this.CreateLoadingWindow(
                    progressText,
                    uiController.EditOneTouchKeyItem,
                    true,
                    oldOneTouchKey)
                    .ShowDialog();
            }
        }

        /// <summary>
        /// Updates the buttons and menuItems enabled/disabled state by the grid selection
        /// </summary>
        private void UpdateButtonsState()
        {
            // Edit and Properties are enabled only for exactly one selected row.
            bool isEnabled = this.gridOneTouchKeys.SelectedRows.Count == 1;

            this.toolStripButtonEditOneTouchKey.Enabled = isEnabled;
            this.tsmiProperties.Enabled = isEnabled;

            // Delete is enabled for one or more selected rows.
            isEnabled = this.gridOneTouchKeys.SelectedRows.Count != 0;

            this.toolStripButtonDeleteTouchKey.Enabled = isEnabled;
            this.tsmiDeleteOneTouchKey.Enabled = isEnabled;
        }

        /// <summary>
        /// Cancels data loading.
        /// </summary>
        private void CancelDataLoading()
        {
            this.controller.CancelSubmit();
        }

        /// <summary>
        /// Sets the info about the selected row counter.
        /// </summary>
        private void ShowSelected()
        {            
            // Argument {0} is the selected count, {1} the grid row count and {2} the device limit.
            // The counts use N0 in the UI culture, so 1234 rows shows as "1,234" in en-US. The
            // limit is formatted by the localized string itself.
            this.lblSelectedCounter.Text = string.Format(
                LocalizeManager.GetLocalized("otk_selected"),
                this.gridOneTouchKeys.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                this.gridOneTouchKeys.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                this.controller.GetModel().MaxOneTouchKeys);
        }

        /// <summary>
        /// Updates enableness of QuickSearch TextBox
        /// </summary>
        private void UpdateQuickSearchTextBoxAbility()
        {
            // Show textbox when there's data, or filter has used before
            bool isEnabled = false;
            // The filter stays enabled while filter text exists, even if it hides every row, so
            // the user can still change or clear it.
            if (!string.IsNullOrEmpty(this.toolStripTextBoxFilter.Text) || this.gridOneTouchKeys.Rows.Count != 0)
            {
                isEnabled = true;
            }

            this.toolStripComboBoxFilter.Enabled = isEnabled;
            this.toolStripTextBoxFilter.Enabled = isEnabled;
        }

        /// <summary>
        /// Help command
        /// </summary>
        private void HelpCommand()
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.OneTouchKey);
        }

        /// <summary>
        /// Handles the enable / disable toolbar
        /// </summary>
        /// <param name="isEnable">Enable or disable</param>
        private void HandleToolBar(bool isEnable)
        {
            try
            {
                // Checked before Invoke because invoking on a disposed form throws once the window
                // has closed.
                if (this.IsDisposed)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    // This goes through the EnableToolBar property, which returns the current
                    // handler. After AddOneTouchKey has replaced it, that handler runs, not
                    // necessarily this method.
                    this.Invoke(new EnableToolBarDelegate(this.EnableToolBar), new object[] { isEnable });
                }
                else
                {
                    // The whole toolbar is disabled as well as the grid, so no second command can
                    // start while the device is busy.
                    this.gridOneTouchKeys.Enabled = isEnable;
                    this.toolStripButtonRefresh.Enabled = isEnable;
                    this.toolStrip.Enabled = isEnable;

                    this.gridOneTouchKeys.Invalidate();
                    this.Invalidate();
                    this.gridOneTouchKeys.PerformLayout();
                }
            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKey.EnableToolBar Catch exception ", ex);
            }
        }

        /// <summary>
        /// Creates an instance of the LoadingWindow class and sets properties.
        /// </summary>
        /// <param name="caption">A caption</param>
        /// <param name="paramsDelegate">A delegate with parameters</param>
        /// <param name="isDisabledCancelButton">A flag to disable the cancel button</param>
        /// <param name="parameters">Params array of objects</param>
        /// <returns>An instance of a LoadingWindow</returns>
        private LoadingWindow CreateLoadingWindow(
            string caption,
            ProgressRoutineDelegateParams paramsDelegate,
            bool isDisabledCancelButton,
            params object[] parameters)
        {
            LoadingWindow loadingWindow = new LoadingWindow();
            loadingWindow.SetWindowCaption(caption);
            // The loading window closes itself when its cancel button is used.
            loadingWindow.IsCloseOnCancel(true);
            loadingWindow.ProcessParamsDelegate = paramsDelegate;
            loadingWindow.DisableCancelButton = isDisabledCancelButton;

            // A List passed as the only argument is not an object[], so params wraps it and
            // AddParameter receives one element, the list itself. DeleteOneTouchKeys relies on
            // this to hand over all ids at once: three selected keys give one parameter holding
            // three numbers.
            foreach (object param in parameters)
            {
                loadingWindow.AddParameter(param);
            }

            return loadingWindow;
        }

        /// <summary>
        /// Returns the selected rows from grid. 
        /// (Selected rows are only those, that can be made selected, ie. have valid DataBindItem)
        /// </summary>
        /// <returns>Selected rows</returns>
        private List<OneTouchKeyDataSet.OneTouchKeyRow> GetSelectedRows()
        {
            List<OneTouchKeyDataSet.OneTouchKeyRow> selectedRows = new List<OneTouchKeyDataSet.OneTouchKeyRow>();

            foreach (DataGridViewRow row in this.gridOneTouchKeys.SelectedRows)
            {
                try
                {
                    // The cast needs a DataRowView with a typed OneTouchKeyRow behind it.
                    selectedRows.Add((OneTouchKeyDataSet.OneTouchKeyRow)((DataRowView)row.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    // Deselecting raises RowStateChanged, which updates the counter and buttons so
                    // they match the rows actually returned.
                    row.Selected = false;
                    continue;
                }
            }

            return selectedRows;
        }

        /// <summary>
        /// Used for cleanup
        /// </summary>
        /// <param name="e">Cancel event args</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Progress may be the instance passed to the constructor, so the caller cannot use it
            // after this window closes.
            this.progress.Dispose();
            // This stops any submit still running on the device when the window closes.
            this.CancelDataLoading();
            base.OnClosing(e);
        }


        /// <summary>
        /// Implementing interface handling method "ReloadOneTouchKey"
        /// </summary>
        public void ReloadOneTouchKey(IndvOneTouchKeyValue oneTouchKey)
        {
            if (this.InvokeRequired)
            {
                // This is asynchronous, unlike DeleteOneTouchKey and ClearOneTouchKeys, which
                // block on Invoke. The row may appear after this call has returned.
                this.BeginInvoke(new Action<IndvOneTouchKeyValue>(this.ReloadOneTouchKey), new object[] { oneTouchKey });
                return;
            }

            // The localized text is only for display. The numeric type is kept separately in
            // AddressTypeInt for row styling.
            string addressType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(oneTouchKey.AddressType);

            // Adding to the bound table raises the grid's RowsAdded, which applies the row font
            // and refreshes the counter and buttons.
            this.oneTouchKeyDataSet.OneTouchKey.AddOneTouchKeyRow(
                oneTouchKey.Id,
                oneTouchKey.DisplayName,
                oneTouchKey.AddressId,
                addressType,
                oneTouchKey.Detail,
                (byte)oneTouchKey.AddressType);

            this.gridOneTouchKeys.Invalidate();
            this.Invalidate();
            this.gridOneTouchKeys.PerformLayout();
            this.UpdateQuickSearchTextBoxAbility();
        }

        /// <summary>
        /// Implementing interface handling method "DeleteOneTouchKey"
        /// </summary>
        /// <param name="oneTouchKeyId">An id of onetouch key to delete.</param>
        public void DeleteOneTouchKey(Int32 oneTouchKeyId)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<Int32>(this.DeleteOneTouchKey), new object[] { oneTouchKeyId });
                }
                else
                {
                    OneTouchKeyDataSet.OneTouchKeyDataTable otkTable = this.oneTouchKeyDataSet.OneTouchKey;

                    OneTouchKeyDataSet.OneTouchKeyRow rowToDelete = null;
                                       
                    foreach (OneTouchKeyDataSet.OneTouchKeyRow row in otkTable)
                    {
                        // Only the first row with this Number is removed. An unknown id leaves the
                        // table unchanged.
                        if (row.Number == oneTouchKeyId)
                        {
                            rowToDelete = row;

                            break;
                        }
                    }

                    if (rowToDelete != null)
                    {
                        otkTable.RemoveOneTouchKeyRow(rowToDelete);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller is not told whether the row
                // was removed.
                log.Debug("OneTouchKey.DeleteOneTouchKeyItem exception was caught ", ex);
            }
        }

        /// <summary>
        /// Implementing interface handling method "ClearOneTouchKeys"
        /// </summary>
        public void ClearOneTouchKeys()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(this.ClearOneTouchKeys));
                }
                else
                {
                    // The Addresses table is cleared together with the keys so the dataset holds
                    // no entries from the previous load.
                    this.oneTouchKeyDataSet.Addresses.Clear();
                    this.oneTouchKeyDataSet.OneTouchKey.Clear();
                    this.UpdateQuickSearchTextBoxAbility();
                }
            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKey.ClearGrid exception was caught", ex);
            }
        }

        /// <summary>
        /// Implementing interface handling method "SetOneTouchKeysCount"
        /// </summary>
        public void SetOneTouchKeysCount(int count)
        {
            this.oneTouchKeysCount = count;
        }

        #region IOneTouchKeyView implementation

        /// <summary>
        /// Current toolbar enable / disable handler
        /// </summary>
        public EnableToolBarDelegate EnableToolBar
        {
            // This returns the handler currently in use, which may be one supplied by
            // AddOneTouchKey.
            get
            {
                return this.toolBarHandler;
            }
        }

        /// <summary>
        /// Current progress dialog
        /// </summary>
        public SimpleProgress Progress
        {
            get 
            {
                return this.progress; 
            }
        }
        #endregion
    }
}
