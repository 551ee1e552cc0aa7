/*
 * Copies a set of properties from a source flow controller to one destination, either a device or
 * a settings file, and reports each result through the shared CopyContext. Run chooses the
 * destination and sets it up: for a file it creates an SnmpPropFile; for a device it checks the
 * login and connects. It then keeps the source values whose section the destination supports,
 * wakes the destination and saves the batch. Per-property results arrive as global events during
 * the save. Run can reboot the device afterwards, then records one overall outcome and calls
 * CopyFinished.
 */
namespace Fenvevo.Device.Applications.MultiSet.Copiers {

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Fenvevo.Core.Services.Logging;
    using Fenvevo.Core.Services.Messaging;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
    using Fenvevo.Device.Applications.MultiSet.FileExportImport;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Controllers.LoginController;
    using Fenvevo.Device.Controllers.RestartDeviceController;
    using Fenvevo.Device.Services.DeviceConnection;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// Holds the state for one copy to one destination; the section cache lives on the instance, so
    /// a section is checked once per task.
    /// </summary>
    internal class CopyTask {
        #region filds

        /// <summary>
        /// Source of the property ids to write (WritePropertiesList), their values and their
        /// sections; when null, Run saves nothing.
        /// </summary>
        private MultiSetFlowController sourceController;
        private CopyContext copyContext;
        private string device;
        private bool isDeviceFile;
        private string settingsName;
        /// <summary>
        /// Set by Run to the file or the connected FlowController; stays null if login or
        /// connection fails, which skips the whole save block.
        /// </summary>
        private IPropertyController destController;
        protected RebootTypeEnum rebootType = RebootTypeEnum.No;

        #region device section availability cache
        /// <summary>
        /// Maps a section to whether the destination reported it available, so a section already in
        /// the cache is not sent to CheckSection again.
        /// </summary>
        private Dictionary<SectionEntity, bool> sectionAvalableCache = new Dictionary<SectionEntity, bool>();
        #endregion
        #endregion

        /// <summary>
        /// Only stores its arguments; no login, connection or file work happens until Run is
        /// called.
        /// </summary>
        public CopyTask(MultiSetFlowController sourceController, CopyContext copyContext,
            string device, bool isDeviceFile, string settingsName, RebootTypeEnum rebootType) {
            this.sourceController = sourceController;
            this.copyContext = copyContext;
            this.device = device;
            this.isDeviceFile = isDeviceFile;
            this.settingsName = settingsName;
            this.rebootType = rebootType;
        }

        /// <summary>
        /// The signature fits a thread-start or thread-pool callback; the parameter is never read.
        /// All outcomes go to copyContext rather than a return value.
        /// </summary>
        public void Run(object o) {
            bool isAbortedByUser = false;
            SnmpPropFile destFile = null;
            int savedCount = 0;
            // Starts at -1 to mean "no destination obtained". Only a created file or a successful
            // connection sets it to 0, and the final branch tests for -1 to report a connection
            // error.
            int errosCount = -1;
            string destinationString = null;
            bool isAuthException = false;
            // Cleared only when WakeUp throws, which skips the save, the event handlers and the
            // reboot.
            bool needToSavePorperties = true;
            // A file destination needs no login; CreateNew starts an empty file that is written to
            // disk later by FlushXmlToFile.
            if (isDeviceFile) {
                destinationString = "file " + device;
                destFile = new SnmpPropFile(device, settingsName);
                destFile.CreateNew();
                destController = destFile;
                errosCount = 0;
            } else {
                // A device destination must pass a login check and then a connection before
                // destController is set.
                destinationString = "device " + device;
                // Login
                try {
                    // DeviceNetworkSettings connects at NETWORK_ADMINISTRATOR level; any other
                    // settings name connects at ADMINISTRATOR.
                    LoginController.LoginLevel level = settingsName == "DeviceNetworkSettings" ? LoginController.LoginLevel.NETWORK_ADMINISTRATOR : LoginController.LoginLevel.ADMINISTRATOR;
                    GuiCheckLogin.LoginLevel levelType = settingsName == "DeviceNetworkSettings" ? GuiCheckLogin.LoginLevel.Admin : GuiCheckLogin.LoginLevel.Admin;

                    // A failed login records "Failed" and calls CopyFinished here, so none of the
                    // later reporting runs for this device.
                    if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(copyContext.progressSender, device, GuiCheckLogin.LoginLevel.Admin, levelType)) {
                        this.copyContext.AddExtendedError(device, "msCopyAction", "Failed", string.Empty, this.isDeviceFile);
                        this.copyContext.CopyFinished();
                        return;
                    }

                    //---------------Connect to device-------------------
                    FlowController destFlowController = new FlowController(device, level);
                    // When the connection does not succeed, each property id is counted once with
                    // (false, true), the same arguments the hard-failure path passes.
                    // destController stays null, so the save is skipped and errosCount stays -1.
                    if (destFlowController.ConnectionStatus != FlowControllerConnectionStatus.CONNECTED) {
                        if (sourceController != null) {
                            List<int> idList = sourceController.WritePropertiesList;
                            foreach (int id in idList) {
                                copyContext.IncrementCount(false, true);
                            }
                        }
                    } else {
                        destController = destFlowController;
                        errosCount = 0;
                    }
                } catch (Exception loginException) {
                    // Only a ConnectException sets isAuthException; every login or connect
                    // exception is logged, and the task goes on to the final report with
                    // errosCount still -1.
                    if (loginException is ConnectException)
                        isAuthException = true;
                    CoperUtilites.WriteLog(FlowController.GetErrorMessage(loginException));
                }
            }

