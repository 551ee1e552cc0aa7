/*
 * Links one device's HyPAS windows to a HyPAS controller. The constructor only looks up the
 * device's primary connection. Start must run before Controller is read: it builds the controller
 * from the connection's model name, login and adaptor parameters plus the polling times, then
 * opens the HyPAS dialog, registers it with the window manager under the caller's key and shows it
 * over the workbench. Static members give the windows shared settings, logging, the localization
 * keys of result reasons, package info in the UI language and progress windows.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.HyPAS
{
    /// <summary>
    /// Between the HyPAS windows and the HyPAS controller (022) of a device: makes the controller
    /// for the device's model and login, opens the device's HyPAS window, and holds what the
    /// windows share (polling times, the IPP path, the reasons' texts).
    /// </summary>
    public class UIController
    {
        /// <summary>
        /// One logger named "fenvevo.log" is shared by every instance and by the static helpers.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>Seconds between two looks at the device while an operation runs.</summary>
        public static readonly int PollingInterval = 5;

        /// <summary>Seconds an operation waits for the device.</summary>
        public static readonly int PollingTimeout = 60;

        /// <summary>The device's IPP path that takes HyPAS packages and commands.</summary>
        public static readonly string IppsPath = "hypas";

        private readonly string deviceID;
        private readonly ConnectionInfo connection;
        /// <summary>
        /// Handed out through SyncObject, so every window given this controller uses the same sync
        /// object.
        /// </summary>
        private readonly UILoaderSyncObject syncObject = new UILoaderSyncObject();
        /// <summary>
        /// Null until Start runs; Controller returns null before then.
        /// </summary>
        private IHyPasController controller;

        public UIController(string deviceId)
        {
            deviceID = deviceId;
            // Fetched once here; Start uses this connection rather than looking it up again.
            connection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
        }

        public static ILog Log
        {
            get { return log; }
        }

        public static void Debug(string text, object value)
        {
            // Joins value straight onto text, so text must carry its own separator:
            // Debug("count=", 3) logs "count=3", and a null value logs just "count=".
            log.Debug(text + value);
        }

        public string DeviceID
        {
            get { return deviceID; }
        }

        public string SerialNumber
        {
            // Read from DeviceInfo on each access, not cached.
            get { return DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "SERIAL_NUMBER"); }
        }

        public IHyPasController Controller
        {
            get { return controller; }
        }

        public UILoaderSyncObject SyncObject
        {
            get { return syncObject; }
        }

        /// <summary>Opens the device's HyPAS window under the window manager's key.</summary>
        public void Start(string key)
        {
            // The connection's user-access login and password are what the controller
            // authenticates with.
            UserValue user = new UserValue(connection.Login.UserAccessLogin, connection.Login.UserAccessPassword);
            controller = CommonHyPasController.GetController(connection.ModelName, user, connection.GetAdaptorParams(), PollingInterval, PollingTimeout);
            Gui.HyPASDlg dialog = new Gui.HyPASDlg(this, key);
            string model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            // The trailing left-to-right mark keeps "model (address)" in order when the UI runs
            // right-to-left.
            dialog.DeviceInfo = string.Format(CultureInfo.InvariantCulture, "{0} ({1})\u200E", model, connection.IpAddress);
            dialog.FormToCenterWith = WorkbenchForm.Instance;
            // The dialog is registered under the key before Show, so the window manager already
            // holds it when it appears.
            WindowManager.Instance().SetDialogWindow(key, dialog);
            dialog.Show(WorkbenchForm.Instance);
        }

        /// <summary>The localization key of a HyPasResult reason.</summary>
        public static string GetReasonByCode(int code)
        {
            // Returns a localization key, not text; callers look the text up. REASON_NONE gives an
            // empty string, and any code not listed here falls to the unknown-error key.
            switch (code)
            {
                case HyPasResult.REASON_NONE:
                    return string.Empty;
                case HyPasResult.REASON_AUTH_FAIL:
                    return "hypas_reason_authentication_error";
                case HyPasResult.REASON_DEVICE_CMD_ERROR:
                    return "hypas_reason_device_command_error";
                case HyPasResult.REASON_DEVICE_STATUS_ERROR:
                    return "hypas_reason_device_status_error";
                case HyPasResult.REASON_DEVICE_TIMEOUT:
                    return "hypas_reason_device_timeout";
                case HyPasResult.REASON_NOT_INSTALLED:
                    return "hypas_reason_not_installed";
                case HyPasResult.REASON_DEVICE_MAX_APP:
                    return "hypas_reason_maximum_applications";
                case HyPasResult.REASON_CATEGORY_OVERLAPPED:
                    return "hypas_reason_category_overlapped";
                case HyPasResult.REASON_INVALID_ACTIVATION_KEY:
                    return "hypas_reason_invalid_activation_key";
                default:
                    return "hypas_reason_unknown_error";
            }
        }

        /// <summary>The package's description, its name in the user's language.</summary>
        public static PkgInfo GetLocalizedPackageInfo(string packageFile)
        {
            // The current UI culture's name, such as "de-DE", selects the language of the returned
            // description.
            return CommonHyPasController.GetPackageInfo(packageFile, CultureInfo.CurrentUICulture.Name);
        }

        public static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            // Passes every argument unchanged and in the same order to
            // LoadingWindow.CreateProgress.
            return LoadingWindow.CreateProgress(caption, isCloseOnCancel, disableCancelButton, threadMethod, parameter);
        }
    }
}
