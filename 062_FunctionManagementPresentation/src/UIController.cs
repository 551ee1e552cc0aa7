using System;
using System.Windows.Forms;
using FunctionManagement.Controller;
using Fenvevo.Core.Workbench;
using FunctionManagement.Presentation.UI.Dialog;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;

namespace FunctionManagement.Presentation
{
    /// <summary>
    /// One device's optional-function dialog: the device, its option-kit service (the SOAP one,
    /// over the device's primary connection) and the dialog's presenter.
    /// </summary>
    public class UIController
    {
        public static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>Polling of the option-kit services, in seconds.</summary>
        public static readonly int PollingInterval = BaseOptionKitService.DefaultPollingInterval;
        public static readonly int PollingTimeout = BaseOptionKitService.DefaultPolingTimeout;

        private readonly UILoaderSyncObject _syncObject = new UILoaderSyncObject();
        private IOptionKitService _optionKitService;

        public UIController(string deviceId)
        {
            DeviceId = deviceId;
            ModelName = DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            IpAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "IP_ADDRESS");
        }

        public string DeviceId { get; private set; }
        public string ModelName { get; private set; }
        public string IpAddress { get; private set; }

        public UILoaderSyncObject SyncObject
        {
            get { return _syncObject; }
        }

        /// <summary>The device's option-kit service, made on first use.</summary>
        public IOptionKitService OptionKitService
        {
            get
            {
                if (_optionKitService == null)
                {
                    _optionKitService = BaseOptionKitService.GetController(ModelName,
                        DeviceConnection.Instance.GetPrimaryConnection(DeviceId).GetAdaptorParams(), PollingInterval, PollingTimeout);
                }
                return _optionKitService;
            }
        }

        /// <summary>
        /// Opens the device's dialog, registered with the window manager under the key, modeless.
        /// </summary>
        public void Start(string dialogKey)
        {
            var dialog = new OptionalFunctionDialog();
            new OptionalFunctionDialogPresenter(dialog, this, dialogKey, ModelName, IpAddress);
            IWindowManager windowManager = WindowManager.Instance();
            windowManager.SetDialogWindow(dialogKey, dialog);
            windowManager.CenterFormTo(dialog, WorkbenchForm.Instance);
            dialog.Show();
        }

        /// <summary>
        /// Whether the device has an SSD or a hard disk (its device_information constitution), read
        /// in a login of its own.
        /// </summary>
        public bool IsHardDiskInstalled()
        {
            var soapService = OptionKitService as SoapOptionKitService;
            if (soapService == null)
            {
                return false;
            }
            try
            {
                soapService.Login();
                return soapService.IsSsdHddInstalled();
            }
            catch (Exception ex)
            {
                Log.Error("UIController.IsHardDiskInstalled(): Exception caught", ex);
                return false;
            }
            finally
            {
                try { soapService.Logout(); } catch { }
            }
        }

        /// <summary>
        /// A progress window with the standard result columns (device, action, result, reason) that
        /// the operations' result rows fill.
        /// </summary>
        public static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            LoadingWindow progress = LoadingWindow.CreateProgress(caption, isCloseOnCancel, disableCancelButton, threadMethod, parameter);
            CommonOperations.SetProgressStandardColumns(progress);
            return progress;
        }
    }
}
