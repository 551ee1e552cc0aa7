/*
 * Shows the HyPAS applications installed on a device in a grid and lets the user install,
 * activate, deactivate and uninstall them. The list is read on a thread-pool thread and written
 * row by row into the Applications table of a typed DataSet, which the grid shows through a
 * BindingSource. Each device action runs its worker method inside a LoadingWindow. Each worker
 * takes uiController.SyncObject, reports one message per application through
 * CoperUtilites.AddExtendedDeviceMessage, releases the lock and then calls RefreshList, which
 * moves to the UI thread and reloads the grid. The filter box and grid selection feed
 * UpdateButtonsAndStatus, which decides which commands are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.HyPAS.Resources;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Exceptions;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Applications.HyPAS.Properties;
using Fenvevo.Core.Workbench;
using System.Data;
using Fenvevo.Device.Controllers.HyPASController.WSDL;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
	/// <summary>
	/// HyPASDlg is the class that implements dialog in the Control Center window to which user can
    /// install, activate, deactivate and uninstall HyPAS applications
	/// </summary>
	public class HyPASDlg : Form
	{
		/// <summary>
		/// Column names used to build the BindingSource filter expression in ApplyFilter. They must
		/// match the DataPropertyName of the bound name and version columns ("Name" and "Version")
		/// or the filter will not match those columns.
		/// </summary>
		private static readonly string AppNameColumnName = "Name";
	    private static readonly string AppVersionColumnName = "Version";

        /// <summary>
        /// Source of the device controller, serial number, device ID and SyncObject. The SyncObject
        /// is entered by LoadData and by every action worker, so device operations from this dialog
        /// never overlap.
        /// </summary>
        private readonly UIController uiController;
        /// <summary>
        /// Key under which the window manager tracks this dialog; HyPasDialogFormClosed removes the
        /// entry when it is not null.
        /// </summary>
        private readonly string dialogKey;        
        /// <summary>
        /// True only while ApplyFilter assigns bndsApplications.Filter. Rebinding can raise
        /// SelectionChanged, and this flag makes DataDridViewAppsSelectionChanged skip
        /// UpdateButtonsAndStatus until ApplyFilter calls it once at the end.
        /// </summary>
        private bool filterSetting;
        private Form formToCenterWith;
        /// <summary>
        /// Set by CancelLoading and cleared by RefreshList. AddApplicationToGrid checks it so that
        /// rows arriving after a cancel or close are dropped.
        /// </summary>
        private bool dataLoadCanceled;
        private bool dataLoaded;        
        private Panel panelInfo;
        private SimpleProgress progress;
        private Panel panelInfoLabel;
        private Label labelModelName;
        private Panel panelControl;
        private Label lblAppSelected;
        private Button buttonClose;
        private Panel panelToolBox;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonInstall;
        private ToolStripButton toolStripButtonUninstall;
        private ToolStripButton toolStripButtonActivate;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonClearFilter;
        private ToolStripTextBoxCtrlA toolStripTextBoxFilterValue;
        private ToolStripComboBox toolStripComboBoxFilter;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButtonHelp;
        private Panel panelData;
        private DataGridView dgvApps;
        private BindingSource bndsApplications;
        private ApplicationsDataSet applicationsDataSet;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemInstall;
        private ToolStripMenuItem toolStripMenuItemUninstall;
        private ToolStripMenuItem toolStripMenuItemActivate;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        private OpenFileDialog openFileDialog;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn licenseStrColumn;
        private ToolStripButton toolStripButtonDeactivate;
        private ToolStripMenuItem toolStripMenuItemDeactivate;
        private System.ComponentModel.IContainer components = null;

        #region Dialog Constructor

	    /// <summary>
        /// Initializes a new instance of HyPAS dialog window
        /// </summary>
        /// <param name="pUIController">UI controller object. Used for ui to device communication</param>
        /// <param name="pDialogKey">Unique key of dialog window</param>
        public HyPASDlg(UIController pUIController, string pDialogKey)
		{
			uiController = pUIController;
            dialogKey = pDialogKey;

			InitializeComponent();
			WindowManager.SetFormIcon(this);

			// The insertion order fixes the meaning of SelectedIndex in ApplyFilter: 0 is all
			// fields, 1 is name and 2 is version. Setting index 0 raises SelectedIndexChanged, and
			// because the handler is already wired in InitializeComponent, ApplyFilter runs once
			// with empty text and removes any filter.
			toolStripComboBoxFilter.Items.Insert(0, StringResource.hypas_filter_all_fields);
			toolStripComboBoxFilter.Items.Insert(1, StringResource.hypas_filter_application_name);
            toolStripComboBoxFilter.Items.Insert(2, StringResource.hypas_filter_application_version);
			toolStripComboBoxFilter.SelectedIndex = 0;
			// The clear-filter button is usable only when there is text to clear.
			// ToolStripTextBoxFilterValueTextChanged keeps it in step afterwards.
			toolStripButtonClearFilter.Enabled = toolStripTextBoxFilterValue.Text.Length != 0;
			// Deactivate commands are shown only when the controller is a SoapHyPASController. The
			// enabled state is still computed in UpdateButtonsAndStatus either way.
			bool visibility = uiController.Controller is SoapHyPASController;
			toolStripButtonDeactivate.Visible = visibility;
			toolStripMenuItemDeactivate.Visible = visibility;
		}

		#endregion Constructor

		#region Properties & Methods

	    /// <summary>
	    /// Write-only; the text goes straight into the model label in the info panel.
	    /// </summary>
	    public string DeviceInfo
	    {
		    set
		    {
			    labelModelName.Text = value;
		    }
	    }

	    /// <summary>
        /// Form for HyPAS window that will provide position of that window
        /// <para>Set this to MainUI form or other this method to position the form
        /// into the center of that form</para>
        /// </summary>
        public Form FormToCenterWith
        {
            // Read by HyPasDialogLoad; when null the form keeps its default position.
            get { return formToCenterWith; }
            set { formToCenterWith = value; }
        }

		/// <summary>
		/// Refresh list of installed applications
		/// </summary>
		private void RefreshList()
		{
		    // The job threads call this method, so the UI work is moved to the UI thread.
		    if (InvokeRequired)
		    {
		        // Invoke blocks the worker thread until the UI thread has run this method, so the
		        // worker's lock is already released and the refresh starts only after this call
		        // completes.
		        Invoke(new Action(RefreshList));
		        return;
		    }
		    // Button state and the "selected" label are recomputed before the table is emptied by
		    // the new load.
		    UpdateButtonsAndStatus();
			// The flag is cleared before queuing so that AddApplicationToGrid accepts rows from
			// this new load.
			dataLoadCanceled = false;
			// LoadData runs on a pool thread; every UI access inside it goes through the
			// marshalling helpers.
			ThreadPool.QueueUserWorkItem(LoadData);
		}

		/// <summary>
		/// Load data from printer. This method is executed in separate thread.
		/// </summary>
		private void LoadData(object o)
		{
			UIController.Log.Debug("HyPASDlg->LoadData() Started ");
			try
			{
				// Gives the worker thread the same UI culture as its current culture, so
				// LocalizeManager lookups on this thread produce the expected language.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				// Controls are disabled and the table emptied before the lock is taken. Both
				// helpers marshal to the UI thread themselves.
				SetEnableDisable(false);
				ClearData();
			    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                // Waits here while an install or other operation holds the lock. The lock is
                // released in the finally block below.
                uiController.SyncObject.Enter();

				dataLoaded = false;
				UIController.Log.Debug("HyPASDlg->LoadData() Start reading application list...");
				// Each returned application is pushed to the grid one at a time.
				// AddApplicationToGrid drops rows once dataLoadCanceled is set or the form is
				// disposing.
				List<ApplicationValue> applications = uiController.Controller.GetInstalledApplications();
                UIController.Log.Debug("HyPASDlg->LoadData() Applications number = " + applications.Count);
                foreach (ApplicationValue application in applications)
				{
                    UIController.Debug("HyPASDlg->LoadData() appliation ", application);
                    AddApplicationToGrid(application);                    
				}
				dataLoaded = true;
			}
			catch (Exception ex)
			{
                UIController.Log.Debug("HyPASDlg->LoadData() (1) Exception catch : ", ex);
				// A HyPASControllerException carries a localization key as its message; any other
				// exception becomes the generic unknown-error text.
				var error = ex is HyPASControllerException ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                ShowMessage(string.Format(LocalizeManager.GetLocalized("hypas_application_list_load_error"), error));
			}
			finally
			{
                // Each cleanup step has its own try block, so a failure here does not stop the
                // lock release and re-enabling below. The progress control may already have been
                // disposed by OnClosing.
                try
                {
					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);                    
                }
				catch (Exception ex)
				{
				}
				try
				{
					uiController.SyncObject.Exit();
                    SetEnableDisable(true);                                     
				}
				catch (Exception ex)
                {
                }
            }
            UIController.Log.Debug("HyPASDlg->LoadData() Ended");
        }

		/// <summary>
		/// Cancel data load from printer.
		/// </summary>
		private void CancelLoading()
		{
            // Asks the shared SyncObject to stop the running operation, then sets the flag that
            // makes AddApplicationToGrid ignore further rows.
            uiController.SyncObject.TryStopOperation(false);
		    dataLoadCanceled = true;
		}

        /// <summary>
        /// Change the "enable" state of all the buttons on HyPAS Dialog Window
        /// </summary>
        /// <param name="value">boolean value indicates to either enable or disable the buttons</param>
        private void SetEnableDisable(bool value)
		{
		    try
            {
               
                // Callable from any thread; from a worker it re-enters itself on the UI thread
                // with the same value.
                if (InvokeRequired)
                {
                    Invoke(new Action<bool>(SetEnableDisable), new object[] { value });
                    return;
                }
                toolStripButtonRefresh.Enabled = value;
                // Disabling the whole tool strip, context menu and grid blocks every command and
                // selection change while a load is running.
                toolStrip1.Enabled = value;
                contextMenuStrip.Enabled = value;
                dgvApps.Enabled = value;
				dgvApps.PerformLayout();
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("HyPASDlg->SetEnableDisable() Exception catch: ", ex);
            }
        }

        /// <summary>
        /// Clear all the data on the data grid view.
        /// </summary>
        private void ClearData()
        {
            try
            {
                // Clearing the first table of the DataSet empties the grid through the
                // BindingSource. From a worker thread the call is forwarded to the UI thread.
                if (InvokeRequired)
                    Invoke(new Action(ClearData));
                else
                {
                    applicationsDataSet.Tables[0].Clear();
                }
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("HyPASDlg->ClearData() Exception catch: ", ex);
            }
        }

        /// <summary>
        /// Add a row of information at the table in the indicated application.
        /// </summary>
        /// <param name="application">The application to extract the data.</param>
        private void AddApplicationToGrid(ApplicationValue application)
        {
            // The first check avoids marshalling at all for a form that is gone or a load that was
            // cancelled.
            if (IsDisposed || Disposing || dataLoadCanceled) return;

            if (InvokeRequired)
            {
                try
                {
                    // Invoke can throw if the form's handle is destroyed while the call is
                    // pending. That case is logged and the row is dropped.
                    Invoke(new Action<ApplicationValue>(AddApplicationToGrid), new object[] { application });
                }
                catch (Exception ex)
                {
                    UIController.Log.Debug("HyPASDlg->AddApplicationToGrid() Exception catch: ", ex);
                }
            }
            else
            {
                // Checked again on the UI thread because the form can close, or the load can be
                // cancelled, while the invocation waits in the queue.
                if (IsDisposed || Disposing || dataLoadCanceled) return;

                string licenseString = string.Empty;
                // The display text depends on the state: Official gives the official label, Demo
                // gives the trial label, and any other state leaves the license text empty.
                if (application.ApplicationState == ApplicationValue.EState.Official)
                    licenseString = LocalizeManager.GetLocalized("hypas_license_official");
                else if (application.ApplicationState == ApplicationValue.EState.Demo)
                    licenseString = LocalizeManager.GetLocalized("hypas_license_trial");
                // The numeric state is stored in the License column, and UpdateButtonsAndStatus
                // and CanDeactivateApplication read it from there. Adding the row raises the
                // grid's RowsAdded event, which refreshes the button state.
                applicationsDataSet.Applications.AddApplicationsRow(
                    application.ApplicationID,
                    application.ApplicationName,
                    application.ApplicationVersion,
                    (int)application.ApplicationState,
                    licenseString);
            }
        }

        /// <summary>
        /// Show error message box over the HyPAS dialog window.
        /// The messages are extracted from the resources based on the specific culture.
        /// </summary>
        /// <param name="key">Key of the message to show at the HyPAS dialog window.</param>
        private void ShowMessage(string key)
        {
            // The argument is treated as a resource key and localized before it is shown, with the
            // form's caption as the title.
            MessageBox.Show(LocalizeManager.GetLocalized(key), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Install application to the device.
        /// </summary>
        private void InstallApp()
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The package is validated before its description is read; an invalid file only
                // produces an error box.
                if (CommonHyPasController.IsPackageValid(openFileDialog.FileName))
                {
                    PkgInfo packageDescription = UIController.GetLocalizedPackageInfo(openFileDialog.FileName);

                    if (MessageBox.Show(
                        string.Format(LocalizeManager.GetLocalized("hypas_confirm_install"),
                                      packageDescription.ApplicationName, packageDescription.ApplicationVersion),
                        LocalizeManager.GetLocalized("hypas_confirm_install_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        // The file name becomes prms[0] and AddParameter appends the package
                        // description as prms[1]. InstallThreadMethod reads them in that order.
                        // ShowDialog blocks until the worker closes the window.
                        LoadingWindow wnd = UIController.CreateProgress(LocalizeManager.GetLocalized("hypas_sending_data_to_device"), true, true, InstallThreadMethod, openFileDialog.FileName);                        
                        wnd.AddParameter(packageDescription);
                        wnd.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("hypas_invalid_package_file"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }                
            }            
        }

        /// <summary>
        /// It optains the result of the action after the package is installed.
        /// </summary>
        /// <param name="progSender">The class that holds informations while the window is activate.</param>
        /// <param name="prms">List of the necessary parameters.</param>        
        private void InstallThreadMethod(IProgressSender progSender, object[] prms)         
        {
            try
            {            
           Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            string fileName = prms[0] as string;
            PkgInfo packageDescription = prms[1] as PkgInfo;

            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_please_wait"));
            // The "please wait" header is shown first because Enter can block while a list load or
            // another action holds the lock.
            uiController.SyncObject.Enter();
            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_sending_data_header"));
                bool isError = false;
                string status;
                string reason = string.Empty;
            string messageText = string.Format(LocalizeManager.GetLocalized("hypas_action_installing"), packageDescription.ApplicationName, packageDescription.ApplicationVersion);
            try
            {
                UIController.Log.Debug("HyPASDlg->InstallThreadMethod() fileName = " + fileName);
                HyPasResult result = uiController.Controller.Install(fileName, UIController.IppsPath);
                UIController.Debug("HyPASDlg->InstallThreadMethod() ", result);
                // Result codes: 0 is success, 2 is cancelled, and any other value is failed. For
                // any non-zero result the reason code is mapped through GetReasonByCode to a
                // resource key.
                if (result.Result == 0)
                    status = LocalizeManager.GetLocalized("hypas_result_success");
                else
                {
                    isError = true;
                    status = LocalizeManager.GetLocalized("hypas_result_failed");
                    if (result.Result == 2)
                        status = LocalizeManager.GetLocalized("hypas_result_cancelled");
                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));                    
                }
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("HyPASDlg->InstallThreadMethod() Exception catch (0): ", ex);
                isError = true;
                status = LocalizeManager.GetLocalized("hypas_result_failed");
                        reason = ex is HyPASControllerException ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("hypas_reason_unknown_error");        
                    }                    
                    // One message line per install, marked with the error icon only when something
                    // failed.
                    CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, messageText, status, reason, isError ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
                    // On error the window stays open for the user to read the result; on success
                    // it closes itself.
                    if (isError)
                progSender.ThreadFinished();
                    else
                        progSender.CloseProgress();                        
            }
            catch(Exception ex)
            {
                UIController.Log.Error("HyPASDlg->InstallThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            progSender.ThreadFinished();
        }
            finally
            {
                // Releases the lock taken above whether the install succeeded or threw.
                uiController.SyncObject.Exit();
            }
            // Reloads the list after the lock is released; RefreshList moves itself to the UI
            // thread.
            RefreshList();
        }

        /// <summary>
        /// Uninstall application from the device.
        /// </summary>
        private void UninstallApp()
        {
            if (MessageBox.Show(LocalizeManager.GetLocalized("hypas_confirm_uninstall"), LocalizeManager.GetLocalized("hypas_confirm_uninstall_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The selected DataRow objects are captured now and handed to the worker as prms[0].
            var appList = GetSelectedRows();            
            LoadingWindow wnd = UIController.CreateProgress(LocalizeManager.GetLocalized("hypas_sending_data_to_device"), true, false, UninstallThreadMethod, appList);
            // Uninstall and deactivate both switch this on before showing the window; their
            // workers switch it off again only when an error occurred.
            wnd.IsWaitAfterCancel(true);            
            wnd.ShowDialog();            
        }

        /// <summary>
        /// It optains the result of the action after the software is uninstalled.
        /// </summary>
        private void UninstallThreadMethod(IProgressSender progSender, object[] prms)         
        {
            try
            {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<ApplicationsDataSet.ApplicationsRow> appList = prms[0] as List<ApplicationsDataSet.ApplicationsRow>;

            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_please_wait"));
            uiController.SyncObject.Enter();
            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_sending_data_to_device"));
            // One progress step per application, incremented after each attempt whether it
            // succeeded or failed.
            progSender.SetProgressMaximum(appList.Count);
            progSender.ResetProgress();
            progSender.SetProgressType(ProgressBarStyle.Blocks);

            bool isErrorOccurred = false;            
            string messageTemplate = LocalizeManager.GetLocalized("hypas_action_uninstalling");
            int index = 0;
            foreach (ApplicationsDataSet.ApplicationsRow appRow in appList)
            {                
                string status, reason = string.Empty;
                string messageText = string.Format(messageTemplate, appRow.Name, appRow.Version);
                try
                {
                    // Cancellation is checked before each application. Applications already
                    // processed stay uninstalled and the rest are skipped.
                    if (progSender.IsCanceled)
                    {                        
                        break;
                    }
                    if (progSender is LoadingWindow)
                        ((LoadingWindow)progSender).SetCancelButtonEnable(index + 1 < appList.Count);
                    UIController.Log.Debug("HyPASDlg->UninstallThreadMethod() application ID " + appRow.ID);
                    HyPasResult result = uiController.Controller.Uninstall(appRow.ID, UIController.IppsPath);
                    UIController.Debug("HyPASDlg->UninstallThreadMethod() ", result);
                    if (result.Result == 0)
                        status = LocalizeManager.GetLocalized("hypas_result_success");
                    else
                    {
                        // Once set, the flag stays true for the rest of the loop, so later
                        // messages also get the error icon and the window stays open at the end.
                        isErrorOccurred = true;
                        status = LocalizeManager.GetLocalized("hypas_result_failed");
                        if (result.Result == 2)
                            status = LocalizeManager.GetLocalized("hypas_result_cancelled");
                        reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));                        
                    }                    
                }
                catch (Exception ex)
                {
                    UIController.Log.Debug("HyPASDlg->UninstallThreadMethod() Exception catch (0): ", ex);
                    isErrorOccurred = true;
                    status = LocalizeManager.GetLocalized("hypas_result_failed");
                    reason = ex is HyPASControllerException ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                }
                index++;
                CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, messageText, status, reason, isErrorOccurred ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
                progSender.IncrementProgress();
            }
            // The window stays open if any application failed, and closes by itself when all
            // succeeded or when none was processed.
            if (isErrorOccurred)
            {
                progSender.IsWaitAfterCancel(false);
                progSender.ThreadFinished();
            }
            else
                progSender.CloseProgress();
            }
            catch (Exception exception)
            {
                UIController.Log.Error("HyPASDlg->UninstallThreadMethod() Exception catch (1): ", exception);
                progSender.SendMessage(exception.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
            uiController.SyncObject.Exit();
            }
            RefreshList();
        }

        /// <summary>
        /// Activate application on device.
        /// </summary>
        private void ActivateApp()
        {
            var selected = GetSelectedRows();
            // Activation works on exactly one application, which matches the canActivate rule in
            // UpdateButtonsAndStatus.
            if (selected.Count != 1)
                return;
            var appRow = selected[0];
            // The key dialog is disposed when the block ends, after the progress window has
            // already been shown and closed.
            using (EnterKeyDlg dlg = new EnterKeyDlg())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {                    
                    // Parameters are read by ActivateThreadMethod in this order: row as prms[0],
                    // UseActivationKey as prms[1], ActivationKey as prms[2].
                    LoadingWindow wnd = UIController.CreateProgress(LocalizeManager.GetLocalized("hypas_sending_data_to_device"), true, true, ActivateThreadMethod,
                        appRow);
                    wnd.AddParameter(dlg.UseActivationKey);
                    wnd.AddParameter(dlg.ActivationKey);
                    wnd.ShowDialog();
                }                
            }
        }

        /// <summary>
        /// It optains the result of the action after the software is activated in the printer.
        /// </summary>
        private void ActivateThreadMethod(IProgressSender progSender, object[] prms)         
        {
            try
            {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ApplicationsDataSet.ApplicationsRow appRow = prms[0] as ApplicationsDataSet.ApplicationsRow;
            bool useActivationKey = (bool)prms[1];
            string activationKey = prms[2] as string;

            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_please_wait"));
            uiController.SyncObject.Enter();
            progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_sending_data_to_device"));

                bool isError = false;
                string status;
                string reason = string.Empty;
            string messageText = string.Format(LocalizeManager.GetLocalized("hypas_action_activating"), appRow.Name, appRow.Version);
                try
                {
            // Dashes are removed before sending, e.g. "ABCD-EFGH" becomes "ABCDEFGH". A null key
            // is passed through unchanged.
            if (activationKey != null)
                activationKey = activationKey.Replace("-", string.Empty);
            UIController.Log.Debug("HyPASDlg->ActivateThreadMethod() serial number = " + uiController.SerialNumber + " application ID " + appRow.ID);
                    // Activation is tied to the device's serial number taken from the UI
                    // controller.
                    HyPasResult result = uiController.Controller.Activate(uiController.SerialNumber, appRow.ID, activationKey, UIController.IppsPath, false);
                    UIController.Debug("HyPASDlg->ActivateThreadMethod() ", result);
                    if (result.Result == 0)
                        status = LocalizeManager.GetLocalized("hypas_result_success");
                    else
                    {                        
                        isError = true;
                        status = LocalizeManager.GetLocalized("hypas_result_failed");
                        if (result.Result == 2)
                            status = LocalizeManager.GetLocalized("hypas_result_cancelled");
                        reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));                        
                    }                    
                }
                catch (Exception ex)
                {
                    UIController.Log.Debug("HyPASDlg->ActivateThreadMethod() Exception catch (0): ", ex);
                    isError = true;
                    status = LocalizeManager.GetLocalized("hypas_result_failed");
                    reason = ex is HyPASControllerException ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                }                  
                CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, messageText, status, reason, isError ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
                // As with install, a failure leaves the window open and success closes it.
                if (isError)
                progSender.ThreadFinished();
                else
                    progSender.CloseProgress();                    
        }
            catch(Exception ex)
            {
                UIController.Log.Error("HyPASDlg->ActivateThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
            uiController.SyncObject.Exit();
            }
            RefreshList();
        }

		/// <summary>
		/// Deactivate application on device.
		/// </summary>
		private void DeactivateApp()
		{
			var confirmDialog = MessageBox.Show(LocalizeManager.GetLocalized("hypas_confirm_deactivate"),
							  LocalizeManager.GetLocalized("hypas_confirm_deactivate_header"),
							  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (confirmDialog != DialogResult.Yes)
				return;
			var selected = GetSelectedRows();
			// Only rows whose License state passes CanDeactivateApplication are sent. If none
			// qualify, no window is opened.
			var selectedFiltered = new List<ApplicationsDataSet.ApplicationsRow>();
			foreach (var application in selected)
			{
				if (CanDeactivateApplication(application))
				{
					selectedFiltered.Add(application);
				}
			}

			if (selectedFiltered.Count > 0)
			{
				LoadingWindow wnd = UIController.CreateProgress(LocalizeManager.GetLocalized("hypas_sending_data_to_device"), true, false, 
					DeactivateThreadMethod, selectedFiltered);
				wnd.IsWaitAfterCancel(true);
				wnd.ShowDialog();
			}
		}

		/// <summary>
		/// It optains the result of the action after the package is deactivated.
		/// </summary>
		private void DeactivateThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				List<ApplicationsDataSet.ApplicationsRow> appList = prms[0] as List<ApplicationsDataSet.ApplicationsRow>;
				string key = string.Empty;

				progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_please_wait"));
				uiController.SyncObject.Enter();
				progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_sending_data_to_device"));
				// Same progress and cancel handling as UninstallThreadMethod: one step per
				// application and a cancel check before each one.
				progSender.SetProgressMaximum(appList.Count);
				progSender.ResetProgress();
				progSender.SetProgressType(ProgressBarStyle.Blocks);

				bool isErrorOccurred = false;
				string messageTemplate = LocalizeManager.GetLocalized("hypas_action_deactivating");
				int index = 0;
				foreach (ApplicationsDataSet.ApplicationsRow appRow in appList)
				{
					string status, reason = string.Empty;
					string messageText = string.Format(messageTemplate, appRow.Name, appRow.Version);
					try
					{
						if (progSender.IsCanceled)
						{
							break;
						}
						if (progSender is LoadingWindow)
						{
							((LoadingWindow)progSender).SetCancelButtonEnable(index + 1 < appList.Count);
						}
						UIController.Log.Debug("HyPASDlg->DeactivateThreadMethod() application ID " + appRow.ID);
						// Each application is deactivated with the device serial number and the
						// key declared above.
						HyPasResult result = uiController.Controller.Deactivate(uiController.SerialNumber, appRow.ID, key, UIController.IppsPath);
						UIController.Debug("HyPASDlg->DeactivateThreadMethod() ", result);
						if (result.Result == 0)
						{
							status = LocalizeManager.GetLocalized("hypas_result_success");
						}
						else
						{
							isErrorOccurred = true;
							status = LocalizeManager.GetLocalized("hypas_result_failed");
							if (result.Result == 2)
							{
								status = LocalizeManager.GetLocalized("hypas_result_cancelled");
							}
							reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
						}
					}
					catch (Exception ex)
					{
						UIController.Log.Debug("HyPASDlg->UninstallThreadMethod() Exception catch (0): ", ex);
						isErrorOccurred = true;
						status = LocalizeManager.GetLocalized("hypas_result_failed");
						reason = ex is HyPASControllerException ? LocalizeManager.GetLocalized(ex.Message) : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
					}
					index++;
					CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, messageText, status, reason, isErrorOccurred ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
					progSender.IncrementProgress();
				}
				// Any failure keeps the window open; otherwise it closes itself.
				if (isErrorOccurred)
				{
					progSender.IsWaitAfterCancel(false);
					progSender.ThreadFinished();
				}
				else
					progSender.CloseProgress();
			}
			catch (Exception exception)
			{
				UIController.Log.Error("HyPASDlg->UninstallThreadMethod() Exception catch (1): ", exception);
				progSender.SendMessage(exception.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
			// Runs after the lock is released, so the reload in LoadData can take the lock.
			RefreshList();
		}

		/// <summary>
        /// Indicate the Open Help for the specified topic in the HyPAS window
        /// </summary>
	    private static void Help()
		{
			// Opens the fixed help topic from the workbench help file, with a new Form as the help
			// window's parent.
			System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "76195.html");
		}

		#endregion // Commands

		#region Bindings

		#region Filter

        /// <summary>
        /// Add filter in the filter search with a string. The location of 
        /// filter is based on the given conditions.
        /// </summary>
		private void ApplyFilter()
		{
			// Clears the selection first so the status and buttons are not computed from rows the
			// new filter may hide.
			foreach (DataGridViewRow row in dgvApps.SelectedRows) row.Selected = false;

			// Apply filter to data
			var pattern = toolStripTextBoxFilterValue.Text;
			// The user text goes through ConvertHelper.EscapeLikeValue before it is placed inside
			// the quoted LIKE pattern.
			pattern = ConvertHelper.EscapeLikeValue(pattern);
			// Empty text removes the filter instead of building an expression.
			if (string.Empty.Equals(pattern))
				bndsApplications.RemoveFilter();
			else
			{	
					string filter = string.Empty;
					switch (toolStripComboBoxFilter.SelectedIndex)
					{
						case 0:
                            // Example for index 0 with text "1.2": the filter is "Name like
                            // '%1.2%' or Version like '%1.2%' ".
                            filter = AppNameColumnName + " like '%" + pattern + "%' "; 
                            filter += "or " + AppVersionColumnName + " like '%" + pattern + "%' ";
							break;
						case 1:
                            filter = AppNameColumnName + " like '%" + pattern + "%' ";
							break;
                        case 2:
                            filter = AppVersionColumnName +" like '%" + pattern + "%' ";
							break;
					}
					// The flag brackets the assignment so selection events raised by rebinding are
					// ignored.
					filterSetting = true;
					bndsApplications.Filter = filter;
					filterSetting = false;
			}
			dgvApps.Refresh();
			// Counts and button states are updated once, after the filter has been applied.
			UpdateButtonsAndStatus();
		}

		#endregion // Filter

		#region Other Bindings

        /// <summary>
        /// Update the status and buttons in the HyPAS dialog window.
        /// </summary>
		private void UpdateButtonsAndStatus()
		{
		    var selected = GetSelectedRows();
		    // Shows the selected count and the visible row count, each formatted with group
		    // separators for the current UI culture.
		    lblAppSelected.Text = string.Format(LocalizeManager.GetLocalized("hypas_applications_selected"),
		                                        selected.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
		                                        dgvApps.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture));
            // The filter controls stay enabled while any text is present even if no rows are
            // shown, so a filter that hides every row can still be changed.
            toolStripComboBoxFilter.Enabled = toolStripTextBoxFilterValue.Enabled = !string.IsNullOrEmpty(toolStripTextBoxFilterValue.Text) || dgvApps.Rows.Count != 0;
            // Install never depends on the selection.
            toolStripButtonInstall.Enabled = toolStripMenuItemInstall.Enabled = true;
            toolStripButtonUninstall.Enabled = toolStripMenuItemUninstall.Enabled = selected.Count > 0;
            // Activation needs exactly one selected row whose state is not Official; Demo and
            // other states qualify.
            var canActivate = selected.Count == 1 && selected[0].License != Convert.ToInt32(ApplicationValue.EState.Official);
			var canDeactivate = false;
			if (selected.Count > 0)
			{
				// Deactivation is offered when at least one selected row can be deactivated.
				// DeactivateApp later skips the rows that cannot.
				canDeactivate = selected.Any(CanDeactivateApplication);
			}
            toolStripButtonActivate.Enabled = toolStripMenuItemActivate.Enabled = canActivate;
			toolStripButtonDeactivate.Enabled = toolStripMenuItemDeactivate.Enabled = canDeactivate;
		}

		/// <summary>
        /// Verify if the previous state of the selected application may activate
        /// the HyPAS deactivation.
		/// </summary>
        /// <param name="applicationRow">Selected application.</param>
        /// <returns>Returns true if the state previous to the deactivation is valid.</returns>
        private static bool CanDeactivateApplication(ApplicationsDataSet.ApplicationsRow applicationRow)
		{
			// Reads the numeric state stored in the License column by AddApplicationToGrid and
			// accepts only Official or Demo.
			var state = ((ApplicationValue.EState)applicationRow.License);
			return state == ApplicationValue.EState.Official || state == ApplicationValue.EState.Demo;
		}

        /// <summary>
        /// Extract the selected rows of a specified collection.
        /// </summary>
        /// <returns>List of selected rows of the collection specified.</returns>
        private List<ApplicationsDataSet.ApplicationsRow> GetSelectedRows()
		{
			var selected = new List<ApplicationsDataSet.ApplicationsRow>();
			DataGridViewSelectedRowCollection rows = dgvApps.SelectedRows;
			foreach (DataGridViewRow row in rows)
			{
				try
				{
					 // A selected row that cannot be cast to an Applications row is deselected and
					 // left out of the result.
					 selected.Add((ApplicationsDataSet.ApplicationsRow)((DataRowView)row.DataBoundItem).Row);
				}
				catch (Exception ex)
				{
				  row.Selected = false;
				}
			}
			return selected;
		}

		#endregion // Other Bindings

		#endregion //Bindings

		#region Base UserControl Events

        /// <summary>
        /// Dispose the current objects used by the HyPAS dialog window.
        /// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The progress control is disposed before the load is cancelled, which is why LoadData
			// guards its own progress call in a try block.
			progress.Dispose();
			CancelLoading();
			base.OnClosing(e);
		}

		#endregion Base UserControl Events

		#region FormEvents

		void ToolStripButtonInstallClick(object sender, EventArgs e)
		{
			InstallApp();
		}

		void ToolStripButtonUninstallClick(object sender, EventArgs e)
		{
			UninstallApp();
		}

		void ToolStripButtonActivateClick(object sender, EventArgs e)
		{
			ActivateApp();
		}

		void ToolStripButtonDeactivateClick(object sender, EventArgs e)
		{
			DeactivateApp();
		}

		void ToolStripButtonRefreshClick(object sender, EventArgs e)
		{
			RefreshList();
		}

        void ToolStripButtonHelpClick(object sender, EventArgs e)
		{
			Help();
		}

		void ToolStripComboBoxFilterSelectedIndexChanged(object sender, EventArgs e)
		{
			ApplyFilter();
		}

		void ToolStripButtonClearFilterClick(object sender, EventArgs e)
		{
			// Clearing the text raises TextChanged, which disables this button and removes the
			// filter.
			toolStripTextBoxFilterValue.Text = string.Empty;
		}

		void ToolStripTextBoxFilterValueTextChanged(object sender, EventArgs e)
		{
			toolStripButtonClearFilter.Enabled = toolStripTextBoxFilterValue.Text.Length > 0;
			ApplyFilter();
		}

		void ButtonCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		void HyPasDialogFormClosed(object sender, FormClosedEventArgs e)
		{
			// Dialogs created without a key were not registered, so there is nothing to remove.
			if (dialogKey != null)
			{
				WindowManager.Instance().RemoveDialogWindow(dialogKey);
			}
		}

		void HyPasDialogFormClosing(object sender, FormClosingEventArgs e)
		{
			CancelLoading();
		}

        void HyPasDialogHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help();
        }

        void HyPasDialogLoad(object sender, EventArgs e)
        {
            // Centering happens before the first load, which starts from here through RefreshList.
            if (formToCenterWith != null) WindowManager.Instance().CenterFormTo(this, formToCenterWith);
            RefreshList();
        }

		void DataDridViewAppsRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			UpdateButtonsAndStatus();
		}

		void DataDridViewAppsSelectionChanged(object sender, EventArgs e)
		{
			// Skips the update while ApplyFilter is reassigning the filter.
			if (filterSetting) return;
			UpdateButtonsAndStatus();
		}

		void DataDridViewAppsMouseClick(object sender, MouseEventArgs e)
		{
			// A right click anywhere on the grid opens the context menu at the mouse position.
			if (e.Button != MouseButtons.Right) return;
			contextMenuStrip.Show(dgvApps, e.Location);
		}

		void DataDridViewAppsCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks (row index -1) and left clicks are ignored. If the right-clicked row
			// is already selected, a multi-row selection is kept.
			if (e.RowIndex == -1 || e.Button != MouseButtons.Right) return;
			foreach (var row in dgvApps.SelectedRows)
				if (((DataGridViewRow)row).Index == e.RowIndex) return;

			// Otherwise the selection is replaced by the clicked row, so the context menu acts on
			// that row.
			foreach (var row in dgvApps.SelectedRows)
				((DataGridViewRow)row).Selected = false;
			dgvApps.Rows[e.RowIndex].Selected = true;
		}

		void ProgressCanceled(object sender, EventArgs e)
		{
			// Cancelling from the progress control stops the load and updates the buttons for the
			// rows already loaded.
			CancelLoading();
			UpdateButtonsAndStatus();
		}

		#endregion // FormEvents

		#region Generated Code

        /// <summary>
        /// Clean all resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds the BindingSource and the context
            // menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the HyPAS dialog window with all the available 
        /// components and the current location and dimensions.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HyPASDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelControl = new System.Windows.Forms.Panel();
            this.lblAppSelected = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInstall = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonActivate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeactivate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUninstall = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClearFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxFilterValue = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
            this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.panelData = new System.Windows.Forms.Panel();
            this.dgvApps = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenseStrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bndsApplications = new System.Windows.Forms.BindingSource(this.components);
            this.applicationsDataSet = new Fenvevo.Device.Applications.HyPAS.ApplicationsDataSet();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUninstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.panelInfoLabel = new System.Windows.Forms.Panel();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndsApplications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationsDataSet)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelInfoLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.lblAppSelected);
            this.panelControl.Controls.Add(this.buttonClose);
            this.panelControl.Name = "panelControl";
            // 
            // lblAppSelected
            // 
            resources.ApplyResources(this.lblAppSelected, "lblAppSelected");
            this.lblAppSelected.Name = "lblAppSelected";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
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
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInstall,
            this.toolStripButtonActivate,
            this.toolStripButtonDeactivate,
            this.toolStripButtonUninstall,
            this.toolStripButtonRefresh,
            this.toolStripButtonClearFilter,
            this.toolStripTextBoxFilterValue,
            this.toolStripComboBoxFilter,
            this.toolStripSeparator7,
            this.toolStripButtonHelp});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonInstall
            // 
            this.toolStripButtonInstall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInstall.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.install;
            resources.ApplyResources(this.toolStripButtonInstall, "toolStripButtonInstall");
            this.toolStripButtonInstall.Name = "toolStripButtonInstall";
            this.toolStripButtonInstall.Click += new System.EventHandler(this.ToolStripButtonInstallClick);
            // 
            // toolStripButtonActivate
            // 
            this.toolStripButtonActivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActivate.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.activate;
            resources.ApplyResources(this.toolStripButtonActivate, "toolStripButtonActivate");
            this.toolStripButtonActivate.Name = "toolStripButtonActivate";
            this.toolStripButtonActivate.Click += new System.EventHandler(this.ToolStripButtonActivateClick);
            // 
            // toolStripButtonDeactivate
            // 
            this.toolStripButtonDeactivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeactivate.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.deactivate;
            resources.ApplyResources(this.toolStripButtonDeactivate, "toolStripButtonDeactivate");
            this.toolStripButtonDeactivate.Name = "toolStripButtonDeactivate";
            this.toolStripButtonDeactivate.Click += new System.EventHandler(this.ToolStripButtonDeactivateClick);
            // 
            // toolStripButtonUninstall
            // 
            this.toolStripButtonUninstall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUninstall.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.uninstall;
            resources.ApplyResources(this.toolStripButtonUninstall, "toolStripButtonUninstall");
            this.toolStripButtonUninstall.Name = "toolStripButtonUninstall";
            this.toolStripButtonUninstall.Click += new System.EventHandler(this.ToolStripButtonUninstallClick);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.refresh;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // toolStripButtonClearFilter
            // 
            this.toolStripButtonClearFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonClearFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearFilter.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.toolStripButtonClearFilter, "toolStripButtonClearFilter");
            this.toolStripButtonClearFilter.Name = "toolStripButtonClearFilter";
            this.toolStripButtonClearFilter.Click += new System.EventHandler(this.ToolStripButtonClearFilterClick);
            // 
            // toolStripTextBoxFilterValue
            // 
            this.toolStripTextBoxFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxFilterValue.Name = "toolStripTextBoxFilterValue";
            resources.ApplyResources(this.toolStripTextBoxFilterValue, "toolStripTextBoxFilterValue");
            this.toolStripTextBoxFilterValue.TextChanged += new System.EventHandler(this.ToolStripTextBoxFilterValueTextChanged);
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            this.toolStripComboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxFilterSelectedIndexChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::Fenvevo.Device.Applications.HyPAS.Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.ToolStripButtonHelpClick);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dgvApps);
            this.panelData.Name = "panelData";
            // 
            // dgvApps
            // 
            this.dgvApps.AllowUserToAddRows = false;
            this.dgvApps.AllowUserToDeleteRows = false;
            this.dgvApps.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvApps.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvApps.AutoGenerateColumns = false;
            this.dgvApps.BackgroundColor = System.Drawing.Color.White;
            this.dgvApps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvApps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvApps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvApps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.versionDataGridViewTextBoxColumn,
            this.licenseStrColumn});
            this.dgvApps.DataSource = this.bndsApplications;
            resources.ApplyResources(this.dgvApps, "dgvApps");
            this.dgvApps.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvApps.GridColor = System.Drawing.Color.LightGray;
            this.dgvApps.Name = "dgvApps";
            this.dgvApps.ReadOnly = true;
            this.dgvApps.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.dgvApps.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvApps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvApps.ShowCellErrors = false;
            this.dgvApps.ShowEditingIcon = false;
            this.dgvApps.ShowRowErrors = false;
            this.dgvApps.StandardTab = true;
            this.dgvApps.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataDridViewAppsCellMouseClick);
            this.dgvApps.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataDridViewAppsRowsAdded);
            this.dgvApps.SelectionChanged += new System.EventHandler(this.DataDridViewAppsSelectionChanged);
            this.dgvApps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataDridViewAppsMouseClick);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // versionDataGridViewTextBoxColumn
            // 
            this.versionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.versionDataGridViewTextBoxColumn.DataPropertyName = "Version";
            resources.ApplyResources(this.versionDataGridViewTextBoxColumn, "versionDataGridViewTextBoxColumn");
            this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
            this.versionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // licenseStrColumn
            // 
            this.licenseStrColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.licenseStrColumn.DataPropertyName = "LicenseStr";
            resources.ApplyResources(this.licenseStrColumn, "licenseStrColumn");
            this.licenseStrColumn.Name = "licenseStrColumn";
            this.licenseStrColumn.ReadOnly = true;
            // 
            // bndsApplications
            // 
            this.bndsApplications.DataMember = "Applications";
            this.bndsApplications.DataSource = this.applicationsDataSet;
            // 
            // applicationsDataSet
            // 
            this.applicationsDataSet.DataSetName = "ApplicationsDataSet";
            this.applicationsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInstall,
            this.toolStripMenuItemActivate,
            this.toolStripMenuItemDeactivate,
            this.toolStripMenuItemUninstall,
            this.toolStripMenuItemRefresh});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItemInstall
            // 
            this.toolStripMenuItemInstall.Name = "toolStripMenuItemInstall";
            resources.ApplyResources(this.toolStripMenuItemInstall, "toolStripMenuItemInstall");
            this.toolStripMenuItemInstall.Click += new System.EventHandler(this.ToolStripButtonInstallClick);
            // 
            // toolStripMenuItemActivate
            // 
            this.toolStripMenuItemActivate.Name = "toolStripMenuItemActivate";
            resources.ApplyResources(this.toolStripMenuItemActivate, "toolStripMenuItemActivate");
            this.toolStripMenuItemActivate.Click += new System.EventHandler(this.ToolStripButtonActivateClick);
            // 
            // toolStripMenuItemDeactivate
            // 
            this.toolStripMenuItemDeactivate.Name = "toolStripMenuItemDeactivate";
            resources.ApplyResources(this.toolStripMenuItemDeactivate, "toolStripMenuItemDeactivate");
            this.toolStripMenuItemDeactivate.Click += new System.EventHandler(this.ToolStripButtonDeactivateClick);
            // 
            // toolStripMenuItemUninstall
            // 
            this.toolStripMenuItemUninstall.Name = "toolStripMenuItemUninstall";
            resources.ApplyResources(this.toolStripMenuItemUninstall, "toolStripMenuItemUninstall");
            this.toolStripMenuItemUninstall.Click += new System.EventHandler(this.ToolStripButtonUninstallClick);
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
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
            this.progress.Canceled += new System.EventHandler(this.ProgressCanceled);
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
            // HyPasDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelInfo);
            this.Name = "HyPASDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HyPasDialogFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HyPasDialogFormClosed);
            this.Load += new System.EventHandler(this.HyPasDialogLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HyPasDialogHelpRequested);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvApps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndsApplications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationsDataSet)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfoLabel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion Generated Code
	}
}
