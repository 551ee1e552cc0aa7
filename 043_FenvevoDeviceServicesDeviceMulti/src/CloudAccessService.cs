/*
 * Provides the DeviceCloudAccess multi-set service. It builds a single
 * MultiSetCloudAccessController as the source, from a source device, from a source file or, when
 * neither is set, as an empty list for the destination model, and loads it once. CopyRoutine then
 * creates one copy task for each destination device plus one for an optional destination file, and
 * hands them to CloudAccessCopyTaskManager, which blocks until all finish. GetRequiredCopyProgress
 * builds the same task list only to size the progress. ResetSourceController drops the cached
 * source so the next copy builds it again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Core.CoreServices;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    using Fenvevo.Core.Adaptors;

    public class CloudAccessService : CommonServiceBase, IAddableSettingsService
    {
        #region Vars
        bool _isDataChanged;
        MultiSetCloudAccessController sourceController;

        #endregion

        #region Properties

        public override bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        /// <summary>
        /// The service counts as initialized once a source controller has been loaded and cached.
        /// </summary>
        public override bool IsInitialized
        {
            get { return sourceController != null; }
        }

        public override bool IsSupportedByDestination
        {
            // Needs a destination model; with none set, the service is reported unsupported.
            get { return destinationModel != null && CloudAccessController.CheckSupportedModelCloudAccess(destinationModel); }
        }

        public override string Name
        {
            get { return "DeviceCloudAccess"; }
        }

        public MultiSetCloudAccessController SourceController
        {
            get { return sourceController; }
        }
        #endregion

        #region Public methods
        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            return GuiCheckLogin.LoginLevel.User;
        }

        /// <summary>
        /// Mirrors the task list CopyRoutine builds, at three units per target: two devices and a
        /// destination file give 3 + 3 + 3 = 9. Before InitSourceController has cached a source, it
        /// returns 0.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            int res = 0;
            if (sourceController != null)
            {
                List<CloudAccessCopyTask> tasks = new List<CloudAccessCopyTask>();

                foreach (String dest in destinationDeviceIds)
                {
                    tasks.Add(new CloudAccessCopyTask(dest, sourceController, DeletePreviousSettings, false));
                }

                if (destinationFile != null)
                {
                    tasks.Add(new CloudAccessCopyTask(destinationFile, sourceController, DeletePreviousSettings, true));
                }

                foreach (CloudAccessCopyTask task in tasks)
                {
                    res += task.GetProgressCount();
                }
            }
            return res;
        }

        public override int GetRequiredSetSourceDeviceProgress(string sourceDeviceId)
        {
            return 200;
        }

        public override int GetRequiredSetSourceFileProgress()
        {
            return base.GetRequiredSetSourceFileProgress();
        }

        /// <summary>
        /// Does nothing when a source is already cached. A source device takes precedence over a
        /// source file, and with neither set the controller starts empty for the destination model.
        /// </summary>
        public override void InitSourceController(UpdateProgressParams updateParams)
        {
            log.DebugFormat("CloudAccessService.InitSourceController start");

            if (sourceController == null)
            {
                ICloudAccessController controller = null;
                MultiSetCloudAccessController msController = null;

                try
                {
                    if (sourceDeviceId != null)
                    {
                        controller = CreateControllerByDeviceId(sourceDeviceId, updateParams);

                        if (controller != null)
                            msController = new MultiSetCloudAccessController(controller, destinationModel, sourceDeviceId);
                        else
                        {
                            sourceDeviceId = null;
                            throw new SourceCommunicationException();
                        }
                    }
                    else if (sourceFile != null)
                    {
                        msController = new MultiSetCloudAccessController(sourceFile, destinationModel);
                    }
                    else
                    {
                        msController = new MultiSetCloudAccessController(destinationModel);
                    }

                    // The controller is cached only after LoadAll returns.
                    msController.LoadAll(updateParams);

                    sourceController = msController;
                    
                    // Each successful initialization takes the next value of a counter shared by
                    // all instances; the static lock keeps two services that initialize at once
                    // from taking the same id.
                    lock (SourceControllerCounterSync)
                        currentControllerId = SourceControllerCounter++;
                }
                catch (SourceCommunicationException ex)
                {
                    // On a source communication failure, both source fields are cleared before the
                    // exception is rethrown, so the next call falls back to the empty-list
                    // controller unless a new source is set.
                    sourceFile = null;
                    sourceDeviceId = null;
                    throw ex;
                }
            }
        }

        static int SourceControllerCounter = 0;
        static object SourceControllerCounterSync = new object();

        public override bool IsCorrectFileType(string fileName)
        {
            log.DebugFormat("{0}.IsCorrectFileType start", Name);

            return MultiSetCloudAccessController.IsCorrectFileType(fileName);
        }

        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            log.DebugFormat("CloudAccessService.IsSupportedAsSourceDevice start... deviceID:" + deviceId);

            try
            {
                // Any failure while looking up the model name is treated as not supported.
                return CloudAccessController.CheckSupportedModelCloudAccess(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
            }
            catch (Exception) { }
            return false;
        }

        #endregion

        #region Static functions
        /// <summary>
        /// Builds a real cloud access controller from the device's primary connection. When lp is
        /// null, the connection's stored login parameters are used; only the user access login and
        /// password are passed on, in that order.
        /// </summary>
        internal static ICloudAccessController GetControllerCloudAccess(string deviceId, LoginParams lp)
        {
            object ioType = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");

            string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            ConnectionInfo ci = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            if (lp == null)
            {
                lp = ci.getLoginParams();
            }

            string[] loginParams = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };

            return CloudAccessController.GetController(ci.getSnmpParams(), modelName, loginParams, ci.GetAdaptorParams());
        }
        #endregion

        #region Protected & Private methods
        /// <summary>
        /// InitSourceController may throw SourceCommunicationException, which leaves this method
        /// before any task is made. Every task shares the one source controller and gets
        /// DeletePreviousSettings as its clear flag; StartCopy returns only after all tasks have
        /// signalled.
        /// </summary>
        protected override void CopyRoutine(UpdateProgressParams updateParams)
        {
            log.DebugFormat("CloudAccessService.CopyRoutine start");

            InitSourceController(updateParams);

            if (sourceController != null)
            {
                List<CloudAccessCopyTask> tasks = new List<CloudAccessCopyTask>();

                foreach (String dest in destinationDeviceIds)
                {
                    tasks.Add(new CloudAccessCopyTask(dest, sourceController, DeletePreviousSettings, false));
                }

                if (destinationFile != null)
                {
                    tasks.Add(new CloudAccessCopyTask(destinationFile, sourceController, DeletePreviousSettings, true));
                }

                CloudAccessCopyTaskManager manager = new CloudAccessCopyTaskManager(tasks, this);
                manager.StartCopy(updateParams);
            }
        }

        protected override void ResetSourceController()
        {
            log.DebugFormat("CloudAccessService.ResetSourceController start");

            // The next InitSourceController call builds and loads the source again.
            sourceController = null;
        }

        /// <summary>
        /// Returns a controller only when login succeeds and creation does not throw; every other
        /// path ends by throwing SourceCommunicationException. Before that, the sender's result
        /// becomes an error message: an exception gives its message, a string is used as it is, a
        /// Cancel dialog result gives no message, and anything else gives a localized
        /// authentication error.
        /// </summary>
        ICloudAccessController CreateControllerByDeviceId(String deviceId, UpdateProgressParams updateParams)
        {
            log.DebugFormat("CloudAccessService.CreateControllerByDeviceId start... deviceId: " + deviceId);

            IProgressSender sender = updateParams.ProgresssSender;

            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                string errorMessage = null;

                if (GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.User))
                {
                    try
                    {
                        return GetControllerCloudAccess(deviceId, null);
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                    }
                }
                else if (sender.Result is Exception)
                {
                    errorMessage = ((Exception)sender.Result).Message;
                }
                else if (sender.Result is String)
                {
                    errorMessage = (String)sender.Result;
                }
                else if (sender.Result is DialogResult && (DialogResult)sender.Result == DialogResult.Cancel)
                {
                    // A cancelled login dialog leaves the header and result untouched, but the
                    // method still throws below.
                    errorMessage = null;
                }
                else
                {
                    errorMessage = LocalizeManager.GetLocalized("authenticationError");
                }

                // With a message, the header shows Error when the caller owns it, and the sender's
                // result becomes SourceCommunicationException.
                if (errorMessage != null)
                {
                    if (updateParams.UpdateProgressSenderHeader)
                    {
                        sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    }
                    updateParams.ProgresssSender.Result = new SourceCommunicationException();
                }
            }
            catch (Exception ex)
            {
                // Errors raised while reporting are swallowed so the final throw below is still
                // reached.
                try
                {
                    sender.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message),
                        ProgressSenderIconList.error);
                    if (updateParams.UpdateProgressSenderHeader)
                    {
                        sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    }
                    sender.Result = new SourceCommunicationException();
                }
                catch
                {
                }
            }
            throw new SourceCommunicationException();
        }
        #endregion
    }
}