            // Both controllers are needed: the source supplies ids and values, and the destination
            // receives the batch and answers section checks.
            if (destController != null && sourceController != null) {
                // Save to device
                List<int> idList = sourceController.WritePropertiesList;
                List<PropertyEntity> propertiesToSave = new List<PropertyEntity>();
                PropertyEntity property = null;
                string msPropertySet;
                foreach (int id in idList) {
                    msPropertySet = "msPropertySet";
                    msPropertySet = LocalizeManager.GetLocalized(msPropertySet);
                    msPropertySet = String.Format(msPropertySet, PropertyEntity.GetPropertyName(id));

                    // Cancellation stops collecting ids. Properties already gathered are not
                    // saved, because the check before SaveProperties sees the same flag.
                    if (copyContext.progressSender.IsCanceled) {
                        isAbortedByUser = true;
                        break;
                    }
                    property = null;
                    property = new PropertyEntity(id);
                    // Each id gets a fresh PropertyEntity holding the source value. A null value
                    // is counted with (false, false) and no error entry is added.
                    property.Value = sourceController.GetPropertyValue(id);
                    // Example: with 5 ids, one null value and one in an unavailable section, 3 go
                    // into propertiesToSave and 2 are counted with (false, false).
                    if (property.Value != null) {
                        // 1.Check if property is supported by device according to checkslot
                        if (this.IsPropertySupported(id))
                            propertiesToSave.Add(property);
                        else {
                            CoperUtilites.WriteLog("Property " + id + " not supported by " + destinationString);
                            copyContext.AddExtendedError(device, msPropertySet, "msNotSet", "msNotSupported", isDeviceFile);
                            copyContext.IncrementCount(false, false);
                        }
                    } else {
                        copyContext.IncrementCount(false, false);
                    }
                }
                // Nothing is woken, saved or rebooted when no property qualified. errosCount then
                // stays 0, so a reachable destination still reports Success.
                if (propertiesToSave.Count > 0) {
                    //save settings
                    try {
                        // A WakeUp failure counts one error. Its message is used as a localization
                        // key only for DeviceControllerException; any other exception gets the
                        // generic unknown-error key.
                        destController.WakeUp();
                    } catch (Exception exception) {
                        CoperUtilites.WriteLog("CopyTask->Run() Waking up teh device: Exception :", exception);
                        errosCount++;
                        needToSavePorperties = false;
                        string errorMessage = exception is DeviceControllerException ? LocalizeManager.GetLocalized(exception.Message) : LocalizeManager.GetLocalized("err_UnknownError");
                        copyContext.AddExtendedError(device, "mes_waking_up_the_device", "Failed", errorMessage, isDeviceFile);
                    }
                    if (needToSavePorperties) {
                        IEventManager eventManager = EventManagerFactory.GetEventManager();
                        // On the LOADING_WINDOW_CANCELED event, if the progress sender is
                        // cancelled, this marks the task aborted and fires
                        // DEVICE_SETTINGS_CANCLE_EVENT with this device's id.
                        GlobalEventHandler loadingWindowCanceledHandler = new GlobalEventHandler(delegate(object senderE, GlobalEventArgs e) {
                            if (copyContext.progressSender.IsCanceled) {
                                isAbortedByUser = true;

                                GlobalEventArgs ge = new GlobalEventArgs("DEVICE_SETTINGS_CANCLE_EVENT");
                                ge["device_id"] = device;
                                EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_CANCLE_EVENT", this, ge);
                            }
                        });
                        // Receives per-property results raised while SaveProperties runs.
                        // savedCount, errosCount and propertiesToSave are captured locals, so
                        // changes made here are what the summary logs below read.
                        GlobalEventHandler deviceSettingsResultEventHandler = new GlobalEventHandler(delegate(object senderE, GlobalEventArgs e) {
                            UIResultEventArgs message = e["DEVICE_SETTINGS_RESULT"] as UIResultEventArgs;
                            if (message != null) {
                                bool found = false;
                                // Matches by PropertyID, so a result is used only if its property
                                // is in this task's batch.
                                foreach (PropertyEntity pe in propertiesToSave) {
                                    if (pe.PropertyID == message.PropertyEntity.PropertyID) {
                                        found = true;
                                        break;
                                    }
                                }
                                try {
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: message.DeviceID: " + message.DeviceID);
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: device          : " + device);
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: message.PropertyID: " + message.PropertyEntity.PropertyID.ToString());
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: GetShortDeviceInformation: message.DeviceID: " + CoperUtilites.GetShortDeviceInformation(message.DeviceID));
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: GetShortDeviceInformation: device          : " + CoperUtilites.GetShortDeviceInformation(device));
                                    CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: found: " + found);
                                } catch {
                                }
                                // The handler is global and can receive results for other devices.
                                // Only results for this device, while the copy is not cancelled,
                                // and for a property in the batch change the counters.
                                if (message.DeviceID.Equals(device) && !copyContext.progressSender.IsCanceled && found) {
                                    string msPropertySetResult = "msPropertySet";
                                    msPropertySetResult = LocalizeManager.GetLocalized(msPropertySetResult);
                                    msPropertySetResult = String.Format(msPropertySetResult, PropertyEntity.GetPropertyName(message.PropertyEntity.PropertyID));
                                    if (!message.Result) {
                                        // These two reasons count as saved but are reported as
                                        // "not supported" with (false, false), so they do not
                                        // raise errosCount.
                                        if (message.Reason.Equals("Not supported") || message.Reason.Equals("Cannot get operator name.")) {
                                            savedCount++;
                                            CoperUtilites.WriteLog("Property " + message.PropertyEntity.PropertyID + " not supported by " + destinationString);
                                            copyContext.AddExtendedError(device, msPropertySetResult, "msNotSet", "msNotSupported", isDeviceFile);
                                            copyContext.IncrementCount(false, false);
                                        } else if (message.Reason.Equals("Skipped by constrain")) {
                                            savedCount++;
                                            CoperUtilites.WriteLog("Property " + message.PropertyEntity.PropertyID + " Skipped by constrain " + destinationString);
                                            copyContext.AddExtendedError(device, msPropertySetResult, "msNotSet", message.Reason, isDeviceFile);
                                            copyContext.IncrementCount(true, false);
                                        } else {
                                            errosCount++;
                                            copyContext.AddExtendedError(device, msPropertySetResult, "Failed", LocalizeManager.GetLocalized(message.Reason), isDeviceFile);
                                            copyContext.IncrementCount(false, true);
                                        }
                                    } else {
                                        savedCount++;
                                        copyContext.AddExtendedMessage(device, msPropertySetResult, "Success", isDeviceFile);
                                        copyContext.IncrementCount(true, false);
                                    }
                                    bool isTimeout = message.IsTimeout;
                                }
                            }
                        });
                        // Both handlers are registered before the save starts, so results raised
                        // during SaveProperties are not missed.
                        eventManager.AddHandler("LOADING_WINDOW_CANCELED", loadingWindowCanceledHandler);
                        eventManager.AddHandler("DEVICE_SETTINGS_RESULT", deviceSettingsResultEventHandler);
                        // Checks cancellation again so a cancel during collection or wake-up skips
                        // the save. An exception from the save counts as one error, however many
                        // properties were in the batch.
                        try {
                            if (copyContext.progressSender.IsCanceled)
                                isAbortedByUser = true;
                            else
                                // Real Save
                                destController.SaveProperties(propertiesToSave);
                        } catch (Exception exc) {
                            errosCount++;
                            CoperUtilites.WriteErrorLog("CopyTask: Run: Exception.Message " + exc.Message);
                            CoperUtilites.WriteErrorLog("CopyTask: Run: Exception.StackTrace " + exc.StackTrace);
                        } finally {
                            // Removal in finally runs even if the save throws, so later events for
                            // other tasks do not reach this task's closures.
                            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", loadingWindowCanceledHandler);
                            eventManager.RemoveHandler("DEVICE_SETTINGS_RESULT", deviceSettingsResultEventHandler);
                        }
                    }
                    // Example: with 3 results of Success, Success and an unknown reason, this logs
                    // 2 saved and the next check logs 1 error.
                    if (savedCount > 0) {
                        CoperUtilites.WriteLog(
                          savedCount + " properties successfully saved to "
                          + destinationString + " finished");
                    }
                    if (errosCount > 0) {
                        CoperUtilites.WriteLog(
                            errosCount + " properties saved with errors to "
                            + destinationString + " finished");
                    }
                    // A reboot is attempted only after a non-empty batch, and it runs even if some
                    // properties failed or WakeUp threw.
                    if (rebootType != RebootTypeEnum.No) {
                        CoperUtilites.WriteLog("CopyTask: Run: Reboot Device");
                        IRestartDeviceController restartController = null;

                        // The restart controller is looked up by reflection on a public
                        // RestartController property of the concrete destination type. A type
                        // without that property, or one whose value is not an
                        // IRestartDeviceController, skips the reboot without any message.
                        var restProp = destController.GetType().GetProperty("RestartController");
                        if (restProp != null) restartController = restProp.GetValue(destController, null) as IRestartDeviceController;
                        if (restartController != null) {
                            try {
                                switch (rebootType) {
                                    case RebootTypeEnum.Device:
                                        restartController.RestartDevice();
                                        copyContext.AddExtendedMessage(device, "restartDevice", "Success", isDeviceFile);
                                        break;
                                    case RebootTypeEnum.Network:
                                        restartController.RestartNetwork();
                                        copyContext.AddExtendedMessage(device, "restartNetwork", "Success", isDeviceFile);
                                        break;
                                }
                            } catch (Exception exc) {
                                CoperUtilites.WriteErrorLog("CopyTask: Run: Reboot: Exception.Message " + exc.Message);
                                CoperUtilites.WriteErrorLog("CopyTask: Run: Reboot: Exception.StackTrace " + exc.StackTrace);

                                // A failed restart logs the exception and adds one error. Its
                                // message is used as the localization key, and the caption follows
                                // the requested reboot type.
                                switch (rebootType) {
                                    case RebootTypeEnum.Device:
                                        copyContext.AddExtendedError(device, "restartDevice", "Failed", LocalizeManager.GetLocalized(exc.Message), isDeviceFile);
                                        break;
                                    case RebootTypeEnum.Network:
                                        copyContext.AddExtendedError(device, "restartNetwork", "Failed", LocalizeManager.GetLocalized(exc.Message), isDeviceFile);
                                        break;
                                    default:
                                        copyContext.AddExtendedError(device, "restartDevice", "Failed", LocalizeManager.GetLocalized(exc.Message), isDeviceFile);
                                        break;
                                }
                                errosCount++;
                            }
                        }

                    }
                }
            }
            // The caption for the final entry changes to CreateFile only when writing the file
            // fails.
            var captionField = "msCopyAction";
            if (destFile != null) {
                // For a file destination, errosCount is reset before the flush, so the final
                // outcome depends only on whether FlushXmlToFile succeeds.
                errosCount = 0;
                try {
                    destFile.FlushXmlToFile();
                } catch (Exception) {
                    captionField = "CreateFile";
                    errosCount++;
                    CoperUtilites.WriteLog("Writing to " + destinationString + " failed");
                }
            }

