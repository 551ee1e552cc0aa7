/*
 * Multi-set service that copies device authentication settings from one source to many
 * destinations. InitSourceController loads the source once from a device, a file or a default
 * built for the destination model. CopyRoutine then creates one copy task per destination device,
 * plus one for a destination file if present, and hands them to AuthSettingsCopyTaskManager, which
 * blocks until all are done. GetControllerAuth builds an SNMP controller for a device from its
 * stored model and connection data, and the copy tasks use it too.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using System.Threading;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class AuthSettingsService : CommonServiceBase
    {
        #region private fields
        private bool _isDataChanged = false;
        private MultiSetAuthSettingsController sourceController;

        #region id counter
        /// <summary>
        /// Static, so ids stay distinct across all instances of the service; the lock guards the
        /// increment against parallel initializations.
        /// </summary>
        static readonly object SourceControllerCounterSync = new object();
        static int SourceControllerCounter;
        #endregion

        #endregion

        #region public properties
        public override bool isDataChanged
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
        public MultiSetAuthSettingsController SourceController
        {
            get
            {
                return sourceController;
            }
        }
        public override bool IsInitialized
        {
            get
            {
                // Only a source that loaded successfully is stored, so this turns true only after
                // LoadAll has succeeded.
                return sourceController != null;
            }
        }
        #endregion

        #region abstract async methods

        /// <summary>
        /// Builds the same task list as CopyRoutine just to sum its step counts. For example, two
        /// devices plus a file give 3 tasks × 3 = 9. The result is 0 until the source controller is
        /// loaded.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            int result = 0;
            if (sourceController != null)
            {
                List<AuthSettingsCopyTask> tasks = new List<AuthSettingsCopyTask>();
                foreach (string deviceId in destinationDeviceIds)
                    tasks.Add(new AuthSettingsCopyTask(deviceId, sourceController, DeletePreviousSettings, false));
                if (destinationFile != null)
                    tasks.Add(new AuthSettingsCopyTask(destinationFile, sourceController, DeletePreviousSettings, true));
                foreach (AuthSettingsCopyTask tsk in tasks)
                    result += tsk.GetProgressCount();
            }

            return result;
        }
        public override int GetRequiredSetSourceDeviceProgress()
        {
            return 200;
        }
        public override int GetRequiredSetSourceFileProgress()
        {
            return base.GetRequiredSetSourceFileProgress();
        }
        #endregion

        #region overriden members
        /// <summary>
        /// Also used as the localization key for the per-destination result line, and as the
        /// settings name in the copy task's login check.
        /// </summary>
        public override string Name
        {
            get
            {
                return "DeviceAuthenticationSettings";
            }
        }

        /// <summary>
        /// Any failure while looking up the model or checking support makes the device count as
        /// unsupported rather than throwing.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            string modelName;
            bool result;
            try
            {
                modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                result = SNMPAuthSettingsController.CheckSupportedModel(modelName);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        public override bool IsSupportedByDestination
        {
            get
            {
                // With no destination model chosen, no destination is treated as supported.
                if (destinationModel != null)
                {
                    return SNMPAuthSettingsController.CheckSupportedModel(destinationModel);
                }
                else
                    return false;
            }
        }

        public override bool IsCorrectFileType(string fileName)
        {
            return MultiSetAuthSettingsController.IsCorrectFileType(fileName);
        }

        /// <summary>
        /// A SourceCommunicationException from initialization propagates out and no tasks are
        /// started; StartCopy returns only after every task has signalled.
        /// </summary>
        protected override void CopyRoutine(UpdateProgressParams updateParams)
        {
            InitSourceController(updateParams);
            if (sourceController != null)
            {
                List<AuthSettingsCopyTask> tasks = new List<AuthSettingsCopyTask>();
                foreach (string deviceId in destinationDeviceIds)
                    tasks.Add(new AuthSettingsCopyTask(deviceId, sourceController, DeletePreviousSettings, false));

                if (destinationFile != null)
                    tasks.Add(new AuthSettingsCopyTask(destinationFile, sourceController, DeletePreviousSettings, true));

                AuthSettingsCopyTaskManager copyTaskManager = new AuthSettingsCopyTaskManager(tasks, this);
                copyTaskManager.StartCopy(updateParams);
            }
        }
        #endregion

        #region initialization
        public override LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            return LoginLevel.Admin;
        }
        protected override void ResetSourceController()
        {
            this.sourceController = null;
        }
        public override void InitSourceController(UpdateProgressParams updateParams)
        {
            // A loaded source is reused; ResetSourceController clears it to force a reload.
            if (this.sourceController == null)
            {
                IAuthSettingsController controller = null;
                MultiSetAuthSettingsController sourceController = null;
                try
                {
                    // Source priority is device id, then file, then a default controller created
                    // from destinationModel alone.
                    if (this.sourceDeviceId != null)
                    {
                        controller = CreateControllerAuthByDeviceId(this.sourceDeviceId, updateParams);
                        if (controller != null)
                            sourceController = new MultiSetAuthSettingsController(controller, destinationModel, this.sourceDeviceId);
                        else
                        {
                            this.sourceDeviceId = null;
                            throw new SourceCommunicationException();
                        }
                    }
                    else if (this.sourceFile != null)
                        sourceController = new MultiSetAuthSettingsController(this.sourceFile, destinationModel);
                    else
                        sourceController = new MultiSetAuthSettingsController(destinationModel);
                    // The field is assigned only after LoadAll returns, so a failed load leaves
                    // the service uninitialized.
                    sourceController.LoadAll(updateParams);
                    this.sourceController = sourceController;
                    lock (SourceControllerCounterSync)
                        currentControllerId = SourceControllerCounter++;
                }
                catch (SourceCommunicationException)
                {
                    // A source that failed to communicate is forgotten, so the next initialization
                    // falls back to whatever source is set next.
                    this.sourceFile = null;
                    this.sourceDeviceId = null;
                    throw;
                }
            }
        }

        internal static IAuthSettingsController GetControllerAuth(string deviceId, LoginParams lp)
        {
            // The raw MODEL_NAME column becomes null when it is missing, DBNull or not a string;
            // the corrected model name is looked up separately, and both are passed on.
            object modelNameobj = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
            string modelName = null;
            if (modelNameobj != null && !(modelNameobj is DBNull))
                modelName = modelNameobj as string;
            string destinationModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            DeviceConnection.DeviceConnection connection = DeviceConnection.DeviceConnection.Instance;
            ConnectionInfo conInfo = connection.GetPrimaryConnection(deviceId);
            // Without explicit login parameters, the credentials stored on the primary connection
            // are used.
            if (lp == null)
                lp = conInfo.getLoginParams();
            string[] accessPac = new string[2] { lp.UserAccessLogin, lp.UserAccessPassword };
            SnmpParams snmp = conInfo.getSnmpParams();
            return SNMPAuthSettingsController.GetController(snmp, modelName, destinationModel, accessPac, true, conInfo.GetAdaptorParams());
        }

        #endregion
        #region private methods
        /// <summary>
        /// Either returns a controller or throws SourceCommunicationException. Before throwing, it
        /// reports the reason on the progress sender when there is one to report.
        /// </summary>
        private IAuthSettingsController CreateControllerAuthByDeviceId(string deviceId, UpdateProgressParams updateParams)
        {
            IProgressSender progressAction = updateParams.ProgresssSender;
            try
            {
                // Makes localized text on this thread follow the thread's formatting culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                string message = null;
                if (GuiCheckLogin.Login(progressAction, deviceId, LoginLevel.Admin))
                {
                    try
                    {
                        return GetControllerAuth(deviceId, null);
                    }
                    catch (Exception ex)
                    {
                        message = ex.Message;
                    }

                }
                else
                {
                    // Turns the failed login's result into a message: an exception's message, a
                    // plain string, nothing for a Cancel dialog, or a generic localized
                    // authentication error.
                    if (progressAction.Result is Exception)
                        message = ((Exception)progressAction.Result).Message;
                    else if (progressAction.Result is string)
                        message = (string)progressAction.Result;
                    else if (progressAction.Result is DialogResult && (DialogResult)progressAction.Result == DialogResult.Cancel)
                        message = null;
                    else
                        message = LocalizeManager.GetLocalized("authenticationError");
                }
                // A null message means the user cancelled, so no error is shown and only the
                // exception below is raised.
                if (message == null)
                {
                }
                else
                {
                    progressAction.SendMessage(message, ProgressSenderIconList.error);
                    if (updateParams.UpdateProgressSenderHeader)
                        progressAction.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    progressAction.Result = new SourceCommunicationException();
                }
            }
            catch (Exception ex)
            {
                progressAction.Result = new SourceCommunicationException();
            }
            throw new SourceCommunicationException();
        }

        #endregion
    }
}
