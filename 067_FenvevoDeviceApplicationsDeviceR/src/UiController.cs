/*
 * Binds one device ID to its primary connection and to the restart controller chosen for that
 * connection's model. It also provides a sync object that callers hold while restarting through
 * it: the wizard builds one instance per device task, enters SyncObject, calls RestartController,
 * and exits in a finally. A static helper builds a configured LoadingWindow that has not yet been
 * shown.
 */
using System;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceRestart
{
    internal class UiController
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        public static ILog Log
        {
            get { return log; }
        }

        /// <summary>
        /// Created per instance, so two UiController objects for the same device have separate sync
        /// objects.
        /// </summary>
        private readonly UILoaderSyncObject _uiSyncObject = new UILoaderSyncObject();
        public UILoaderSyncObject SyncObject
        {
            get { return _uiSyncObject; }
        }

        private ConnectionInfo connectionInfo;
        private string deviceID;

        private IRestartDeviceController restartController;

        public string DeviceID
        {
            get { return deviceID; }
        }

        public IRestartDeviceController RestartController
        {
            get { return restartController; }
        }

        public ConnectionInfo ConnectionInfo
        {
            get { return connectionInfo; }
        }

        /// <summary>
        /// The connection is looked up and the controller is selected once, here, from the
        /// connection's ModelName and adaptor parameters; the instance keeps both for its whole
        /// life.
        /// </summary>
        public UiController(String pDeviceID)
        {
            deviceID = pDeviceID;
            connectionInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            restartController =
                RestartDeviceController.GetRestartDeviceController(
                    connectionInfo.ModelName,
                    connectionInfo.GetAdaptorParams());
        }

        /// <summary>
        /// Builds the window but does not show it, which is left to the caller; threadMethod and
        /// parameter are handed to the window for its worker.
        /// </summary>
        internal static LoadingWindow CreateProgress(
            string caption,
            bool isCloseOnCancel,
            bool disableCancelButton,
            ProgressRoutineDelegateParams threadMethod,
            Object parameter)
        {
            LoadingWindow progress = new LoadingWindow();
            progress.SetWindowCaption(caption);
            progress.IsCloseOnCancel(isCloseOnCancel);
            progress.DisableCancelButton = disableCancelButton;
            progress.ProcessParamsDelegate = threadMethod;
            progress.AddParameter(parameter);
            // Column headers come from the same ';'-separated localized string that the wizard
            // uses.
            string[] columns = LocalizeManager.GetLocalized("MsProgressColumns").Split(';');
            progress.SetColumns(columns);
            return progress;
        }
    }
}