            // A user abort takes precedence: a cancelled entry is recorded whatever the error
            // count is.
            if (isAbortedByUser)
                copyContext.AddExtendedError(device, captionField, "msCanceled", "msCanceledOnTheWay", isDeviceFile);
            else {

                // 0 means a destination was reached with no counted failures; -1 means none was
                // reached; any positive count means partial failure.
                if (errosCount == 0) {
                    CoperUtilites.WriteLog(device + " set successful");
                    copyContext.AddExtendedMessage(device, captionField, "Success", isDeviceFile);
                } else if (errosCount == -1) {
                    copyContext.AddExtendedError(device, "connectingToDevice", "Failed", isAuthException ? string.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected")) : "authenticationError", isDeviceFile);
                    copyContext.progressSender.OpenDetails();
                } else {
                    copyContext.AddExtendedError(device, captionField, "Failed", string.Empty, isDeviceFile);
                    copyContext.progressSender.OpenDetails();
                }
            }
            // Reached on every path that does not throw; the only other call, at the early
            // login-failure return, also ends the task.
            copyContext.CopyFinished();
        }

        /// <summary>
        /// Answers whether the destination accepts an id's section. A property without a section
        /// counts as unsupported; a section not yet cached is checked with the destination.
        /// </summary>
        private bool IsPropertySupported(int id) {
            SectionEntity section = this.sourceController.GetPropertySection(id);
            if (section == null)
                return false;
            // The check and the later read are not done as one step; only the CheckSection call
            // runs inside the lock.
            if (!this.sectionAvalableCache.ContainsKey(section)) {
                if (section != null) {
                    // The lock is on the SectionEntity itself, so tasks sharing that section
                    // instance run their CheckSection calls for it one at a time.
                    lock (section) {
                        var so = this.destController.CheckSection(section);
                        this.sectionAvalableCache[section] = so.IsSectionAvailable;
                    }
                }
            }
            // A section not cached before is always stored just above, so this lookup finds the
            // key.
            return this.sectionAvalableCache[section];
        }

    }
}
