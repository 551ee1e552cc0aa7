using System;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceRemoteSettings.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
	#region class UIController
	/// <summary>
	/// This class implements remote services window behavior
	/// </summary>
	public class DeviceRegistrationUIController : IDisposable
	{
		/// <summary>
		/// [class data]
		/// </summary>
		internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Controller value.
		/// </summary>
		private IDeviceRegistrationController controller;
		/// <summary>
		/// Controller getter for gui.
		/// </summary>
		public IDeviceRegistrationController Controller
		{
			get
			{
				return controller;
			}

			set
			{
				controller = value;
			}
		}

		// reference to main controller GUI element
		private DeviceRegistration deviceRegistrationDlg;

		// reference to DeviceID
		private string deviceID;
		public string DeviceID
		{
			get
			{
				return deviceID;
			}
			set 
			{
				deviceID = value;
			}
		}
		// property for collecting data from current multiscan settings
		private bool isMultiSet = false;
		public bool IsMultiSet
		{
			get
			{
				return isMultiSet;
			}
			set
			{
				isMultiSet = value;
			}
		}

		// flag for changes in the data flow
		private bool _isDataChanged;
		public bool isDataChanged
		{
			get
			{
				return _isDataChanged;
			}
			set
			{
				_isDataChanged = value;
			}
		}

		private string ipAddress;
		public string IpAddress
		{
			get
			{
				return ipAddress;
			}
		}

		private string hostname;
		public string HostName
		{
			get
			{
				return hostname;
			}
		}

		private string modelName;
		public string ModelName
		{
			get
			{
				return modelName;
			}
		}

		// object for data lock
		private UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();
		public UILoaderSyncObject UiSyncObject
		{
			get
			{
				return uiSyncObject;
			}
			set
			{
				uiSyncObject = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:DeviceRegistrationUIController"/> class.
		/// </summary>
		/// <param name="_controller">Controller instance.</param>
		/// <param name="_deviceID">Device ID.</param>
		public DeviceRegistrationUIController(IDeviceRegistrationController _controller, string _deviceID)
		{
			controller = _controller;
			deviceID = _deviceID;
			modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
			Services.DeviceConnection.ValueObjects.ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
			ipAddress = primaryConnection.IpAddress;
			hostname = primaryConnection.HostName;
		}

		/// <summary>
		/// This overload leaves deviceID, modelName, ipAddress and hostname null, so Start would
		/// produce a title with empty parts.
		/// </summary>
		public DeviceRegistrationUIController(IDeviceRegistrationController _controller, string _controllerID, bool _isMultiSet)
		{
			controller = _controller;
			IsMultiSet = _isMultiSet;
		}

		/// <summary>
		/// Initializes the UIController instance.
		/// </summary>
		public void Start(string key)
		{
			// The controller is reinitialized before each dialog is built, so a reused controller
			// starts from fresh state.
			controller.Reinitialize();
			deviceRegistrationDlg = new DeviceRegistration(this, deviceID, key);
			// The dialog is registered and shown only if Read succeeds; otherwise it is never
			// added to the window manager.
			if (deviceRegistrationDlg.Read())
			{
				string devccode = modelName;
				deviceRegistrationDlg.DeviceInfo = String.Format("{0} ({1})", devccode, ipAddress);
				IWindowManager wm = WindowManager.Instance();
				// The dialog is registered under the key before it is shown, so a repeated command
				// finds it and activates it instead of opening a second one.
				wm.SetDialogWindow(key, deviceRegistrationDlg);
				wm.CenterFormTo(deviceRegistrationDlg, WorkbenchForm.Instance);
				deviceRegistrationDlg.ToCenterWith = WorkbenchForm.Instance;
				deviceRegistrationDlg.Show();
			}
		}

		public void Dispose()
		{
		}

		#region controller properties access

		/// <summary>
		/// Synchronization object.
		/// </summary>
		public UILoaderSyncObject SyncObject
		{
			get
			{
				return uiSyncObject;
			}
		}
		#endregion

		/// <summary>
		/// Creates loading windows and thread.
		/// </summary>
		/// <param name="caption">The caption of loading windows.</param>
		/// <param name="isCloseOnCancel"></param>
		/// <param name="disableCancelButton"></param>
		/// <param name="threadMethod">The method wich will called in thread.</param>
		/// <returns>LoadingWindow class.</returns>
		internal static LoadingWindow CreateProgress(
			string caption,
			bool isCloseOnCancel,
			bool disableCancelButton,
			ProgressRoutineDelegateParams threadMethod,
			object parameter)
		{
			// The caller must start the returned window; the single parameter becomes prms[0] for
			// threadMethod.
			LoadingWindow progress = new LoadingWindow();
			progress.SetWindowCaption(caption);
			progress.IsCloseOnCancel(isCloseOnCancel);
			progress.DisableCancelButton = disableCancelButton;
			progress.ProcessParamsDelegate = threadMethod;
			progress.AddParameter(parameter);
			string progressColumns = LocalizeManager.GetLocalized("MsProgressColumns");
			progress.SetColumns(progressColumns.Split(';'));
			return progress;
		}
	}

	#endregion
}
