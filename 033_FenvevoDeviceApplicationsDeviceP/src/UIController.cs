/*
 * Per-device helper for the PAC and authentication settings dialogs. Constructors take either an
 * IPACController or an IAuthSettingsController. The device-ID forms read the model name, base
 * model name and primary-connection IP; the multi-set forms only store the controller and the
 * flag. Start and StartAuth build, register, center and show the dialogs, and the dialogs call
 * back into this object. The RAM disk, SD card, fax and HDD checks query the device live on each
 * call, and the static CheckKmwsdlVersion is shared with PacLauncher.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DevicePAC.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DevicePAC
{
	public class UIController : System.IDisposable
    {
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Each constructor sets only one of controller and controllerAuth; the other stays null
        /// unless it is assigned through its property.
        /// </summary>
        private IPACController controller = null;
        private IAuthSettingsController controllerAuth = null;
        private readonly UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();
        /// <summary>
        /// The bounds span every uint value except zero: 1 through 4294967295.
        /// </summary>
        public const uint MinGroupIDValue = 1;
        public const uint MaxGroupIDValue = 4294967295; // 0xFFFFFFFFU
		DeviceGroups deviceGroups;
        AuthenticationSettingsDlg authenticationSettingsDlg;

        private bool isMultiSet = false;

		// Data Changed Flag
        private bool _isDataChanged = false;
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }
		// Device ID
		private string deviceID;
		// IP Address <remote IP>
        private string ipAddress;
		// Model Name
        private string modelName;
  	    // BaseModel Name <MFP> or <SFP>
        private string basedModelName;

        public UIController(IPACController _controller, string _deviceID)
        {
			// Pass Auth Controller
			controller = _controller;
			// Pass device ID, and retrieve infomation of selected device
            deviceID = _deviceID;
            // These values make up the "model (ip)" caption, and basedModelName picks the
            // DeviceController for the feature checks. They are read once here.
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            basedModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "BASE_MODEL_NAME");
            DeviceConnection conn = DeviceConnection.Instance;
            ConnectionInfo connInfo = conn.GetPrimaryConnection(deviceID);
            ipAddress = connInfo.IpAddress;
        }

        /// <summary>
        /// Device ID, model names and IP stay null here, so the caption built by Start or StartAuth
        /// formats as " ()".
        /// </summary>
        public UIController(IPACController _controller, string _controllerID, bool _isMultiSet)
        {
			// Pass Auth Controller
			controller = _controller;
            this.IsMultiSet = _isMultiSet;
        }

        public UIController(IAuthSettingsController _controller, string _deviceID)
        {
            // Pass Auth Controller
            controllerAuth = _controller;
            // Pass device ID, and retrieve infomation of selected device
            deviceID = _deviceID;
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            basedModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "BASE_MODEL_NAME");
            DeviceConnection conn = DeviceConnection.Instance;
            ConnectionInfo connInfo = conn.GetPrimaryConnection(deviceID);
            ipAddress = connInfo.IpAddress;
        }

        public UIController(IAuthSettingsController _controller, string _controllerID, bool _isMultiSet)
        {
            // Pass Auth Controller
            controllerAuth = _controller;
            this.IsMultiSet = _isMultiSet;
        }

        public string DeviceID
        {
            get { return deviceID; }
        }

        public IPACController Controller
        {
            get { return controller; }
			set { controller = value; }
        }

        public IAuthSettingsController ControllerAuth
        {
            get { return controllerAuth; }
            set { controllerAuth = value; }
        }

        public UILoaderSyncObject SyncObject
        {
            get { return uiSyncObject; }
        }

        public bool IsMultiSet
        {
            get { return isMultiSet; }
            set { isMultiSet = value; }
        }

		public void Start(string key)
		{
			// A new DeviceGroups is created on every call and registered under key before it is
			// centered and shown.
			deviceGroups = new DeviceGroups(this, key);
			deviceGroups.DeviceInfo = String.Format("{0} ({1})", modelName, ipAddress);
			IWindowManager windowManager = WindowManager.Instance();
            windowManager.SetDialogWindow(key, deviceGroups);
			windowManager.CenterFormTo(deviceGroups, Fenvevo.Core.Workbench.WorkbenchForm.Instance);
			deviceGroups.ToCenterWith = Fenvevo.Core.Workbench.WorkbenchForm.Instance;
			deviceGroups.Show();
		}

        public void StartAuth(string key)
        {
            // The auth controller is reinitialized before the dialog reads from it. If Read fails,
            // the dialog is kept in the field but never registered or shown.
            controllerAuth.Reinitialize();
            authenticationSettingsDlg = new AuthenticationSettingsDlg(this, key);
            authenticationSettingsDlg.DeviceInfo = String.Format("{0} ({1})", modelName, ipAddress);
            if (authenticationSettingsDlg.Read())
            {
                IWindowManager windowManager = WindowManager.Instance();
                windowManager.SetDialogWindow(key, authenticationSettingsDlg);
                windowManager.CenterFormTo(authenticationSettingsDlg, Fenvevo.Core.Workbench.WorkbenchForm.Instance);
                authenticationSettingsDlg.ToCenterWith = Fenvevo.Core.Workbench.WorkbenchForm.Instance;
                authenticationSettingsDlg.Show();
            }
        }

		internal int GetMaxGroupsCount()
		{
			// Uses the IPACController path; an instance built with an IAuthSettingsController has
			// controller null here.
			return controller.GetModel().MaxGroups;
		}

        /// <summary>
        /// Releases nothing; the controllers and forms it holds are left as they are.
        /// </summary>
        public void Dispose()
        {
        }
        // kmwsdlの必要ver 1.1以上かどうかを判定
        public static bool CheckKmwsdlVersion(string version, string minimumVertion)
        {
            log.Debug("UIController->CheckKmwsdlVersion version =" + version + "  minimumVertion = " + minimumVertion);
            log.Debug("UIController->CheckKmwsdlVersion Environment.StackTrace =" + Environment.StackTrace);
            // Empty input and the device's "not supported" strings fail without parsing.
            if (String.IsNullOrEmpty(version) || version == "Not support" || version == "Not supported" || version == "No")
                return false;

            string[] arrVersion = version.Split('.');
            // A single-part version such as "2" fails, even though its major is higher.
            if (arrVersion.Length < 2)
                return false;

            string[] arrMinimumVertion = minimumVertion.Split('.');
            if (arrMinimumVertion.Length < 2)
                return false;

            try
            {
                if (int.Parse(arrMinimumVertion[0]) > int.Parse(arrVersion[0]))
                    return false;
                if (int.Parse(arrMinimumVertion[0]) < int.Parse(arrVersion[0]))
                    return true;

                if (int.Parse(arrMinimumVertion[1]) > int.Parse(arrVersion[1]))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                log.Debug("UIController->CheckKmwsdlVersion Exception catch: ", ex);
                return false;
            }
        }

        /// <summary>
        /// RAM Disk Offかどうかチェックする
        /// </summary>
        public bool IsRamDiskValueOff()
        {
            // True only when the query succeeds and the value is exactly "Off" (case-sensitive).
            // Any exception, including a connection or controller failure, leaves it false.
            bool isRamDiskOff = false;
            try
            {
                ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(DeviceID);
                // A new device controller is built from the base model name and the primary
                // connection on each call, so nothing is cached.
                IDeviceController deviceController = DeviceController.GetController(this.basedModelName, connInfo.GetAdaptorParams());
                RequestResult result = (RequestResult)deviceController.GetProperty(DeviceProperty.DEV_RAMDISKMODE);
                log.Debug("UIController->IsRamDiskValueOff() value: "+ result.getValue());
                if (!result.isError() && result.StringValue != null && result.StringValue.Equals("Off"))
                    isRamDiskOff = true;
            }
            catch (Exception)
            {
            }
            log.Debug("UIController->IsRamDiskValueOff(): " + isRamDiskOff);
            return isRamDiskOff;
        }

        /// <summary>
        /// SDカード対応かどうか
        /// </summary>
        public bool IsSDCardSupported()
        {
            // Supported when the reported capacity is neither 0 nor -1. For example, 32 gives true
            // and -1 gives false. Any exception leaves it false.
            bool isSDCardSupported = false;
            try
            {
                ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(DeviceID);
                IDeviceController deviceController = DeviceController.GetController(basedModelName, connInfo.GetAdaptorParams());
                RequestResult result = (RequestResult)deviceController.GetProperty(DeviceProperty.DEV_SDCARDCAPACITY);
                log.Debug("UIController->IsSDCardSupported() value: "+ result.getValue());
                if (result != null && !result.isError())
                    if (result.IntegerValue != 0 && result.IntegerValue != -1)
                    {
                        isSDCardSupported = true;
                    }
            }
            catch (Exception)
            {
            }
            log.Debug("UIController->IsSDCardSupported(): " + isSDCardSupported);
            return isSDCardSupported;
        }

        /// <summary>
        /// Whether the device has its fax installed (the guest authorization's fax send is offered
        /// only then); queried each call, false on any failure.
        /// </summary>
        public bool IsFAXSupported()
        {
            bool isFAXSupported = false;
            try
            {
                ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(DeviceID);
                IDeviceController deviceController = DeviceController.GetController(this.basedModelName, connInfo.GetAdaptorParams());
                RequestResult result = (RequestResult)deviceController.GetProperty(DeviceProperty.IS_FAX_INSTALLED);
                // The comparison with "Yes" is case-sensitive, so "yes" counts as not installed.
                if (!result.isError() && result.StringValue != null && result.StringValue.Equals("Yes"))
                    isFAXSupported = true;
            }
            catch (Exception)
            {
            }
            log.Debug("UIController->IsFAXSupported(): " + isFAXSupported);
            return isFAXSupported;
        }

        /// <summary>
        /// HDD 対応かどうか
        /// </summary>
        public bool IsHDDSupported()
        {
            // Same pattern as the fax check, but on HARD_DISK_PRESENT: only an error-free "Yes"
            // gives true, and any exception gives false.
            bool isHDDSupported = false;
            try
            {
                ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(DeviceID);
                IDeviceController deviceController = DeviceController.GetController(this.basedModelName, connInfo.GetAdaptorParams());
                RequestResult result = (RequestResult)deviceController.GetProperty(DeviceProperty.HARD_DISK_PRESENT);
                log.Debug("UIController->IsHDDSupported() value: " + result.getValue());
                if (!result.isError() && result.StringValue != null && result.StringValue.Equals("Yes"))
                    isHDDSupported = true;
            }
            catch (Exception )
            {
            }
            log.Debug("UIController->IsHDDSupported(): " + isHDDSupported);
            return isHDDSupported;
        }
    }
}
