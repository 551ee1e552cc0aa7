/*
 * Shows the S/MIME certificates of one address book entry on a device as a grid with one row per
 * certificate installation area, and lets the user import, view and delete them. Loading runs on a
 * thread-pool thread (RefreshList, then LoadData), which marshals AssignDataToGridView onto the UI
 * thread to fetch certificates through SmimeCertificateUIController and rebuild the bound
 * SortableBindingList. Import and delete run as worker methods inside progress windows. Each
 * builds, from the bound rows, the list of certificates that should remain on the device, sends it
 * to the controller, and then reloads the grid. LoadData, ImportThreadMethod and
 * DeleteThreadMethod each bracket their work with uiController.SyncObject.Enter and Exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using System.Threading;
using System.Drawing;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using X509SmimeCertificateWrapper = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvX509SmimeCertificateWrapper;
using X509SmimeCertificateHelper = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.X509SmimeCertificateHelper;
using SmimeCertificateControllerException = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.SmimeCertificateControllerException;
using Reason = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Reason;
using ImportSmimeCertificateDlg = Fenvevo.Device.Applications.AddressBookIndividual.Gui.ImportSmimeCertificateDlg;
using SmimeCertProperties = Fenvevo.Device.Applications.AddressBookIndividual.Gui.SmimeCertProperties;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    public class SmimeCertificate : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// BindingList that supports sorting by a property descriptor, so a bound DataGridView can
        /// sort its columns. Sorting reorders the inner list in place and then raises a Reset
        /// notification.
        /// </summary>
        public class SortableBindingList<T> : BindingList<T> where T : class
        {
            /// <summary>
            /// Set once ApplySortCore has sorted the inner list; reported through IsSortedCore.
            /// </summary>
            private bool _isSorted;
            private ListSortDirection _sortDirection;
            /// <summary>
            /// Property chosen by the last ApplySortCore call; OnComparison reads it for every
            /// pair, so it must be set before Compare runs.
            /// </summary>
            private PropertyDescriptor _sortProperty;

            public SortableBindingList()
            {
            }

            public SortableBindingList(IList<T> list) : base(list)
            {
            }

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

            protected override void RemoveSortCore()
            {
                _sortDirection = ListSortDirection.Ascending;
                _sortProperty = null;
            }

            /// <summary>
            /// The direction and property are stored before the inner-list check, so
            /// SortPropertyCore reports them even if no sort happens. The inner list is sorted only
            /// when it is a List&lt;T&gt;. A BindingList built with the parameterless constructor
            /// wraps a List&lt;T&gt;, but one built over another IList&lt;T&gt; such as an array
            /// leaves the order unchanged and returns early.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                _sortProperty = prop;
                _sortDirection = direction;

                List<T> itemsList = this.Items as List<T>;

                if (itemsList == null)
                    return;

                itemsList.Sort(Compare);

                _isSorted = true;
                //fire an event that the list has been changed.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

            /// <summary>
            /// Wraps OnComparison and flips its sign for descending order. For example, 1 becomes
            /// -1, so the larger value sorts first.
            /// </summary>
            private int Compare(T lhs, T rhs)
            {
                var result = OnComparison(lhs, rhs);
                //invert if descending
                if (_sortDirection == ListSortDirection.Descending)
                    result = -result;
                return result;
            }

            /// <summary>
            /// Orders rows by the value of _sortProperty. A null row or null value sorts before any
            /// non-null value, and two nulls compare equal. Values named fExpiration are compared
            /// as parsed DateTime values rather than as text, so chronological order is used
            /// instead of character order. A string that fails to parse becomes DateTime.MinValue
            /// and sorts first. Other IComparable values use their own CompareTo; anything else is
            /// equal when Equals says so and otherwise falls back to comparing ToString text.
            /// </summary>
            private int OnComparison(T lhs, T rhs)
            {

                object lhsValue = lhs == null ? null : _sortProperty.GetValue(lhs);
                object rhsValue = rhs == null ? null : _sortProperty.GetValue(rhs);
                if (lhsValue == null)
                {
                    return (rhsValue == null) ? 0 : -1;
                }
                if (rhsValue == null)
                {
                    return 1;
                }
 
                if (lhsValue is IComparable)
                {
                    if (_sortProperty.Name.Equals("fExpiration"))
                    {
                        DateTime lhsValueDate;
                        DateTime.TryParse(lhsValue.ToString(), out lhsValueDate);
                        DateTime rhsValueDate;
                        DateTime.TryParse(rhsValue.ToString(), out rhsValueDate);
                        return ((IComparable)lhsValueDate).CompareTo(rhsValueDate);
                    }
                    else
                        return ((IComparable)lhsValue).CompareTo(rhsValue);
                }
                if (lhsValue.Equals(rhsValue))
                {
                    return 0;
                } 
                return lhsValue.ToString().CompareTo(rhsValue.ToString());
            }

        }
        /// <summary>
        /// Rows bound to dgvCert, one per installation area. ImportCertificate and
        /// DeleteCertificate also read these rows to build the list of certificates to send to the
        /// device.
        /// </summary>
        private readonly SortableBindingList<X509SmimeCertificateWrapper> bindingSource = new SortableBindingList<X509SmimeCertificateWrapper>();
        /// <summary>
        /// Set on the UI thread by ImportCertificate from the import dialog, and read by
        /// ImportThreadMethod on the worker thread. It must therefore be assigned before the
        /// progress window starts.
        /// </summary>
        private string installationArea;
        private readonly IDeviceAddressBookController controller;
        private readonly SmimeCertificateUIController uiController;
        /// <summary>
        /// Reset by RefreshList; AssignDataToGridView abandons filling the grid while it is true.
        /// </summary>
        private bool dataLoadCanceled;
        private bool dataLoaded;
        /// <summary>
        /// Points at HandleToolBar and is exposed through EnableToolBar. HandleToolBar re-invokes
        /// itself through this delegate when called off the UI thread.
        /// </summary>
        private EnableSmimeToolBarDelegate toolBarHandler;
        private bool isMultiset;
        private bool isSmimeEnabled;
        private List<X509SmimeCertificateWrapper> certificates;
        private static bool isCanceled = false;
        readonly List<string> displayedColumns = new List<string> { "InstallationArea" };

        /// <summary>
        /// Address book entry identifier passed to every uiController certificate call.
        /// </summary>
        private readonly int id;
        private string _deviceId;
        private string email;

        private IContainer components;
        private Panel panelInfo;
        private ToolStrip toolStrip;
        private Panel panelToolbox;
        private Panel panelFooter;
        private Button btnCancel;
        private DataGridView dgvCert;
        private ToolStripButton toolStripButtonImportCertificate;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonDeleteCertificate;
        private SimpleProgress progress;
        private Panel panelData;
        private ToolStripSeparator toolStripSeparator1;
        private Label lblModelName;
        private ToolStripButton toolStripButtonViewCertificate;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem importCertificateToolStripMenuItem;
        private ToolStripMenuItem viewCertificateToolStripMenuItem;
        private ToolStripMenuItem deleteCertificateToolStripMenuItem;

        /// <summary>
        /// In multi-set mode the banner shows only the device IP address and the Refresh button is
        /// hidden. Otherwise it shows the model name read from DeviceInfoMemoryDB followed by the
        /// IP in parentheses. The trailing U+200E left-to-right mark keeps the parenthesised
        /// address in order in right-to-left layouts.
        /// </summary>
        public SmimeCertificate(IDeviceAddressBookController controller, string _deviceId, bool isMultiSet, int id, string email)
        {
            InitializeComponent();
            isMultiset = isMultiSet;
            this.controller = controller;
            uiController = new SmimeCertificateUIController(this.controller);
            toolBarHandler = HandleToolBar;
            this.id = id;
            this.email = email;
            this._deviceId = _deviceId;
            var columns = new List<DataGridViewColumn>();

            var modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(_deviceId, "MODEL_NAME") as string;


            if (isMultiSet)
            {
                lblModelName.Text =isMultiSet ? controller.GetIPAddress() : $"{modelName} ({controller.GetIPAddress()})\u200E";
                toolStripButtonRefresh.Visible = false;
            }
            else
            {

                lblModelName.Text = $"{modelName} ({controller.GetIPAddress()})\u200E";
            }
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
            RefreshList();
        }

        private void progress_Canceled(object sender, EventArgs e)
        {
            CancelDataLoading();
        }

        /// <summary>
        /// View and Delete are enabled only when a row is selected and its hidden column 1 holds a
        /// value (see EnableViewDelete). Import is enabled only for a selected row whose column 1
        /// is empty. The &amp;&amp; short-circuit matters: EnableViewDelete reads SelectedRows[0]
        /// and is only reached when a row is selected.
        /// </summary>
        private void UpdateButtonsState()
        {
            bool isState = dgvCert.SelectedRows.Count == 1;
            isState = dgvCert.SelectedRows.Count != 0;
            toolStripButtonDeleteCertificate.Enabled = deleteCertificateToolStripMenuItem.Enabled = (isState && (EnableViewDelete()));
            toolStripButtonViewCertificate.Enabled = viewCertificateToolStripMenuItem.Enabled = (isState && (EnableViewDelete()));
            toolStripButtonImportCertificate.Enabled = importCertificateToolStripMenuItem.Enabled = (isState && (!EnableViewDelete()));
        }

        private void CancelDataLoading()
        {
            // Asks the controller to stop an in-progress submit; used by the progress Cancel
            // button and by OnClosing.
            controller.CancelSubmit();
        }
        /// <summary>
        /// Enables or disables the grid and tool strip. Off the UI thread it re-invokes itself
        /// through EnableToolBar and returns, so the control changes only happen on the UI thread.
        /// Exceptions, for example when the form closes between the IsDisposed check and the
        /// Invoke, are logged at debug level and swallowed.
        /// </summary>
        private void HandleToolBar(bool isEnable)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new EnableToolBarDelegate(EnableToolBar.Invoke), new object[] { isEnable });
                    return;
                }

                dgvCert.Enabled = isEnable;
                toolStripButtonRefresh.Enabled = isEnable;
                toolStrip.Enabled = isEnable;
                // First force repaint
                dgvCert.Invalidate();
                this.Invalidate();
                // Then force relayout (to avoid visual "glitches")
                dgvCert.PerformLayout();
            }
            catch (Exception ex)
            {
                log.Debug("SmimeCertificate.EnableToolBar Catch exception ", ex);
            }
        }
        /// <summary>
        /// Column indexes refer to the columns the grid generated from the wrapper's properties on
        /// the first DataSource assignment. Turning off AutoGenerateColumns keeps those columns on
        /// later rebinds. Only columns 2 (type) and 3 (status) stay visible, and the first row is
        /// selected so the toolbar has a target.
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
            dgvCert.Rows[0].Selected = true;
            dgvCert.Columns[1].Visible = false;
            dgvCert.Columns[0].Visible = false;
            dgvCert.Columns[4].Visible = false;
        }
        /// <summary>
        /// Builds a LoadingWindow whose cancel closes it, and adds the extra parameters in the
        /// order given.
        /// </summary>
        private LoadingWindow CreateLoadingWindow(string caption, ProgressRoutineDelegateParams paramsDelegate, bool isDisabledCancelButton, params object[] parameters)
        {
            var result = new LoadingWindow();
            result.SetWindowCaption(caption);
            result.IsCloseOnCancel(true);
            result.ProcessParamsDelegate = paramsDelegate;
            result.DisableCancelButton = isDisabledCancelButton;
            foreach (var parameter in parameters)
            {
                result.AddParameter(parameter);
            }
            return result;
        }
        /// <summary>
        /// The progress control is disposed and any device submit cancelled before the base closing
        /// logic runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            progress.Dispose();
            CancelDataLoading();
            base.OnClosing(e);
        }
        /// <summary>
        /// Enabling tool bar if need
        /// </summary>
        public EnableSmimeToolBarDelegate EnableToolBar { get { return toolBarHandler; } }

        /// <summary>
        /// Enabling progress if need
        /// </summary>
        public SimpleProgress Progress { get { return progress; } }



        private void toolStripButtonImportCertificate_Click(object sender, EventArgs e)
        {
            ImportCertificate();
        }

        /// <summary>
        /// The selected row's type text (column 2) goes to the dialog and becomes the worker's
        /// first parameter. The file path and installation area are read from static members of
        /// ImportSmimeCertificateDlg after it returns OK. CreateProgress receives parameters[0],
        /// and the loop appends the rest, so ImportThreadMethod gets prms = [type, file path].
        /// </summary>
        public void ImportCertificate()
        {
            var dlg = new ImportSmimeCertificateDlg(dgvCert.SelectedRows[0].Cells[2].Value.ToString(), email);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var parameters = new object[2];
                parameters[0] = dgvCert.SelectedRows[0].Cells[2].Value.ToString();
                parameters[1] = ImportSmimeCertificateDlg.cFilePath;
                installationArea = ImportSmimeCertificateDlg.installationArea;

                var threadWindow = SmimeCertificateUIController.CreateProgress(
                    LocalizeManager.GetLocalized("cert_sending_data_to_device"),
                    true, true, ImportThreadMethod, parameters[0]);
                for (int k = 1; k < parameters.Length; k++)
                {
                    threadWindow.AddParameter(parameters[k]);
                }
                threadWindow.IsWaitAfterCancel(true);
                threadWindow.ShowDialog();
            }
        }
        /// <summary>
        /// Runs on the progress window's worker thread. It copies the thread culture into the UI
        /// culture so that LocalizeManager lookups on this thread match the user's language.
        /// </summary>
        private void ImportThreadMethod(IProgressSender progSender, object[] prms)
        {
            bool isError = false;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                var filePath = prms[1] as string;
                var certType = prms[0];
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
                // The header reads "please wait" while waiting to enter SyncObject, and switches
                // to "sending" once entered.
                uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));

                string result = string.Empty;
                string importResult = string.Empty;
                string actionResult = string.Format(LocalizeManager.GetLocalized("cert_action_import"), LocalizeManager.GetLocalized(installationArea));
                try
                {
                    log.Debug("SmimeCertificate->ImportThreadMethod() fileName = " + filePath);
                    // filePath is passed by ref and comes back as the bare file name. A missing or
                    // unreadable file throws SmimeCertificateControllerException, which the catch
                    // below turns into an error result.
                    var data = ReadFromFile(filePath, ref filePath);
                    var wrapper = new X509SmimeCertificateWrapper(uiController.GetInsType(installationArea));
                    var helper = new X509SmimeCertificateHelper(data);
                    wrapper.Certificate = helper.GetX509Certificate();

                    // The new certificate goes first, followed by every bound row that already has
                    // a certificate. The controller therefore receives the full set the entry
                    // should hold, not just the addition.
                    List<X509SmimeCertificateWrapper> certsName = new List<X509SmimeCertificateWrapper>();
                    certsName.Add(wrapper);
                    foreach (X509SmimeCertificateWrapper certificate in bindingSource)
                    {
                        if (certificate.Certificate != null)
                        {
                            certsName.Add(certificate);
                        }
                    }
                    // The controller's result key is localized and compared with the localized
                    // success text. Any other text is kept as the detail message and the headline
                    // becomes "failed".
                    result = LocalizeManager.GetLocalized(uiController.ImportCertificate(id, certsName));

                    if (!result.Equals(LocalizeManager.GetLocalized("cert_result_success")))
                    {
                        isError = true;
                        importResult = result;
                        result = LocalizeManager.GetLocalized("cert_result_failed");
                    }
                    else
                    {
                        importResult = result;
                        result = LocalizeManager.GetLocalized("cert_result_success");

                    }
                }
                catch (Exception ex)
                {
                    log.Debug("CertificateSetupDlg->ImportThreadMethod() Exception catch (0): ", ex);
                    // The result stays empty here, so the device message shows only the action and
                    // the error icon.
                    isError = true;
                }
                CoperUtilites.AddExtendedDeviceMessage(progSender, _deviceId, actionResult, result, importResult, isError ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
                // On error the progress window stays open with the message visible; on success it
                // closes on its own.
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
                log.Error("SmimeCertificate->ImportThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                uiController.SyncObject.Exit();
            }
            // RefreshList runs unless isError was set, so a failed import leaves the grid as it
            // was.
            if (!isError)
            {
                RefreshList();
            }
        }
        /// <summary>
        /// Returns the file's bytes and sets fileName to its name without the directory. A missing
        /// file throws SmimeCertificateControllerException with Reason.NoFile. That exception is
        /// caught and rethrown unchanged by the first catch so the general catch does not wrap it a
        /// second time. Any other exception, such as an access error, is wrapped as NoFile with the
        /// original as its inner exception.
        /// </summary>
        protected byte[] ReadFromFile(string filePath, ref string fileName)
        {
            log.Debug("SmimeCertificate.ReadFromFile(): Started");
            log.InfoFormat("SmimeCertificate.ReadFromFile(): filePath = {0}", filePath);

            try
            {
                var fileInfo = new System.IO.FileInfo(filePath);
                if (fileInfo.Exists)
                {
                    fileName = fileInfo.Name;
                    log.InfoFormat("SmimeCertificate.ReadFromFile(): Filename = {0}", fileName);
                    var data = System.IO.File.ReadAllBytes(filePath);
                    log.InfoFormat("SmimeCertificate.ReadFromFile(): File read OK. Length = {0}", data.Length);
                    return data;
                }

                log.WarnFormat("SmimeCertificate.ReadFromFile(): File does not exists: {0}", filePath);
                throw new SmimeCertificateControllerException(Reason.NoFile);
            }
            catch (SmimeCertificateControllerException sex)
            {
                log.Error("SmimeCertificate.ReadFromFile(): CertificateControllerException caught:", sex);
                throw;
            }
            catch (Exception ex)
            {
                log.Error("SmimeCertificate.ReadFromFile(): Exception caught:", ex);
                throw new SmimeCertificateControllerException(Reason.NoFile, "", ex);
            }
        }

        private void toolStripButtonDeleteCertificate_Click(object sender, EventArgs e)
        {
            DeleteCertificate();
        }
        /// <summary>
        /// Deletion removes the certificate from the bound row whose installation area matches the
        /// selected row, then sends all rows that still had certificates, including the cleared one
        /// now holding null. The bound item is changed before the device call, so the grid depends
        /// on the RefreshList at the end of DeleteThreadMethod to show the device's real state
        /// again.
        /// </summary>
        private void DeleteCertificate()
        {
            DialogResult confirm = MessageBox.Show(LocalizeManager.GetLocalized("cert_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (confirm != DialogResult.Yes)
            {
                return;
            }
            string type = dgvCert.SelectedRows[0].Cells[2].Value.ToString();
            var wrapper = new X509SmimeCertificateWrapper(uiController.GetInsType(type));

            var certsName = new List<X509SmimeCertificateWrapper>();
            // MultiSelect is off, so this loop leaves wrapper set to the single selected row's
            // bound item. That replaces the wrapper built from the type text above.
            foreach (DataGridViewRow row in dgvCert.SelectedRows)
            {
                wrapper = row.DataBoundItem as X509SmimeCertificateWrapper;
            }

            foreach (X509SmimeCertificateWrapper certificate in bindingSource)
            {
                if (certificate.Certificate != null)
                {
                    if(certificate.InstallationArea == wrapper.InstallationArea)
                        certificate.Certificate = null;
                    certsName.Add(certificate);
                }
            }
            var threadWindow = SmimeCertificateUIController.CreateProgress(
                LocalizeManager.GetLocalized("cert_sending_data_to_device"),
                true, true, DeleteThreadMethod, certsName);
            threadWindow.IsWaitAfterCancel(true);
            threadWindow.ShowDialog();
        }
        /// <summary>
        /// Same worker pattern as ImportThreadMethod. prms[0] is the certificate list from
        /// DeleteCertificate, and the progress maximum is set to its count.
        /// </summary>
        private void DeleteThreadMethod(IProgressSender progSender, object[] prms)
        {
            bool isError = false;
            var status = string.Empty;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                var certificateList = prms[0] as List<X509SmimeCertificateWrapper>;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
                uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));

                progSender.SetProgressMaximum(certificateList.Count);
                progSender.ResetProgress();
                progSender.SetProgressType(ProgressBarStyle.Blocks);
                string actionDeletion = LocalizeManager.GetLocalized("cert_action_deletion");

                string deleteResult = string.Empty;
                // The action text shown in the device message is formatted with the selected row's
                // type text.
                string actionResult = string.Format(actionDeletion, dgvCert.SelectedRows[0].Cells[2].Value.ToString());
                try
                {
                    status = LocalizeManager.GetLocalized(uiController.DeleteCertificate(id, certificateList));
                    if (!status.Equals(LocalizeManager.GetLocalized("cert_result_success")))
                    {
                        isError = true;
                        deleteResult = status;
                        status = LocalizeManager.GetLocalized("cert_result_failed");
                    }
                    else
                    {
                        deleteResult = status;
                        status = LocalizeManager.GetLocalized("cert_result_success");
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("CertificateSetupDlg->ImportThreadMethod() Exception catch (0): ", ex);
                    isError = true;
                }
                CoperUtilites.AddExtendedDeviceMessage(progSender, _deviceId, actionResult, status, deleteResult, isError ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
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
                log.Error("SmimeCertificate->ImportThreadMethod() Exception catch (1): ", ex);
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                uiController.SyncObject.Exit();
            }
            // Runs after both success and failure, reloading the grid so any row cleared by
            // DeleteCertificate reflects the device again.
            RefreshList();
        }
        private void toolStripButtonViewCertificate_Click(object sender, EventArgs e)
        {
            ViewCertificate();
        }
        /// <summary>
        /// Opens the properties dialog for the selected row, titled with the localized, lower-cased
        /// installation area name.
        /// </summary>
        private void ViewCertificate()
        {
            var wrapper = dgvCert.SelectedRows[0].DataBoundItem as X509SmimeCertificateWrapper;
            var dialog = new SmimeCertProperties(wrapper);
            dialog.Text = LocalizeManager.GetLocalized(wrapper.InstallationArea.ToString().ToLower());
            dialog.ShowDialog();
        }
        /// <summary>
        /// Only a right click opens the context menu, positioned at the cursor within the grid. Its
        /// items call the same methods as the toolbar buttons.
        /// </summary>
        private void dgvCert_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            contextMenuStrip.Show(dgvCert, e.Location);
        }
        private void SmimeCertificate_Load(object sender, EventArgs e)
        {
            RefreshList();
        }
        /// <summary>
        /// Queues LoadData on the thread pool with 0 as the attempt counter, so the UI thread is
        /// not blocked while certificates load.
        /// </summary>
        private void RefreshList()
        {
            dataLoadCanceled = false;
            ThreadPool.QueueUserWorkItem(LoadData, 0);
        }
        /// <summary>
        /// Disables the controls, shows an indeterminate progress bar and enters SyncObject, then
        /// hands off to AssignDataToGridView on the UI thread. On an exception it sleeps 500 ms and
        /// calls itself with the counter plus one, until the counter reaches 75. Calls run with
        /// counters 0 to 74, so at most 75 attempts with 74 pauses, about 37 seconds.
        /// </summary>
        private void LoadData(object attemptNumber)
        {
            isCanceled = false;
            log.Debug("SmimeCertificate->LoadData() Started ");
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                SetEnableDisable(false);
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                uiController.SyncObject.Enter();
                dataLoaded = false;
                log.Debug("SmimeCertificate->LoadData() Start reading certificates...");
                dataLoaded = true;
                AssignDataToGridView(certificates);
            }
            catch (Exception ex)
            {
                log.Debug("SmimeCertificate->LoadData() (1) Exception catch : ", ex);
                if (isCanceled)
                {
                    return;
                }
                attemptNumber = (int)attemptNumber + 1;
                if ((int)attemptNumber < 75)
                {
                    Thread.Sleep(500);
                    // The retry is nested inside this call, so each attempt's finally block runs
                    // as the nested calls unwind.
                    LoadData((int)attemptNumber);
                }
            }
            finally
            {

                // Each cleanup step has its own try so that one failure, for example after the
                // form has closed, does not skip the rest. That includes the SyncObject release.
                try
                {
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                }
                catch (Exception) { }
                try
                {
                    SetEnableDisable(true);
                    Invoke(new Action(UpdateButtonsState));
                }
                catch (Exception)
                { }
                try
                {
                    uiController.SyncObject.Exit();
                }
                catch (Exception)
                { }

            }
            log.Debug("CertificateSetupDlg->LoadData() Ended");
        }

        /// <summary>
        /// Disposal and cancellation are checked both before and after marshalling to the UI
        /// thread, because the form can close while the Invoke is pending. The rows come from
        /// uiController.GetCertificates(id). If that call throws, the list stays cleared and the
        /// grid is not re-bound or re-formatted.
        /// </summary>
        private void AssignDataToGridView(List<X509SmimeCertificateWrapper> certificates)
        {
            bool isNoCert = false;
            var result = new List<X509SmimeCertificateWrapper>();
            if (IsDisposed || Disposing || dataLoadCanceled)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new Action<List<X509SmimeCertificateWrapper>>(AssignDataToGridView), new object[] { certificates });
                return;
            }
            if ((IsDisposed) || (Disposing) || (dataLoadCanceled))
            {
                return;
            }
            var task = 0;
            bindingSource.Clear();
            progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
            progress.SetProgressMax(5);
            try
            {
                result = uiController.GetCertificates(id);
            }
            catch(Exception)
            {
                isNoCert = true;
            }
            if (!isNoCert)
            {
                // Builds one row per installation area in enum order, skipping UNSPECIFIED. Each
                // row takes the Certificate and Content of the fetched entry with the same area;
                // if several share an area, the last one wins. For example, a fetched entry for
                // one area makes that row "active" and every other row "inactive".
                foreach (CERTIFICATE_INSTALLATION_AREA_TYPE cat in Enum.GetValues(typeof(CERTIFICATE_INSTALLATION_AREA_TYPE)))
                {
                    if (cat == CERTIFICATE_INSTALLATION_AREA_TYPE.UNSPECIFIED)
                        continue;
                    var type = LocalizeManager.GetLocalized(cat.ToString());

                    var wrapper = new X509SmimeCertificateWrapper(cat);
                    wrapper.fType = LocalizeManager.GetLocalized(wrapper.InstallationArea.ToString());

                    if (result != null)
                    {
                        foreach (X509SmimeCertificateWrapper certificate in result)
                        {
                            if (certificate.InstallationArea == cat)
                            {
                                wrapper.Certificate = certificate.Certificate;
                                wrapper.Content = certificate.Content;
                            }
                        }
                    }

                    if (wrapper.Certificate != null)
                    {
                        wrapper.fStatus = LocalizeManager.GetLocalized("status_active");
                    }
                    else
                    {
                        wrapper.fStatus = LocalizeManager.GetLocalized("status_inactive");
                    }
                    bindingSource.Add(wrapper);
                    progress.SetProgressPosition(task);
                    task++;
                }
                // The DataSource is assigned after all rows are added. ClearSelection is followed
                // by PrepareUIControls, which selects the first row.
                dgvCert.DataSource = bindingSource;
                dgvCert.ClearSelection();
                progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                PrepareUIControls();
            }

           

        }
        /// <summary>
        /// Marshals itself onto the UI thread when needed, then toggles the three action buttons,
        /// the grid and the tool strip together. Disabling the tool strip also covers the Refresh
        /// button.
        /// </summary>
        private void SetEnableDisable(bool value)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<bool>(SetEnableDisable), new object[] { value });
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
        /// Reads the hidden column 1 of the first selected row; callers must ensure a row is
        /// selected.
        /// </summary>
        private bool EnableViewDelete()
        {
            if (dgvCert.SelectedRows[0].Cells[1].Value != null)
                return true;
            return false;
        }

        private void importCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportCertificate();
        }

        private void deleteCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteCertificate();
        }

        private void viewCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewCertificate();
        }

        /// <summary>
        /// Releases the designer components, including the context menu registered with the
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, with single full-row selection and no predefined
        /// columns, so its columns are generated when AssignDataToGridView first sets DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SmimeCertificate));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.toolStrip = new ToolStrip();
            this.toolStripButtonImportCertificate = new ToolStripButton();
            this.toolStripButtonDeleteCertificate = new ToolStripButton();
            this.toolStripButtonViewCertificate = new ToolStripButton();
            this.toolStripButtonRefresh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.panelToolbox = new Panel();
            this.dgvCert = new DataGridView();
            this.panelFooter = new Panel();
            this.btnCancel = new Button();
            this.panelData = new Panel();
            this.panelInfo = new Panel();
            this.progress = new SimpleProgress();
            this.lblModelName = new Label();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.importCertificateToolStripMenuItem = new ToolStripMenuItem();
            this.deleteCertificateToolStripMenuItem = new ToolStripMenuItem();
            this.viewCertificateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.panelToolbox.SuspendLayout();
            ((ISupportInitialize)(this.dgvCert)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonImportCertificate,
                this.toolStripButtonDeleteCertificate,
                this.toolStripButtonViewCertificate,
                this.toolStripButtonRefresh,
                this.toolStripSeparator1});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonImportCertificate
            // 
            this.toolStripButtonImportCertificate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImportCertificate.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.ImportCertificate;
            resources.ApplyResources(this.toolStripButtonImportCertificate, "toolStripButtonImportCertificate");
            this.toolStripButtonImportCertificate.Name = "toolStripButtonImportCertificate";
            this.toolStripButtonImportCertificate.Click += new EventHandler(this.toolStripButtonImportCertificate_Click);
            // 
            // toolStripButtonDeleteCertificate
            // 
            this.toolStripButtonDeleteCertificate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteCertificate.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.DeleteCertificate;
            resources.ApplyResources(this.toolStripButtonDeleteCertificate, "toolStripButtonDeleteCertificate");
            this.toolStripButtonDeleteCertificate.Name = "toolStripButtonDeleteCertificate";
            this.toolStripButtonDeleteCertificate.Click += new EventHandler(this.toolStripButtonDeleteCertificate_Click);
            // 
            // toolStripButtonViewCertificate
            // 
            this.toolStripButtonViewCertificate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonViewCertificate, "toolStripButtonViewCertificate");
            this.toolStripButtonViewCertificate.Name = "toolStripButtonViewCertificate";
            this.toolStripButtonViewCertificate.Click += new EventHandler(this.toolStripButtonViewCertificate_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.RefreshAB;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // dgvCert
            // 
            this.dgvCert.AllowUserToAddRows = false;
            this.dgvCert.AllowUserToDeleteRows = false;
            this.dgvCert.AllowUserToOrderColumns = true;
            this.dgvCert.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.Padding = new Padding(2, 1, 2, 2);
            this.dgvCert.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvCert.BackgroundColor = Color.White;
            this.dgvCert.BorderStyle = BorderStyle.Fixed3D;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.Gainsboro;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCert.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvCert.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCert.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dgvCert, "dgvCert");
            this.dgvCert.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvCert.GridColor = Color.LightGray;
            this.dgvCert.MultiSelect = false;
            this.dgvCert.Name = "dgvCert";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(225, 225, 225);
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            rowHeadersStyle.ForeColor = Color.Black;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(225, 225, 225);
            rowHeadersStyle.SelectionForeColor = Color.Black;
            rowHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCert.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvCert.RowHeadersVisible = false;
            this.dgvCert.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            rowsStyle.BackColor = Color.AliceBlue;
            rowsStyle.Padding = new Padding(2, 1, 2, 2);
            this.dgvCert.RowsDefaultCellStyle = rowsStyle;
            this.dgvCert.RowTemplate.Height = 23;
            this.dgvCert.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCert.ShowCellErrors = false;
            this.dgvCert.ShowEditingIcon = false;
            this.dgvCert.ShowRowErrors = false;
            this.dgvCert.StandardTab = true;
            this.dgvCert.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvCert_CellMouseClick);
            this.dgvCert.MouseClick += new MouseEventHandler(this.dgvCert_MouseClick);
            // 
            // panelFooter
            // 
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Name = "panelFooter";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dgvCert);
            this.panelData.Name = "panelData";
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.lblModelName);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new EventHandler(this.progress_Canceled);
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.BackColor = Color.Transparent;
            this.lblModelName.ForeColor = SystemColors.ActiveCaptionText;
            this.lblModelName.Name = "lblModelName";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.importCertificateToolStripMenuItem,
                this.deleteCertificateToolStripMenuItem,
                this.viewCertificateToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // importCertificateToolStripMenuItem
            // 
            this.importCertificateToolStripMenuItem.Name = "importCertificateToolStripMenuItem";
            resources.ApplyResources(this.importCertificateToolStripMenuItem, "importCertificateToolStripMenuItem");
            this.importCertificateToolStripMenuItem.Click += new EventHandler(this.importCertificateToolStripMenuItem_Click);
            // 
            // deleteCertificateToolStripMenuItem
            // 
            this.deleteCertificateToolStripMenuItem.Name = "deleteCertificateToolStripMenuItem";
            resources.ApplyResources(this.deleteCertificateToolStripMenuItem, "deleteCertificateToolStripMenuItem");
            this.deleteCertificateToolStripMenuItem.Click += new EventHandler(this.deleteCertificateToolStripMenuItem_Click);
            // 
            // viewCertificateToolStripMenuItem
            // 
            this.viewCertificateToolStripMenuItem.Name = "viewCertificateToolStripMenuItem";
            resources.ApplyResources(this.viewCertificateToolStripMenuItem, "viewCertificateToolStripMenuItem");
            this.viewCertificateToolStripMenuItem.Click += new EventHandler(this.viewCertificateToolStripMenuItem_Click);
            // 
            // SmimeCertificate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelFooter);
            this.Name = "SmimeCertificate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Load += new EventHandler(this.SmimeCertificate_Load);
            this.Shown += new EventHandler(this.SmimeCertificate_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            ((ISupportInitialize)(this.dgvCert)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
