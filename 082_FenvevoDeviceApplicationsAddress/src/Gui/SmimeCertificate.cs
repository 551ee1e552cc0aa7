/*
 * Shows a dialog with one row per S/MIME certificate installation area of an address-book entry
 * and lets the user import, view or delete the certificate in each area. Loading runs on a
 * thread-pool thread: RefreshList queues LoadData, which disables the controls and takes the UI
 * controller's SyncObject. AssignDataToGridView then moves to the UI thread, fetches the entry's
 * certificates by id and rebuilds the sortable binding list. Import and delete open a progress
 * window whose worker takes the same SyncObject, sends the full remaining certificate set to the
 * controller, reports the result and then calls RefreshList. Which buttons are enabled follows the
 * selected row: whether its hidden column 1 holds a value decides between import on one side and
 * view or delete on the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Data;
using log4net;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    public partial class SmimeCertificate : Form
    {
        /// <summary>
        /// Static logger shared by every instance of the dialog; several calls check IsDebugEnabled
        /// or IsInfoEnabled first so the message text is only built when it will be written.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");


        /// <summary>
        /// BindingList that implements the sort hooks, so a DataGridView bound to it can sort rows
        /// by a bound property instead of being limited to insertion order.
        /// </summary>
        public class SortableBindingList<T> : BindingList<T> where T : class
        {
            public SortableBindingList() : base()
            {
            }

            public SortableBindingList(System.Collections.Generic.IList<T> list)
                : base(list)
            {
            }

            /// <summary>
            /// Sort state reported back through IsSortedCore, SortDirectionCore and
            /// SortPropertyCore; it is set by ApplySortCore and partly reset by RemoveSortCore.
            /// </summary>
            bool _isSorted;
            ListSortDirection _sortDirection;
            PropertyDescriptor _sortProperty;

            protected override bool SupportsSortingCore
            {
                get { return true; }
            }

            protected override bool IsSortedCore
            {
                get { return _isSorted; }
            }

            protected override ListSortDirection SortDirectionCore
            {
                get { return _sortDirection; }
            }

            protected override PropertyDescriptor SortPropertyCore
            {
                get { return _sortProperty; }
            }

            /// <summary>
            /// Clears the sort property and restores ascending as the direction; the current order
            /// of the items is left as it is.
            /// </summary>
            protected override void RemoveSortCore()
            {
                _sortDirection = ListSortDirection.Ascending;
                _sortProperty = null;
            }

            /// <summary>
            /// Sorts the inner list in place. This works only when Items is a List&lt;T&gt;, which
            /// the default constructor always creates; with a source that is not a List&lt;T&gt;,
            /// the method returns before marking the list sorted. The Reset event with index -1
            /// makes a bound grid re-read every row.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                _sortProperty = prop;
                _sortDirection = direction;

                List<T> list = Items as List<T>;
                if (list == null) return;

                list.Sort(Compare);

                _isSorted = true;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

            /// <summary>
            /// Flips the sign for descending order: if OnComparison returns -1 for a null value
            /// against "x", ascending puts the null first and descending returns 1, which puts it
            /// last.
            /// </summary>
            int Compare(T lhs, T rhs)
            {
                var result = OnComparison(lhs, rhs);
                return _sortDirection == ListSortDirection.Ascending ? result : -result;
            }

            /// <summary>
            /// Orders two items by the current sort property. Null items and null values rank
            /// lowest, and two nulls are equal. Comparable values use CompareTo. Anything else is
            /// equal when Equals says so and otherwise compares by its ToString text.
            /// </summary>
            int OnComparison(T lhs, T rhs)
            {
                object lhsValue = lhs == null ? null : _sortProperty.GetValue(lhs);
                object rhsValue = rhs == null ? null : _sortProperty.GetValue(rhs);

                if (lhsValue == null)
                {
                    return (rhsValue == null) ? 0 : -1; //nulls are equal
                }

                if (rhsValue == null)
                {
                    return 1; //first has value, second doesn't
                }

                if (lhsValue is IComparable)
                {
                    // Values of the fExpiration property are parsed as DateTime so they sort by
                    // time, not character by character. A text that fails to parse becomes
                    // DateTime.MinValue and so sorts before every parsed value in ascending order.
                    if(( _sortProperty.Name).Equals("fExpiration"))
                    {
                        DateTime convertedLhs;
                        DateTime.TryParse(lhsValue.ToString(), out convertedLhs);
                        DateTime convertedRhs;
                        DateTime.TryParse(rhsValue.ToString(), out convertedRhs);
                        return convertedLhs.CompareTo(convertedRhs);
                    }
                    return ((IComparable)lhsValue).CompareTo(rhsValue);
                }

                if (lhsValue.Equals(rhsValue))
                {
                    return 0; //both are the same
                }

                //not comparable, compare ToString
                return lhsValue.ToString().CompareTo(rhsValue.ToString());
            }
        }

        /// <summary>
        /// Rows shown in the grid, one per installation area. The import and delete paths also read
        /// it to build the complete certificate set they send.
        /// </summary>
        private readonly SortableBindingList<IndvX509SmimeCertificateWrapper> bindingSource = new SortableBindingList<IndvX509SmimeCertificateWrapper>();
        private readonly List<string> displayedColumns = new List<string> { "InstallationArea", };
        /// <summary>
        /// Copied from the import dialog's static field before the worker starts. The worker uses
        /// it for the action text and for the installation type of the new wrapper.
        /// </summary>
        private string installationArea;

        private readonly IDeviceIndvAddressBookController controller;
        private readonly SmimeCertificateUIController uiController;
        /// <summary>
        /// Cleared by RefreshList; while it is set, AssignDataToGridView returns without touching
        /// the grid.
        /// </summary>
        private bool dataLoadCanceled = false;
        private bool dataLoaded = false;
        /// <summary>
        /// Wraps HandleToolBar and is handed out through the EnableToolBar property, so other code
        /// can toggle the toolbar from any thread.
        /// </summary>
        private EnableSmimeToolBarDelegate toolBarHandler;
        private bool isMultiset;
        private bool isSmimeEnabled = false;
        private List<IndvX509SmimeCertificateWrapper> certificates;
        /// <summary>
        /// Static, so every open instance shares it. Only the first attempt of LoadData resets it,
        /// and the retry loop checks it before and after each pause.
        /// </summary>
        private static bool isCanceled = false;
        /// <summary>
        /// Address-book entry number passed to the controller's get, import and delete calls.
        /// </summary>
        private readonly int id;
        private string _deviceId;
        private string email;

        public SmimeCertificate(IDeviceIndvAddressBookController controller, string _deviceId, bool isMultiSet, int id, string email)
        {
            InitializeComponent();
            this.isMultiset = isMultiSet;
            this.controller = controller;
            this.uiController = new SmimeCertificateUIController(this.controller);
            this.toolBarHandler = new EnableSmimeToolBarDelegate(HandleToolBar);
            this.id = id; this.email = email;
            this._deviceId = _deviceId;
            // Model name is looked up by device id in the in-memory device info table; it is only
            // shown when the dialog is not in multi-set mode.
            string modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(_deviceId, "MODEL_NAME") as string;
            // In multi-set mode the label shows only the controller's IP address and Refresh is
            // hidden. Otherwise it shows model name and address followed by a Unicode
            // left-to-right mark, which keeps the parenthesised address in place in right-to-left
            // layouts.
            if(isMultiSet)
            {
                this.lblModelName.Text = isMultiSet ? controller.GetIPAddress() : string.Format("{0} ({1}){2}", modelName, controller.GetIPAddress(), (char)0x200E);
                toolStripButtonRefresh.Visible = false;
            }
            else
                this.lblModelName.Text = string.Format("{0} ({1}){2}", modelName, controller.GetIPAddress(), (char)0x200E);
            // The grid has no rows yet, so the selected count is 0 and all three actions are
            // disabled. The && short-circuits, so EnableViewDelete is never reached with an empty
            // selection.
            UpdateButtonsState();
        }

        private void SmimeCertificate_Shown(object sender, EventArgs e)
        {
            UpdateButtonsState();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshList();
        }

        private void progress_Canceled(object sender, EventArgs e)
        {
            CancelDataLoading();
        }


        /// <summary>
        /// Keeps each toolbar button and its context menu item in step through chained assignment.
        /// Import is enabled only for a selected row whose hidden column 1 is null; view and delete
        /// only when that cell has a value. With no selected row all three are off.
        /// </summary>
        private void UpdateButtonsState()
        {
            bool isItemSelected = dgvCert.SelectedRows.Count != 0;
            toolStripButtonDeleteCertificate.Enabled = deleteCertificateToolStripMenuItem.Enabled = isItemSelected && EnableViewDelete();
            toolStripButtonViewCertificate.Enabled = viewCertificateToolStripMenuItem.Enabled = isItemSelected && EnableViewDelete();
            toolStripButtonImportCertificate.Enabled = importCertificateToolStripMenuItem.Enabled = isItemSelected && !EnableViewDelete();
        }

        /// <summary>
        /// Asks the controller to stop its pending submission; called when the progress control is
        /// cancelled and when the form closes.
        /// </summary>
        private void CancelDataLoading()
        {
            this.controller.CancelSubmit();
        }

        /// <summary>
        /// Sets the enabled state of the grid, Refresh and the whole toolbar. When called from
        /// another thread, it passes itself to Invoke through the delegate returned by
        /// EnableToolBar so the controls are changed on the UI thread; it does nothing once the
        /// form is disposed.
        /// </summary>
        private void HandleToolBar(bool isEnable)
        {
            try
            {
                if (this.IsDisposed) return;
                if (this.InvokeRequired)
                {
                    this.Invoke(new EnableToolBarDelegate(EnableToolBar), new object[] { isEnable });
                }
                else
                {
                    dgvCert.Enabled = isEnable;
                    toolStripButtonRefresh.Enabled = isEnable;
                    toolStrip.Enabled = isEnable;
                    dgvCert.Invalidate();
                    this.Invalidate();
                    dgvCert.PerformLayout();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by Invoke, is logged at debug level and
                // dropped so the caller's thread carries on.
                log.Debug("SmimeCertificate.EnableToolBar Catch exception ", ex);
            }
        }

        /// <summary>
        /// Configures the columns that were generated when DataSource was set, addressed by index:
        /// 2 and 3 get localized centred headers, 0, 1 and 4 are hidden, and column 3 fills the
        /// remaining width. Selecting Rows[0] needs at least one row, and AssignDataToGridView
        /// calls this only after its add loop.
        /// </summary>
        private void PrepareUIControls()
        {
            dgvCert.AutoGenerateColumns = false;
            dgvCert.AutoSize = true;
            dgvCert.Columns[2].HeaderText = LocalizeManager.GetLocalized("resftype");
            dgvCert.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCert.Columns[2].Width = 275;
            dgvCert.Columns[3].HeaderText = LocalizeManager.GetLocalized("resstatus");
            dgvCert.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCert.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Selects the first area after the ClearSelection in AssignDataToGridView; the
            // UpdateButtonsState that LoadData runs at the end then enables the matching actions
            // for that row.
            dgvCert.Rows[0].Selected = true;
            dgvCert.Columns[1].Visible = false;
            dgvCert.Columns[0].Visible = false;
            dgvCert.Columns[4].Visible = false;
        }

        /// <summary>
        /// Builds a LoadingWindow that closes on cancel, runs the given delegate and receives each
        /// extra argument through AddParameter, in the order given.
        /// </summary>
        private LoadingWindow CreateLoadingWindow(string caption, ProgressRoutineDelegateParams paramsDelegate, bool isDisabledCancelButton, params object[] parameters)
        {
            LoadingWindow loadingWindow = new LoadingWindow();
            loadingWindow.SetWindowCaption(caption);
            loadingWindow.IsCloseOnCancel(true);
            loadingWindow.ProcessParamsDelegate = paramsDelegate;
            loadingWindow.DisableCancelButton = isDisabledCancelButton;
            foreach (var param in parameters)
            {
                loadingWindow.AddParameter(param);
            }
            return loadingWindow;
        }

        /// <summary>
        /// Disposes the progress control and cancels any pending controller submission before the
        /// base class raises Closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.progress.Dispose();
            this.CancelDataLoading();            
            base.OnClosing(e);
        }

        public EnableSmimeToolBarDelegate EnableToolBar
        {
            get { return toolBarHandler; }
        }

        public SimpleProgress Progress
        {
            get { return progress; }
        }


        private void toolStripButtonImportCertificate_Click(object sender, EventArgs e)
        {
            this.ImportCertificate();
        }
        /// <summary>
        /// Opens the import dialog for the selected area; the toolbar and menu only enable this
        /// when a row is selected. If the dialog returns OK, a progress window runs
        /// ImportThreadMethod modally.
        /// </summary>
        public void ImportCertificate()
        {
            ImportSmimeCertificateDlg importCertDlg = new ImportSmimeCertificateDlg(dgvCert.SelectedRows[0].Cells[2].Value.ToString(), email);
            if (importCertDlg.ShowDialog() == DialogResult.OK)
            {
                object[] progressParams;
                LoadingWindow progress;
                // The file path comes from a static field of the import dialog, read right after
                // the dialog closes.
                progressParams = new object[] {
                    dgvCert.SelectedRows[0].Cells[2].Value.ToString(),
                    ImportSmimeCertificateDlg.cFilePath,
                };
                installationArea = ImportSmimeCertificateDlg.installationArea;
                // The first parameter is passed to CreateProgress and the loop appends the rest,
                // so the worker receives prms as [area text, file path]. IsWaitAfterCancel(true)
                // keeps the window open after a cancel.
                progress = SmimeCertificateUIController.CreateProgress(LocalizeManager.GetLocalized("cert_sending_data_to_device"), true, true, this.ImportThreadMethod, progressParams[0]);
                for (int i = 1; i < progressParams.Length; i++)
                {
                    progress.AddParameter(progressParams[i]);
                }
                progress.IsWaitAfterCancel(true);
                progress.ShowDialog();
            }
        }


        /// <summary>
        /// Runs on the progress window's worker thread. It reads the chosen file, builds the new
        /// certificate wrapper and sends it to the controller together with every existing
        /// certificate. It then reports the outcome through progSender.
        /// </summary>
        private void ImportThreadMethod(IProgressSender progSender, object[] prms)
        {
            bool hasError = false;
            try
            {
                // Sets the worker thread's UI culture equal to its culture so the localized texts
                // produced here use the same culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                string fileName = prms[1] as string;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
                // Blocks until any running load, import or delete releases SyncObject; the "please
                // wait" header stays visible while waiting.
                this.uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));

                string statusResource = string.Empty;
                string fullTextResource = string.Empty;
                string actionText = string.Format(LocalizeManager.GetLocalized("cert_action_import"), LocalizeManager.GetLocalized(installationArea));

                try
                {
                    if (log.IsDebugEnabled) log.Debug("SmimeCertificate->ImportThreadMethod() fileName = " + fileName);
                    // ReadFromFile returns the file's bytes and replaces fileName with the bare
                    // file name.
                    byte[] file = ReadFromFile(fileName, ref fileName);
                    IndvX509SmimeCertificateWrapper cert = new IndvX509SmimeCertificateWrapper(uiController.GetInsType(installationArea));
                    X509SmimeCertificateHelper certHelper = new X509SmimeCertificateHelper(file);
                    cert.Certificate = certHelper.GetX509Certificate();
                    // The new certificate goes first, followed by every area that already has one,
                    // so the controller receives the complete set. With a certificate in area A
                    // and none in B, importing into B sends [B new, A].
                    List<IndvX509SmimeCertificateWrapper> certificates = new List<IndvX509SmimeCertificateWrapper>();
                    certificates.Add(cert);
                    foreach (IndvX509SmimeCertificateWrapper existingCertificate in bindingSource)
                    {
                        if (existingCertificate.Certificate != null)
                            certificates.Add(existingCertificate);
                    }
                    // The controller returns a resource key. Its localized text is compared with
                    // the localized success text to decide the outcome.
                    statusResource = LocalizeManager.GetLocalized(uiController.ImportCertificate(this.id, certificates));

                    // On failure, the full text keeps the controller's message and the short
                    // status becomes the generic "failed" text.
                    if (!statusResource.Equals(LocalizeManager.GetLocalized("cert_result_success")))
                    {
                        hasError = true;
                        fullTextResource = statusResource;
                        statusResource = LocalizeManager.GetLocalized("cert_result_failed");
                    }
                    else
                    {
                        fullTextResource = statusResource;
                        statusResource = LocalizeManager.GetLocalized("cert_result_success");
                    }
                }
                catch (Exception ex)
                {
                    // If reading, parsing or sending throws, hasError is set and both status texts
                    // stay empty.
                    log.Debug("CertificateSetupDlg->ImportThreadMethod() Exception catch (0): ", ex);
                    hasError = true;
                }

                CoperUtilites.AddExtendedDeviceMessage(progSender, this._deviceId, actionText, statusResource, fullTextResource, (hasError) ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);

                // On error the window stays open so the message can be read: waiting after cancel
                // is turned off and the thread is marked finished. On success the window closes.
                if (hasError)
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
                log.Error("SmimeCertificate->ImportThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                // Releases SyncObject after either handler has run, so a later load or import is
                // not blocked.
                this.uiController.SyncObject.Exit();
            }
            // Refreshes only while hasError is still false, which includes a failure caught by the
            // outer handler. This runs after the lock is released, because LoadData takes the same
            // SyncObject.
            if (!hasError)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// Returns the file's bytes and passes back the file name without its directory through
        /// fileName. A missing file throws SmimeCertificateControllerException with
        /// FileAccessError, and any other failure is wrapped with the same reason.
        /// </summary>
        protected byte[] ReadFromFile(string filePath, ref string fileName)
        {
            if (log.IsDebugEnabled) log.Debug("SmimeCertificate.ReadFromFile(): Started");
            if (log.IsInfoEnabled) log.InfoFormat("SmimeCertificate.ReadFromFile(): filePath = {0}", filePath);
            try
            {
                // check if file exists and get its size
                FileInfo fi = new FileInfo(filePath);
                if (fi.Exists == true)
                {
                    // file has been detected, set fileName
                    fileName = fi.Name;
                    if (log.IsInfoEnabled) log.InfoFormat("SmimeCertificate.ReadFromFile(): Filename = {0}", fileName);

                    // read file
                    byte[] result = File.ReadAllBytes(filePath);
                    if (log.IsInfoEnabled) log.InfoFormat("SmimeCertificate.ReadFromFile(): File read OK. Length = {0}", result.Length);

                    // return read data
                    return result;
                }
                else
                {
                    if (log.IsWarnEnabled) log.WarnFormat("SmimeCertificate.ReadFromFile(): File does not exists: {0}", filePath);
                    // This exception is caught by the first handler below, logged and rethrown
                    // unchanged with throw.
                    throw new SmimeCertificateControllerException(Reason.FileAccessError);
                }
            }
            catch (SmimeCertificateControllerException ccEx)
            {
                log.Error("SmimeCertificate.ReadFromFile(): CertificateControllerException caught:", ccEx);
                throw;
            }
            catch (Exception ex)
            {
                log.Error("SmimeCertificate.ReadFromFile(): Exception caught:", ex);
                throw new SmimeCertificateControllerException(Reason.FileAccessError, string.Empty, ex);
            }
        }


        private void toolStripButtonDeleteCertificate_Click(object sender, EventArgs e)
        {
            this.DeleteCertificate();
        }
        /// <summary>
        /// Asks for confirmation, then sends the controller the certificate set without the
        /// selected area and runs DeleteThreadMethod in a modal progress window.
        /// </summary>
        private void DeleteCertificate()
        {
            if (MessageBox.Show(LocalizeManager.GetLocalized("cert_confirm_deletion"),
                    LocalizeManager.GetLocalized("cert_confirm_deletion_header"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The wrapper built from the column 2 text is only a starting value. The loop replaces
            // it with the selected row's bound item, and because MultiSelect is false there is at
            // most one row.
            string type = dgvCert.SelectedRows[0].Cells[2].Value.ToString();
            IndvX509SmimeCertificateWrapper cert = new IndvX509SmimeCertificateWrapper(uiController.GetInsType(type));
            List<IndvX509SmimeCertificateWrapper> certificates = new List<IndvX509SmimeCertificateWrapper>();

            foreach (DataGridViewRow row in dgvCert.SelectedRows)
            {
                cert = row.DataBoundItem as IndvX509SmimeCertificateWrapper;
            }
            // Only items that hold a certificate are sent. The one in the selected area has its
            // Certificate cleared in the bound list itself and is still added. With certificates
            // in A and C, deleting C sends [A, C without certificate].
            foreach (IndvX509SmimeCertificateWrapper item in bindingSource)
            {
                if(item.Certificate != null)
                {
                    if (item.InstallationArea == cert.InstallationArea)
                        item.Certificate = null;
                    certificates.Add(item);
                }
            }
            // The list travels as the single extra parameter, so the worker reads it from prms[0].
            LoadingWindow progress = SmimeCertificateUIController.CreateProgress(
                LocalizeManager.GetLocalized("cert_sending_data_to_device"), true, 
                true, this.DeleteThreadMethod, certificates);
            progress.IsWaitAfterCancel(true);
            progress.ShowDialog();
        }

        /// <summary>
        /// Worker for delete. It waits for SyncObject, sends the prepared list through the
        /// controller and reports the outcome in the same way as ImportThreadMethod.
        /// </summary>
        private void DeleteThreadMethod(IProgressSender progSender, object[] prms)
        {
            bool hasError = false;
            string statusResource = string.Empty;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                List<IndvX509SmimeCertificateWrapper> cert = prms[0] as List<IndvX509SmimeCertificateWrapper>;
                
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
                uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device")); 
                // The progress maximum is set to the number of entries sent, and the bar is reset
                // to the start in block style.
                progSender.SetProgressMaximum(cert.Count);
                progSender.ResetProgress();
                progSender.SetProgressType(ProgressBarStyle.Blocks);

                
                string action = LocalizeManager.GetLocalized("cert_action_deletion");
                string fullText = string.Empty;
                // The action text inserts the selected row's column 2 text into the localized
                // deletion format.
                string actionText = string.Format(action, dgvCert.SelectedRows[0].Cells[2].Value.ToString());

                try
                {                    
                    // The returned resource key is localized and compared with the localized
                    // success text, as in the import path.
                    statusResource = LocalizeManager.GetLocalized(uiController.DeleteCertificate(id, cert));

                    if (!statusResource.Equals(LocalizeManager.GetLocalized("cert_result_success")))
                    {
                        hasError = true;
                        fullText = statusResource;
                        statusResource = LocalizeManager.GetLocalized("cert_result_failed");
                    }
                    else
                    {
                        fullText = statusResource;
                        statusResource = LocalizeManager.GetLocalized("cert_result_success");
                    }
                    
                }
                catch (Exception ex)
                {
                    log.Debug("CertificateSetupDlg->ImportThreadMethod() Exception catch (0): ", ex);
                    hasError = true;
                }

                CoperUtilites.AddExtendedDeviceMessage(progSender, this._deviceId,
                    actionText, statusResource, fullText,
                    (hasError) ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);

                if (hasError)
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
                log.Error("SmimeCertificate->ImportThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                this.uiController.SyncObject.Exit();
            }
            // Refreshes after every outcome. Reloading replaces the bound items, including the one
            // whose Certificate was cleared before sending.
            RefreshList();
        }

        private void toolStripButtonViewCertificate_Click(object sender, EventArgs e)
        {
            ViewCertificate();
        }
        /// <summary>
        /// Shows the selected row's wrapper in the properties dialog. The title is the localized
        /// text for the lower-cased installation area name.
        /// </summary>
        private void ViewCertificate()
        {
            SmimeCertProperties spDlg = new SmimeCertProperties(dgvCert.SelectedRows[0].DataBoundItem as IndvX509SmimeCertificateWrapper);
            spDlg.Text = LocalizeManager.GetLocalized((dgvCert.SelectedRows[0].DataBoundItem as IndvX509SmimeCertificateWrapper).InstallationArea.ToString().ToLower());
            spDlg.ShowDialog();
        }

        /// <summary>
        /// Only a right click opens the context menu, shown at the click point relative to the
        /// grid; cell clicks reach dgvCert_CellMouseClick instead.
        /// </summary>
        private void dgvCert_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            contextMenuStrip.Show(dgvCert, e.Location);
        }

        private void SmimeCertificate_Load(object sender, EventArgs e)
        {
            this.RefreshList();
        }

        /// <summary>
        /// Clears the cancel flag and queues LoadData on the thread pool; the boxed 0 marks the
        /// first attempt, which also resets the static isCanceled.
        /// </summary>
        private void RefreshList()
        {
            dataLoadCanceled = false;
            ThreadPool.QueueUserWorkItem(LoadData, 0);
        }

        /// <summary>
        /// Runs off the UI thread: it disables the controls, shows an undefined progress style,
        /// holds SyncObject while AssignDataToGridView rebuilds the grid, and retries after a
        /// failure.
        /// </summary>
        private void LoadData(object attemptNumber)
        {
            if ((int)attemptNumber == 0) isCanceled = false;
            if (log.IsDebugEnabled) log.Debug("SmimeCertificate->LoadData() Started ");
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                SetEnableDisable(false);
                this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                this.uiController.SyncObject.Enter();
                dataLoaded = false;
                if (log.IsDebugEnabled) log.Debug("SmimeCertificate->LoadData() Start reading certificates...");

                // The certificates field is passed on, but AssignDataToGridView fetches its own
                // list through uiController.GetCertificates.
                dataLoaded = true;
                AssignDataToGridView(certificates);
            }
            catch (Exception exception)
            {
                log.Debug("SmimeCertificate->LoadData() (1) Exception catch : ", exception);
                if (isCanceled)
                    return;
                // Each failure raises the attempt number. It retries while the number is below 75,
                // so calls 0 through 74 give 75 attempts and 74 pauses of 500 ms, about 37
                // seconds, unless isCanceled is set.
                attemptNumber = (int)attemptNumber + 1;
                if ((int)attemptNumber < 75)
                {
                    Thread.Sleep(500);
                    if (isCanceled) return;
                    // The retry runs inside the catch, so nested calls unwind their own finally
                    // blocks before this call reaches its own.
                    this.LoadData(attemptNumber);
                }
            }
            finally
            {                
                // Each cleanup step has its own try so a failure in one does not skip re-enabling
                // the controls or releasing SyncObject.
                try
                {
                    this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                }
                catch (Exception)
                { }
                try
                {
                    SetEnableDisable(true);
                    // Runs on the UI thread after the blanket enable and narrows the buttons to
                    // what the current selection allows.
                    this.Invoke(new Action(UpdateButtonsState));
                }
                catch (Exception)
                { }
                try
                {
                    this.uiController.SyncObject.Exit();
                }
                catch (Exception)
                { }
            }
            if (log.IsDebugEnabled) log.Debug("CertificateSetupDlg->LoadData() Ended");
        }

        /// <summary>
        /// Rebuilds the grid rows on the UI thread from the entry's certificates, one row per
        /// installation area, then binds the grid and configures its columns.
        /// </summary>
        private void AssignDataToGridView(List<IndvX509SmimeCertificateWrapper> certificates)
        {
            bool certError = false;
            List<IndvX509SmimeCertificateWrapper> outputArray = new List<IndvX509SmimeCertificateWrapper>();
            // Checked before marshaling and again after it, because the form can close or the load
            // can be cancelled while Invoke waits for the UI thread.
            if (this.IsDisposed || this.Disposing || dataLoadCanceled)
                return;

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<IndvX509SmimeCertificateWrapper>>(AssignDataToGridView), certificates);
                return;
            }

            if (this.IsDisposed || this.Disposing || dataLoadCanceled)
                return;

            // The list is cleared first; if fetching fails, it stays empty and the grid is neither
            // rebound nor configured.
            bindingSource.Clear();
            this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
            this.progress.SetProgressMax(5);

            try
            {
                outputArray = uiController.GetCertificates(id);
            }
            catch (Exception)
            {
                certError = true;
            }
            if (!certError)
            {
                int progressPos = 0;

                // Walks the area enum in declaration order and skips CHECKSUMATARI. Each area
                // copies Certificate and Content from a matching fetched item; if several match,
                // the last one wins, and with a null result every area stays inactive.
                foreach (CERTIFICATE_INSTALLATION_AREA_TYPE type in Enum.GetValues(typeof(CERTIFICATE_INSTALLATION_AREA_TYPE)))
                {
                    if (type == CERTIFICATE_INSTALLATION_AREA_TYPE.CHECKSUMATARI) { continue; }
                    IndvX509SmimeCertificateWrapper cert = new IndvX509SmimeCertificateWrapper(type);
                    cert.fType = LocalizeManager.GetLocalized(cert.InstallationArea.ToString());
                    if (outputArray != null)
                    {

                        foreach (IndvX509SmimeCertificateWrapper item in outputArray)
                        {
                            if (item.InstallationArea == type)
                            {
                                cert.Certificate = item.Certificate;
                                cert.Content = item.Content;
                            }
                        }
                    }
                    // An area counts as active exactly when a certificate was found for it.
                    if (cert.Certificate != null)
                    {
                        cert.fStatus = LocalizeManager.GetLocalized("status_active");
                    }
                    else
                    {
                        cert.fStatus = LocalizeManager.GetLocalized("status_inactive");
                    }
                    bindingSource.Add(cert);
                    progress.SetProgressPosition(progressPos);
                    progressPos++;
                }
                // Binding, then clearing the selection, then PrepareUIControls leaves only the
                // first row selected.
                dgvCert.DataSource = bindingSource;
                dgvCert.ClearSelection();
                this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                PrepareUIControls();
            }
        }

        /// <summary>
        /// Sets the enabled state of the three actions, the grid and the toolbar, moving to the UI
        /// thread when needed. Exceptions are logged at debug level and dropped.
        /// </summary>
        private void SetEnableDisable(bool value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<bool>(SetEnableDisable), value);
                    return;
                }
                toolStripButtonImportCertificate.Enabled = value;
                toolStripButtonViewCertificate.Enabled = value;
                toolStripButtonDeleteCertificate.Enabled = value;
                dgvCert.Enabled = value;
                toolStrip.Enabled = value;
                dgvCert.PerformLayout();
            }
            catch (Exception ex)
            {
                log.Debug("SmimeCertificate->SetEnableDisable() Exception catch: ", ex);
            }
        }

        private void dgvCert_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UpdateButtonsState();
        }

        /// <summary>
        /// Expects a selected row; UpdateButtonsState checks the selected count before calling it.
        /// A non-null value in hidden column 1 means the area holds a certificate.
        /// </summary>
        private bool EnableViewDelete()
        {
            if (!(dgvCert.SelectedRows[0].Cells[1].Value == null))
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Context menu items call the same methods as the matching toolbar buttons and follow the
        /// same enabled state.
        /// </summary>
        private void importCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ImportCertificate();
        }

        private void deleteCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteCertificate();
        }

        private void viewCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ViewCertificate();
        }
    }
}
