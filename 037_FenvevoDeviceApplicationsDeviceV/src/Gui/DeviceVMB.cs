/*
 * Windows Forms window that lists a device's virtual mailboxes, lets the user add, edit, remove,
 * filter and export them, and changes the maximum mailbox size. The mailbox list lives in a typed
 * data set bound to the grid through a binding source. The data set is refilled on a thread-pool
 * worker (LoadData) that reads the device through uiController.Controller while holding
 * uiController.SyncObject, and marshals every grid or label change back to the UI thread with
 * Invoke. Each device write runs as a thread method inside a modal LoadingWindow built by
 * CreateProgress, takes the same lock, calls Submit and then reloads the list. The enabled state
 * of toolStrip1 doubles as an idle flag: loading turns it off, and the action methods return early
 * while it is off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Xml.Schema;

using log4net;

using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using Fenvevo.Device.Applications.DeviceVMB.Resources;

using Fenvevo.Core.Workbench;

using ICSharpCode.Core;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
	/// <summary>
	/// Summary description for VMB.
	/// </summary>
	public class DeviceVMB : Form
	{
		#region Values

		/// <summary>
		/// Supplies the device controller, its lock object, the model name, the multi-set flag and
		/// the maximum mailbox count; every device call in this window goes through it.
		/// </summary>
		private UIController uiController = null; // not readonly, can be null
		/// <summary>
		/// Optional owner form; when set, the Load handler centres this window on it.
		/// </summary>
		private Form toCenterWith = null;
		/// <summary>
		/// Key this window was registered under in the window manager; FormClosed unregisters it,
		/// and null means there is nothing to unregister.
		/// </summary>
		private readonly string dialogKey = null;

		/// <summary>
		/// True only while ApplyFilter assigns the binding source filter.
		/// </summary>
		private bool filterSetting = false;
		/// <summary>
		/// Set by CancelLoading and cleared by ReloadData just before a new load is queued; while
		/// set, AddVMBToGrid drops incoming rows so a cancelled load cannot add to the grid.
		/// </summary>
		private bool dataLoadCanceled = false;
		/// <summary>
		/// Cleared when LoadData starts reading the device and set once the read loop ends.
		/// </summary>
		private bool dataLoaded = false;

		/// <summary>
		/// Export formats offered by the export menu; the value picks the save dialog filter index
		/// (CSV is 1, KXP is 2) and is passed to the export worker as its third parameter.
		/// </summary>
		private enum ExportTypes
		{
			CSV, KXP
		}

		#endregion Values

		#region Property
		/// <summary>
		/// Gets or sets the form this window is centered to.
		/// </summary>
		public Form ToCenterWith
		{
			get
			{
				return toCenterWith;
			}
			set
			{
				toCenterWith = value;
			}
		}

		/// <summary>
		/// Sets the DeviceInfo property.
		/// </summary>
		public string DeviceInfo
		{
			// Setting the device text also refreshes the status label, because ShowSelected builds
			// that label from labelModelName.
			set
			{
				labelModelName.Text = value;
				ShowSelected();
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// 
		/// </summary>
		/// <param name="uicontroller"></param>
		/// <param name="key"></param>
		public DeviceVMB(UIController uicontroller, string key)
		{
			// Stored before InitializeComponent and before ShowSelected and UpdateButtonsState
			// run, so the whole form can use it from the start.
			uiController = uicontroller;

			InitializeComponent();
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);

			// Sets the status label and button states for the still empty grid, before any data
			// has been loaded.
			ShowSelected();
			UpdateButtonsState();

			// The three items are inserted at fixed positions 0, 1 and 2, and ApplyFilter's switch
			// relies on those positions: all fields, mailbox ID and mailbox name.
			toolStripComboBoxFilter.Items.Clear();

			toolStripComboBoxFilter.Items.Insert(0, ResourceService.GetString("vmb_filter_all_fields"));
			toolStripComboBoxFilter.Items.Insert(1, ResourceService.GetString("vmb_filter_mailbox_id"));
			toolStripComboBoxFilter.Items.Insert(2, ResourceService.GetString("vmb_filter_mailbox_name"));
			// Index 0 (all fields) is the default; setting it can raise SelectedIndexChanged,
			// which runs ApplyFilter on the still empty filter text.
			toolStripComboBoxFilter.SelectedIndex = 0;

			dialogKey = key;
			// In multi-set mode there is no refresh command, the size summary labels are hidden
			// and the used size and job count columns are hidden too.
			if (uicontroller.IsMultiSet)
			{
				toolStripButtonRefresh.Visible = false;
				toolStripMenuItemRefresh.Visible = false;
				labelUsedSize.Visible = false;
				labelUsedSizeValue.Visible = false;
				labelTotalSize.Visible = false;
				labelTotalSizeValue.Visible = false;

				usedSizeDataGridViewTextBoxColumn.Visible = false;
				numberOfJobsDataGridViewTextBoxColumn.Visible = false;
			}
			// The clear button is usable only while there is filter text to clear; TextChanged
			// keeps it in step afterwards.
			toolStripButtonApplyFilter.Enabled = toolStripTextBoxFilterValue.Text.Length > 0;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="uicontroller"></param>
		public DeviceVMB(UIController uicontroller)
			: this(uicontroller, null)
		{ }
		#endregion Constructors

		#region Logging
		/// <summary>
		/// Shared logger that the export and thread-marshalling code writes its debug entries to.
		/// </summary>
		internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		#endregion

		#region Class members
		/// <summary>
		/// Localized display text for each password lock state, filled once by the static
		/// constructor and read by ToLocalizedString when grid rows are built.
		/// </summary>
		private static Dictionary<VMBValue.PasswordLockType, string> PasswordLockTypeLocalized = new Dictionary<VMBValue.PasswordLockType, string>();

		/// <summary>
		/// Data set column names used to build the binding source filter string in ApplyFilter;
		/// IDstr holds the mailbox ID as text so it can be compared with the typed filter value.
		/// </summary>
		private static readonly string MailboxIDstrColumnName = "IDstr";
		private static readonly string MailboxNameColumnName = "Name";

		/// <summary>
		/// 
		/// </summary>
		static DeviceVMB()
		{
			// fill localized strings for Password Lock Type enum
			PasswordLockTypeLocalized.Add(VMBValue.PasswordLockType.Disabled, ResourceService.GetString("vmb_PasswordLockType_Disabled"));
			// The three enum values shown here receive text at type initialization; any other
			// value falls back to the Unknown text in ToLocalizedString.
			PasswordLockTypeLocalized.Add(VMBValue.PasswordLockType.Enabled, ResourceService.GetString("vmb_PasswordLockType_Enabled"));
			PasswordLockTypeLocalized.Add(VMBValue.PasswordLockType.Unknown, ResourceService.GetString("vmb_PasswordLockType_Unknown"));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string ToLocalizedString(VMBValue.PasswordLockType type)
		{
			// Looks up the cached text for the lock state; a value missing from the dictionary
			// gets the Unknown resource string instead, so the grid never shows an empty lock
			// column.
			string res_value = null;
			if (PasswordLockTypeLocalized.TryGetValue(type, out res_value))
				return res_value;
			else
				return ResourceService.GetString("vmb_PasswordLockType_Unknown");
		}
		#endregion Class members

		#region Form Actions

		/// <summary>
		/// 
		/// </summary>
		private void AddNew()
		{
			// toolStrip1 is disabled by SetEnableDisable while a load runs, so adding is refused
			// until the list is idle.
			if (!toolStrip1.Enabled) return; // only if we are in initial state (not waiting for stop of some another thread)
			// Refuses to open the dialog once the grid holds the device maximum; for example with
			// a limit of 100 and 100 rows the warning names the limit and nothing is added.
			if (deviceVMBsDataSet.VMBs.Count >= GetMaxVMBsCount())
			{
				string s = string.Format(StringResource.vmb_maximum_number_of_vmbs_has_been_rea, GetMaxVMBsCount());
				// Right-to-left UI cultures get right-aligned, RTL-reading message boxes; the same
				// check is repeated wherever this window shows a message box.
				if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					MessageBox.Show(s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else
					MessageBox.Show(s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The dialog is given the IDs that are still free (1 to the maximum, minus those in
			// the grid) and the names already in use, so it can pick and validate a new mailbox.
			List<int> usedId = GetAllPossibleIds();
			List<string> existingNames = GetAllExistingNames();
			// show properties dialog
			VMBProperties vmbDlg = new VMBProperties(uiController, usedId, existingNames);
			// Only an OK result stores anything; the dialog's VmbValue becomes prms[0] of
			// AddNewThreadMethod.
			if (vmbDlg.ShowDialog() == DialogResult.OK)
			{
				// Modal progress window that runs AddNewThreadMethod with the new mailbox as its
				// only parameter; ShowDialog blocks until the window closes.
				LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"), true, true, AddNewThreadMethod, vmbDlg.VmbValue);
				lw.ShowDialog();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void AddNewThreadMethod(IProgressSender progSender, object[] prms)
		{
			// Runs inside the LoadingWindow. It waits for the controller lock, adds the mailbox,
			// submits, closes the progress window and finally reloads the list.
			try
			{
				// Copies the thread's culture into its UI culture so the localized header texts
				// fetched on this thread follow the same culture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				// Acquired inside the try, so the finally block releases it on both success and
				// failure.
				uiController.SyncObject.Enter();

				// prms[0] is the object CreateProgress added; a null or wrongly typed value skips
				// the device call, yet the window still closes.
				VMBValue value = prms[0] as VMBValue;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));
				if (value != null)
				{
					// The add is sent to the device only by the Submit that follows.
					uiController.Controller.AddVMB(value);
					uiController.Controller.Submit();
				}
				// On success the progress window closes; on failure the catch sends the error text
				// to it and signals ThreadFinished instead.
				progSender.CloseProgress();
			}
			catch (Exception ex)
			{
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				// Released before RefreshList below, because the reload takes this same lock on
				// its own worker thread.
				uiController.SyncObject.Exit();
			}
			// refresh all data
			RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		private void Edit()
		{
			// Same idle guard as AddNew: nothing happens while toolStrip1 is disabled by a load.
			if (!toolStrip1.Enabled) return; // only if we are in initial state (not waiting for stop of some another thread)
			List<DeviceVMBDataSet.VMBsRow> vmbList = GetSelectedRows();
			// Edit works only on a single selected row; UpdateButtonsState already disables the
			// edit commands otherwise, and a double click still comes through here.
			if (vmbList.Count != 1) return;
			DeviceVMBDataSet.VMBsRow row = vmbList[0];
			// Rebuilds the mailbox value from the data set row, with the stored lock column cast
			// back to the enum.
			VMBValue vmb = new VMBValue(row.ID, row.Name, (VMBValue.PasswordLockType)row.PasswordLock, row.NumberOfJobs, row.UsedSize, row.newPassword, row.oldPassword);
			// existing ids are out 
			List<int> usedIds = GetAllPossibleIds();
			// The mailbox's own ID is added to the free list so the dialog accepts keeping it; for
			// example with free IDs {1,3} and edited ID 2 the list becomes {1,3,2}.
			usedIds.Add(vmb.ID); // we can leave original vmb as it was
			List<string> existingNames = GetAllExistingNames();
			// Likewise the mailbox's own name is removed from the taken names, so keeping the
			// current name does not count as a duplicate.
			existingNames.Remove(vmb.Name);
			// show properties dialog
			VMBProperties vmbDlg = new VMBProperties(uiController, vmb, usedIds, existingNames);
			if (vmbDlg.ShowDialog() == DialogResult.OK)
			{
				// Stores the edited value on a worker through EditThreadMethod, the same way
				// AddNew stores a new mailbox.
				LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"), true, true, EditThreadMethod, vmbDlg.VmbValue);
				lw.ShowDialog();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void EditThreadMethod(IProgressSender progSender, object[] prms)
		{
			// Same flow as AddNewThreadMethod, but sends EditVMB for the changed mailbox before
			// Submit and reloads the list afterwards.
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				uiController.SyncObject.Enter();

				VMBValue value = prms[0] as VMBValue;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));
				if (value != null)
				{
					uiController.Controller.EditVMB(value);
					uiController.Controller.Submit();
				}
				progSender.CloseProgress();
			}
			catch (Exception ex)
			{
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
			// refresh all data
			RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		private void Remove()
		{
			// Idle guard, as in AddNew and Edit.
			if (!toolStrip1.Enabled) return;            // only if we are in initial state (not waiting for stop of some another thread)
			List<DeviceVMBDataSet.VMBsRow> vmbList = GetSelectedRows();
			// Removal handles exactly one selected mailbox; the confirmation text below shows its
			// name and ID.
			if (vmbList.Count != 1) return;

			// Any answer other than Yes ends the removal without touching the device.
			if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				if (MessageBox.Show(string.Format(StringResource.vmb_delete_confirm, vmbList[0].Name, vmbList[0].ID), StringResource.vmb_delete_confirm_header, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes) return; // nothing to do
			}
			else
			{
				if (MessageBox.Show(string.Format(StringResource.vmb_delete_confirm, vmbList[0].Name, vmbList[0].ID), StringResource.vmb_delete_confirm_header, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return; // nothing to do
			}
			// Collected as a list because RemoveThreadMethod removes every entry it receives
			// before a single Submit.
			List<VMBValue> vmbs = new List<VMBValue>();
			foreach (DeviceVMBDataSet.VMBsRow row in vmbList)
			{
				VMBValue vmb = new VMBValue(row.ID, row.Name, (VMBValue.PasswordLockType)row.PasswordLock, row.NumberOfJobs, row.UsedSize, row.newPassword, row.oldPassword);
				vmbs.Add(vmb);
			}
			// if selected item lock status is enabled show password confirmation window
			if (vmbs[0].PasswordLock == VMBValue.PasswordLockType.Enabled && !uiController.IsMultiSet)
			{
				// Asked only when the mailbox is password locked and the window is not in
				// multi-set mode; Cancel aborts, and otherwise the entered password is put into
				// OldPassword of the value to remove.
				VMBPasswordConfirmation pwDlg = new VMBPasswordConfirmation();
				if (pwDlg.ShowDialog() == DialogResult.Cancel)
					return;
				else
					vmbs[0].OldPassword = pwDlg.Password;
			}
			// The list itself is the worker's only parameter.
			LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"), true, true, RemoveThreadMethod, vmbs);
			lw.ShowDialog();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void RemoveThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				uiController.SyncObject.Enter();

				// A parameter that is not a List of mailbox values skips the device calls but
				// still closes the progress window.
				List<VMBValue> vmbs = prms[0] as List<VMBValue>;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));
				if (vmbs != null)
				{
					// All removals are queued first, and one Submit then sends them to the device.
					foreach (VMBValue vmb in vmbs)
						uiController.Controller.RemoveVMB(vmb);
					uiController.Controller.Submit();
				}
				progSender.CloseProgress();
			}
			catch (Exception ex)
			{
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
			// Runs after the lock is released in finally, whether or not the removal succeeded.
			RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		private class AdvanceParameters
		{
			/// <summary>
			/// Written by LoadAdvancedDataThreadMethod from the device, then shown and changed in
			/// AdvancedVMBOperations, then read by StoreAdvancedDataThreadMethod.
			/// </summary>
			private long maximumVMBSize;
			private long availableMaximumVMBSize;

			public long MaximumVMBSize
			{
				get { return maximumVMBSize; }
				set { maximumVMBSize = value; }
			}
			public long AvailableMaximumVMBSize
			{
				get { return availableMaximumVMBSize; }
				set { availableMaximumVMBSize = value; }
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void Advance()
		{
			// Outside multi-set mode the user must pass an admin login for this device; a failed
			// login ends the operation silently.
			if (!uiController.IsMultiSet && !GuiCheckLogin.Login(uiController.DeviceID, GuiCheckLogin.LoginLevel.Admin)) { return; }

			// One shared instance carries values from the load worker to the dialog and from the
			// dialog to the store worker.
			AdvanceParameters advanceParams = new AdvanceParameters();
			// Passes false for disableCancelButton, unlike the store calls, so this read can be
			// cancelled from the progress window.
			LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized("VMBLoading"), true, false, LoadAdvancedDataThreadMethod, advanceParams);
			DialogResult result = lw.ShowDialog();
			// Anything but OK (for example a cancelled or failed read) leaves advanceParams
			// unfilled, so the dialog is never shown with missing values.
			if (result != DialogResult.OK)
				return;

			// The dialog receives the device's total size as the current maximum and the largest
			// size still available.
			AdvancedVMBOperations advDlg = new AdvancedVMBOperations(advanceParams.MaximumVMBSize, advanceParams.AvailableMaximumVMBSize, uiController);

			if (advDlg.ShowDialog() == DialogResult.OK)
			{
				// Only the maximum size is written back; the available size is used for display.
				advanceParams.MaximumVMBSize = advDlg.MaximumVMBSize;

				// Stores the new maximum on a worker; StoreAdvancedDataThreadMethod reloads the
				// list afterwards.
				LoadingWindow storeWindow = CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"), true, true, StoreAdvancedDataThreadMethod, advanceParams);
				storeWindow.ShowDialog();
			}
			else if (advDlg.NeedReloadData)
				RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void LoadAdvancedDataThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				uiController.SyncObject.Enter();

				// Fills the shared parameter object in place: MaximumVMBSize from the device's
				// total size, AvailableMaximumVMBSize from the controller's available maximum.
				AdvanceParameters advanceParams = prms[0] as AdvanceParameters;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));
				if (advanceParams != null)
				{
					// Both reads happen under the controller lock, so they cannot interleave with
					// a running list load.
					advanceParams.MaximumVMBSize = uiController.Controller.GetTotalSize();
					advanceParams.AvailableMaximumVMBSize = uiController.Controller.GetAvailableMaximumVMBSize();
				}
				progSender.CloseProgress();
			}
			catch (Exception ex)
			{
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void StoreAdvancedDataThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				uiController.SyncObject.Enter();

				AdvanceParameters advanceParams = prms[0] as AdvanceParameters;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));
				if (advanceParams != null)
				{
					// Sends the chosen maximum to the device; RefreshList after the finally block
					// shows the resulting sizes.
					uiController.Controller.SetMaximumVMBSize(advanceParams.MaximumVMBSize);
				}
				progSender.CloseProgress();
			}
			catch (Exception ex)
			{
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
			// refresh all data
			RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="exportType"></param>
		private void Export(ExportTypes exportType)
		{
			// Export covers every selected row, not only one.
			List<DeviceVMBDataSet.VMBsRow> vmbList = GetSelectedRows();
			// Reverses the selection order before building the export list; ExportThreadMethod
			// sorts the list by ID in any case.
			vmbList.Reverse();
			// With no selected rows nothing happens and no save dialog is shown.
			if (vmbList.Count <= 0) return;

			// The save dialog opens in the user's documents folder each time.
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string stringId = "";
			// Picks the save dialog filter and the localized caption key; an unknown export type
			// returns without showing the dialog.
			if (exportType == ExportTypes.CSV)
			{
				saveFileDialog1.FilterIndex = 1;
				stringId = "vmb_export_mailboxes_to_cvs";
			}
			else if (exportType == ExportTypes.KXP)
			{
				saveFileDialog1.FilterIndex = 2;
				stringId = "vmb_export_mailboxes_to_kxp";
			}
			else
				return;

			// Cancelling the save dialog ends the export before any worker starts.
			if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

			// Copies the rows into plain mailbox values so the worker never reads the data set.
			List<VMBValue> vmbs = new List<VMBValue>(vmbList.Count);
			foreach (DeviceVMBDataSet.VMBsRow row in vmbList)
			{
				VMBValue vmb = new VMBValue(row.ID, row.Name, (VMBValue.PasswordLockType)row.PasswordLock, row.NumberOfJobs, row.UsedSize, row.newPassword, row.oldPassword);
				vmbs.Add(vmb);
			}

			// The worker receives three parameters in this order: the mailbox list (from
			// CreateProgress), the file name and the export type, matching prms[0] to prms[2] in
			// ExportThreadMethod.
			LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized(stringId), true, false, ExportThreadMethod, vmbs);
			lw.SetHeaderText(LocalizeManager.GetLocalized(stringId));
			// Turns on the progress window's detail view so the per-mailbox messages sent during
			// the export can be read.
			lw.EnanleDetails = true;
			lw.AddParameter(saveFileDialog1.FileName);
			lw.AddParameter(exportType);
			lw.ShowDialog();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void ExportThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				// Writes the export file on the LoadingWindow's worker thread and reports each
				// step to that window; only CSV is written, and any other type ends in a localized
				// error.
				DeviceVMB.log.Debug("DeviceVMB->ExportThreadMethod (1) starting exporting");
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				// Held for the whole export, so a list reload cannot start using the controller
				// meanwhile.
				uiController.SyncObject.Enter();

				List<VMBValue> vmbList = prms[0] as List<VMBValue>;
				string fileName = prms[1] as string;
				// The boxed enum is read back as a nullable; a parameter of another type gives no
				// value and the export is skipped without error.
				ExportTypes? exportType = prms[2] as ExportTypes?;

				// If any of the three parameters is missing, nothing is written and the window
				// only receives ThreadFinished.
				if (vmbList != null && fileName != null && exportType.HasValue)
				{
					// order ascending
					vmbList.Sort(new myComparerClass());

					progSender.SendMessage(string.Format(LocalizeManager.GetLocalized("vmb_start_export_mailbox_list"), fileName), ProgressSenderIconList.noIcon);
					// KXP (or any non-CSV type) throws here, so the catch below reports the
					// failure in the progress window.
					if (exportType.Value == ExportTypes.CSV)
						ExportToCSVFile(progSender, vmbList, fileName);
					else
						throw new Exception(ResourceService.GetString("vmb_export_unsupported_file_format"));

					progSender.SendMessage(LocalizeManager.GetLocalized("vmb_mes_export_finished"), ProgressSenderIconList.successfully);
					progSender.SetHeaderText(LocalizeManager.GetLocalized("vmb_mes_export_finished"));

				}
				// Called on success instead of CloseProgress, so the window stays open with the
				// finished message visible.
				progSender.ThreadFinished();
				DeviceVMB.log.Debug("DeviceVMB->ExportThreadMethod (1) exporting finished. OK.");
			}
			catch (Exception ex)
			{
				// Shows both the exception text and the generic localized failure message, and
				// sets the failed header before finishing the thread.
				DeviceVMB.log.Debug("DeviceVMB->ExportThreadMethod (3)exporting finished. NG.", ex);
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.SendMessage(LocalizeManager.GetLocalized("vmb_mes_export_failed"), ProgressSenderIconList.error);
				progSender.SetHeaderText(LocalizeManager.GetLocalized("vmb_mes_export_failed"));
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="list"></param>
		/// <param name="filename"></param>
		private void ExportToCSVFile(IProgressSender progSender, List<VMBValue> list, string filename)
		{
			// Declared outside the try blocks so the finally at the end can close whatever writer
			// was opened.
			TextWriter writer = null;
			try
			{
				DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (1) (trying open file for writing)");
				// Opened with the system default ANSI code page and overwriting any existing file.
				writer = new StreamWriter(filename, false, Encoding.Default);
				DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (2) (file was successfully opened for writing)");
			}
			catch (IOException ex)
			{
				DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (3) IOException (trying open file for writing)", ex);
				// Every open failure, whether an IOException or anything else, becomes the same
				// localized write-access message for the progress window.
				throw new Exception(ResourceService.GetString("vmb_mes_write_access_deny"));
			}
			catch (Exception ex1)
			{
				DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (4) Exception (trying open file for writing)", ex1);
				throw new Exception(ResourceService.GetString("vmb_mes_write_access_deny"));
			}
			try
			{
				// First line holds the device model name followed by a comma.
				writer.WriteLine(uiController.ModelName + ",");
				string ver = "Version ";
				// The second line names the application by the configured OEM flag and is followed
				// by its version.
				if (Fenvevo.Core.Services.Configuration.Configuration.Oem)
				{
					ver = "NETWORK PRINT MONITOR " + ver;
				}
				else
				{
					ver = "JALROVIK Net Viewer " + ver;
				}

				// Uses the informational version attribute of the entry assembly when it has one,
				// and the assembly version number otherwise.
				Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
				Object[] objAttr = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);

				if (objAttr.Length == 0)
				{
					ver += assembly.GetName().Version.ToString() + ",";
				}
				else
				{
					ver += ((AssemblyInformationalVersionAttribute)objAttr[0]).InformationalVersion + ",";
				}

				// After the version line come two blank lines and the mailbox count, for example
				// "Virtual MailBoxes:,3" for three mailboxes.
				writer.WriteLine(ver);
				writer.WriteLine();
				writer.WriteLine();
				writer.WriteLine("Virtual MailBoxes:," + list.Count);

				// Header row of the two data columns: name, then the mailbox ID.
				string columnHead = "Mailbox Name,Virtual Output Tray";
				columnHead = columnHead.Replace('、', ',');
				writer.WriteLine(columnHead);

				// One-based counter for the progress messages, so the first mailbox is reported as
				// 1 of N.
				int recordComented = 1;
				foreach (VMBValue value in list)
				{
					// Each field is wrapped in double quotes and starts with an apostrophe; for
					// example name Sales with ID 7 gives "'Sales","'7".
					writer.WriteLine(string.Format("\"'{0}\",\"'{1}\"", value.Name, value.ID));
					progSender.SendMessage(string.Format(LocalizeManager.GetLocalized("vmb_export_mailbox_of_count"), recordComented, list.Count), ProgressSenderIconList.noIcon);
					recordComented++;
				}
				// Closing here flushes the file before the export is reported as finished; the
				// finally block closes again and disposes.
				writer.Close();
			}
			catch (Exception ex)
			{
				DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (5) (writing all mailboxes info to file)", ex);
				throw new Exception(ResourceService.GetString("vmb_export_unknown_error"));
			}
			finally
			{
				// Any error while closing or disposing is only logged, so it cannot replace an
				// exception already on its way out.
				if (writer != null)
				{
					try
					{
						writer.Close();
						writer.Dispose();
					}
					catch (Exception ex)
					{
						DeviceVMB.log.Debug("DeviceVMB->ExportToCSVFile (6) (trying to close and dispose textEriter)", ex);
					}
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void ApplyFilter()
		{
			// deselect all rows in data grid view
			foreach (DataGridViewRow row in dataGridViewVMBs.SelectedRows)
				row.Selected = false;

			// apply filter
			string filterValue = toolStripTextBoxFilterValue.Text;
			// The text goes through ConvertHelper.EscapeLikeValue before being placed inside the
			// filter expression; an empty result removes the filter.
			filterValue = ConvertHelper.EscapeLikeValue(filterValue);
			if (string.Empty.Equals(filterValue))
				bindingSourceDeviceVMBs.RemoveFilter();
			else
			{
				// Builds a DataView row filter; for example value 12 with index 0 gives "IDstr =
				// '12' or Name like '%12%' ", an exact ID match or a name containing 12.
				string filterString = string.Empty;
				switch (toolStripComboBoxFilter.SelectedIndex)
				{
					// All fields: exact match on the ID text, or a substring match on the name.
					case 0:
						// All fields
						filterString = MailboxIDstrColumnName + " = '" + filterValue + "' "
							+ "or " + MailboxNameColumnName + " like '%" + filterValue + "%' ";
						break;
					// Mailbox ID: exact match on the ID text only, so 1 does not match 12.
					case 1:
						// Mailbox ID
						filterString = MailboxIDstrColumnName + " = '" + filterValue + "' ";
						break;
					// Mailbox Name: substring match anywhere in the name.
					case 2:
						// Mailbox Name
						filterString = MailboxNameColumnName + " like '%" + filterValue + "%' ";
						break;
				}
				// filterSetting is true only while the filter is being assigned.
				filterSetting = true;
				bindingSourceDeviceVMBs.Filter = filterString;
				filterSetting = false;
			}
			// After the filter changes, the grid is redrawn and the status label, button states
			// and search box state are recomputed, because the previously selected rows were
			// cleared above.
			dataGridViewVMBs.Refresh();
			ShowSelected();
			UpdateButtonsState();
			UpdateQuickSearchTextBoxAbility();
		}

		/// <summary>
		/// Shows a window with help
		/// </summary>
		private void Help()
		{
			// Opens the help file configured on the workbench at a fixed topic page.
			System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, System.Windows.Forms.HelpNavigator.Topic, "61724.html");
		}
		#endregion Form Actions

		#region Data
		/// <summary>
		/// 
		/// </summary>
		internal void RefreshList()
		{
			// Reloads only when idle; while a load runs toolStrip1 is disabled and the call is
			// ignored.
			if (!toolStrip1.Enabled) return; // only if we are in initial state (not waiting for stop of some another thread)
			ReloadData();
		}

		/// <summary>
		/// 
		/// </summary>
		private void ReloadData()
		{
			// NOTE: actually we must ensure that following two lines execute in one
			//		operation. Otherwise we have risk to cancel just newly enqueued
			//		LoadData() task. If reloading data is needed pay attention.
			CancelLoading();
			// Cleared after CancelLoading so the new load's rows are accepted by AddVMBToGrid.
			dataLoadCanceled = false;
			// The load runs on a thread-pool thread; LoadData marshals every UI change itself.
			ThreadPool.QueueUserWorkItem(LoadData);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		private void LoadData(object o)
		{
			try
			{
				try
				{
					// Disables the grid and commands on the UI thread first; this is what makes
					// the idle guards in AddNew, Edit, Remove and RefreshList refuse work during a
					// load.
					SetEnableDisable(false);
					// Empties the table and resets the summary labels to "?" before the device is
					// read.
					ClearData();

					// The indeterminate style is shown while waiting for the lock and
					// reinitializing, before the count of steps is known.
					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
					// Held until the finally block, so no store or export worker uses the
					// controller during a load.
					uiController.SyncObject.Enter(); // lock other threads access to controller                    
					dataLoaded = false;
					// Reinitialize runs before the count is read, so the count below comes from
					// the reinitialized controller.
					uiController.Controller.Reinitialize();
					int vmbCount = uiController.Controller.GetVMBCount();
					// Four progress steps for the summary values plus one per mailbox; for example
					// 3 mailboxes give a maximum of 7, positions 1 to 4 for the summary and 4, 5,
					// 6 for the mailboxes.
					progress.SetProgressMax(vmbCount + 4); // +4 steps on info bellow
					progress.SetProgressPosition(1);
					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
					// mailbox info
					SetControlText(labelUsedMailBoxesValue, vmbCount.ToString());
					// Available mailboxes is shown as the controller's unused count.
					SetControlText(labelAvailableMailBoxesValue, uiController.Controller.GetUnusedVMBCount().ToString());
					progress.SetProgressPosition(2);
					// Total size is formatted in MB or GB, used size in KB, MB or GB, by the
					// UIController helpers.
					SetControlText(labelTotalSizeValue, UIController.ConvertSizeToMbGb(uiController.Controller.GetTotalSize()));
					progress.SetProgressPosition(3);
					SetControlText(labelUsedSizeValue, UIController.ConvertSizeToKbMbGb(uiController.Controller.GetUsedSize()));
					progress.SetProgressPosition(4);

					// data
					for (int it = 0; it < vmbCount; ++it)
					{
						// Checked before each mailbox so a cancel through TryStopOperation stops
						// the loop at the next item.
						if (uiController.SyncObject.NeedTerminate())
							break;
						try
						{
							// Mailboxes are fetched by index from 0 to count - 1; a null result is
							// skipped without counting as an error.
							VMBValue vmb = uiController.Controller.GetVMBByIndex(it);
							if (vmb != null)
								AddVMBToGrid(vmb);
						}
						catch (Exception ex)
						{
							// A failed item ends the loop; the error is shown only while the
							// window is visible, so a window already closing shows no message box.
							if (this.Visible)
								ShowMessage(string.Format(LocalizeManager.GetLocalized("vmb_load_error"), ex.Message));
							break;
						}
						// Moves the bar after each item, whether or not it was added.
						progress.SetProgressPosition(it + 4);
					}
					// Reached also when the loop stopped early through cancellation or an item
					// error.
					dataLoaded = true;
				}
				catch (Exception ex)
				{
					// Errors outside the per-item loop, such as in the count or size reads, are
					// reported with the same localized load-error message.
					ShowMessage(string.Format(LocalizeManager.GetLocalized("vmb_load_error"), ex.Message));
				}
			}
			finally
			{
				// Always hides the progress bar, even after errors.
				progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
				try
				{
					// Releases the lock and re-enables the UI; exceptions here are swallowed so
					// the finally cannot throw on a thread-pool thread.
					uiController.SyncObject.Exit();
					SetEnableDisable(true);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void CancelLoading()
		{
			// Asks the lock object to stop the running operation, which LoadData sees through
			// NeedTerminate; the flag set next makes AddVMBToGrid drop rows that are still
			// arriving.
			uiController.SyncObject.TryStopOperation(false);
			dataLoadCanceled = true;
		}

		/// <summary>
		/// 
		/// </summary>
		private delegate void ClearDataDelegate();

		/// <summary>
		/// 
		/// </summary>
		private void ClearData()
		{
			// May be called from the load worker; it re-invokes itself on the UI thread, and the
			// second call does the work.
			try
			{
				// we must marshal the call to the correct thread uses InvokeRequired
				if (this.InvokeRequired)
				{
					// Invoke blocks the worker until the table is cleared, so no new rows can be
					// added before the clear.
					this.Invoke(new ClearDataDelegate(ClearData));
					return;
				}
				// Clearing the table also empties the bound grid through the binding source.
				deviceVMBsDataSet.Tables[0].Clear();
				// "?" marks the four summary values as unknown until LoadData sets them again.
				labelTotalSizeValue.Text = labelUsedSizeValue.Text = labelUsedMailBoxesValue.Text = labelAvailableMailBoxesValue.Text = "?";
				UpdateQuickSearchTextBoxAbility();
			}
			catch (Exception ex)
			{
				DeviceVMB.log.Debug("DeviceVMB->ClearData() Exception catch: ", ex);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		private delegate void DelegateVMBValue(VMBValue value);

		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		private void AddVMBToGrid(VMBValue value)
		{
			// Checked before marshalling, and again on the UI thread, because the form may close
			// or the load may be cancelled while the call waits for the UI thread.
			if (this.IsDisposed || this.Disposing || dataLoadCanceled) return;
			// we must marshal the call to the correct thread uses InvokeRequired
			if (this.InvokeRequired)
			{
				try
				{
					DelegateVMBValue d = new DelegateVMBValue(AddVMBToGrid);
					// Blocks the worker until the row is added; a failure (for example on a form
					// already disposed) is logged and the row is dropped.
					this.Invoke(d, new object[] { value });
				}
				catch (Exception ex)
				{
					DeviceVMB.log.Debug("DeviceVMB->AddVMBToGrid() Exception catch: ", ex);
				}
				return;
			}
			// we are in UI thread
			if (this.IsDisposed || this.Disposing || dataLoadCanceled) return;
			// ID goes in both as a number and as text (IDstr, used by the filter); the lock state
			// goes in as localized text for display and as an int for rebuilding the enum; used
			// size goes in formatted for display and raw.
			deviceVMBsDataSet.VMBs.AddVMBsRow(value.ID, value.ID.ToString(), value.Name,
				ToLocalizedString(value.PasswordLock), (int)value.PasswordLock, value.NumberOfJobs, UIController.ConvertSizeToKbMbGb(value.UsedSize),
				value.UsedSize, value.NewPassword, value.OldPassword);
			// Adding the first row re-enables the quick search controls.
			UpdateQuickSearchTextBoxAbility();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		private delegate void DelegateBool(bool value);

		/// <summary>
		/// 
		/// </summary>
		/// <param name="value"></param>
		private void SetEnableDisable(bool value)
		{
			try
			{
				// we must marshal the call to the correct thread uses InvokeRequired
				if (this.InvokeRequired)
				{
					// Re-invokes itself on the UI thread; Invoke waits, so the caller continues
					// only after the controls have changed.
					DelegateBool d = new DelegateBool(SetEnableDisable);
					this.Invoke(d, new object[] { value });
					return;
				}
				// we are in UI thread
				dataGridViewVMBs.Enabled = value;
				toolStripButtonRefresh.Enabled = value;
				// toolStrip1.Enabled is the flag AddNew, Edit, Remove and RefreshList check before
				// doing anything.
				toolStrip1.Enabled = value;
				contextMenuStrip.Enabled = value;
				buttonAdvanced.Enabled = value;
				// Forces a layout pass on the grid after its enabled state changes.
				dataGridViewVMBs.PerformLayout(); // fix data grid rendering
			}
			catch (Exception ex)
			{
				DeviceVMB.log.Debug("DeviceVMB->SetEnableDisable() Exception catch: ", ex);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="control"></param>
		/// <param name="text"></param>
		private delegate void DelegateControlText(Control control, string text);

		/// <summary>
		/// 
		/// </summary>
		/// <param name="control"></param>
		/// <param name="text"></param>
		private void SetControlText(Control control, string text)
		{
			try
			{
				// we must marshal the call to the correct thread uses InvokeRequired
				if (control.InvokeRequired)
				{
					// Checks InvokeRequired on the target control and re-invokes on its thread, so
					// LoadData can set label texts from its worker.
					DelegateControlText d = new DelegateControlText(SetControlText);
					control.Invoke(d, new object[] { control, text });
					return;
				}
				// Any failure is only logged, so a label update never ends the load.
				control.Text = text;
			}
			catch (Exception ex)
			{
				DeviceVMB.log.Debug("DeviceVMB->SetControlText() Exception catch: ", ex);
			}
		}
		#endregion Data

		#region tools
		/// <summary>
		/// 
		/// </summary>
		private void ShowMessage(string key)
		{
			// The argument is a resource key, which is localized again here; the title always
			// comes from the VMB title resource.
			if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				MessageBox.Show(LocalizeManager.GetLocalized(key), LocalizeManager.GetLocalized("title_VMB"), MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			else
				MessageBox.Show(LocalizeManager.GetLocalized(key), LocalizeManager.GetLocalized("title_VMB"), MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private int GetMaxVMBsCount()
		{
			// The device maximum comes from UIController; it limits AddNew and sets the upper end
			// of the ID range in GetAllPossibleIds.
			return uiController.GetMaxVMBCount();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		internal List<string> GetAllExistingNames()
		{
			// Names of every row in the data set, including rows hidden by the current filter.
			List<string> names = new List<string>(deviceVMBsDataSet.VMBs.Count);
			foreach (DeviceVMBDataSet.VMBsRow row in deviceVMBsDataSet.VMBs.Rows)
				names.Add(row.Name);
			return names;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		internal List<int> GetAllExistingIds()
		{
			List<int> ids = new List<int>(deviceVMBsDataSet.VMBs.Count);
			foreach (DeviceVMBDataSet.VMBsRow row in deviceVMBsDataSet.VMBs.Rows)
				ids.Add(row.ID);
			return ids;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		internal List<int> GetAllPossibleIds()
		{
			// store all ids in export list
			List<int> ids = GetAllExistingIds();

			// find all missing IDs
			List<int> idsToExport = new List<int>();
			// Free IDs run from 1 to the maximum inclusive, minus those in use; for example a
			// maximum of 5 with IDs {2,4} in use gives {1,3,5}.
			for (int it = 1; it <= GetMaxVMBsCount(); ++it)
				if (!ids.Contains(it))
					idsToExport.Add(it);
			return idsToExport;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private List<DeviceVMBDataSet.VMBsRow> GetSelectedRows()
		{
			// Maps each selected grid row to its typed data set row through the DataRowView bound
			// to it.
			List<DeviceVMBDataSet.VMBsRow> rowList = new List<DeviceVMBDataSet.VMBsRow>();
			DataGridViewSelectedRowCollection selectedRows = dataGridViewVMBs.SelectedRows;
			foreach (DataGridViewRow row in selectedRows)
			{
				try
				{
					// Rows whose bound item is not a data set row make the cast throw.
					rowList.Add((DeviceVMBDataSet.VMBsRow)((DataRowView)row.DataBoundItem).Row);
				}
				catch (Exception)
				{
					// Such rows are deselected and left out, so callers only get rows they can
					// build a mailbox from.
					row.Selected = false; // cant be specified (without ID row), unselect it
				}
			}
			return rowList;
		}

		/// <summary>
		/// 
		/// </summary>
		private void ShowSelected()
		{
			// Called on selection changes, rows added, DeviceInfo changes and after filtering, so
			// the status label always follows the device text.
			List<DeviceVMBDataSet.VMBsRow> rows = GetSelectedRows();
			// the text names the device (its model and address, as the window's DeviceInfo gives them), not the counts
			labelGroupsSelected.Text = string.Format(StringResource.vmb_device_selected, labelModelName.Text);
		}

		/// <summary>
		/// 
		/// </summary>
		private void UpdateButtonsState()
		{
			// Edit and remove need exactly one selected row, matching the count checks in Edit and
			// Remove.
			toolStripButtonEdit.Enabled = toolStripMenuItemEdit.Enabled = dataGridViewVMBs.SelectedRows.Count == 1;
			toolStripButtonRemove.Enabled = toolStripMenuItemRemove.Enabled = dataGridViewVMBs.SelectedRows.Count == 1;
			// All export commands need at least one selected row; Export itself also returns when
			// nothing is selected.
			toolStripButtonExportList.Enabled = toolStripMenuItemCSVFile.Enabled = toolStripMenuItemKXPFile.Enabled = toolStripButtonExport.Enabled = dataGridViewVMBs.SelectedRows.Count >= 1;
		}

		/// <summary>
		/// 
		/// </summary>
		internal void UpdateQuickSearchTextBoxAbility()
		{
			// enable quick search when is not empty or should be enabled
			toolStripComboBoxFilter.Enabled = toolStripTextBoxFilterValue.Enabled = !string.IsNullOrEmpty(toolStripTextBoxFilterValue.Text) || dataGridViewVMBs.Rows.Count != 0;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="caption"></param>
		/// <param name="isCloseOnCancel"></param>
		/// <param name="disableCancelButton"></param>
		/// <param name="threadMethod"></param>
		/// <param name="parameter"></param>
		/// <returns></returns>
		internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter)
		{
			// Builds but does not show the window; callers call ShowDialog, and Export adds more
			// parameters before that.
			LoadingWindow lw = new LoadingWindow();
			lw.SetWindowCaption(caption);
			lw.IsCloseOnCancel(isCloseOnCancel);
			// Passed true by every device write in this file, false by the advanced read and by
			// export.
			lw.DisableCancelButton = disableCancelButton;
			// The LoadingWindow runs this method and hands it the parameters added with
			// AddParameter, in the order they were added.
			lw.ProcessParamsDelegate = threadMethod;
			// Becomes prms[0] of the thread method.
			lw.AddParameter(parameter);
			return lw;
		}
		#endregion tool methode

		#region Eventhandle methode
		/// <summary>
		/// Cancel loading when we are closing window
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Stops a running load before the form closes, so the worker stops at its next
			// NeedTerminate check and drops its remaining rows.
			CancelLoading();
			base.OnClosing(e);
		}
		private void DeviceVMB_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unregistered only when the window was created with a key; the one-argument
			// constructor passes null.
			if (dialogKey != null)
			{
				IWindowManager wm = CommonDeviceProperties.WindowManager.WindowManager.Instance();
				wm.RemoveDialogWindow(dialogKey);
			}
		}

		private void DeviceVMB_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Also cancels from the FormClosing event, in addition to OnClosing.
			CancelLoading();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceVMBs_Load(object sender, EventArgs e)
		{
			// Centres on the owner form first, then starts the first load.
			if (toCenterWith != null)
				CommonDeviceProperties.WindowManager.WindowManager.Instance().CenterFormTo(this, toCenterWith);
			// The initial data load runs on a worker, so the window appears before the list is
			// filled.
			RefreshList();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItemExport_Click(object sender, EventArgs e)
		{
			// The CSV menu item and the list export button both export CSV; the KXP item takes the
			// KXP path.
			if (sender == toolStripMenuItemCSVFile || sender == toolStripButtonExportList)
				Export(DeviceVMB.ExportTypes.CSV);
			else if (sender == toolStripMenuItemKXPFile)
				Export(DeviceVMB.ExportTypes.KXP);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			AddNew();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonEdit_Click(object sender, EventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Toolbar refresh button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonRefresh_Click(object sender, EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Toolbar help button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			Help();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripTextBoxFilterValue_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripTextBoxFilterValue_TextChanged(object sender, EventArgs e)
		{
			// Every text change reapplies the filter at once, so the grid follows the typed text
			// without pressing a button.
			toolStripButtonApplyFilter.Enabled = toolStripTextBoxFilterValue.Text.Length > 0;
			ApplyFilter();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			ApplyFilter();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonApplyFilter_Click(object sender, EventArgs e)
		{
			// Clears the text, which raises TextChanged above and so removes the filter through
			// ApplyFilter.
			toolStripTextBoxFilterValue.Text = string.Empty;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewVMBs_SelectionChanged(object sender, EventArgs e)
		{
			// Both the status label and the command states depend on the selection.
			ShowSelected();
			UpdateButtonsState();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewVMBs_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// open settings
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
				Edit();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewVMBs_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A right click on a row header area or below the rows has RowIndex -1 and changes
			// nothing.
			if (e.RowIndex != -1 && e.Button == MouseButtons.Right)
			{
				// check if clicked row is already selected
				foreach (DataGridViewRow row in dataGridViewVMBs.SelectedRows)
					if (row.Index == e.RowIndex)
						return;

				// if not select new row
				foreach (DataGridViewRow row in dataGridViewVMBs.SelectedRows)
					row.Selected = false;

				// A right click on a row that is not selected replaces the selection with that
				// row, while right-clicking inside an existing multi-selection keeps it.
				dataGridViewVMBs.Rows[e.RowIndex].Selected = true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewVMBs_MouseClick(object sender, MouseEventArgs e)
		{
			// The context menu opens at the mouse position for any right click on the grid.
			if (e.Button == MouseButtons.Right)
				contextMenuStrip.Show(dataGridViewVMBs, e.Location);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewVMBs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Keeps the status label current while rows arrive during a load.
			ShowSelected();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAdvanced_Click(object sender, EventArgs e)
		{
			Advance();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void progress_Canceled(object sender, EventArgs e)
		{
			// The progress control's own cancel uses the same CancelLoading path as closing the
			// window.
			CancelLoading();
			ShowSelected();
		}
		#endregion EventHandle

		#region Dispose
		/// <summary>
		/// 
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components such as the binding source and context menu along with
			// the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Designer Settings
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Progress control that LoadData drives from its worker; its Canceled event calls
		/// CancelLoading.
		/// </summary>
		private SimpleProgress progress;
		private Panel panelInfo;
		private Panel panelToolBox;
		/// <summary>
		/// Its Enabled state is the busy flag set by SetEnableDisable and checked by the action
		/// methods.
		/// </summary>
		private ToolStrip toolStrip1;
		private Panel panelInfoLabel;
		private Label labelModelName;
		private ToolStripButton toolStripButtonAdd;
		private ToolStripButton toolStripButtonRemove;
		private ToolStripButton toolStripButtonEdit;
		private ToolStripButton toolStripButtonRefresh;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButtonHelp;
		private Panel panelData;
		private Panel panelControl;
		private Button buttonClose;
		private Label labelGroupsSelected;
		private DataGridView dataGridViewVMBs;
		/// <summary>
		/// Sits between the grid and the data set's VMBs table; ApplyFilter sets or removes its
		/// filter.
		/// </summary>
		private BindingSource bindingSourceDeviceVMBs;
		/// <summary>
		/// Typed data set whose VMBs table holds the loaded mailboxes; ClearData empties it and
		/// AddVMBToGrid fills it.
		/// </summary>
		private DeviceVMBDataSet deviceVMBsDataSet;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem toolStripMenuItemAdd;
		private ToolStripMenuItem toolStripMenuItemRemove;
		private ToolStripMenuItem toolStripMenuItemEdit;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem toolStripMenuItemHelp;
		private ToolStripMenuItem toolStripMenuItemRefresh;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripComboBox toolStripComboBoxFilter;
		/// <summary>
		/// Text box for the quick search; each change reapplies the filter.
		/// </summary>
		private ToolStripTextBoxCtrlA toolStripTextBoxFilterValue;
		private ToolStripButton toolStripButtonApplyFilter;
		private ToolStripSeparator toolStripSeparator8;
		private Button buttonAdvanced;
		private ToolStripDropDownButton toolStripButtonExport;
		private ToolStripMenuItem toolStripMenuItemCSVFile;
		private ToolStripMenuItem toolStripMenuItemKXPFile;
		private Panel panelMailBoxInfo;
		private Label labelTotalSize;
		private Label labelUsedSize;
		private Label labelAvailableMailBoxes;
		private Label labelUsedMailBoxes;
		private Label labelUsedSizeValue;
		private Label labelTotalSizeValue;
		private Label labelAvailableMailBoxesValue;
		private Label labelUsedMailBoxesValue;
		private SaveFileDialog saveFileDialog1;
		private ToolStripButton toolStripButtonExportList;
		private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn passwordLockStrDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn numberOfJobsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn usedSizeDataGridViewTextBoxColumn;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceVMB));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			this.panelInfo = new Panel();
			this.progress = new SimpleProgress();
			this.panelInfoLabel = new Panel();
			this.labelModelName = new Label();
			this.panelToolBox = new Panel();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButtonAdd = new ToolStripButton();
			this.toolStripButtonRemove = new ToolStripButton();
			this.toolStripButtonEdit = new ToolStripButton();
			this.toolStripButtonExport = new ToolStripDropDownButton();
			this.toolStripMenuItemCSVFile = new ToolStripMenuItem();
			this.toolStripMenuItemKXPFile = new ToolStripMenuItem();
			this.toolStripButtonExportList = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripButtonRefresh = new ToolStripButton();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.toolStripButtonHelp = new ToolStripButton();
			this.toolStripButtonApplyFilter = new ToolStripButton();
			this.toolStripTextBoxFilterValue = new ToolStripTextBoxCtrlA();
			this.toolStripComboBoxFilter = new ToolStripComboBox();
			this.panelData = new Panel();
			this.dataGridViewVMBs = new DataGridView();
			this.iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.passwordLockStrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.numberOfJobsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.usedSizeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.bindingSourceDeviceVMBs = new BindingSource(this.components);
			this.deviceVMBsDataSet = new DeviceVMBDataSet();
			this.panelControl = new Panel();
			this.buttonAdvanced = new Button();
			this.labelGroupsSelected = new Label();
			this.buttonClose = new Button();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.toolStripMenuItemAdd = new ToolStripMenuItem();
			this.toolStripMenuItemEdit = new ToolStripMenuItem();
			this.toolStripMenuItemRefresh = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.toolStripMenuItemRemove = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripMenuItemHelp = new ToolStripMenuItem();
			this.panelMailBoxInfo = new Panel();
			this.labelUsedSizeValue = new Label();
			this.labelTotalSizeValue = new Label();
			this.labelAvailableMailBoxesValue = new Label();
			this.labelUsedMailBoxesValue = new Label();
			this.labelTotalSize = new Label();
			this.labelUsedSize = new Label();
			this.labelAvailableMailBoxes = new Label();
			this.labelUsedMailBoxes = new Label();
			this.saveFileDialog1 = new SaveFileDialog();
			this.panelInfo.SuspendLayout();
			this.panelInfoLabel.SuspendLayout();
			this.panelToolBox.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewVMBs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeviceVMBs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceVMBsDataSet)).BeginInit();
			this.panelControl.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.panelMailBoxInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelInfo
			// 
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panelInfo.Controls.Add(this.progress);
			this.panelInfo.Controls.Add(this.panelInfoLabel);
			this.panelInfo.Name = "panelInfo";
			// 
			// progress
			// 
			resources.ApplyResources(this.progress, "progress");
			this.progress.BackColor = System.Drawing.Color.Transparent;
			this.progress.Name = "progress";
			this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
			// 
			// panelInfoLabel
			// 
			resources.ApplyResources(this.panelInfoLabel, "panelInfoLabel");
			this.panelInfoLabel.BackColor = System.Drawing.Color.Transparent;
			this.panelInfoLabel.Controls.Add(this.labelModelName);
			this.panelInfoLabel.Name = "panelInfoLabel";
			// 
			// labelModelName
			// 
			resources.ApplyResources(this.labelModelName, "labelModelName");
			this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelModelName.Name = "labelModelName";
			// 
			// panelToolBox
			// 
			resources.ApplyResources(this.panelToolBox, "panelToolBox");
			this.panelToolBox.Controls.Add(this.toolStrip1);
			this.panelToolBox.Name = "panelToolBox";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonRemove,
            this.toolStripButtonEdit,
            this.toolStripButtonExport,
            this.toolStripButtonExportList,
            this.toolStripSeparator3,
            this.toolStripButtonRefresh,
            this.toolStripSeparator8,
            this.toolStripButtonHelp,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilterValue,
            this.toolStripComboBoxFilter});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
			// 
			// toolStripButtonExport
			// 
			this.toolStripButtonExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExport.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemCSVFile,
            this.toolStripMenuItemKXPFile});
			resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
			this.toolStripButtonExport.Name = "toolStripButtonExport";
			// 
			// toolStripMenuItemCSVFile
			// 
			this.toolStripMenuItemCSVFile.Name = "toolStripMenuItemCSVFile";
			resources.ApplyResources(this.toolStripMenuItemCSVFile, "toolStripMenuItemCSVFile");
			this.toolStripMenuItemCSVFile.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
			// 
			// toolStripMenuItemKXPFile
			// 
			this.toolStripMenuItemKXPFile.Name = "toolStripMenuItemKXPFile";
			resources.ApplyResources(this.toolStripMenuItemKXPFile, "toolStripMenuItemKXPFile");
			this.toolStripMenuItemKXPFile.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
			// 
			// toolStripButtonExportList
			// 
			this.toolStripButtonExportList.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonExportList, "toolStripButtonExportList");
			this.toolStripButtonExportList.Name = "toolStripButtonExportList";
			this.toolStripButtonExportList.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripButtonApplyFilter
			// 
			this.toolStripButtonApplyFilter.Alignment = ToolStripItemAlignment.Right;
			this.toolStripButtonApplyFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyFilter.Image = global::Fenvevo.Device.Applications.DeviceVMB.Properties.Resources.Clear_Quick_Search;
			resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
			this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
			this.toolStripButtonApplyFilter.Click += new System.EventHandler(this.toolStripButtonApplyFilter_Click);
			// 
			// toolStripTextBoxFilterValue
			// 
			this.toolStripTextBoxFilterValue.Alignment = ToolStripItemAlignment.Right;
			this.toolStripTextBoxFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFilterValue.Name = "toolStripTextBoxFilterValue";
			resources.ApplyResources(this.toolStripTextBoxFilterValue, "toolStripTextBoxFilterValue");
			this.toolStripTextBoxFilterValue.KeyPress += new KeyPressEventHandler(this.toolStripTextBoxFilterValue_KeyPress);
			this.toolStripTextBoxFilterValue.TextChanged += new System.EventHandler(this.toolStripTextBoxFilterValue_TextChanged);
			// 
			// toolStripComboBoxFilter
			// 
			this.toolStripComboBoxFilter.Alignment = ToolStripItemAlignment.Right;
			this.toolStripComboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
			resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
			this.toolStripComboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFilter_SelectedIndexChanged);
			// 
			// panelData
			// 
			resources.ApplyResources(this.panelData, "panelData");
			this.panelData.Controls.Add(this.dataGridViewVMBs);
			this.panelData.Name = "panelData";
			// 
			// dataGridViewVMBs
			// 
			this.dataGridViewVMBs.AllowUserToAddRows = false;
			this.dataGridViewVMBs.AllowUserToDeleteRows = false;
			this.dataGridViewVMBs.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridViewVMBs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewVMBs.AutoGenerateColumns = false;
			this.dataGridViewVMBs.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewVMBs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridViewVMBs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewVMBs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewVMBs.Columns.AddRange(new DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.passwordLockStrDataGridViewTextBoxColumn,
            this.numberOfJobsDataGridViewTextBoxColumn,
            this.usedSizeDataGridViewTextBoxColumn});
			this.dataGridViewVMBs.DataSource = this.bindingSourceDeviceVMBs;
			resources.ApplyResources(this.dataGridViewVMBs, "dataGridViewVMBs");
			this.dataGridViewVMBs.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewVMBs.GridColor = System.Drawing.Color.LightGray;
			this.dataGridViewVMBs.Name = "dataGridViewVMBs";
			this.dataGridViewVMBs.ReadOnly = true;
			this.dataGridViewVMBs.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridViewVMBs.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewVMBs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewVMBs.ShowCellErrors = false;
			this.dataGridViewVMBs.ShowEditingIcon = false;
			this.dataGridViewVMBs.ShowRowErrors = false;
			this.dataGridViewVMBs.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridViewVMBs_CellMouseClick);
			this.dataGridViewVMBs.MouseClick += new MouseEventHandler(this.dataGridViewVMBs_MouseClick);
			this.dataGridViewVMBs.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewVMBs_RowsAdded);
			this.dataGridViewVMBs.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridViewVMBs_CellMouseDoubleClick);
			this.dataGridViewVMBs.SelectionChanged += new System.EventHandler(this.dataGridViewVMBs_SelectionChanged);
			// 
			// iDDataGridViewTextBoxColumn
			// 
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			this.iDDataGridViewTextBoxColumn.ReadOnly = true;
			this.iDDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.FillWeight = 40F;
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// passwordLockStrDataGridViewTextBoxColumn
			// 
			this.passwordLockStrDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.passwordLockStrDataGridViewTextBoxColumn.DataPropertyName = "PasswordLockStr";
			this.passwordLockStrDataGridViewTextBoxColumn.FillWeight = 20F;
			resources.ApplyResources(this.passwordLockStrDataGridViewTextBoxColumn, "passwordLockStrDataGridViewTextBoxColumn");
			this.passwordLockStrDataGridViewTextBoxColumn.Name = "passwordLockStrDataGridViewTextBoxColumn";
			this.passwordLockStrDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// numberOfJobsDataGridViewTextBoxColumn
			// 
			this.numberOfJobsDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.numberOfJobsDataGridViewTextBoxColumn.DataPropertyName = "NumberOfJobs";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.numberOfJobsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.numberOfJobsDataGridViewTextBoxColumn.FillWeight = 20F;
			resources.ApplyResources(this.numberOfJobsDataGridViewTextBoxColumn, "numberOfJobsDataGridViewTextBoxColumn");
			this.numberOfJobsDataGridViewTextBoxColumn.Name = "numberOfJobsDataGridViewTextBoxColumn";
			this.numberOfJobsDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// usedSizeDataGridViewTextBoxColumn
			// 
			this.usedSizeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.usedSizeDataGridViewTextBoxColumn.DataPropertyName = "UsedSizeStr";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.usedSizeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.usedSizeDataGridViewTextBoxColumn.FillWeight = 20F;
			resources.ApplyResources(this.usedSizeDataGridViewTextBoxColumn, "usedSizeDataGridViewTextBoxColumn");
			this.usedSizeDataGridViewTextBoxColumn.Name = "usedSizeDataGridViewTextBoxColumn";
			this.usedSizeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// bindingSourceDeviceVMBs
			// 
			this.bindingSourceDeviceVMBs.DataMember = "VMBs";
			this.bindingSourceDeviceVMBs.DataSource = this.deviceVMBsDataSet;
			// 
			// deviceVMBsDataSet
			// 
			this.deviceVMBsDataSet.DataSetName = "DeviceVMBDataSet";
			this.deviceVMBsDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// panelControl
			// 
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.Controls.Add(this.buttonAdvanced);
			this.panelControl.Controls.Add(this.labelGroupsSelected);
			this.panelControl.Controls.Add(this.buttonClose);
			this.panelControl.Name = "panelControl";
			// 
			// buttonAdvanced
			// 
			resources.ApplyResources(this.buttonAdvanced, "buttonAdvanced");
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.UseVisualStyleBackColor = true;
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			// 
			// labelGroupsSelected
			// 
			resources.ApplyResources(this.labelGroupsSelected, "labelGroupsSelected");
			this.labelGroupsSelected.Name = "labelGroupsSelected";
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemRefresh,
            this.toolStripSeparator5,
            this.toolStripMenuItemRemove,
            this.toolStripSeparator6,
            this.toolStripMenuItemHelp});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// toolStripMenuItemAdd
			// 
			this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
			resources.ApplyResources(this.toolStripMenuItemAdd, "toolStripMenuItemAdd");
			this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripMenuItemEdit
			// 
			this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
			resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
			this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
			// 
			// toolStripMenuItemRefresh
			// 
			this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
			resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
			this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolStripMenuItemRemove
			// 
			this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
			resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
			this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
			this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// panelMailBoxInfo
			// 
			resources.ApplyResources(this.panelMailBoxInfo, "panelMailBoxInfo");
			this.panelMailBoxInfo.Controls.Add(this.labelUsedSizeValue);
			this.panelMailBoxInfo.Controls.Add(this.labelTotalSizeValue);
			this.panelMailBoxInfo.Controls.Add(this.labelAvailableMailBoxesValue);
			this.panelMailBoxInfo.Controls.Add(this.labelUsedMailBoxesValue);
			this.panelMailBoxInfo.Controls.Add(this.labelTotalSize);
			this.panelMailBoxInfo.Controls.Add(this.labelUsedSize);
			this.panelMailBoxInfo.Controls.Add(this.labelAvailableMailBoxes);
			this.panelMailBoxInfo.Controls.Add(this.labelUsedMailBoxes);
			this.panelMailBoxInfo.Name = "panelMailBoxInfo";
			// 
			// labelUsedSizeValue
			// 
			resources.ApplyResources(this.labelUsedSizeValue, "labelUsedSizeValue");
			this.labelUsedSizeValue.Name = "labelUsedSizeValue";
			// 
			// labelTotalSizeValue
			// 
			resources.ApplyResources(this.labelTotalSizeValue, "labelTotalSizeValue");
			this.labelTotalSizeValue.Name = "labelTotalSizeValue";
			// 
			// labelAvailableMailBoxesValue
			// 
			resources.ApplyResources(this.labelAvailableMailBoxesValue, "labelAvailableMailBoxesValue");
			this.labelAvailableMailBoxesValue.Name = "labelAvailableMailBoxesValue";
			// 
			// labelUsedMailBoxesValue
			// 
			resources.ApplyResources(this.labelUsedMailBoxesValue, "labelUsedMailBoxesValue");
			this.labelUsedMailBoxesValue.Name = "labelUsedMailBoxesValue";
			// 
			// labelTotalSize
			// 
			resources.ApplyResources(this.labelTotalSize, "labelTotalSize");
			this.labelTotalSize.Name = "labelTotalSize";
			// 
			// labelUsedSize
			// 
			resources.ApplyResources(this.labelUsedSize, "labelUsedSize");
			this.labelUsedSize.Name = "labelUsedSize";
			// 
			// labelAvailableMailBoxes
			// 
			resources.ApplyResources(this.labelAvailableMailBoxes, "labelAvailableMailBoxes");
			this.labelAvailableMailBoxes.Name = "labelAvailableMailBoxes";
			// 
			// labelUsedMailBoxes
			// 
			resources.ApplyResources(this.labelUsedMailBoxes, "labelUsedMailBoxes");
			this.labelUsedMailBoxes.Name = "labelUsedMailBoxes";
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// DeviceVMB
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.CancelButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.panelMailBoxInfo);
			this.Controls.Add(this.panelData);
			this.Controls.Add(this.panelInfo);
			this.Controls.Add(this.panelToolBox);
			this.Name = "DeviceVMB";
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.DeviceVMBs_Load);
			this.FormClosed += new FormClosedEventHandler(this.DeviceVMB_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.DeviceVMB_FormClosing);
			this.HelpRequested += new HelpEventHandler(this.toolStripButtonHelp_Click);
			this.panelInfo.ResumeLayout(false);
			this.panelInfoLabel.ResumeLayout(false);
			this.panelToolBox.ResumeLayout(false);
			this.panelToolBox.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewVMBs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeviceVMBs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceVMBsDataSet)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.panelMailBoxInfo.ResumeLayout(false);
			this.panelMailBoxInfo.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		public class myComparerClass : IComparer<VMBValue>
		{
			/// <summary>
			/// Orders mailboxes by ascending ID for the CSV export.
			/// </summary>
			public int Compare(VMBValue x, VMBValue y)
			{
				// Returns the ID difference; for example IDs 3 and 7 give -4, so mailbox 3 is
				// written first.
				return x.ID - y.ID;
			}
		}
	}
}
