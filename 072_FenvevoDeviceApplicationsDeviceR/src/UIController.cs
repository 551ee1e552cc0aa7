/*
 * Holds the remote-settings controller for one device, or for a multi-set, and opens the
 * RemoteServices dialog for it. The single-device constructor caches the model name and
 * primary-connection address, and Start uses them for the dialog's caption. Start reinitializes
 * the controller before building the dialog, so the controller must be set first.
 * IsRevocationTypeSupported queries the device directly. CreateProgress is a shared helper that
 * builds an unshown progress window.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceRemoteSettings.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
    public class UIController : IDisposable
    {
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        private UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();
        public UILoaderSyncObject UiSyncObject
        {
            get { return uiSyncObject; }
            set { uiSyncObject = value; }
        }

        IDeviceRemoteSettingsController controllerRemote;
        public IDeviceRemoteSettingsController ControllerRemote
        {
            get { return controllerRemote; }
            set { controllerRemote = value; }
        }

        RemoteServices remoteServicesDlg;
        bool isMultiSet;
        string deviceID;
        string ipAddress;
        string modelName;

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public bool IsMultiSet
        {
            get { return isMultiSet; }
            set { isMultiSet = value; }
        }

        private bool _isDataChanged;

        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        /// <summary>
        /// Caches the model name from device info and the IP address from the primary connection;
        /// Start shows both in the dialog caption.
        /// </summary>
        public UIController(IDeviceRemoteSettingsController _controller, string _deviceID)
        {
            controllerRemote = _controller;
            deviceID = _deviceID;
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            ConnectionInfo ci = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            ipAddress = ci.IpAddress;
        }

        /// <summary>
        /// The controller id argument is not stored, so deviceID, modelName and ipAddress stay
        /// null. Start then formats the caption as " ()", and IsRevocationTypeSupported returns
        /// true without querying.
        /// </summary>
        public UIController(IDeviceRemoteSettingsController _controller, string _controllerID, bool _isMultiSet)
        {
            ControllerRemote = _controller;
            IsMultiSet = _isMultiSet;
        }

        /// <summary>
        /// Returns false only when property 60394 yields a non-null value that is not an array
        /// containing ONE_STEP or THREE_STEP. Multi-set mode, an empty loaded list, a null value
        /// and any exception all give true.
        /// </summary>
        public bool IsRevocationTypeSupported()
        {
            if (!isMultiSet)
            {
                try
                {
                    ConnectionInfo ci = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
                    IDeviceController dc = DeviceController.GetController(ci.ModelName, ci.GetAdaptorParams());
                    // The entity is loaded through FlowController and read only for its Values
                    // count.
                    ListPropertyEntity pe = new ListPropertyEntity(-1);
                    pe.ValuesPropertyId = 2157546;
                    (new Fenvevo.Device.Services.DeviceSettings.FlowController(deviceID)).LoadSingleProperty(pe);
                    // A null or empty Values list counts as supported, so the device property is
                    // never requested.
                    if ((pe.Values != null ? pe.Values.Count : 0) == 0)
                        return true;
                    RequestResult sr = (RequestResult)dc.GetProperty(60394);
                    if (sr != null && sr.getValue() != null)
                    {
                        if (sr.getValue() is Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[] allowedValues)
                            foreach (Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE t in allowedValues)
                                if (t == Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.ONE_STEP || t == Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.THREE_STEP)
                                    return true;
                        // Reached both for an array with neither accepted type and for a non-null
                        // value of another type.
                        return false;
                    }
                }
                catch (Exception)
                { }
            }
            return true;
        }

        /// <summary>
        /// The key registers the dialog with the window manager. When Read returns false, the
        /// dialog is neither registered nor shown.
        /// </summary>
        public void Start(string key)
        {
            controllerRemote.Reinitialize();
            remoteServicesDlg = new RemoteServices(this, key);
            if (remoteServicesDlg.Read())
            {
                // Model M at address A gives the caption "M (A)".
                remoteServicesDlg.DeviceInfo = string.Format("{0} ({1})", modelName, ipAddress);
                IWindowManager manager = WindowManager.Instance();
                manager.SetDialogWindow(key, remoteServicesDlg);
                manager.CenterFormTo(remoteServicesDlg, WorkbenchForm.Instance);
                // The workbench form is kept as the dialog's centering reference beyond this
                // initial centering.
                remoteServicesDlg.ToCenterWith = WorkbenchForm.Instance;
                remoteServicesDlg.Show();
            }
        }

        /// <summary>
        /// Releases nothing; the dialog and the controller are left as they are.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Read-only view of the same object that UiSyncObject exposes.
        /// </summary>
        public UILoaderSyncObject SyncObject
        {
            get
            {
                return uiSyncObject;
            }
        }

        /// <summary>
        /// Builds the progress window without showing it. The five parameters are added in the
        /// order the routine reads them by index, and the column headers come from the same
        /// semicolon-separated localized string used elsewhere.
        /// </summary>
        internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter, object parameter2, object parameter3, object parameter4, object parameter5)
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
            progress.AddParameter(parameter5);
            string[] columns = LocalizeManager.GetLocalized("MsProgressColumns").Split(';');
            progress.SetColumns(columns);
            return progress;
        }
    }
}
