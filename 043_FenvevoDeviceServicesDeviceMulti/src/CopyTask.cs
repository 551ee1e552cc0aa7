/*
 * Copies the writable properties of one source controller to one destination, which is either a
 * new property file or a live device, and records per-property and overall results in a shared
 * CopyContext. The constructor only stores its inputs. Run takes a single object argument and
 * ignores it. It chooses the destination controller, filters properties by section support through
 * IsPropertySupported, saves the supported ones while event handlers count per-property results,
 * and then writes one final success, cancel or failure entry. The finishEvent is set in a finally
 * block, so a waiting caller is released on every path out of Run.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceMultiSetService.FileExportImport;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class CopyTask
    {
        public CopyTask(MultiSetFlowController sourceController, CopyContext copyContext, string device, bool isDeviceFile, string settingsName, RebootTypeEnum rebootType, ManualResetEvent finishEvent, bool updateHeader, string serviceName, string originFileName)
        { 
            this.sourceController = sourceController;
            this.copyContext = copyContext;
            this.device = device;
            this.isDeviceFile = isDeviceFile;
            this.settingsName = settingsName;
            this.rebootType = rebootType;
            this.finishEvent = finishEvent;
            this.updateHeader = updateHeader;
            this.serviceName = serviceName;
            // For a device destination the device id replaces the given file name, so every result
            // entry for this task is filed under the device.
            this.originFileName = isDeviceFile? originFileName : device;
        }

        public void Run(object o)
        {
            int propID = 100;

            bool isAbortedByUser = false;
            int savedCount = 0;
            // Stays -1 until a usable destination controller exists and is then set to 0. A value
            // still at -1 at the end selects the login or connection failure entry rather than the
            // generic failure.
            int errosCount = -1;

            SnmpPropFile propFile = null;
            bool isForbidden = false;
            // Stays true unless WakeUp throws. When it is false, the save step is skipped
            // entirely.
            bool failLogin = true;

            try
            {
                string destinationString;

                // A file destination needs no login, so the new property file becomes the
                // destination straight away and the error count starts at 0.
                if (isDeviceFile)
                {
                    destinationString = "file " + device;
                    propFile = new SnmpPropFile(device, originFileName, settingsName);
                    propFile.CreateNew();
                    destController = propFile;
                    errosCount = 0;
                }
                else
                {
                    destinationString = "device " + device;

                    try
                    {
                        // The "DeviceNetworkSettings" group needs the higher levels (Level2 and
                        // Admin). Every other group uses Level1 and User.
                        LoginController.LoginLevel realLoginLevel = settingsName == "DeviceNetworkSettings" ? LoginController.LoginLevel.Level2 : LoginController.LoginLevel.Level1;
                        Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel checkLoginLevel = (settingsName == "DeviceNetworkSettings" ? Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel.Admin
                                                                                           : Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel.User);

                        Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel checkLoginNetwordLevel = Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel.User;
                        ConnectionInfo deviceConnection = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(device);
                        DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(deviceConnection.ModelName);

                        // Generation A devices skip the network-level part of the login check.
                        if (generation == DeviceGeneration.DeviceGenerationA)
                            checkLoginNetwordLevel = Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel.None;

                        // A failed login check counts the whole property list as not saved in one
                        // call, adds one error and signals CopyFinished before returning. The
                        // finally block still sets finishEvent.
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(copyContext.progressSender, device, checkLoginNetwordLevel, checkLoginLevel, serviceName))
                        {
                            copyContext.AddExtendedError(originFileName, serviceName, "Failed", string.Empty, isDeviceFile);
                            copyContext.IncrementCount(false, false, sourceController.WritePropertiesList.Count);
                            copyContext.IncrementErrorsCount();
                            copyContext.CopyFinished();
                            return;
                        }

                        FlowController destFlowController = new FlowController(device, realLoginLevel);
                        destFlowController.DeviceController.MultiSetMode = true;

                        // Read-only access on a generation A device is treated as full access, so
                        // those devices are written anyway.
                        if (generation == DeviceGeneration.DeviceGenerationA && destFlowController.ConnectionStatus == FlowControllerConnectionStatus.ReadOnlyAccess)
                            destFlowController.ConnectionStatus = FlowControllerConnectionStatus.FullAccess;

                        // Without full access, each write property is counted with the error flag
                        // set, and destController stays null. The error count therefore stays -1;
                        // for example, a device that logs in but is read-only ends with the
                        // "authenticationError" reason unless isForbidden was set.
                        if (destFlowController.ConnectionStatus != FlowControllerConnectionStatus.FullAccess)
                        {
                            if (sourceController != null)
                            {
                                List<int> writeProps = sourceController.WritePropertiesList;

                                foreach (int propertyId in writeProps)
                                {
                                    propID = propertyId;
                                    copyContext.IncrementCount(false, true);
                                }
                            }
                        }
                        else
                        {
                            destController = destFlowController;
                            errosCount = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and swallowed, so the outcome is decided below
                        // with destController still null. A ConnectException switches the final
                        // reason from the authentication error to the connection failure text.
                        if (ex is ConnectException) isForbidden = true;

                        CoperUtilites.WriteLog(FlowController.GetErrorMessage(ex));
                    }
                }

                // Nothing is copied unless both ends exist. A missing destination falls through to
                // the final report with the error count still at -1.
                if (destController != null && sourceController != null)
                {
                    GlobalEventHandler deviceSettingsResultEventHandler = null;
                    List<PropertyEntity> propertiesToSave = new List<PropertyEntity>();
                    List<int> writeProps = sourceController.WritePropertiesList;

                    foreach (int pId in writeProps)
                    {
                        propID = pId;
                        string details = "msPropertySet";

                        details = LocalizeManager.GetLocalized(details);
                        details = string.Format(details, PropertyEntity.GetPropertyName(propID));

                        // Cancellation stops the scan early. The properties collected so far are
                        // not saved, because cancellation is checked again before SaveProperties.
                        if (copyContext.progressSender.IsCanceled)
                        {
                            isAbortedByUser = true;
                            break;
                        }

                        PropertyEntity prop = null;
                        prop = new PropertyEntity(propID);
                        prop.Value = sourceController.GetPropertyValue(propID);

                        // A property with no value on the source is counted as not saved, without
                        // an error entry.
                        if (prop.Value != null)
                        {
                            // Properties whose section is unavailable on the destination are
                            // reported as not supported and never sent.
                            if (IsPropertySupported(propID))
                            {
                                propertiesToSave.Add(prop);
                            }
                            else
                            {
                                CoperUtilites.WriteLog("Property " + propID + " not supported by " + destinationString);
                                copyContext.AddExtendedError(originFileName, details, "msNotSet", "msNotSupported", isDeviceFile);
                                copyContext.IncrementCount(false, false);
                            }
                        }
                        else
                        {
                            copyContext.IncrementCount(false, false);
                        }
                    }

                    if (propertiesToSave.Count > 0)
                    {
                        // Waking up device

                        #region waking up
                        try
                        {
                            // WakeUp is only attempted when there is something to save. If it
                            // throws, one error is recorded and failLogin is cleared so
                            // SaveProperties is not called.
                            destController.WakeUp();
                        }
                        catch (Exception wakeUpException)
                        {
                            CoperUtilites.WriteLog("CopyTask->Run() Waking up teh device: Exception :", wakeUpException);
                            errosCount++;
                            failLogin = false;
                            string reasonText = (wakeUpException is DeviceControllerException) ? LocalizeManager.GetLocalized(wakeUpException.Message)
                                                    : LocalizeManager.GetLocalized("err_UnknownError");
                            copyContext.AddExtendedError(originFileName, "mes_waking_up_the_device", "Failed", reasonText, isDeviceFile);

                            copyContext.IncrementErrorsCount();
                        }
                        #endregion

                        if (failLogin)
                        {
                            IEventManager em = EventManagerFactory.GetEventManager();

                            // When the loading window is cancelled and the progress sender reports
                            // cancellation, this handler marks the task aborted and broadcasts a
                            // cancel event carrying this device id.
                            GlobalEventHandler loadingCanceledEventHandler = new GlobalEventHandler(delegate(object senderE, GlobalEventArgs e)
                            {
                                if (copyContext.progressSender.IsCanceled)
                                {
                                    isAbortedByUser = true;

                                    GlobalEventArgs event_args = new GlobalEventArgs("DEVICE_SETTINGS_CANCLE_EVENT");
                                    event_args["device_id"] = device;
                                    EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_CANCLE_EVENT", this, event_args);
                                }

                            });

                            // Counts the per-property results raised by the event manager. A
                            // result counts only if it is for this device, arrives before
                            // cancellation and names a property in propertiesToSave, so results
                            // meant for other tasks are ignored. The handler updates savedCount
                            // and errosCount through the closure.
                            deviceSettingsResultEventHandler = new GlobalEventHandler(delegate(object senderE, GlobalEventArgs e)
                            {
                                UIResultEventArgs eventArgs = e["DEVICE_SETTINGS_RESULT"] as UIResultEventArgs;

                                if (eventArgs != null)
                                {
                                    bool found = false;

                                    foreach (PropertyEntity p in propertiesToSave)
                                    {
                                        if (p.PropertyID == eventArgs.PropertyEntity.PropertyID)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }

                                    // Exceptions from the debug logging are discarded, so the
                                    // result below is still counted.
                                    try
                                    {
                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: message.DeviceID: " + eventArgs.DeviceID);

                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: device          : " + device);

                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: message.PropertyID: " + eventArgs.PropertyEntity.PropertyID.ToString());

                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: GetShortDeviceInformation: message.DeviceID: " + CoperUtilites.GetShortDeviceInformation(eventArgs.DeviceID));

                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: GetShortDeviceInformation: device          : " + CoperUtilites.GetShortDeviceInformation(device));

                                        CoperUtilites.WriteDebugLog("CopyTask: Run: deviceSettingsResultEventHandler: found: " + found);
                                    }
                                    catch
                                    {
                                    }

                                    if (eventArgs.DeviceID.Equals(device) && !copyContext.progressSender.IsCanceled && found)
                                    {
                                        string details = "msPropertySet";

                                        details = LocalizeManager.GetLocalized(details);
                                        details = string.Format(details, PropertyEntity.GetPropertyName(eventArgs.PropertyEntity.PropertyID));

                                        if (eventArgs.Result == false)
                                        {
                                            // These two reasons count as "not supported": they
                                            // increase savedCount but are recorded as not set,
                                            // without the error flag.
                                            if (eventArgs.Reason.Equals("Not supported") || eventArgs.Reason.Equals("Cannot get operator name."))
                                            {
                                                savedCount++;
                                                CoperUtilites.WriteLog("Property " + eventArgs.PropertyEntity.PropertyID + " not supported by " + destinationString);
                                                copyContext.AddExtendedError(originFileName, details, "msNotSet", "msNotSupported", isDeviceFile);
                                                copyContext.IncrementCount(false, false);
                                            }
                                            else if (eventArgs.Reason.Equals("Skipped by constrain"))
                                            {
                                                savedCount++;
                                                CoperUtilites.WriteLog("Property " + eventArgs.PropertyEntity.PropertyID + " Skipped by constrain " + destinationString);
                                                copyContext.AddExtendedError(originFileName, details, "msNotSet", eventArgs.Reason, isDeviceFile);
                                                copyContext.IncrementCount(true, false);
                                            }
                                            else
                                            {
                                                // Any other failure reason raises the error count,
                                                // which later produces the "Failed" final entry.
                                                errosCount++;
                                                copyContext.AddExtendedError(originFileName, details, "Failed", LocalizeManager.GetLocalized(eventArgs.Reason), isDeviceFile);
                                                copyContext.IncrementCount(false, true);
                                            }
                                        }
                                        else
                                        {
                                            savedCount++;

                                            // Per-property success lines are written only for
                                            // device destinations. File copies get just the final
                                            // entry.
                                            if (!isDeviceFile)
                                                copyContext.AddExtendedMessage(originFileName, details, "Success", isDeviceFile);
                                            
                                            copyContext.IncrementCount(true, false);
                                        }
                                    }
                                }
                            });

                            // The handlers are attached only around SaveProperties and are removed
                            // in finally, so they are not left registered after this task.
                            em.AddHandler("LOADING_WINDOW_CANCELED", loadingCanceledEventHandler);
                            em.AddHandler("DEVICE_SETTINGS_RESULT", deviceSettingsResultEventHandler);

                            try
                            {
                                // This re-check covers a cancel that broke out of the scan above,
                                // or one that arrived during wake-up.
                                if (copyContext.progressSender.IsCanceled)
                                    isAbortedByUser = true;
                                else
                                    destController.SaveProperties(propertiesToSave);
                            }
                            catch (Exception ex)
                            {
                                CoperUtilites.WriteErrorLog("CopyTask: Run: Exception.Message " + ex.Message);
                                CoperUtilites.WriteErrorLog("CopyTask: Run: Exception.StackTrace " + ex.StackTrace);
                                // An exception from SaveProperties only raises the error count.
                                // Per-property counts come solely from the result events.
                                errosCount++;
                            }
                            finally
                            {
                                em.RemoveHandler("LOADING_WINDOW_CANCELED", loadingCanceledEventHandler);
                                em.RemoveHandler("DEVICE_SETTINGS_RESULT", deviceSettingsResultEventHandler);
                            }
                        }

                        if (savedCount > 0)
                            CoperUtilites.WriteLog(savedCount + " properties successfully saved to " + destinationString + " finished");

                        if (errosCount > 0)
                            CoperUtilites.WriteLog(errosCount + " properties saved with errors to " + destinationString + " finished");
                    }
                }

                string postfix = serviceName;

                // For a file destination the outcome depends only on flushing the file. The count
                // is reset, so earlier per-property errors do not change the final entry. A flush
                // failure reports the "CreateFile" postfix instead of the service name.
                if (propFile != null)
                {
                    errosCount = 0;

                    try
                    {
                        propFile.FlushXmlToFile();
                    }
                    catch (Exception ex)
                    {
                        postfix = "CreateFile";

                        errosCount++;
                        CoperUtilites.WriteLog("Writing to " + destinationString + " failed");
                        CoperUtilites.WriteLog(string.Format("CopyTask.Run() Exception: Message {0}", ex.Message));
                        CoperUtilites.WriteLog(string.Format("CopyTask.Run() Exception: StackTrace {0}", ex.StackTrace));
                    }
                }

                // Cancellation takes precedence over any error count. Otherwise 0 means success,
                // -1 means login or connection failure, and any positive value means a generic
                // failure.
                if (isAbortedByUser)
                {
                    copyContext.AddExtendedError(originFileName, postfix, "msCanceled", "msCanceledOnTheWay", isDeviceFile);
                    copyContext.progressSender.OpenDetails();
                }
                else
                {
                    if (errosCount == 0)
                    {
                        CoperUtilites.WriteLog(device + " set successful");
                        copyContext.AddExtendedMessage(originFileName, postfix, "Success", isDeviceFile);
                    }
                    else if (errosCount == -1)//login error
                    {
                        copyContext.AddExtendedError(originFileName, 
                            string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), 
                            LocalizeManager.GetLocalized(serviceName), 
                            LocalizeManager.GetLocalized("connectingToDevice")), 
                            "Failed", isForbidden ? LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed") : "authenticationError", isDeviceFile);

                        copyContext.IncrementErrorsCount();
                        copyContext.progressSender.OpenDetails();
                    }
                    else
                    {
                        copyContext.IncrementErrorsCount();
                        copyContext.AddExtendedError(originFileName, postfix, "Failed", string.Empty, isDeviceFile);
                        copyContext.progressSender.OpenDetails();
                    }
                }

                copyContext.CopyFinished();

            }
            catch (DeviceControllerTimeoutException)
            {
                copyContext.IncrementErrorsCount();

                copyContext.AddExtendedError(originFileName,
                            string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"),
                            LocalizeManager.GetLocalized(serviceName),
                            LocalizeManager.GetLocalized("connectingToDevice")),
                            "Failed", LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed"), isDeviceFile);

                copyContext.progressSender.OpenDetails();
                copyContext.CopyFinished();
            }
            catch (Exception ex)
            {
                copyContext.IncrementErrorsCount();

                copyContext.AddExtendedError(originFileName, LocalizeManager.GetLocalized(serviceName), "Failed", ex.ToString(), isDeviceFile);

                copyContext.progressSender.OpenDetails();
                copyContext.CopyFinished();
            }
            finally
            {
                finishEvent.Set();
            }
        }

        /// <summary>
        /// Section availability is checked on the destination once per section and then cached. If
        /// the section lookup returns null, the property is reported as not supported.
        /// </summary>
        private bool IsPropertySupported(int id)
        {
            // The section comes from the source controller. The cache is keyed by that
            // SectionEntity, so the destination is asked about each section only once per task.
            SectionEntity sectionEntity = sourceController.GetPropertySection(id);

            if (sectionEntity == null)
                return false;

            if (!sectionAvalableCache.ContainsKey(sectionEntity))
            {
                if (sectionEntity != null)
                {
                    // Locking on the section object serialises CheckSection calls made on the same
                    // section instance from different threads.
                    lock (sectionEntity)
                    {
                        SectionEntity returnEntity = destController.CheckSection(sectionEntity);
                        sectionAvalableCache[sectionEntity] = returnEntity.IsSectionAvailable;
                    }
                }
            }

            return sectionAvalableCache[sectionEntity];
        }
        

        private string serviceName;
        private bool updateHeader;
        private ManualResetEvent finishEvent;
        private MultiSetFlowController sourceController;
        private CopyContext copyContext;
        private string device;
        private bool isDeviceFile;
        private string settingsName;
        /// <summary>
        /// Set in Run only when a usable file or device destination exists. IsPropertySupported
        /// relies on it, so it is called only after this is set.
        /// </summary>
        private IPropertyController destController;

        /// <summary>
        /// Holds one entry per checked section and lives for the lifetime of this task instance.
        /// </summary>
        private Dictionary<SectionEntity, bool> sectionAvalableCache = new Dictionary<SectionEntity, bool>();
        protected RebootTypeEnum rebootType = RebootTypeEnum.No;
        private string originFileName;
    }
}
