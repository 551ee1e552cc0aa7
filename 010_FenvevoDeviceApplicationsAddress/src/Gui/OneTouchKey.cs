/*
 * Shows a device's one-touch keys in a filterable grid and lets the user add, edit, delete and
 * reload them. Toolbar, context-menu and double-click actions open a properties dialog, and after
 * confirmation a LoadingWindow runs a OneTouchKeyUIController routine with the key or id list.
 * That controller and other threads call back through the view interface methods, which move onto
 * the UI thread before changing the bound OneTouchKeyDataSet. Grid events then restyle new rows
 * and refresh the selection counter, the button states and the filter controls. On closing, a
 * stored key count is checked against the model's limit, and any pending submit is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using OneTouchKeyDataSet = Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet;
using DataGridFilterHandler = Fenvevo.Device.Applications.AddressBookIndividual.DataGridFilterHandler;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
	public class OneTouchKey : Form, IOneToucKeysView
	{
		/// <summary>
		/// Set only by SetOneTouchKeysCount and read only by the closing check against the model's
		/// MaxOneTouchKeys.
		/// </summary>
		private int oneTouchKeysCount = 0;
		/// <summary>
		/// Returns whatever delegate toolBarHandler currently holds: HandleToolBar at first, or a
		/// handler that AddOneTouchKey took over from its caller.
		/// </summary>
		public EnableToolBarDelegate EnableToolBar
		{
			get { return toolBarHandler; }
		}
		public SimpleProgress Progress
		{
			get { return progress; }
		}
		private IDeviceAddressBookController controller;
		private DataGridFilterHandler filterHandler;
		private OneTouchKeyUIController uiController;
		private EnableToolBarDelegate toolBarHandler;
		
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGridView gridOneTouchKeys;
		private System.Windows.Forms.ToolStripButton toolStripButtonAddOneTouchKey;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripButton toolStripButtonDeleteTouchKey;
		private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
		
		private System.Windows.Forms.BindingSource oneTouchKeyBindingSource;
		private OneTouchKeyDataSet oneTouchKeyDataSet;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
		private System.Windows.Forms.ToolStripButton toolStripButtonEditOneTouchKey;
		private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFilter;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
		private System.Windows.Forms.ContextMenuStrip cmsOneTouchKey;
		private System.Windows.Forms.ToolStripMenuItem tsmiDeleteOneTouchKey;
		private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
		private System.Windows.Forms.Label lblModelName;
		private System.Windows.Forms.Label lblSelectedCounter;
		private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressEntryNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn detailDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeIntDataGridViewTextBoxColumn;
		
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		private System.ComponentModel.IContainer components = null;
		
		public OneTouchKey(IDeviceAddressBookController controller, string deviceId, bool isMultiSet, SimpleProgress progress)
		{
			// Must run first, because every later step reads controls and columns that it creates.
			InitializeComponent();
			
			this.controller = controller;
			uiController = new OneTouchKeyUIController(this.controller, this);
			toolBarHandler = new EnableToolBarDelegate(this.HandleToolBar);
			
			// With a caller-supplied SimpleProgress, the field, the Progress property and
			// OnFormClosed use that instance, and the designer-created one stays in panelInfo.
			if (progress != null)
			{
				this.progress = progress;
			}
			
			// The column is found by its Name string, so renaming nameDataGridViewTextBoxColumn in
			// the designer would silently leave the name column visible.
			if (!controller.GetModel().KmwsdlModel.ShowOneTouchKeyName)
			{
				for (int i = 0; i < gridOneTouchKeys.ColumnCount; i++)
				{
					if (gridOneTouchKeys.Columns[i].Name == "nameDataGridViewTextBoxColumn")
						gridOneTouchKeys.Columns[i].Visible = false;
				}
			}
			
			// The Detail column is passed as excluded, so the filter handler gets every column
			// except Detail.
			var excludedColumns = new System.Collections.Generic.List<DataGridViewColumn>();
			excludedColumns.Add(this.gridOneTouchKeys.Columns[this.detailDataGridViewTextBoxColumn.Index]);
			this.filterHandler = new DataGridFilterHandler(this.gridOneTouchKeys, this.toolStripComboBoxFilter, this.toolStripTextBoxFilter, this.toolStripButtonApplyFilter, excludedColumns);
			
			this.filterHandler.FilterChanged += this.filterHandler_FilterChanged;
			string modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME") as string;
			// For a multi-set target the label shows only the IP address and Refresh is hidden; a
			// single device shows "model (ip)".
			if (isMultiSet)
			{
				lblModelName.Text = this.controller.GetIPAddress();
				toolStripButtonRefresh.Visible = false;
			}
			else
			{
				lblModelName.Text = string.Format("{0} ({1})", modelName, this.controller.GetIPAddress());
			}
		}
		
		/// <summary>
		/// The buttons and the counter are set before the load starts, so the form opens with Edit
		/// and Delete matching an empty selection.
		/// </summary>
		private void OneTouchKey_Shown(object sender, EventArgs e)
		{
			UpdateButtonsState();
			this.ShowSelected();
			this.RefreshOneTouchKeys();
		}
		
		private void OneTouchKey_FormClosing(object sender, FormClosingEventArgs e)
		{
			CancelDataLoading();
		}
		
		private void OneTouchKey_FormClosing_1(object sender, FormClosingEventArgs e)
		{
			AddressBookModel model = controller.GetModel();
			// Warns when the model gives no positive limit or the last count exceeds it; for
			// example, with a limit of 10 and a count of 12 the user is asked, and Cancel sets
			// e.Cancel so the form stays open.
			if (model.MaxOneTouchKeys <= 0 || oneTouchKeysCount > model.MaxOneTouchKeys)
			{
				DialogResult res = MessageBox.Show(this, LocalizeManager.GetLocalized("exc_exceeded_max") + "\r\n" + LocalizeManager.GetLocalized("close_question"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (res == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}
		
		private void OneTouchKey_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpCommand();
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void toolStripButtonAddOneTouchKey_Click(object sender, EventArgs e)
		{
			// A null destination leaves the properties dialog without a pre-chosen address.
			// EnableToolBar is the current handler, so the handler stays as it is.
			AddOneTouchKey(null, EnableToolBar);
		}
		
		private void toolStripButtonEditOneTouchKey_Click(object sender, EventArgs e)
		{
			this.EditOneTouchKeys();
		}
		
		private void toolStripButtonDeleteTouchKey_Click(object sender, EventArgs e)
		{
			this.DeleteOneTouchKeys();
		}
		
		private void toolStripButtonRefresh_Click(object sender, EventArgs e)
		{
			RefreshOneTouchKeys();
		}
		
		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			HelpCommand();
		}
		
		private void gridOneTouchKeys_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
			{
				DataGridViewRow row = gridOneTouchKeys.Rows[i];
				// The unboxing cast needs the cell to hold a boxed byte, as ReloadOneTouchKey
				// stores it; an int or another type would throw InvalidCastException.
				OneTouchAddressType type = (OneTouchAddressType)(byte)row.Cells[addressTypeIntDataGridViewTextBoxColumn.Index].Value;
				// A fresh style per row is applied to every cell, so MulticastSpecial rows are
				// bold and all other rows are explicitly regular.
				DataGridViewCellStyle cs = new DataGridViewCellStyle();
				if (type == OneTouchAddressType.MulticastSpecial)
					cs.Font = new Font(gridOneTouchKeys.DefaultCellStyle.Font, FontStyle.Bold);
				else
					cs.Font = new Font(gridOneTouchKeys.DefaultCellStyle.Font, FontStyle.Regular);
				foreach (DataGridViewCell cell in row.Cells)
					cell.Style.ApplyStyle(cs);
			}
			
			// New rows change the total in the counter and may change the selection, so the label
			// and the buttons are refreshed after each batch.
			ShowSelected();
			UpdateButtonsState();
		}
			
		/// <summary>
		/// Also on SelectionChanged: Mono raises RowStateChanged before it counts the clicked row in
		/// SelectedRows (the key read "0 of 2 selected", Edit disabled), SelectionChanged after.
		/// </summary>
		private void gridOneTouchKeys_RowStateChanged(object sender, EventArgs e)
		{
			ShowSelected();
			UpdateButtonsState();
		}
		
		private void gridOneTouchKeys_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo info = gridOneTouchKeys.HitTest(e.X, e.Y);
				// The menu opens only over cells, not over headers or empty grid area.
				if (info.Type != DataGridViewHitTestType.ColumnHeader && info.Type != DataGridViewHitTestType.RowHeader && info.Type != DataGridViewHitTestType.None)
				{
					cmsOneTouchKey.Show(gridOneTouchKeys, new Point(e.X, e.Y));
				}
			}
		}
		
		private void gridOneTouchKeys_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A RowIndex of -1 is the column header, so a double click there does nothing. Going
			// through the Edit handler keeps its single-selection rule.
			if (e.Button == MouseButtons.Left && e.RowIndex != -1)
			{
				this.toolStripButtonEditOneTouchKey_Click(sender, e);
			}
		}

		private void tsmiDeleteOneTouchKey_Click(object sender, EventArgs e)
		{
			this.DeleteOneTouchKeys();
		}
		
		private void tsmiProperties_Click(object sender, EventArgs e)
		{
			this.EditOneTouchKeys();
		}
		
		private void progress_Canceled(object sender, EventArgs e)
		{
			CancelDataLoading();
		}
		
		/// <summary>
		/// A filter changes the visible rows, so the counter, the buttons and the filter controls'
		/// enabled state are recalculated.
		/// </summary>
		private void filterHandler_FilterChanged(object sender, EventArgs e)
		{
			ShowSelected();
			UpdateButtonsState();
			UpdateQuickSearchTextBoxAbility();
		}
		
		#region interface IOneToucKeysView implementation
		public void AddOneTouchKey(Destination destination, EnableToolBarDelegate toolBarHandler)
		{
			// A non-null handler replaces toolBarHandler for all later EnableToolBar uses,
			// including HandleToolBar's cross-thread re-invoke.
			if (toolBarHandler != null)
			{
				this.toolBarHandler = toolBarHandler;
			}
			
			OneTouchKeyValue newKey = new OneTouchKeyValue();
			AddressBookModel model = controller.GetModel();

			// The count comes from the device, not from the grid rows. With a limit of 20, a
			// device count of 19 allows the dialog, a count of 20 shows the limit message, and a
			// limit of 0 always shows it.
			if (model.MaxOneTouchKeys > 0 && controller.GetOneTouchKeysCountFromDevice() < model.MaxOneTouchKeys)
			{
				PropertiesOneTouchKey oneTouchKeyProperties = new PropertiesOneTouchKey(this.controller, newKey, destination);
				if (oneTouchKeyProperties.ShowDialog() == DialogResult.OK)
				{
					LookForOneTouchKeyMatch(gridOneTouchKeys.Rows, newKey);
					string localizedString = LocalizeManager.GetLocalized("StoreABToDevice");
					// The cancel button is disabled (true), and newKey is the single parameter
					// handed to AddOneTouchKeyItem.
					LoadingWindow loadNewOneTouchKey = this.CreateLoadingWindow(localizedString, this.uiController.AddOneTouchKeyItem, true, newKey);
					loadNewOneTouchKey.ShowDialog();
				}
			}
			else 
			{
				string numberMaxOneTouchKeyExceededMessage = LocalizeManager.GetLocalized("otk_maxotkreach");
				numberMaxOneTouchKeyExceededMessage = string.Format(numberMaxOneTouchKeyExceededMessage, model.MaxOneTouchKeys);
				numberMaxOneTouchKeyExceededMessage = string.Format(numberMaxOneTouchKeyExceededMessage, model.MaxOneTouchKeys);
				MessageBox.Show(numberMaxOneTouchKeyExceededMessage, LocalizeManager.GetLocalized("one_touch_key_message"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// Returns true at the first row whose AddressType and AddressId both equal the new key's.
		/// It returns false when no row matches, and also as soon as any row fails to convert,
		/// without checking the rest.
		/// </summary>
		private bool LookForOneTouchKeyMatch(DataGridViewRowCollection rows, OneTouchKeyValue newOneTouchKey)
		{
			foreach (DataGridViewRow row in rows)
			{
				try
				{
					OneTouchKeyValue OneTouchKeyValue = AddressBookTypesConverter.ConvertRowToOneTouchKey((OneTouchKeyDataSet.OneTouchKeyRow)((DataRowView)row.DataBoundItem).Row);
					if (OneTouchKeyValue.AddressType == newOneTouchKey.AddressType && OneTouchKeyValue.AddressId == newOneTouchKey.AddressId)
					{
						return true;
					}
				}
				catch(Exception e)
				{
					log.Debug("Exception for Onetocuhkey while adding" + e.Message);
					return false;
				}
			}
			return false;
		}
		
		public void ReloadOneTouchKey(OneTouchKeyValue oneTouchKey)
		{
			// BeginInvoke queues the call and returns at once, unlike DeleteOneTouchKey and
			// ClearOneTouchKeys, which block on Invoke.
			if (this.InvokeRequired)
			{
				ReloadOneTouchKeyDelegate reloadOneTouchKeysList = new ReloadOneTouchKeyDelegate(this.ReloadOneTouchKey);
				this.BeginInvoke(reloadOneTouchKeysList, new object[]{oneTouchKey});
			}
			else
			{
				string type = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(oneTouchKey.AddressType);
				// Adding to the bound table makes the row appear through the BindingSource and
				// raises RowsAdded for styling. The type is stored twice: as localized text for
				// display and as a byte for AddressTypeInt.
				this.oneTouchKeyDataSet.OneTouchKey.AddOneTouchKeyRow(
					oneTouchKey.Id,
					oneTouchKey.DisplayName,
					oneTouchKey.AddressId,
					type,
					oneTouchKey.Detail,
					(byte)oneTouchKey.AddressType);
				gridOneTouchKeys.Invalidate();
				Invalidate();
				gridOneTouchKeys.PerformLayout();
				UpdateQuickSearchTextBoxAbility();
			}
		}
		
		public void DeleteOneTouchKey(int oneTouchKeyId)
		{
			try
			{
				// Invoke waits for the UI thread, so a caller on another thread continues only
				// after the row is gone. Exceptions are logged at debug level and not rethrown.
				if (this.InvokeRequired)
				{
					DeleteOneTouchKeyItemDelegate deleteOneTouchKeyItem = new DeleteOneTouchKeyItemDelegate(this.DeleteOneTouchKey);
					this.Invoke(deleteOneTouchKeyItem, new object[]{oneTouchKeyId});
				}
				else
				{
					OneTouchKeyDataSet.OneTouchKeyDataTable oneTouchKeyTable = oneTouchKeyDataSet.OneTouchKey;
					OneTouchKeyDataSet.OneTouchKeyRow rowToDelete = null;
					
					// Only the first row whose Number equals the id is removed; an id with no row
					// leaves the table unchanged.
					foreach (OneTouchKeyDataSet.OneTouchKeyRow row in oneTouchKeyTable)
					{
						if (row.Number == oneTouchKeyId)
						{
							rowToDelete = row;
							break;
						}
					}
					
					if (rowToDelete != null)
					{
						oneTouchKeyTable.RemoveOneTouchKeyRow(rowToDelete);
					}
				}
			}
			catch (Exception ex)
			{
				log.Debug("OneTouchKey.DeleteOneTouchKeyItem exception was caught ", ex);
			}
		}
		
		public void ClearOneTouchKeys()
		{
			try
			{
				if (this.InvokeRequired)
				{
					var clearOneTouchKeysList = new ClearOneTouchKeysDelegate(this.ClearOneTouchKeys);
					this.Invoke(clearOneTouchKeysList);
				}
				else
				{
					// Both the Addresses and the OneTouchKey tables are emptied, so a reload
					// starts from an empty dataset.
					this.oneTouchKeyDataSet.Addresses.Clear();
					this.oneTouchKeyDataSet.OneTouchKey.Clear();
					UpdateQuickSearchTextBoxAbility();
				}
			}
			catch (Exception ex)
			{
				log.Debug("OneTouchKey.ClearGrid exception was caught", ex);
			}
		}

		public void SetOneTouchKeysCount(int count)
		{
			this.oneTouchKeysCount = count;
		}
		#endregion

		#region Methods
		private void RefreshOneTouchKeys()
		{
			this.uiController.DisplayOneTouchKeys();
		}
		
		private void DeleteOneTouchKeys()
		{
			// Rows that fail to map back to a data row are deselected and left out, so the list
			// can be shorter than the grid's selection.
			var selectedRows = this.GetSelectedRows();
			if (selectedRows.Count <= 0)
				return;
			DialogResult res = MessageBox.Show(LocalizeManager.GetLocalized("AbDeleteConfirm"), LocalizeManager.GetLocalized("AbDeleteConfirmHeader"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (res == DialogResult.Yes)
			{
				var ids = new List<int>(selectedRows.Count);
				foreach (OneTouchKeyDataSet.OneTouchKeyRow row in selectedRows)
				{
					ids.Add(row.Number);

				}
				string localizedString = LocalizeManager.GetLocalized("StoreABToDevice");
					// The single-row flag is passed as isDisabledCancelButton: deleting one key
					// runs with Cancel disabled, while deleting three keeps it enabled.
					bool isConfirmationRequest = selectedRows.Count == 1;
					// The List<int> is not an object[], so params wraps it, and the whole id list
					// reaches DeleteOneTouchKeyItem as one parameter.
					LoadingWindow dialog = this.CreateLoadingWindow(localizedString, this.uiController.DeleteOneTouchKeyItem, isConfirmationRequest, ids);
					dialog.ShowDialog();
			}
		}
		
		private void EditOneTouchKeys()
		{
			var selectedRows = this.GetSelectedRows();
			// Editing needs exactly one selected row; any other count returns silently.
			if (selectedRows.Count != 1)
				return;
			OneTouchKeyValue oneTouchKey = AddressBookTypesConverter.ConvertRowToOneTouchKey(selectedRows[0]);
			DestinationHandler destinationHandler = new DestinationHandler(controller);
			// Resolves the key's current address from its id and type, so the properties dialog
			// opens with that destination already filled in.
			Destination destination = destinationHandler.GetDestinationByAddressType(oneTouchKey.AddressId, oneTouchKey.AddressType);
			PropertiesOneTouchKey propertiesForm = new PropertiesOneTouchKey(this.controller, oneTouchKey, destination);
			if (propertiesForm.ShowDialog() == DialogResult.OK)
			{
				LookForOneTouchKeyMatch(gridOneTouchKeys.Rows, oneTouchKey);
				string modifyOneTouchKey = LocalizeManager.GetLocalized("StoreABToDevice");
				LoadingWindow loadWindow = this.CreateLoadingWindow(modifyOneTouchKey, this.uiController.EditOneTouchKeyItem, true, oneTouchKey);
				loadWindow.ShowDialog();
			}
		}
		
		private void UpdateButtonsState()
		{
			// Edit and Properties need exactly one row, while Delete needs at least one; with
			// three rows selected, only Delete is enabled.
			bool isEditEnable = gridOneTouchKeys.SelectedRows.Count == 1;
			this.toolStripButtonEditOneTouchKey.Enabled = isEditEnable;
			this.tsmiProperties.Enabled = isEditEnable;
			
			isEditEnable = gridOneTouchKeys.SelectedRows.Count != 0;
			this.toolStripButtonDeleteTouchKey.Enabled = isEditEnable;
			this.tsmiDeleteOneTouchKey.Enabled = isEditEnable;
		}
		
		private void CancelDataLoading()
		{
			controller.CancelSubmit();
		}
		
		private void ShowSelected()
		{
			// The localized "otk_selected" text receives the selected count as {0} and the grid's
			// row count as {1}, each formatted N0 in the UI culture, so 1234 shows as "1,234"
			// under en-US.
			this.lblSelectedCounter.Text = string.Format(LocalizeManager.GetLocalized("otk_selected"),
				this.gridOneTouchKeys.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
				this.gridOneTouchKeys.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture));
		}
		
		private void UpdateQuickSearchTextBoxAbility()
		{
			bool isEnable = false;
			// The filter controls stay enabled while filter text is present even if no rows show,
			// so a filter that hides every row can still be changed.
			if (!string.IsNullOrEmpty(this.toolStripTextBoxFilter.Text) || this.gridOneTouchKeys.Rows.Count != 0)
			{
				isEnable = true;
			}
			
			this.toolStripComboBoxFilter.Enabled = isEnable;
			this.toolStripTextBoxFilter.Enabled = isEnable;
		}
		
		private void HelpCommand()
		{
			CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.OneTouchKeys);
		}
		
		private void HandleToolBar(bool isEnable)
		{
			try
			{
				// A late callback after the form is disposed is ignored instead of touching
				// destroyed controls.
				if (this.IsDisposed)
				{
					return;
				}
				
				if (this.InvokeRequired)
				{
					// The re-invoke goes through EnableToolBar, which is whatever delegate
					// toolBarHandler holds at that moment.
					this.Invoke(this.EnableToolBar, isEnable);
				}
				else
				{
					// Disabling the grid and the whole toolStrip blocks further actions while a
					// LoadingWindow routine is running.
					this.gridOneTouchKeys.Enabled = isEnable;
					this.toolStripButtonRefresh.Enabled = isEnable;
					this.toolStrip.Enabled = isEnable;
					this.gridOneTouchKeys.Invalidate();
					this.Invalidate();
					this.gridOneTouchKeys.PerformLayout();
				}
			}
			catch (Exception e)
			{
				log.Debug("OneTouchKey.EnableToolBar Catch exception ", e);
			}
		}
		
		private LoadingWindow CreateLoadingWindow(string caption, ProgressRoutineDelegateParams paramsDelegate, bool isDisabledCancelButton, params object[] parameters)
		{
			LoadingWindow loadWindow = new LoadingWindow();
			loadWindow.SetWindowCaption(caption);
			// With IsCloseOnCancel(true), the loading window closes itself when cancelled.
			loadWindow.IsCloseOnCancel(true);
			loadWindow.ProcessParamsDelegate = paramsDelegate;
			loadWindow.DisableCancelButton = isDisabledCancelButton;
			
			// The parameters are added in the given order, and the routine receives them in that
			// order.
			foreach (object param in parameters)
			{
				loadWindow.AddParameter(param);
			}
			
			return loadWindow;
		}
		
		private System.Collections.Generic.List<OneTouchKeyDataSet.OneTouchKeyRow> GetSelectedRows()
		{
			var selectedRows = new System.Collections.Generic.List<OneTouchKeyDataSet.OneTouchKeyRow>();
			foreach (DataGridViewRow row in gridOneTouchKeys.SelectedRows)
			{
				try
				{
					// A row whose bound item is not a DataRowView over a OneTouchKeyRow throws on
					// the cast. It is then deselected, which can raise SelectionChanged and
					// refresh the counter.
					selectedRows.Add((OneTouchKeyDataSet.OneTouchKeyRow)((DataRowView)row.DataBoundItem).Row);
				}
				catch (Exception)
				{
					row.Selected = false;
				}
			}
			return selectedRows;
		}
		#endregion



		#region Override methods
		/// <summary>
		/// The shared progress control is disposed before the submit is cancelled. This runs only
		/// once the window closes, not on a close the FormClosing warning cancels.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			this.progress.Dispose();
			CancelDataLoading();
			
			base.OnFormClosed(e);
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTouchKey));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
			this.lblModelName = new System.Windows.Forms.Label();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAddOneTouchKey = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDeleteTouchKey = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEditOneTouchKey = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBoxFilter = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
			this.panelToolbox = new System.Windows.Forms.Panel();
			this.gridOneTouchKeys = new System.Windows.Forms.DataGridView();
			this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressEntryNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.detailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressTypeIntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.oneTouchKeyBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.oneTouchKeyDataSet = new OneTouchKeyDataSet();
			this.cmsOneTouchKey = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDeleteOneTouchKey = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.lblSelectedCounter = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelData = new System.Windows.Forms.Panel();
			this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressEntryNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.detailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressTypeIntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelInfo.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.panelToolbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridOneTouchKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).BeginInit();
			this.cmsOneTouchKey.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelData.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelInfo
			// 
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.Banner;
			this.panelInfo.Controls.Add(this.progress);
			this.panelInfo.Controls.Add(this.lblModelName);
			this.panelInfo.Name = "panelInfo";
			// 
			// progress
			// 
			resources.ApplyResources(this.progress, "progress");
			this.progress.BackColor = System.Drawing.Color.Transparent;
			this.progress.Name = "progress";
			this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
			// 
			// lblModelName
			// 
			resources.ApplyResources(this.lblModelName, "lblModelName");
			this.lblModelName.BackColor = System.Drawing.Color.Transparent;
			this.lblModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblModelName.Name = "lblModelName";
			// 
			// toolStrip
			// 
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAddOneTouchKey,
			this.toolStripButtonDeleteTouchKey,
			this.toolStripButtonEditOneTouchKey,
			this.toolStripButtonRefresh,
			this.toolStripSeparator1,
			this.toolStripButtonHelp,
			this.toolStripButtonApplyFilter,
			this.toolStripTextBoxFilter,
			this.toolStripComboBoxFilter});
			this.toolStrip.Name = "toolStrip";
			// 
			// toolStripButtonAddOneTouchKey
			// 
			this.toolStripButtonAddOneTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddOneTouchKey.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.Add;
			resources.ApplyResources(this.toolStripButtonAddOneTouchKey, "toolStripButtonAddOneTouchKey");
			this.toolStripButtonAddOneTouchKey.Name = "toolStripButtonAddOneTouchKey";
			this.toolStripButtonAddOneTouchKey.Click += new System.EventHandler(this.toolStripButtonAddOneTouchKey_Click);
			// 
			// toolStripButtonDeleteTouchKey
			// 
			this.toolStripButtonDeleteTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDeleteTouchKey.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.Delete_User_and_Group;
			resources.ApplyResources(this.toolStripButtonDeleteTouchKey, "toolStripButtonDeleteTouchKey");
			this.toolStripButtonDeleteTouchKey.Name = "toolStripButtonDeleteTouchKey";
			this.toolStripButtonDeleteTouchKey.Click += new System.EventHandler(this.toolStripButtonDeleteTouchKey_Click);
			// 
			// toolStripButtonEditOneTouchKey
			// 
			this.toolStripButtonEditOneTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEditOneTouchKey.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.edit_address;
			resources.ApplyResources(this.toolStripButtonEditOneTouchKey, "toolStripButtonEditOneTouchKey");
			this.toolStripButtonEditOneTouchKey.Name = "toolStripButtonEditOneTouchKey";
			this.toolStripButtonEditOneTouchKey.Click += new System.EventHandler(this.toolStripButtonEditOneTouchKey_Click);
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.RefreshAB;
			resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHelp.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.help;
			resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripButtonApplyFilter
			// 
			this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyFilter.Image = global::Fenvevo.Device.Applications.AddressBook.Properties.Resources.Clear_Quick_Search;
			resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
			this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
			this.toolStripButtonApplyFilter.Text = null;
			// 
			// toolStripTextBoxFilter
			// 
			this.toolStripTextBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
			resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
			// 
			// toolStripComboBoxFilter
			// 
			this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
			resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
			// 
			// panelToolbox
			// 
			resources.ApplyResources(this.panelToolbox, "panelToolbox");
			this.panelToolbox.Controls.Add(this.toolStrip);
			this.panelToolbox.Name = "panelToolbox";
			// 
			// gridOneTouchKeys
			// 
			this.gridOneTouchKeys.AllowUserToAddRows = false;
			this.gridOneTouchKeys.AllowUserToDeleteRows = false;
			this.gridOneTouchKeys.AllowUserToOrderColumns = true;
			this.gridOneTouchKeys.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.gridOneTouchKeys.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridOneTouchKeys.AutoGenerateColumns = false;
			this.gridOneTouchKeys.BackgroundColor = System.Drawing.Color.White;
			this.gridOneTouchKeys.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridOneTouchKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridOneTouchKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridOneTouchKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.numberDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn,
			this.addressEntryNumberDataGridViewTextBoxColumn,
			this.addressTypeDataGridViewTextBoxColumn,
			this.detailDataGridViewTextBoxColumn,
			this.addressTypeIntDataGridViewTextBoxColumn});
			this.gridOneTouchKeys.DataSource = this.oneTouchKeyBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridOneTouchKeys.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.gridOneTouchKeys, "gridOneTouchKeys");
			this.gridOneTouchKeys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			// read-only too: Mono opens a cell's editor on a click into the current cell whatever the EditMode,
			// and the list reloaded under that editor after a key's edit was left unpainted
			this.gridOneTouchKeys.ReadOnly = true;
			this.gridOneTouchKeys.GridColor = System.Drawing.Color.LightGray;
			this.gridOneTouchKeys.Name = "gridOneTouchKeys";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridOneTouchKeys.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.gridOneTouchKeys.RowHeadersVisible = false;
			this.gridOneTouchKeys.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.gridOneTouchKeys.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.gridOneTouchKeys.RowTemplate.Height = 23;
			this.gridOneTouchKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridOneTouchKeys.ShowCellErrors = false;
			this.gridOneTouchKeys.ShowEditingIcon = false;
			this.gridOneTouchKeys.ShowRowErrors = false;
			this.gridOneTouchKeys.StandardTab = true;
			this.gridOneTouchKeys.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridOneTouchKeys_RowsAdded);
			this.gridOneTouchKeys.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridOneTouchKeys_MouseUp);
			this.gridOneTouchKeys.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridOneTouchKeys_CellMouseDoubleClick);
			this.gridOneTouchKeys.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridOneTouchKeys_RowStateChanged);
			this.gridOneTouchKeys.SelectionChanged += new System.EventHandler(this.gridOneTouchKeys_RowStateChanged);
			// 
			// numberDataGridViewTextBoxColumn
			// 
			this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
			resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
			this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// addressEntryNumberDataGridViewTextBoxColumn
			// 
			this.addressEntryNumberDataGridViewTextBoxColumn.DataPropertyName = "AddressEntryNumber";
			resources.ApplyResources(this.addressEntryNumberDataGridViewTextBoxColumn, "addressEntryNumberDataGridViewTextBoxColumn");
			this.addressEntryNumberDataGridViewTextBoxColumn.Name = "addressEntryNumberDataGridViewTextBoxColumn";
			// 
			// addressTypeDataGridViewTextBoxColumn
			// 
			this.addressTypeDataGridViewTextBoxColumn.DataPropertyName = "AddressType";
			resources.ApplyResources(this.addressTypeDataGridViewTextBoxColumn, "addressTypeDataGridViewTextBoxColumn");
			this.addressTypeDataGridViewTextBoxColumn.Name = "addressTypeDataGridViewTextBoxColumn";
			// 
			// detailDataGridViewTextBoxColumn
			// 
			this.detailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.detailDataGridViewTextBoxColumn.DataPropertyName = "Detail";
			resources.ApplyResources(this.detailDataGridViewTextBoxColumn, "detailDataGridViewTextBoxColumn");
			this.detailDataGridViewTextBoxColumn.Name = "detailDataGridViewTextBoxColumn";
			// 
			// addressTypeIntDataGridViewTextBoxColumn
			// 
			this.addressTypeIntDataGridViewTextBoxColumn.DataPropertyName = "AddressTypeInt";
			resources.ApplyResources(this.addressTypeIntDataGridViewTextBoxColumn, "addressTypeIntDataGridViewTextBoxColumn");
			this.addressTypeIntDataGridViewTextBoxColumn.Name = "addressTypeIntDataGridViewTextBoxColumn";
			// 
			// oneTouchKeyBindingSource
			// 
			this.oneTouchKeyBindingSource.DataMember = "OneTouchKey";
			this.oneTouchKeyBindingSource.DataSource = this.oneTouchKeyDataSet;
			// 
			// oneTouchKeyDataSet
			// 
			this.oneTouchKeyDataSet.DataSetName = "OneTouchKeyDataSet";
			this.oneTouchKeyDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cmsOneTouchKey
			// 
			this.cmsOneTouchKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiDeleteOneTouchKey,
			this.tsmiProperties});
			this.cmsOneTouchKey.Name = "cmsOneTouchKey";
			resources.ApplyResources(this.cmsOneTouchKey, "cmsOneTouchKey");
			// 
			// tsmiDeleteOneTouchKey
			// 
			resources.ApplyResources(this.tsmiDeleteOneTouchKey, "tsmiDeleteOneTouchKey");
			this.tsmiDeleteOneTouchKey.Name = "tsmiDeleteOneTouchKey";
			this.tsmiDeleteOneTouchKey.Click += new System.EventHandler(this.tsmiDeleteOneTouchKey_Click);
			// 
			// tsmiProperties
			// 
			resources.ApplyResources(this.tsmiProperties, "tsmiProperties");
			this.tsmiProperties.Name = "tsmiProperties";
			this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
			// 
			// panelFooter
			// 
			resources.ApplyResources(this.panelFooter, "panelFooter");
			this.panelFooter.Controls.Add(this.lblSelectedCounter);
			this.panelFooter.Controls.Add(this.btnCancel);
			this.panelFooter.Name = "panelFooter";
			// 
			// lblSelectedCounter
			// 
			resources.ApplyResources(this.lblSelectedCounter, "lblSelectedCounter");
			this.lblSelectedCounter.Name = "lblSelectedCounter";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelData
			// 
			resources.ApplyResources(this.panelData, "panelData");
			this.panelData.Controls.Add(this.gridOneTouchKeys);
			this.panelData.Name = "panelData";
			// 
			// numberDataGridViewTextBoxColumn
			// 
			this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
			resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
			this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// addressEntryNumberDataGridViewTextBoxColumn
			// 
			this.addressEntryNumberDataGridViewTextBoxColumn.DataPropertyName = "AddressEntryNumber";
			resources.ApplyResources(this.addressEntryNumberDataGridViewTextBoxColumn, "addressEntryNumberDataGridViewTextBoxColumn");
			this.addressEntryNumberDataGridViewTextBoxColumn.Name = "addressEntryNumberDataGridViewTextBoxColumn";
			// 
			// addressTypeDataGridViewTextBoxColumn
			// 
			this.addressTypeDataGridViewTextBoxColumn.DataPropertyName = "AddressType";
			resources.ApplyResources(this.addressTypeDataGridViewTextBoxColumn, "addressTypeDataGridViewTextBoxColumn");
			this.addressTypeDataGridViewTextBoxColumn.Name = "addressTypeDataGridViewTextBoxColumn";
			// 
			// detailDataGridViewTextBoxColumn
			// 
			this.detailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.detailDataGridViewTextBoxColumn.DataPropertyName = "Detail";
			resources.ApplyResources(this.detailDataGridViewTextBoxColumn, "detailDataGridViewTextBoxColumn");
			this.detailDataGridViewTextBoxColumn.Name = "detailDataGridViewTextBoxColumn";
			// 
			// addressTypeIntDataGridViewTextBoxColumn
			// 
			this.addressTypeIntDataGridViewTextBoxColumn.DataPropertyName = "AddressTypeInt";
			resources.ApplyResources(this.addressTypeIntDataGridViewTextBoxColumn, "addressTypeIntDataGridViewTextBoxColumn");
			this.addressTypeIntDataGridViewTextBoxColumn.Name = "addressTypeIntDataGridViewTextBoxColumn";
			// 
			// OneTouchKey
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelData);
			this.Controls.Add(this.panelToolbox);
			this.Controls.Add(this.panelInfo);
			this.Controls.Add(this.panelFooter);
			this.Name = "OneTouchKey";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Shown += new System.EventHandler(this.OneTouchKey_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OneTouchKey_FormClosing_1);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OneTouchKey_HelpRequested);
			this.panelInfo.ResumeLayout(false);
			this.panelInfo.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelToolbox.ResumeLayout(false);
			this.panelToolbox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridOneTouchKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).EndInit();
			// sorted once initialized: Mono checks the sort column against the list, bound only at EndInit
			this.oneTouchKeyBindingSource.Sort = "Number ASC";
			this.cmsOneTouchKey.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelFooter.PerformLayout();
			this.panelData.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
