/*
 * Lists the certificates imported on one device in a grid and runs import, deletion, protocol
 * assignment, SCEP and auto-import actions on them. Loading runs on a thread-pool thread: LoadData
 * takes the controller's SyncObject, reads the certificates and retries on failure.
 * AssignDataToGridView then marshals onto the UI thread to refill the shared binding list and
 * restore the selection. Each action gathers eligible rows, collects choices in a sub-dialog, then
 * hands a thread method to a progress window; those methods take the same SyncObject, report each
 * result, restart the device network after success and reload the list. UpdateButtonsAndStatus
 * works out which commands are enabled from the rows whenever the selection or the data changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui {
	public partial class CertificateSetupDlg : Form {

		/// <summary>
		/// Static, so every open instance of this dialog shares it. The progress control's Cancel
		/// sets it, and LoadData reads it to stop retrying. It is reset only when a load starts at
		/// attempt 0.
		/// </summary>
		private static bool isCanceled;

		/// <summary>
		/// Gives access to the certificate controller, the SyncObject that serializes device
		/// operations, the log and the device identity. It is supplied by the creator and never
		/// replaced.
		/// </summary>
		private readonly UIController uiController;
		/// <summary>
		/// Key under which the window manager tracks this dialog; when it is not null, the dialog
		/// is removed from the window manager on close.
		/// </summary>
		private readonly string dialogKey;
		private Form formToCenterWith;

		/// <summary>
		/// CancelLoading sets it and RefreshList clears it. While it is set, AssignDataToGridView
		/// drops any results that arrive, so a cancelled load never repaints the grid.
		/// </summary>
		private bool dataLoadCanceled;
		private bool dataLoaded;
		private List<X509CertificateWrapper> certificates;
		/// <summary>
		/// Property names of X509CertificateWrapper shown as columns, in display order. Each also
		/// forms a header resource key from "res_" plus its lower-cased name, e.g. "fExpiration"
		/// gives "res_fexpiration".
		/// </summary>
		private readonly List<string> displayedColumns = new List<string> { "fType", "fStatus", "fSubject", "fProtocols", "fExpiration"};
		/// <summary>
		/// One list instance is reused for every load: it is cleared, refilled and assigned again
		/// as the grid's DataSource.
		/// </summary>
		private readonly SortableBindingList<X509CertificateWrapper> bindingSource = new SortableBindingList<X509CertificateWrapper>();

		/// <summary>
		/// pDialogKey may be null, in which case nothing is unregistered on close.
		/// </summary>
		public CertificateSetupDlg(UIController pUIController, string pDialogKey) {
			InitializeComponent();
			WindowManager.SetFormIcon(this);
			this.uiController = pUIController;
			this.dialogKey = pDialogKey;
		}

		#region Properties
		/// <summary>
		/// Write-only; the value is shown as-is in the model name label of the info panel.
		/// </summary>
		public string DeviceInfo {
			set {
				this.labelModelName.Text = value;
			}
		}

		/// <summary>
		/// DeviceIP Address
		/// </summary>
		public IPAddress DeviceIP {
			get;
			set;
		}

		/// <summary>
		/// When set before the form loads, the Load handler centers this dialog on that form.
		/// </summary>
		public Form FormToCenterWith
		{
			get
			{
				return this.formToCenterWith;
			}
			set
			{
				this.formToCenterWith = value;
			}
		}
		#endregion

		#region Senders

		/// <summary>
		/// Clears this instance's cancel marker and queues LoadData with attempt 0, so the call
		/// returns at once and the grid is filled later from the worker thread. It runs on load, on
		/// refresh and after successful actions.
		/// </summary>
		private void RefreshList()
		{
			dataLoadCanceled = false;
			ThreadPool.QueueUserWorkItem(LoadData, 0);
		}


		/// <summary>
		/// Runs off the UI thread. attemptNumber is a boxed int: 0 means a fresh load, and higher
		/// values are retries made by the recursive call in the catch block.
		/// </summary>
		private void LoadData(object attemptNumber) {

			if ((int) attemptNumber == 0) isCanceled = false;
			#region debug
			UIController.Log.Debug("CertificateSetupDlg->LoadData() Started ");
			#endregion debug

			try
			{
				// if we have propagated culture info to the Loader thread (not main UI) - we face an exception in case 
				// assemblies - copier plugins are loaded in it. In order to solve we move that culture stuff to main UI, 
				// so assemblies would be loaded in main UI thread without culture stuff.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				// Disables the toolbar and grid for the whole read; the finally block enables them
				// again.
				SetEnableDisable(false);
				progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
				// Blocks until no other device operation holds the lock. The thread methods take
				// the same lock, so a reload cannot overlap an import, deletion or assignment.
				uiController.SyncObject.Enter();
				dataLoaded = false;
				#region debug
				UIController.Log.Debug("CertificateSetupDlg->LoadData() Start reading certificates...");
				#endregion debug

				// Device call that may throw; any exception leads to the retry path below.
				certificates = uiController.CertificateController.GetImportedCertificates();

				dataLoaded = true;

				AssignDataToGridView(certificates);
			} catch(Exception ex) {
				#region debug
				UIController.Log.Debug("CertificateSetupDlg->LoadData() (1) Exception catch : ", ex);
				#endregion debug
				
				// A CertificateControllerException carries a resource key in its message; any
				// other exception maps to the generic unknown-error text.
				string rs = ((ex) is CertificateControllerException)? LocalizeManager.GetLocalized(ex.Message): LocalizeManager.GetLocalized("certificate_reason_unknown_error");

				// if canceled, no retry and no message
				if(isCanceled) {
					// A cancel from the progress control ends the load with no retry and no
					// message. isCanceled is reset to false only when a load starts (attempt 0),
					// not on a retry.
					return;
				}

				// A failure at attempt 119 makes the count 120, which ends the retries with a
				// message. So there are at most 120 reads and 119 pauses of 500 ms, about 59.5
				// seconds of waiting.
				attemptNumber = ((int) attemptNumber) + 1;
				if ((int) attemptNumber < 120)
				{
					Thread.Sleep(500);
					// Checked again after the pause, so a Cancel pressed during the sleep stops
					// the next attempt.
					if (isCanceled) return;
					// The retry is a nested call on the same thread. The current call's finally
					// block still runs after it returns, so the re-enabling and button updates
					// happen once per attempt.
					LoadData(attemptNumber);
				}
				else
				{
					// The WSD-over-SSL fault gets its own text. Every other failure puts the
					// reason into the generic list-load error template.
					string message = ((ex) is CertificateControllerException && ex.Message.Equals(Reason.WINERR_FAULT_WSDOVERSSL.ToString()))?
						LocalizeManager.GetLocalized("cert_reason_wsd_over_ssl_error")
						: string.Format(LocalizeManager.GetLocalized("cert_list_load_error"), rs);  
					ShowMessage(message);
				}
			} finally
			{
				// Each finally step is wrapped so that a failure, such as the form having been
				// disposed, does not escape the worker thread.
				try
				{
					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
				} catch(Exception) { }
				try
				{
					uiController.SyncObject.Exit();
					SetEnableDisable(true);
					// Button state reads the grid, so it must be computed on the UI thread.
					if (InvokeRequired) this.Invoke((Action)UpdateButtonsAndStatus);
					else UpdateButtonsAndStatus();
				} catch(Exception) { }
			}
			#region debug
			UIController.Log.Debug("CertificateSetupDlg->LoadData() Ended");
			#endregion debug
		}

		

		/// <summary>
		/// Entered from the worker thread, it re-enters itself on the UI thread through Invoke; the
		/// object array carries the list across.
		/// </summary>
		private void AssignDataToGridView(List<X509CertificateWrapper> certificates) {
			if (IsDisposed || Disposing || dataLoadCanceled) return;
			if (InvokeRequired)
			{
				this.Invoke(((Action<List<X509CertificateWrapper>>)AssignDataToGridView), new object[] { certificates });
				return;
			}
			// Checked again on the UI thread, because the form may have closed or the load may
			// have been cancelled while Invoke waited.
			if (IsDisposed || Disposing || dataLoadCanceled) return;

			// Remembers the wrappers under the current selection, so that equivalent rows can be
			// reselected after the list is rebuilt.
			List<X509CertificateWrapper> selected = new List<X509CertificateWrapper>();
			foreach (DataGridViewRow item in dgvCert.SelectedRows)
			{
				X509CertificateWrapper cert = (item.DataBoundItem as X509CertificateWrapper);
				selected.Add(cert);

			}

			int numItems = 0;
			bindingSource.Clear();
			progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
			// The progress runs against Count, with the position set before each increment; for 3
			// certificates, positions 0, 1 and 2 are reported.
			progress.SetProgressMax(certificates.Count);
			//
			/// GUI - DGV
			//

			foreach (X509CertificateWrapper cert in certificates) {

				// fType becomes the localized installation area: root certificates use
				// RootInstallationArea, and all other types use DeviceInstallationArea. It later
				// serves in reselection matching and as the title of the view window.
				var certCopy = cert;

				/// Type
				cert.fType = (cert.Type != CertificateType.ROOT) ? cert.fType = LocalizeManager.GetLocalized(cert.DeviceInstallationArea.ToString())
					: cert.fType = LocalizeManager.GetLocalized(cert.RootInstallationArea.ToString());
				certCopy.fType = cert.fType;
				/// Status
				cert.fStatus = LocalizeManager.GetLocalized(cert.Status.ToString());
				// With auto-certificate support, a device certificate in a known area whose SCEP
				// enrollment is anything but disable gets the localized auto-import text appended,
				// as "status(task)".
				if (uiController.SupportsAutoCert)
				{
					if (cert.Type == CertificateType.DEVICE && cert.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN &&
						uiController.CertificateController.CheckEnrollmentStatus(cert.DeviceInstallationArea) != SCEPEnrollmentStatus.disable)
					{
						string autoImport = LocalizeManager.GetLocalized("scep_auto_import_task");
						cert.fStatus = string.Format("{0}({1})", cert.fStatus, autoImport);
					}

				}
				/// Protocol
				if (cert.Type == CertificateType.DEVICE && cert.AssignedProtocols != null)
				{
					// Protocols are joined with a trailing comma, which is then cut off: protocols
					// A and B give "A,B," and then "A,B". An empty list shows the localized "None"
					// protocol. A null list, or a non-device certificate, leaves fProtocols
					// untouched.
					if (cert.AssignedProtocols.Count != 0)
					{
						foreach (ASSIGNMENT_PROTOCOL_TYPE protocolType in cert.AssignedProtocols)
							cert.fProtocols += LocalizeManager.GetLocalized("res_" + Convert.ToString(protocolType)) + ",";

						cert.fProtocols = cert.fProtocols.Remove(cert.fProtocols.Length - 1);
					} else
					{
						cert.fProtocols = LocalizeManager.GetLocalized("res_" + Convert.ToString(ASSIGNMENT_PROTOCOL_TYPE.None));
					}
				}
				/// Display
				bindingSource.Add(cert);
				progress.SetProgressPosition(numItems);
				numItems++;
			}

			// Reassigning the same binding list makes the grid show the rebuilt rows.
			dgvCert.DataSource = bindingSource;
			// Clears the selection that binding applies, before the saved one is reapplied.
			dgvCert.ClearSelection();
			foreach (DataGridViewRow row in dgvCert.Rows) {
				X509CertificateWrapper cert = (row.DataBoundItem as X509CertificateWrapper);
				if (cert != null)
				{
					// Each field is matched against the saved selection separately. A row is
					// reselected when its device area, root area and fType each occur somewhere
					// among the saved rows, not necessarily in the same one.
					List<DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE> arrayOfCertificate =
					(from sel in selected select sel.DeviceInstallationArea).ToList();
					List<ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE> arrayOfRoot =
					(from sel in selected select sel.RootInstallationArea).ToList();
					List<string> arrayfType =
					(from sel in selected select sel.fType).ToList();

					if (arrayOfCertificate.Contains(cert.DeviceInstallationArea) && arrayOfRoot.Contains(cert.RootInstallationArea) && arrayfType.Contains(cert.fType))
					{
						dgvCert.Rows[row.Index].Selected = true;
					}
				}
			}
			// With no match, as on the first load, the first row is selected so that the commands
			// have a target.
			if (dgvCert.SelectedRows.Count == 0 && dgvCert.Rows.Count > 0)
			{
				dgvCert.Rows[0].Selected = true;
			}

			progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);

			UpdateSelectedRowsText();
		}

		#endregion Senders

		#region GUI methods

		/// <summary>
		/// Fills the "selected of total" label with both counts, formatted with group separators in
		/// the UI culture; under en-US, 1234 rows show as "1,234".
		/// </summary>
		private void UpdateSelectedRowsText()
		{
			lblCertSelected.Text = string.Format(LocalizeManager.GetLocalized("res_selected_records"), 
				this.dgvCert.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), 
				this.dgvCert.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture));
		}

		#region Presentor Helper
		/// <summary>
		/// Builds the five columns from displayedColumns by hand. AutoGenerateColumns is off, so no
		/// other wrapper property ever appears. Called from Shown.
		/// </summary>
		private void PreapareUIControls()
		{
			dgvCert.AutoGenerateColumns = false;
			dgvCert.AutoSize = true;
			foreach (string dataMemberName in displayedColumns)
			{
				DataGridViewColumn col;
				// Status gets a narrow 60-pixel column. The other columns are a fixed 130 pixels,
				// except expiration, which fills the remaining width and never drops below 100.
				if (dataMemberName == "fStatus")
				{
					col = new DataGridViewTextBoxColumn();
					col.DataPropertyName = dataMemberName;
					col.Name = LocalizeManager.GetLocalized("res_" + dataMemberName.ToLower());
					col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					col.SortMode = DataGridViewColumnSortMode.Automatic;
					col.Width = 60;

					dgvCert.Columns.Add(col);
				}
				else
				{
					col = new DataGridViewTextBoxColumn();
					col.DataPropertyName = dataMemberName;
					col.Name = LocalizeManager.GetLocalized("res_" + dataMemberName.ToLower());
					col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					col.SortMode = DataGridViewColumnSortMode.Automatic;
					col.Width = 130;
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					if (dataMemberName.Equals("fExpiration"))
					{
						col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
						col.MinimumWidth = 100;
					}

					dgvCert.Columns.Add(col);
				}
			}
		}


		/// <summary>
		/// Update the tool strip buttons action availablility 
		/// </summary>
		private void UpdateButtonsAndStatus()
		{
			// View is enabled only when exactly one valid certificate is selected, which matches
			// ViewCertificate's use of the first selected row.
			UpdateSelectedRowsText();
			tsbView.Enabled = tsViewItem.Enabled = ((dgvCert.SelectedRows.Count == 1) &&
					((dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper).Status == CERTIFICATE_STATUS_TYPE.VALID));

			bool allow_delete = false;
			bool assign_protocols = false;
			bool import_allow = false;
			bool scep_allow = false;
			bool auto_allow = false;
			
			// Import depends on all rows, not on the selection: it is enabled as soon as any row
			// has DEFAULT status.
			foreach (object row in dgvCert.Rows)
			{
				if ((row as DataGridViewRow).DataBoundItem is X509CertificateWrapper cert)
				{
					if (cert.Status == CERTIFICATE_STATUS_TYPE.DEFAULT)
					{
						import_allow = true;
						break;
					}
				}
			}
			// Over the selection, any valid device certificate enables assigning. Any valid
			// certificate, except a device certificate in the UNKNOWN area, enables deletion.
			// PerformCertificateAction applies the same filters when it builds its lists.
			foreach (object row in dgvCert.SelectedRows)
			{
				if ((row as DataGridViewRow).DataBoundItem is X509CertificateWrapper cert)
				{
					if ((cert.Status == CERTIFICATE_STATUS_TYPE.VALID) && (cert.Type == CertificateType.DEVICE))
					{
						assign_protocols = true;
					}
					if(cert.Status == CERTIFICATE_STATUS_TYPE.VALID)
					{
						if (cert.Type != CertificateType.DEVICE || cert.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN)
						{
							allow_delete = true;
						}
					}
				}
			}
			// The SCEP and auto-import items need auto-certificate support and exactly one
			// selected row. The enrollment status is queried from the controller for that row's
			// device area.
			bool showLoginDeviceCertificate = (dgvCert.SelectedRows.Count == 1);
			if (uiController.SupportsAutoCert && showLoginDeviceCertificate)
			{
				X509CertificateWrapper cert = (dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper);
				SCEPEnrollmentStatus deviceCertStatus = uiController.CertificateController.CheckEnrollmentStatus(cert.DeviceInstallationArea);
				// SCEP setup is allowed only for a non-valid device certificate in a known area
				// whose enrollment is disabled.
				if ((cert != null) && (cert.Type == CertificateType.DEVICE) && 
					(cert.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN)
					&& (deviceCertStatus == SCEPEnrollmentStatus.disable)
					&& (cert.Status != CERTIFICATE_STATUS_TYPE.VALID))
				{
					scep_allow = true;
				}
				// Auto-import is made visible, not just enabled, while enrollment is retrying,
				// waiting or disconnected; otherwise the item is hidden.
				if (deviceCertStatus == SCEPEnrollmentStatus.retry ||
					deviceCertStatus == SCEPEnrollmentStatus.waiting ||
					deviceCertStatus == SCEPEnrollmentStatus.disconnected)
				{
					auto_allow = true;
				}
			}
			// Each toolbar button and its context-menu twin share one enabled state.
			tsbDelete.Enabled = tsDeleteItem.Enabled = allow_delete;
			tsbAssignProtocol.Enabled = tsAssignItem.Enabled = assign_protocols;
			tsbImport.Enabled = tsImportItem.Enabled = import_allow;

			tsSCEPItem.Enabled = scep_allow;
			tsAutoImportItem.Visible = auto_allow;
		}
		#endregion

		/// <summary>
		/// Raised by the progress control. It sets the static flag first so that LoadData stops
		/// retrying, then cancels the load and updates the buttons.
		/// </summary>
		private void progress_Canceled(object sender, EventArgs e) {
			isCanceled = true;
			CancelLoading();

			UpdateButtonsAndStatus();
		}

		/// <summary>
		/// Asks the SyncObject to stop the running operation and marks this load as cancelled so
		/// that late grid updates are dropped. It also unlocks the UI at once instead of waiting
		/// for LoadData's finally block.
		/// </summary>
		private void CancelLoading() {
			uiController.SyncObject.TryStopOperation(false);
			this.dataLoadCanceled = true;
			progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
			SetEnableDisable(true);
		}

		/// <summary>
		/// Callable from any thread: off the UI thread it calls itself again through Invoke.
		/// Exceptions, for example from a disposed form, are logged and swallowed.
		/// </summary>
		private void SetEnableDisable(bool value) {
			try {
				if(this.InvokeRequired) {
					this.Invoke((Action<bool>)SetEnableDisable, new object[] { value });
					return;
				}
				tsbRefresh.Enabled = value;
				toolStrip.Enabled = value;
				dgvCert.Enabled = value;
				dgvCert.PerformLayout();
			} catch(Exception ex) {
				#region debug
				UIController.Log.Debug("HyPASDlg->SetEnableDisable() Exception catch: ", ex);
				#endregion debug
			}
		}

		/// <summary>
		/// The argument is passed through LocalizeManager.GetLocalized before display, with the
		/// dialog title as caption.
		/// </summary>
		private void ShowMessage(string key) {
			MessageBox.Show(LocalizeManager.GetLocalized(key), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion GUI methods


		#region GUI Events

		/// <summary>
		/// Unregisters the dialog, so the window manager no longer tracks it under its key.
		/// </summary>
		private void CertificateSetupDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.dialogKey != null)
			{
				WindowManager.Instance().RemoveDialogWindow(this.dialogKey);
			}
		}

		/// <summary>
		/// Loading starts here, before the form is shown; the grid columns are added later, in
		/// Shown.
		/// </summary>
		private void CertificateSetupDlg_Load(object sender, EventArgs e) {
			if(this.formToCenterWith != null)
				WindowManager.Instance().CenterFormTo(this, this.formToCenterWith);
			RefreshList();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
				
		private void CertificateSetupDlg_Shown(object sender, EventArgs e) {
			PreapareUIControls(); // Prepare GridView columns
		}

		/// <summary>
		/// Every selection change recomputes the command states and the selected-count label.
		/// </summary>
		private void dgvCert_SelectionChanged(object sender, EventArgs e) {
			UpdateButtonsAndStatus();
		}

		/// <summary>
		/// Refresh Cert List
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbRefresh_Click(object sender, EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Switch to SCEP properties
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbSCEP_Click(object sender, EventArgs e)
		{
			// Reached through the SCEP context-menu item.
			PerformCertificateAction(ActionType.ShowSCEP);
		}

		private void tsbAutoImport_Click(object sender, EventArgs e)
		{
			PerformCertificateAction(ActionType.AutoImport);
		}


		/// <summary>
		/// Assign Device Certificate to Protocols
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbAssignProtocol_Click(object sender, EventArgs e)
		{
			PerformCertificateAction(ActionType.AssighnProtocols);
		}


		/// <summary>
		/// view certificate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbView_Click(object sender, EventArgs e)
		{
			ViewCertificate();
		}


		/// <summary>
		/// Delete Certificate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbDelete_Click(object sender, EventArgs e)
		{
			PerformCertificateAction(ActionType.DeleteCertificate);
		}

		/// <summary>
		/// Import Certificate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbImport_Click(object sender, EventArgs e)
		{
			PerformCertificateAction(ActionType.ImportCertificate);
		}

		/// <summary>
		///     Shows Cert propeties form
		/// </summary>
		private void ViewCertificate()
		{
			// Uses the first selected row; the View commands are enabled only when exactly one
			// valid row is selected. The window title is that row's fType.
			X509CertificateWrapper cert = (dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper);
			CertProperties frm = new CertProperties(cert);
			frm.Text = (dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper).fType;            
			frm.ShowDialog();
		}


		/// <summary>
		///     Performs the selected certificate action
		/// </summary>
		/// <param name="actionType"></param>
		private void PerformCertificateAction(ActionType actionType, object[] parameters = null)
		{
			// Each case collects its targets from the grid with the rules UpdateButtonsAndStatus
			// uses and gets the user's choices from a sub-dialog. It then warns about the network
			// restart and runs a thread method in a modal progress window.
			switch(actionType)
			{
				case ActionType.ImportCertificate:
					// Candidates are all rows, selected or not, with DEFAULT status, leaving out
					// device certificates in the UNKNOWN area.
					List<X509CertificateWrapper> importableCertificatesList = new List<X509CertificateWrapper>();
					foreach (object row in dgvCert.Rows)
					{
						X509CertificateWrapper cert = (row as DataGridViewRow).DataBoundItem as X509CertificateWrapper;
						CERTIFICATE_STATUS_TYPE certStatus = cert.Status;
						if (certStatus.Equals(CERTIFICATE_STATUS_TYPE.DEFAULT))
						{
							//root certificate has installation area as unknown
							if (cert.Type != CertificateType.DEVICE || cert.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN)
							{
								importableCertificatesList.Add(cert);
							}
						}
					}
					ImportCertificateDlg importcert_dialog = new ImportCertificateDlg(importableCertificatesList);
					if (importcert_dialog.ShowDialog() == DialogResult.OK)
					{
						// This is the layout ImportThreadMethod reads back: type, file path,
						// installation area, password. For a root certificate, slot 3 stays null.
						parameters = new object[4];
						parameters[0] = ImportCertificateDlg.cType;
						parameters[1] = ImportCertificateDlg.cFilePath;
						switch (ImportCertificateDlg.cType)
						{
							case CertificateType.DEVICE:
								parameters[2] = ImportCertificateDlg.DeviceIArea;
								parameters[3] = ImportCertificateDlg.cFilePassword;
								break;
							case CertificateType.ROOT:
								parameters[2] = ImportCertificateDlg.RootIArea;
								break;
						}
						MessageBox.Show(LocalizeManager.GetLocalized("cert_network_restart_message"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// The first parameter goes to CreateProgress and the rest are appended in
						// order, so the thread method reads them at the same indexes.
						LoadingWindow progressDlg = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_sending_data_to_device"), true, true, ImportThreadMethod, parameters[0]);
						for (int i = 1; i < parameters.Length; i++)
							progressDlg.AddParameter(parameters[i]);
						progressDlg.IsWaitAfterCancel(true);
						progressDlg.ShowDialog();
					}
					break;
				case ActionType.DeleteCertificate:
					// Nothing happens unless the user answers Yes.
					DialogResult dr = MessageBox.Show(LocalizeManager.GetLocalized("cert_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dr != DialogResult.Yes) { return; }

					// Only selected valid certificates are deleted, leaving out device
					// certificates in the UNKNOWN area.
					List<X509CertificateWrapper> deleteList = new List<X509CertificateWrapper>();
					foreach (object row in dgvCert.SelectedRows)
					{
						X509CertificateWrapper cert = (row as DataGridViewRow).DataBoundItem as X509CertificateWrapper;
						CERTIFICATE_STATUS_TYPE certStatus = cert.Status;
						if (certStatus.Equals(CERTIFICATE_STATUS_TYPE.VALID))
						{
							//root certificate has installation area as unknown
							if (cert.Type != CertificateType.DEVICE || cert.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN)
							{
								deleteList.Add(cert);
							}
						}
					}

					MessageBox.Show(LocalizeManager.GetLocalized("cert_network_restart_message"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					LoadingWindow ld = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_sending_data_to_device"), true, true, DeleteThreadMethod, deleteList);
					ld.IsWaitAfterCancel(true);
					ld.ShowDialog();
					break;
				case ActionType.AssighnProtocols:
					// Only selected valid device certificates are passed to the assignment dialog.
					List<X509CertificateWrapper> assignList = new List<X509CertificateWrapper>();
					foreach (object row in dgvCert.SelectedRows)
					{
						X509CertificateWrapper cert = (row as DataGridViewRow).DataBoundItem as X509CertificateWrapper;
						CERTIFICATE_STATUS_TYPE certStatus = cert.Status;
						if (certStatus.Equals(CERTIFICATE_STATUS_TYPE.VALID))
						{
							if (cert.Type.Equals(CertificateType.DEVICE))
							{
								assignList.Add(cert);
							}
						}
					}

					AssignToProtocolsDlg dlg = new AssignToProtocolsDlg(assignList);
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						// The thread method reads index 0 as the device area and index 1 as the
						// list of protocols.
						parameters = new object[2]{AssignToProtocolsDlg.DeviceIArea, AssignToProtocolsDlg.AssignedProtocols};
						MessageBox.Show(LocalizeManager.GetLocalized("cert_network_restart_message"), this.Text, 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						LoadingWindow ad = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_sending_data_to_device"), 
							true, true, AssignTreadMethod, parameters[0]);
						ad.AddParameter(parameters[1]);
						ad.IsWaitAfterCancel(true);
						ad.ShowDialog();
						
					}
					else return;

					break;
				case ActionType.ShowSCEP:
				{
					X509CertificateWrapper item = dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper;
					DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea = item.DeviceInstallationArea;
					CERTIFICATE_STATUS_TYPE certStatus = item.Status;
				#region debug
					UIController.Log.Debug("CertificateSetupDlg->PerformCertificateAction() Clicked! Device Cert: " + certArea.ToString());
				#endregion debug
					// The dialog is shown only if it reports that it loaded. The list reloads only
					// when the dialog closes with OK.
					SCEPDlg scep_dlg = new SCEPDlg(uiController, certArea);

					if (scep_dlg.LoadControlOk && scep_dlg.ShowDialog(this) == DialogResult.OK)
					{
						RefreshList();			//RefreshList in centralaized manner, instead of SCEP dlg.
					}
					break;
				}
				case ActionType.AutoImport:
				{
					DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea = (dgvCert.SelectedRows[0].DataBoundItem as X509CertificateWrapper).DeviceInstallationArea;
					ProcessAutoImport(uiController, certArea);					
					break;
				}

			}
		}

		/// <summary>
		/// When enrollment is disconnected, the user is first warned about a restart, and the
		/// settings dialog opens only on a No answer. In every case, a restart reported by the
		/// dialog triggers a reload.
		/// </summary>
		private void ProcessAutoImport(UIController uiController, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
		{
			AutoImportSettingDlg dlg = new AutoImportSettingDlg(uiController, certArea);
			if (dlg.EnrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.disconnected)
			{
				if (dlg.WarnRestart() == DialogResult.No)
				{
					dlg.ShowDialog(this);
				}
			}
			else
			{
				dlg.ShowDialog(this);
			}
			if (dlg.ScepRestarted )
			{
				RefreshList();
			}
		}


		/// <summary>
		///     Does setup of device certificate to protocols association
		///     Executes in thread
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void AssignTreadMethod(IProgressSender progSender, object[] prms) {
			// Worker for protocol assignment. isError ends true if the device call fails or if the
			// network restart that follows fails; it decides whether the progress window stays
			// open and whether the list reloads.
			bool isError = false;

			try {
				// if we have propagated culture info to the Loader thread (not main UI) - we face an exception in case 
				// assemblies - copier plugins are loaded in it. In order to solve we move that culture stuff to main UI, 
				// so assemblies would be loaded in main UI thread without culture stuff.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				object installationArea = prms[0];
				object assignProtocols = prms[1];
				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
				// Same lock as LoadData, held until the finally block releases it.
				uiController.SyncObject.Enter();
				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
				string resultString, reason = string.Empty;

				// The title names the device area's localized resource and heads the result
				// message.
				string title = string.Format(LocalizeManager.GetLocalized("cert_action_assign"), LocalizeManager.GetLocalized(prms[0].ToString().ToLower()));
				try
				{
					UIController.Log.Debug("CertificateSetupDlg->AssignTreadMethod() installation Area = " + installationArea);
					// A single entry links the chosen device area with the array of protocols.
					CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] entry = new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[1] 
					{
						new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY() 
						{ certificate = (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)installationArea, protocol = (assignProtocols as List<ASSIGNMENT_PROTOCOL_TYPE>).ToArray()}
					};
					OperationResult result = uiController.CertificateController.AssignCertificateToProtocols(entry);

					UIController.Log.DebugFormat("CertificateSetupDlg->AssignTreadMethod() ", result);
					// OK maps to success. Any other result counts as an error, shown as cancelled
					// or failed, with a localized reason looked up from the result code.
					if (result.Result == Result.OK)
						resultString = LocalizeManager.GetLocalized("cert_result_success");
					else
					{
						isError = true;
						resultString = LocalizeManager.GetLocalized("cert_result_failed");
						if (result.Result == Result.CANCELLED)
							resultString = LocalizeManager.GetLocalized("cert_result_cancelled");
						reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
					}
				} catch (Exception ex)
				{
					UIController.Log.Debug("CertificateSetupDlg->AssignTreadMethod() Exception catch (0): ", ex);
					isError = true;
					resultString = LocalizeManager.GetLocalized("cert_result_failed");
					reason = (ex is CertificateControllerException)? LocalizeManager.GetLocalized(ex.Message): LocalizeManager.GetLocalized("cert_reason_unknown_error");
				}
				// add result to telegram file
				CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, title, resultString, reason, isError ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);

				// The network is restarted only after a successful assignment, and a failed
				// restart turns the whole run into an error.
				if(!isError) {
					// restart device
					isError = SendRestartCommand(progSender, uiController.DeviceID);
				}
				// On error the window stays open so the messages can be read; on success it
				// closes.
				if(isError) { //Either from export or restart port, there is one of them fail
					progSender.IsWaitAfterCancel(false); // Don't wait (in this case the window will be closed soon so don't need to wait). In other cases wait 1.5 seconds.
					progSender.ThreadFinished();
				} else {
					progSender.CloseProgress();
				}
			} catch(Exception ex) {
				#region debug
				UIController.Log.Error("CertificateSetupDlg->AssignTreadMethod() Exception catch (1): ", ex);
				#endregion debug

				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			} finally {
				uiController.SyncObject.Exit();
			}
			// Runs after the lock is released, since LoadData takes the same lock; skipped when
			// any step failed.
			if (!isError) RefreshList();			//RefreshList in centralaized manner, instead of Threadmethod
		}

		/// <summary>
		///     Does import of selected certificate, Executes in thread
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void ImportThreadMethod(IProgressSender progSender, object[] prms)
		{
			// Same flow as AssignTreadMethod, for importing one root or device certificate.
			bool isError = false;

			try
			{
				// if we have propagated culture info to the Loader thread (not main UI) - we face an exception in case 
				// assemblies - copier plugins are loaded in it. In order to solve we move that culture stuff to main UI, 
				// so assemblies would be loaded in main UI thread without culture stuff.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				// prms follows the layout built in PerformCertificateAction; the password is null
				// for root imports.
				CertificateType type = (CertificateType)prms[0];
				string fileName = prms[1] as string;
				object installationArea = prms[2];
				string password = prms[3] as string;

				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
				uiController.SyncObject.Enter();
				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
				string resultString, reason = string.Empty;

				string title = string.Format(LocalizeManager.GetLocalized("cert_action_import"), LocalizeManager.GetLocalized(prms[2].ToString().ToLower()));

				try
				{
					UIController.Log.Debug("CertificateSetupDlg->ImportThreadMethod() fileName = " + fileName);
					// Root certificates are imported without a password; all other types are
					// imported as device certificates with the password.
					OperationResult result = type.Equals(CertificateType.ROOT) ?
						uiController.CertificateController.ImportRootCertificate(fileName, (ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE)installationArea) :
						uiController.CertificateController.ImportDeviceCertificate(fileName, password, (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)installationArea);
					UIController.Log.DebugFormat("CertificateSetupDlg->ImportThreadMethod() ", result);
					if (result.Result == Result.OK)
						resultString = LocalizeManager.GetLocalized("cert_result_success");
					else
					{
						isError = true;
						resultString = LocalizeManager.GetLocalized("cert_result_failed");
						if (result.Result == Result.CANCELLED)
							resultString = LocalizeManager.GetLocalized("cert_result_cancelled");
						reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
					}
				} catch (Exception ex)
				{
					UIController.Log.Debug("CertificateSetupDlg->ImportThreadMethod() Exception catch (0): ", ex);
					isError = true;
					resultString = LocalizeManager.GetLocalized("cert_result_failed");
					reason = (ex is CertificateControllerException) ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("cert_reason_unknown_error");
				}

				// add result to telegram file
				CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, title, resultString, reason,
					isError ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);

				// A failed restart after a successful import also counts as an error, which blocks
				// the reload.
				if (!isError)
				{
					// restart device
					isError = SendRestartCommand(progSender, uiController.DeviceID);
				}

				if (isError)
				{
					progSender.IsWaitAfterCancel(false);

					progSender.ThreadFinished();
				}
				else
				{
					progSender.CloseProgress();
				}
			}
			catch (Exception ex)
			{
				#region debug
				UIController.Log.Error("CertificateSetupDlg->ImportThreadMethod() Exception catch (1): ", ex);
				#endregion debug

				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
			if (!isError) RefreshList();			// RefreshList in centralaized manner, instead of the ThreadMethod
		}		

		/// <summary>
		/// Does deletion of selected certificates, Executes in thread
		/// </summary>
		/// <param name="progSender"></param>
		/// <param name="prms"></param>
		private void DeleteThreadMethod(IProgressSender progSender, object[] prms) {
			// Deletes each certificate in turn. isError records any failed deletion and
			// deleteSucceed any successful one; neither is reset within the loop.
			bool isError = false;
			bool deleteSucceed = false;
			try {
				// if we have propagated culture info to the Loader thread (not main UI) - we face an exception in case 
				// assemblies - copier plugins are loaded in it. In order to solve we move that culture stuff to main UI, 
				// so assemblies would be loaded in main UI thread without culture stuff.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				List<X509CertificateWrapper> deletes = prms[0] as List<X509CertificateWrapper>;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
				uiController.SyncObject.Enter();
				progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));

				// Switches the progress bar to blocks, with one step per certificate.
				progSender.SetProgressMaximum(deletes.Count);
				progSender.ResetProgress();
				progSender.SetProgressType(ProgressBarStyle.Blocks);

				string templateOfDelete = LocalizeManager.GetLocalized("cert_action_deletion");
				int processedCount = 0;
				
				foreach (X509CertificateWrapper cert in deletes)
				{
					string resultString, reason = string.Empty;
					string title = string.Format(templateOfDelete, cert.fType); 

					try
					{
						// Cancel is honored between certificates; a deletion already in progress
						// completes.
						if (progSender.IsCanceled)
						{
							break;
						}
						// The Cancel button stays enabled only while more items follow. With 3
						// certificates it is enabled for the first and second (1<3, 2<3) and
						// disabled for the third (3<3 is false).
						if (progSender is LoadingWindow)
						{
							((LoadingWindow)progSender).SetCancelButtonEnable(processedCount + 1 < deletes.Count);
						}

						UIController.Log.Debug("CertificateSetupDlg->DeleteThreadMethod() certificate installation area" + cert.fType);
						// Non-device certificates are deleted by root area, device certificates by
						// device area.
						OperationResult result = cert.Type != CertificateType.DEVICE ?
						   uiController.CertificateController.DeleteRootCertificate(cert.RootInstallationArea) : uiController.CertificateController.DeleteDeviceCertificate(cert.DeviceInstallationArea);
						UIController.Log.DebugFormat("CertificateSetupDlg->DeleteThreadMethod() {0}", result);
						if (result.Result == Result.OK)
						{
							resultString = LocalizeManager.GetLocalized("cert_result_success");
							deleteSucceed = true;
						}
						else
						{
							isError = true;
							resultString = LocalizeManager.GetLocalized("cert_result_failed");
							if (result.Result == Result.CANCELLED)
								resultString = LocalizeManager.GetLocalized("cert_result_cancelled");
							reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
						}

					} catch (Exception ex)
					{
						UIController.Log.Debug("CertificateSetupDlg->DeleteThreadMethod() Exception catch (0): ", ex);
						isError = true;
						resultString = LocalizeManager.GetLocalized("cert_result_failed");
						reason = (ex is CertificateControllerException) ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("cert_reason_unknown_error");
					}
					// Counted whether the deletion succeeded, failed or threw.
					processedCount++;

					// add result to telegram file
					CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, title, resultString, reason,
						isError ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
					// One progress step per certificate, taken after its result message.
					progSender.IncrementProgress();


				}

				bool needRestart = false;
				// One network restart covers all deletions and runs if at least one succeeded.
				// needRestart then holds whether that restart failed.
				if (deleteSucceed)	//restart for only one success is enough to be safe. 
				{
					needRestart = SendRestartCommand(progSender, uiController.DeviceID);
				}
				// A failed restart keeps the window open, as an error does. Unlike in import and
				// assign, it does not set isError, so the list still reloads.
				if (isError | needRestart ) {
					progSender.IsWaitAfterCancel(false); // Don't wait (in this case the window will be closed soon so don't need to wait). In other cases wait 1.5 seconds.
					progSender.ThreadFinished();
				}
				else
				{
					progSender.CloseProgress();
				}
			} catch(Exception ex) {
				#region debug
				UIController.Log.Error("CertificateSetupDlg->DeleteThreadMethod() Exception catch (1): ", ex);
				#endregion debug

				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			} finally {
				uiController.SyncObject.Exit();
			}
			// Reload after the lock is released, when no deletion failed.
			if (!isError) RefreshList();
		}

		/// <summary>
		/// Shows the help topic of this dialog
		/// </summary>
		private void Help()
		{
			// English or Japanese help files use the new topic titles and all others the old ones;
			// both are looked up by this class's type name.
			if (WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
			}
			else
			{
				System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
			}
		}

		#region ContextMenu Handlers
		/// <summary>
		/// The context-menu items forward to the toolbar handlers, so both paths share one
		/// implementation.
		/// </summary>
		private void tsImportItem_Click(object sender, EventArgs e)
		{
			tsbImport_Click(sender, e);
		}

		private void tsDeleteItem_Click(object sender, EventArgs e)
		{
			tsbDelete_Click(sender, e);
		}

		private void tsViewItem_Click(object sender, EventArgs e)
		{
			tsbView_Click(sender, e);
		}

		private void tsAssignItem_Click(object sender, EventArgs e)
		{
			tsbAssignProtocol_Click(sender, e);
		}

		private void tsRefreshItem_Click(object sender, EventArgs e)
		{
			tsbRefresh_Click(sender, e);
		}

		private void tsSCEPItem_Click(object sender, EventArgs e)
		{
			tsbSCEP_Click(sender, e);
		}

		private void tsAutoImportItem_Click(object sender, EventArgs e)
		{
			tsbAutoImport_Click(sender, e);
		}

		private void dgvCert_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Ignores header clicks (row index -1) and any button other than the right one.
			if (e.RowIndex == -1 || e.Button != MouseButtons.Right)
				return;
			// Right-clicking inside the current selection keeps a multi-row selection for the
			// context menu.
			foreach (DataGridViewRow row in dgvCert.SelectedRows)
			{
				if (row.Index == e.RowIndex)
					return;
			}

			// row is not being selected
			foreach (DataGridViewRow row in dgvCert.SelectedRows)
			{
				// Otherwise the selection is replaced by the clicked row.
				row.Selected = false;
			}
			dgvCert.Rows[e.RowIndex].Selected = true;
		}

		private void dgvCert_MouseClick(object sender, MouseEventArgs e)
		{
			// Opens the context menu at the cursor; CellMouseClick has already adjusted the
			// selection.
			if (e.Button == MouseButtons.Right)
			{
				contextMenuStrip.Show(dgvCert, e.Location);
			}
		}
		#endregion		

		#endregion GUI Events

		private void CertificateSetupDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help();
		}

		private void tsbHelp_Click(object sender, EventArgs e)
		{
			Help();
		}

		/// <summary>
		/// Asks the controller to restart the device network and records the outcome as a device
		/// message. Returns true on failure and false on success.
		/// </summary>
		private bool SendRestartCommand(IProgressSender sender, string deviceId)
		{
			string resultString, reason = string.Empty;
			bool isError = false;
			
			#region debug
			UIController.Log.Debug("CertificateSetupDlg->SendRestartCommand() called...");
			#endregion

			// Starting result passed to TryToRestartNetwork together with true.
			OperationResult res = new OperationResult(Result.OK, Reason.OK);
			OperationResult result = uiController.CertificateController.TryToRestartNetwork(true, res);

			if (result.Result == Result.OK)
				resultString = LocalizeManager.GetLocalized("cert_result_success");
			else
			{
				isError = true;
				resultString = LocalizeManager.GetLocalized("cert_result_failed");
				if (result.Result == Result.CANCELLED)
					resultString = LocalizeManager.GetLocalized("cert_result_cancelled");
				reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
			}

			CoperUtilites.AddExtendedDeviceMessage(
				sender,
				deviceId,
				LocalizeManager.GetLocalized("restartNetwork"),
				resultString,
				reason,
				result.Result == Result.OK ? ProgressSenderIconList.successfully : ProgressSenderIconList.error);

			return isError;
		}

		/// <summary>
		/// Picks the branch taken in PerformCertificateAction.
		/// </summary>
		private enum ActionType
		{
			ImportCertificate,
			DeleteCertificate,
			AssighnProtocols,
			ShowSCEP,
			AutoImport
		}

	}
}
