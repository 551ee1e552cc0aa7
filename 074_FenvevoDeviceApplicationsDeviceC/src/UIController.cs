/*
 * Runs the cloud-access settings UI for one device and sends add, edit and delete requests to the
 * device through an ICloudAccessController. Each change takes the same path: a Show method asks
 * for input or confirmation, then a LoadingWindow runs AddItem, EditItem or DeleteItem with a
 * progress sender. That worker calls the controller while holding loaderSyncObject. The workers
 * read the entries to write from _newCloudAccessObj and _deletedCloudAccessListObj, not from the
 * parameters handed to the progress window, so those fields must be set before the Show method
 * runs. Each outcome is kept in a result flag exposed through AddItemResult, EditItemResult or
 * DeleteItemResult, and LoadValues reloads the current list from the controller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using log4net;
using System.Globalization;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceCloudAccess.Gui.CloudAccess.EditDialogs;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceCloudAccess
{
    public class UIController:IDisposable
    {
        /// <summary>
        /// Shared named logger; the workers log caught exceptions to it at Debug level.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        ICloudAccessController cloudAccessController;
        /// <summary>
        /// Null until LoadValues or RefreshView fills it from the controller.
        /// </summary>
        List<CloudAccessObj> _cloudAccessListObj;
        Gui.CloudAccessForm cloudAccessDlg;
        bool isMultiSet = false;
        string deviceID;
        string ipAddress;
        string modelName;
        bool _isDataChanged = false;
        string displayModelName;
        string basedModelName;
        ConnectionInfo connectionInfo;
        CloudAccessModel _cloudAccessModel;
        /// <summary>
        /// DeleteItem sends this whole list to the controller as it stands; this class never clears
        /// it, so whoever fills it also manages its contents.
        /// </summary>
        List<CloudAccessObj> _deletedCloudAccessListObj = new List<CloudAccessObj>();
        /// <summary>
        /// Starts as an empty CloudAccessObj; AddItem and EditItem both send whatever this holds
        /// when they run.
        /// </summary>
        CloudAccessObj _newCloudAccessObj = new CloudAccessObj();
        UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();
        /// <summary>
        /// Held around every controller write call in the three workers and released in their
        /// finally blocks.
        /// </summary>
        UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        /// <summary>
        /// These three flags are reset to false when their worker starts, so a failed run never
        /// keeps an earlier success.
        /// </summary>
        bool addItem = false;
        bool deleteItem = false;
        bool editItem = false;
        UIController.OperationType operationType;

        /// <summary>
        /// Connection info.
        /// </summary>
        public ConnectionInfo ConnectionInfo
        {
            get { return connectionInfo; }
        }

        public UILoaderSyncObject UiSyncObject
        {
            get { return uiSyncObject; }
            set { uiSyncObject = value; }
        }

        public ICloudAccessController CloudAccessController
        {
            get { return cloudAccessController; }
            set { cloudAccessController = value; }
        }

        public CloudAccessModel _CloudAccessModel
        {
            get { return _cloudAccessModel; }
            set { _cloudAccessModel = value; }
        }

        public CloudAccessObj _NewCloudAccessObj
        {
            get { return _newCloudAccessObj; }
            set { _newCloudAccessObj = value; }
        }

        public List<CloudAccessObj> _DeletedCloudAccessListObj
        {
            get { return _deletedCloudAccessListObj; }
            set { _deletedCloudAccessListObj = value; }
        }

        public UIController.OperationType _OperationType
        {
            get { return operationType; }
            set { operationType = value; }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public string DisplayModelName
        {
            get { return displayModelName; }
            set { displayModelName = value; }
        }

        public bool IsMultiSet
        {
            get { return isMultiSet; }
            set { isMultiSet = value; }
        }

        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        public List<CloudAccessObj> _CloudAccessListObj
        {
            get { return _cloudAccessListObj; }
            set { _cloudAccessListObj = value; }
        }

        public string IpAddress
        {
            get { return ipAddress; }
        }

        /// <summary>
        /// Delete result.
        /// </summary>
        public bool DeleteItemResult
        {
            get { return deleteItem; }
        }

        /// <summary>
        /// Add result.
        /// </summary>
        public bool AddItemResult
        {
            get { return addItem; }
        }

        /// <summary>
        /// Edit result.
        /// </summary>
        public bool EditItemResult
        {
            get { return editItem; }
        }

        /// <summary>
        /// UIContoller
        /// </summary>
        /// <param name="_controller"></param>
        /// <param name="_controllerID"></param>
        /// <param name="_isMultiSet"></param>
        public UIController(ICloudAccessController _controller, string _controllerID, bool _isMultiSet)
        {
            // With this constructor deviceID, IpAddress and the model names stay null; only the
            // given controller and the multi-set flag are kept.
            CloudAccessController = _controller;
            IsMultiSet = _isMultiSet;
        }

        public UIController(string _deviceID)
        {
            deviceID = _deviceID;
            // modelName and displayModelName both come from MODEL_NAME, while BASE_MODEL_NAME is
            // what picks the controller built below.
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            displayModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(_deviceID, "MODEL_NAME");
            basedModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(_deviceID, "BASE_MODEL_NAME");

            // The device's primary connection supplies both IpAddress and the adaptor parameters
            // the new CloudAccessController talks through.
            ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            ipAddress = primaryConnection.IpAddress;
            this.cloudAccessController = new Fenvevo.Device.Controllers.CloudAccessController.CloudAccessController(basedModelName, primaryConnection.GetAdaptorParams());
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Open form.
        /// </summary>
        public void Start(string key)
        {
            IWindowManager windowsManager = WindowManager.Instance();

            // The form receives this controller and the key, and the window manager registers it
            // under that same key before centering it on the workbench.
            cloudAccessDlg = new Gui.CloudAccessForm(this, key);
            windowsManager.SetDialogWindow(key, cloudAccessDlg);
            windowsManager.CenterFormTo(cloudAccessDlg, WorkbenchForm.Instance);
            cloudAccessDlg.ToCenterWith = WorkbenchForm.Instance;

            // Shown modeless, so Start returns while the form stays open.
            cloudAccessDlg.Show();
        }

        /// <summary>
        /// Add UI
        /// </summary>
        public void AddCloudAccessShow()
        {
            // The details dialog is opened modally in Add mode, and only an OK result starts the
            // store; Cancel or close writes nothing.
            using (CloudAcccessSettingsDetails addDialog = new CloudAcccessSettingsDetails(this, UIController.OperationType.Add))
            {
                if (addDialog.ShowDialog() == DialogResult.OK)
                {
                    LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                    progress.IsCloseOnCancel(true);
                    // The progress window runs AddItem with its progress sender; the cancel button
                    // is disabled, so the user cannot interrupt the write.
                    progress.ProcessParamsDelegate = AddItem;
                    progress.AddParameter(this._newCloudAccessObj);
                    progress.DisableCancelButton = true;
                    progress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Edit UI
        /// </summary>
        public void EditCloudAccessShow()
        {
            // No input dialog is shown here, so this stores _newCloudAccessObj exactly as it is
            // when called.
            LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
            progress.IsCloseOnCancel(true);
            progress.ProcessParamsDelegate = EditItem;
            progress.AddParameter(this._newCloudAccessObj);
            progress.DisableCancelButton = true;
            progress.ShowDialog();
        }

        /// <summary>
        /// Delete UI
        /// </summary>
        public void DeleteCloudAccessShow()
        {
            DialogResult mbResult;
            // Right-to-left cultures get a right-aligned, RTL-reading box; both variants default
            // to Button2 (No), so pressing Enter does not confirm the delete.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                mbResult = MessageBox.Show(ResourceService.GetString("cloud_access_confirm_delete_question"), ResourceService.GetString("cloud_access_confirm_delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                mbResult = MessageBox.Show(ResourceService.GetString("cloud_access_confirm_delete_question"), ResourceService.GetString("cloud_access_confirm_delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            if (mbResult == DialogResult.Yes)
            {
                // Only a Yes answer starts the removal of every entry in
                // _deletedCloudAccessListObj.
                LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                progress.IsCloseOnCancel(true);
                progress.ProcessParamsDelegate = DeleteItem;
                progress.AddParameter(this._deletedCloudAccessListObj);
                progress.DisableCancelButton = true;
                progress.ShowDialog();
            }
        }

        /// <summary>
        /// Sets only the caption; callers then set the delegate, parameters and cancel behaviour
        /// themselves.
        /// </summary>
        static LoadingWindow CreateProgress(string caption)
        {
            LoadingWindow progress = new LoadingWindow();
            progress.SetWindowCaption(caption);

            return progress;
        }

        /// <summary>
        /// Add item in pannel.
        /// </summary>
        private void AddItem(IProgressSender progSender, object[] prms)
        {
            // The flag is cleared first so that any exception below leaves it false.
            addItem = false;
            try
            {
                // Copies the worker thread's culture into its UI culture, so localized lookups on
                // this thread use the current culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();
                // The controller's add call takes a list, so the single new entry is wrapped in a
                // one-item list.
                List<CloudAccessObj> cloudAccessListObj = new List<CloudAccessObj>();
                cloudAccessListObj.Add(this._newCloudAccessObj);
                cloudAccessController.AddCloudAccessConnection(cloudAccessListObj);
                this.addItem = true;
            }
            catch (Exception ex)
            {
                log.Debug("CloudAccessForm->AddItem  Exception catch", ex);
                this.addItem = false;
                // The exception message is passed to the localizer as a key and shown in the
                // progress window with the error icon.
                progSender.SendMessage(LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.error);
            }
            finally
            {
                loaderSyncObject.Exit();
            }
            // On success the progress window closes; on failure ThreadFinished leaves it open so
            // the error message stays visible.
            if (addItem)
            {
                progSender.CloseProgress();
            }
            else
            {
                progSender.ThreadFinished();
            }
        }

        /// <summary>
        /// EditItem in pannel.
        /// </summary>
        private void EditItem(IProgressSender progSender, object[] prms)
        {
            editItem = false;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();
                // Updates the one entry held in _newCloudAccessObj rather than a list.
                cloudAccessController.UpdateCloudAccessConnection(this._newCloudAccessObj);
                this.editItem = true;
            }
            catch (Exception ex)
            {
                log.Debug("UIController->EditItem  Exception catch", ex);
                this.editItem = false;
                progSender.SendMessage(LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.error);
            }
            finally
            {
                loaderSyncObject.Exit();
            }
            if (editItem)
            {
                progSender.CloseProgress();
            }
            else
            {
                progSender.ThreadFinished();
            }
        }

        /// <summary>
        /// DeleteItem in pannel.
        /// </summary>
        private void DeleteItem(IProgressSender progSender, object[] prms)
        {
            deleteItem = false;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();
                // The whole pending list goes to the controller in a single call, so a failure
                // reports one error for the entire batch.
                cloudAccessController.RemoveCloudAccessConnection(this._deletedCloudAccessListObj);
                this.deleteItem = true;
            }
            catch (Exception ex)
            {
                log.Debug("AddressBookForm->EditItem  Exception catch", ex);
                this.deleteItem = false;
                progSender.SendMessage(LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.error);
            }
            finally
            {
                loaderSyncObject.Exit();
            }
            if (deleteItem)
            {
                progSender.CloseProgress();
            }
            else
            {
                progSender.ThreadFinished();
            }
        }

        /// <summary>
        /// Load DataView.
        /// </summary>
        public void LoadValues()
        {
            // Replaces the cached list with a fresh result from the controller; RefreshView does
            // exactly this.
            this._cloudAccessListObj = cloudAccessController.GetCloudAccessConnections();
        }

        public void RefreshView()
        {
            this.LoadValues();
        }

        /// <summary>
        /// Fully configures a progress window in one call and adds the four parameters in order, so
        /// a delegate receives them at the same positions.
        /// </summary>
        internal static LoadingWindow CreateProgress(string caption,
                                               bool isCloseOnCancel,
                                               bool disableCancelButton,
                                               ProgressRoutineDelegateParams threadMethod,
                                               object parameter,
                                               object parameter2,
                                               object parameter3,
                                               object parameter4)
        {
            LoadingWindow progress = new LoadingWindow();
            progress.SetWindowCaption(caption);
            progress.IsCloseOnCancel(isCloseOnCancel);
            progress.DisableCancelButton = disableCancelButton;
            progress.ProcessParamsDelegate = threadMethod;
            progress.AddParameter(parameter);
            progress.AddParameter(parameter2);
            progress.AddParameter(parameter3);
            progress.AddParameter(parameter4);
            // The localized column header string is split on semicolons, so a value such as
            // "A;B;C" yields three columns.
            string columnsHeaderStr = LocalizeManager.GetLocalized("MsProgressColumns");
            progress.SetColumns(columnsHeaderStr.Split(';'));
            return progress;
        }

        /// <summary>
        /// Operation type of the form.
        /// </summary>
        public enum OperationType
        {
            Add = 0,
            Edit = 1,
            Delete = 2
        }
    }
}
