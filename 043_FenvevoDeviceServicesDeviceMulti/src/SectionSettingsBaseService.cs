/*
 * Copies a set of settings sections from one source, either a device or an XML settings file, to
 * destination devices and an optional destination file. SetDestinationType fixes the target model
 * and drops the flow controller. SetSourceFile, or SetSourceDevice on a worker thread, then
 * records the source and calls CreateFlowController, which gathers section properties from
 * AddInTree builders and reads each value from the source controller while reporting progress.
 * Copy starts a thread that makes sure the flow controller exists, queues one CopyTask per
 * destination on the thread pool and waits for all of them. Reboot handling combines the
 * overridable RebootType with per-property logic types from ModelHandler. Each entry point signals
 * the caller's FinishEvent in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.Exceptions;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceMultiSetService.FileExportImport;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using System.IO;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Subclasses supply the AddInTree path of their section builders and may override RebootType
    /// and the copier texts. The base class holds the source, destination and flow-controller
    /// state, which both the calling thread and the threads it starts read and write.
    /// </summary>
    public abstract class SectionSettingsBaseService : MultiSetServiceBase, IAdditionalSourceCheck
    {
        /// <summary>
        /// AddDestinationDevice does not filter duplicates, so an id added twice gets two copy
        /// tasks and is counted twice in progress.
        /// </summary>
        protected List<string> destinationDeviceIds = new List<string>();
        /// <summary>
        /// Optional export path. When it is set it counts as one more destination, both in progress
        /// totals and in the copy tasks.
        /// </summary>
        protected string destinationFile;
        protected string destinationModel;
        protected SectionsDialog dialog;
        protected MultiSetFlowController flowController;
        /// <summary>
        /// Name given to the constructor. Name returns it, and it is the settings-name key used to
        /// check XML file types and to open source files.
        /// </summary>
        protected string ac;
        /// <summary>
        /// Path of the file the user picked. It is taken from UpdateProgressParams and passed to
        /// SnmpPropFile, CopyTask and the file error messages.
        /// </summary>
        protected string originSourceFilePath;
        protected RebootTypeEnum rebootType;
        /// <summary>
        /// Cached source: a FlowController for a device or an SnmpPropFile for a file. It is reused
        /// until ResetSourceController, except when additional source files are configured and a
        /// file is the source; then it is rebuilt on every call.
        /// </summary>
        protected IPropertyController sourceController;
        /// <summary>
        /// Each setter that assigns sourceDeviceId or sourceFile clears the other one.
        /// </summary>
        protected string sourceDeviceId;
        protected string sourceFile;
        /// <summary>
        /// Progress steps reserved for reading the source. CreateFlowController counts one step per
        /// property read, then adds whatever is left of this budget.
        /// </summary>
        private const int DEFAULT_PROPERTIES_COUNT = 400;

        /// <summary>
        /// Other settings names a source file may carry. A null or empty list turns off every
        /// additional-file path.
        /// </summary>
        protected List<string> AdditionalSourceFiles;

        /// <summary>
        /// Temp file paths from InitAdditionalSourceCheck. IsCorrectFileType looks at
        /// AdditionalSourceFiles only when this list has more than one entry.
        /// </summary>
        protected List<string> sourceTempFilePaths;

        public SectionSettingsBaseService(string name) { ac = name; }

        public virtual string CopierRebootQuestion { get { return ""; } }

        public virtual string CopierRebootWarning { get { return LocalizeManager.GetLocalized("RebootWarning"); } }

        public override IEnumerable<string> DestinationDeviceIds { get { return destinationDeviceIds; } }

        public MultiSetFlowController FlowController { get { return flowController; } }

        public override bool IsInitialized
        {
            get { return flowController != null; }
        }

        /// <summary>
        /// True only when a destination model is set and its generation is one of the four listed.
        /// An unset model is unsupported.
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                if (destinationModel != null)
                {
                    DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(destinationModel);
                    switch (generation)
                    {
                        case DeviceGeneration.Millepeace:
                        case DeviceGeneration.T2C:
                        case DeviceGeneration.T2Color:
                        case DeviceGeneration.T3_And_T4:
                            return true;
                    }
                }

                return false;
            }
        }

        public override bool IsSupportedBySource { get { return IsSupportedAsSourceDevice(sourceDeviceId); } }

        public override string Name { get { return ac; } }

        public RebootTypeEnum RebootTypeProp { get { return rebootType; } set { rebootType = value; } }
        protected abstract string SectionsPath { get; }

        /// <summary>
        /// Gates all additional-source-file behaviour.
        /// </summary>
        private bool IsAdditionalSourceFilesSupported { get { return AdditionalSourceFiles != null && AdditionalSourceFiles.Count != 0; } }

        public override void AddDestinationDevice(string deviceId) { destinationDeviceIds.Add(deviceId); }

        /// <summary>
        /// Result by logic type. If bit value 4 is set, only 5 gives true, so 5 gives true and 12
        /// gives false. Otherwise only 10 gives true (10 &amp; 4 is 0, so it reaches the second
        /// test). Every other value gives false.
        /// </summary>
        public bool checkObjectRestart(int id, string modelname)
        {
            log.Debug("checkObjectRestart : Start");
            bool isrestartrequired = true;
            int logicType = ModelHandler.getModelHandler().getLogicType(id, modelname);

            if ((logicType & 4) > 0)
            {
                if (logicType == 5)
                    isrestartrequired = true;
                else
                    isrestartrequired = false;
            }
            else if (logicType == 10)
            {
                isrestartrequired = true;
            }
            else
            {
                isrestartrequired = false;
            }
            log.Debug("checkObjectRestart isrestartrequired: " + isrestartrequired.ToString());
            return isrestartrequired;
        }

        /// <summary>
        /// True only when the property's logic type is exactly 10.
        /// </summary>
        public bool checkObjectDeviceRestart(int id, string modelname)
        {
            log.Debug("checkObjectRestart : Start");
            bool DeviceRestart = false;
            if (ModelHandler.getModelHandler().getLogicType(id, modelname) == 10)
                DeviceRestart = true;
            log.Debug("checkObjectRestart isrestartrequired: " + DeviceRestart.ToString());
            return DeviceRestart;
        }

        public override void ClearDestinationDevices() { destinationDeviceIds.Clear(); }

        /// <summary>
        /// Packs the parameters into a Hashtable and runs CopyMainRoutine on a new thread, then
        /// returns at once. The caller waits on FinishEvent, which the worker sets in its finally
        /// block.
        /// </summary>
        public override void Copy(UpdateProgressParams updateParams)
        {
            var threadData = new Hashtable();
            threadData["progress-sender"] = updateParams.ProgresssSender;
            threadData["event"] = updateParams.FinishEvent;
            threadData["update-header"] = updateParams.UpdateProgressSenderHeader;
            threadData["originFilePath"] = updateParams.OriginFilePath;
            var t = new Thread(CopyMainRoutine);
            t.Start(threadData);
        }

        /// <summary>
        /// Does nothing without a destination model. A new MultiSetFlowController is built only
        /// when none exists. Its additional-file count is non-zero only for a file source with
        /// additional names. When additional files are configured and a file is the source, the
        /// properties are re-read even if a controller already exists.
        /// </summary>
        public void CreateFlowController(UpdateProgressParams updateParams)
        {
            if (flowController == null || ((IsAdditionalSourceFilesSupported) && (sourceFile != null)))
            {
                if (destinationModel != null)
                {
                    originSourceFilePath = updateParams.OriginFilePath;
                    if (flowController == null)
                    {
                        int additionalSourceFilesCount = 0;
                        if (sourceFile != null && AdditionalSourceFiles != null && AdditionalSourceFiles.Count > 0)
                        {
                            additionalSourceFilesCount = AdditionalSourceFiles.Count;
                        }
                        flowController = new MultiSetFlowController(destinationModel, sourceDeviceId, additionalSourceFilesCount);
                    }
                    try
                    {
                        CreateFlowController(updateParams.ProgresssSender, updateParams.UpdateProgressSenderHeader);
                        // A source failure can come back through Result or be thrown. In both
                        // cases the source is forgotten, so the next setter call rebuilds it
                        // instead of being skipped as unchanged.
                        if (updateParams.ProgresssSender.Result is SourceCommunicationException)
                        {
                            sourceDeviceId = null;
                            sourceFile = null;
                        }
                    }
                    catch (SourceCommunicationException)
                    {
                        sourceDeviceId = null;
                        sourceFile = null;
                        throw new SourceCommunicationException();
                    }
                }
            }
        }

        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            return GuiCheckLogin.LoginLevel.None;
        }

        /// <summary>
        /// Progress is (devices + file) × properties, plus one step per destination when RebootType
        /// is not No. Example: 3 devices plus a file, 50 properties and a Network reboot gives 4×50
        /// + 4 = 204.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            if (flowController != null)
            {
                int propertiesCount = flowController.WritePropertiesList.Count;
                int devicesCount = destinationDeviceIds.Count;
                if (destinationFile != null)
                {
                    ++devicesCount;
                }
                int progressToWrite = devicesCount * propertiesCount;
                if (RebootType() != RebootTypeEnum.No)
                {
                    progressToWrite += devicesCount;
                }

                return progressToWrite;
            }
            else
            {
                return base.GetRequiredCopyProgress();
            }
        }

        /// <summary>
        /// The same fixed budget for every device. It matches the total that CreateFlowController
        /// reports.
        /// </summary>
        public override int GetRequiredSetSourceDeviceProgress(string sourceDeviceId)
        {
            return DEFAULT_PROPERTIES_COUNT;
        }

        /// <summary>
        /// True as soon as one property with a non-null source value needs a restart on this model,
        /// according to checkObjectRestart. It reads flowController, so a flow controller must
        /// already exist.
        /// </summary>
        public virtual bool GetRestartSupport(string modelname)
        {
            bool Restartsupport = false;
            foreach (int id in flowController.WritePropertiesList)
            {
                if ((flowController.GetPropertyValue(id) != null) && checkObjectRestart(id, modelname))
                {
                    Restartsupport = true;
                    break;
                }
            }

            return Restartsupport;
        }

        /// <summary>
        /// Same scan as GetRestartSupport, but it uses checkObjectDeviceRestart, so only logic type
        /// 10 counts.
        /// </summary>
        public virtual bool GetDeviceRestartSupport(string modelname)
        {
            bool Restartsupport = false;
            foreach (int id in flowController.WritePropertiesList)
            {
                if ((flowController.GetPropertyValue(id) != null) && checkObjectDeviceRestart(id, modelname))
                {
                    Restartsupport = true;
                    break;
                }
            }

            return Restartsupport;
        }

        /// <summary>
        /// Accepts only .xml files, with the extension compared in lower case. The file is checked
        /// against ac first. Only if that fails, additional names are configured and more than one
        /// temp path was registered is it checked against AdditionalSourceFiles.
        /// </summary>
        public override bool IsCorrectFileType(string fileName)
        {
            log.Debug("SectionSettingsSaseService.IsCorrectFileType(): Start");
            log.InfoFormat("SectionSettingsSaseService.IsCorrectFileType(): Name = {0}", ac);
            if (string.IsNullOrEmpty(fileName))
            {
                log.Warn("SectionSettingsSaseService.IsCorrectFileType(): Name of the file is null or empty string");
                return false;
            }

            if (string.Equals(System.IO.Path.GetExtension(fileName).ToLower(), ".xml"))
            {
                bool isCorrectType = SnmpPropFile.IsCorrectFileType(fileName, ac);
                if (!isCorrectType && IsAdditionalSourceFilesSupported)
                {
                    if (sourceTempFilePaths == null || sourceTempFilePaths.Count <= 1)
                    {
                        return isCorrectType;
                    }
                    return SnmpPropFile.IsCorrectFileType(fileName, AdditionalSourceFiles);
                }

                return isCorrectType;
            }

            return false;
        }

        /// <summary>
        /// Must be called before IsCorrectFileType for the additional-name check to apply.
        /// </summary>
        public void InitAdditionalSourceCheck(List<string> sourceTempFilePaths) { this.sourceTempFilePaths = sourceTempFilePaths; }

        /// <summary>
        /// Returns None when there are no destinations or no written property needs a restart. The
        /// restart controller comes from the first destination's model and primary connection only.
        /// </summary>
        public override RebootOptionEnum IsRestartNeedForAcceptSettings()
        {
            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
            {
                return RebootOptionEnum.None;
            }

            if (IsRebooteAfterSet())
            {
                AdaptorParams deviceAdaptorParams = DeviceConnection.Instance.GetPrimaryConnection(destinationDeviceIds[0]).GetAdaptorParams();
                IRestartDeviceController restartDeviceController = RestartDeviceController.GetRestartDeviceController(DeviceInfoMemoryDB.GetCorrectModelName(destinationDeviceIds[0]),deviceAdaptorParams);
                RebootTypeEnum rebootType = RebootType();

                if (restartDeviceController == null)
                {
                    // Without a restart controller: Network maps to DeviceOnly and Device to
                    // DeviceFail.
                    switch (rebootType)
                    {
                        case RebootTypeEnum.Network:
                            return RebootOptionEnum.DeviceOnly;
                        case RebootTypeEnum.Device:
                            return RebootOptionEnum.DeviceFail;
                        case RebootTypeEnum.No:
                            return RebootOptionEnum.None;
                    }
                }
                else
                {
                    switch (rebootType)
                    {
                        case RebootTypeEnum.Network:
                            // With a controller, Network is raised to DevicePossible when any
                            // property needs a full device restart (logic type 10).
                            if (IsDeviceRestartNeeded())
                                return RebootOptionEnum.DevicePossible;
                            else
                                return RebootOptionEnum.NetworkPossible;
                        case RebootTypeEnum.Device:
                            return RebootOptionEnum.DevicePossible;
                        case RebootTypeEnum.No:
                            return RebootOptionEnum.None;
                    }
                }
                return RebootOptionEnum.None;
            }
            else
            {
                return RebootOptionEnum.None;
            }
        }

        /// <summary>
        /// Supported when the model's generation shares any flag with NEO_WITH_SBS. Any exception
        /// during model lookup counts as unsupported.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                var model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(model);
                if ((deviceGeneration & DeviceGeneration.NEO_WITH_SBS) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Default is No. GetRequiredCopyProgress and CopyMainRoutine both use it, so the base
        /// class never reboots unless a subclass overrides this.
        /// </summary>
        public virtual RebootTypeEnum RebootType() { return RebootTypeEnum.No; }

        /// <summary>
        /// Replaces the whole destination list. It is not merged with earlier entries.
        /// </summary>
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            ClearDestinationDevices();
            foreach (string id in deviceIds) { AddDestinationDevice(id); }
        }

        public override void SetDestinationFile(string fileName) { destinationFile = fileName; }

        /// <summary>
        /// A new model makes the current property list invalid, so the flow controller is dropped
        /// and rebuilt on the next CreateFlowController.
        /// </summary>
        public override void SetDestinationType(string modelName)
        {
            destinationModel = modelName;
            ResetFlowController();
        }

        /// <summary>
        /// Runs SetSourceDeviceRoutine on a new thread. Its result arrives through
        /// ProgresssSender.Result and FinishEvent.
        /// </summary>
        public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
        {
            var threadData = new Hashtable();
            threadData["updateProgressParams"] = updateParams;
            threadData["deviceId"] = deviceId;
            var t = new Thread(SetSourceDeviceRoutine);
            t.Start(threadData);
        }

        /// <summary>
        /// Runs on the caller's thread. It does nothing when the same file is set again with no
        /// device source. The cached source controller is kept only when additional files are
        /// supported, because GetSourceController rebuilds it in that case anyway. A null file just
        /// resets. Any failure is reported through Result, and FinishEvent is always set.
        /// </summary>
        public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
        {
            try
            {
                if ((sourceFile != fileName) || (sourceDeviceId != null))
                {
                    sourceFile = fileName;
                    sourceDeviceId = null;
                    if ((sourceFile == null) || !IsAdditionalSourceFilesSupported || sourceFile == null)
                    {
                        ResetSourceController();
                    }

                    if (sourceFile != null)
                    {
                        CreateFlowController(updateParams);
                    }
                }
            }
            catch
            {
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
            }
            finally
            {
                updateParams.FinishEvent.Set();
            }
        }

        /// <summary>
        /// Builds the AddInTree items at SectionsPath with this service as caller and keeps only
        /// those that are ISectionEntityBuilder. Other item types are ignored.
        /// </summary>
        protected virtual List<ISectionEntityBuilder> GetSectionBuilders()
        {
            var items = AddInTree.BuildItems(SectionsPath, this, false);
            var inventory = new List<ISectionEntityBuilder>();
            foreach (var item in items)
            {
                var builder = item as ISectionEntityBuilder;
                if (builder != null) { inventory.Add(builder); }
            }

            return inventory;
        }

        /// <summary>
        /// True if any destination's model needs a restart for the properties about to be written.
        /// The first hit ends the scan.
        /// </summary>
        protected virtual bool IsRebooteAfterSet()
        {
            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
            {
                return false;
            }
            foreach (string id in destinationDeviceIds)
            {
                string modelname = DeviceInfoMemoryDB.GetCorrectModelName(id);
                if (GetRestartSupport(modelname))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like IsRebooteAfterSet, but it asks whether any destination needs a full device restart
        /// rather than any restart.
        /// </summary>
        protected virtual bool IsDeviceRestartNeeded()
        {
            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
            {
                return false;
            }
            foreach (string id in destinationDeviceIds)
            {
                string modelname = DeviceInfoMemoryDB.GetCorrectModelName(id);
                if (GetDeviceRestartSupport(modelname))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The dialog is cleared only when a source controller existed. The flow controller is
        /// always dropped.
        /// </summary>
        protected void ResetSourceController()
        {
            if (sourceController != null)
            {
                sourceController = null;
                dialog = null;
            }

            ResetFlowController();
        }

        /// <summary>
        /// Worker for SetSourceDevice. A missing Hashtable returns without setting any event. An
        /// unsupported device returns inside the try, so state stays unchanged but finally still
        /// sets FinishEvent. A null id skips the support check.
        /// </summary>
        protected void SetSourceDeviceRoutine(Object threadData)
        {
            UpdateProgressParams updateParams;
            string deviceId;
            if (threadData != null)
            {
                updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
                deviceId = (string)((Hashtable)threadData)["deviceId"];
            }
            else
            {
                return;
            }

            try
            {
                //Verify source device
                if (deviceId != null)
                {
                    if (!IsSupportedAsSourceDevice(deviceId))
                    {
                        return;
                    }
                }

                // Rebuilds only when the device actually changes or the source switches from a
                // file to a device.
                if ((sourceDeviceId != deviceId) || (sourceFile != null))
                {
                    CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.SetSourceDevice.TargetModelName: " + destinationModel);

                    sourceDeviceId = deviceId;
                    sourceFile = null;

                    ResetSourceController();
                    CreateFlowController(updateParams);
                }
            }
            catch
            {
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
            }
            finally
            {
                updateParams.FinishEvent.Set();
            }
        }

        /// <summary>
        /// Worker for Copy. It reads the parameters, rebuilds the flow controller if needed, then
        /// fans out one copy task per destination.
        /// </summary>
        private void CopyMainRoutine(object threadData)
        {
            IProgressSender progressSender;
            ManualResetEvent finishEvent;
            bool updateProgressHeader;
            if (threadData != null)
            {
                finishEvent = (ManualResetEvent)((Hashtable)threadData)["event"];
                progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                updateProgressHeader = ((Hashtable)threadData)["update-header"] != null ? 
                                       (bool)((Hashtable)threadData)["update-header"] : false;
                originSourceFilePath = (string)((Hashtable)threadData)["originFilePath"];
            }
            else
            {
                return;
            }

            try
            {
                // When a flow controller already exists and no additional files apply, this reuses
                // the properties read earlier.
                CreateFlowController(new UpdateProgressParams(progressSender, finishEvent, updateProgressHeader, originSourceFilePath));
                int propertiesCount = flowController.WritePropertiesList.Count;
                if (propertiesCount > 0)
                {
                    int destCount = destinationDeviceIds.Count;
                    if (destinationFile != null)
                    {
                        ++destCount;
                    }
                    // Marks the file as the only destination, when no devices are listed.
                    bool isDestFile = destinationFile != null && destCount == 1;
                    RebootTypeEnum rebootType = RebootType();
                    // The reboot is dropped unless the restart option is DevicePossible or
                    // NetworkPossible and IsRestartDevice is set.
                    if ((IsRestartNeedForAcceptSettings() != RebootOptionEnum.DevicePossible &&
                        IsRestartNeedForAcceptSettings() != RebootOptionEnum.NetworkPossible)
                        || !IsRestartDevice)
                    {
                        rebootType = RebootTypeEnum.No;
                    }
                    // One shared context for all tasks, so their progress adds up against the
                    // totals from GetRequiredCopyProgress.
                    var copyContext = new CopyContext(progressSender, destCount, propertiesCount, isDestFile, rebootType, updateProgressHeader);
                    var finishEvents = new List<ManualResetEvent>();
                    foreach (string id in destinationDeviceIds)
                    {
                        var iFinishEvent = new ManualResetEvent(false);
                        finishEvents.Add(iFinishEvent);
                        // Each device gets its own pool task and finish event, so the devices are
                        // written in parallel.
                        ThreadPool.QueueUserWorkItem(new CopyTask(flowController, copyContext, id, false, Name, rebootType, iFinishEvent,
                                                          updateProgressHeader, Name, originSourceFilePath).Run);
                    }

                    // Write to file in background
                    if (destinationFile != null)
                    {
                        var iFinishEvent = new ManualResetEvent(false);
                        finishEvents.Add(iFinishEvent);
                        // The file task always uses RebootTypeEnum.No.
                        ThreadPool.QueueUserWorkItem(new CopyTask(flowController, copyContext, destinationFile, true, Name, RebootTypeEnum.No, iFinishEvent,
                                           updateProgressHeader, Name, originSourceFilePath).Run);
                    }

                    // Blocks until every task has signalled, before the caller's event is set.
                    CoperUtilites.WaitAll(finishEvents);
                }
                else
                {
                    // Source file is empty
                    if (updateProgressHeader)
                    {
                        // A source with no writable properties copies nothing and only shows an
                        // error header.
                        progressSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    }
                }
            }
            finally
            {
                // The caller's event is set even when the copy throws, so the waiting caller is
                // released.
                finishEvent.Set();
            }
        }

        /// <summary>
        /// Registers the sections, picks the source controller and reads each property value,
        /// counting non-null results. Any failure becomes a SourceCommunicationException in
        /// ps.Result with a detail message. The progress budget is always padded at the end.
        /// </summary>
        private void CreateFlowController(IProgressSender progressSender, bool updateProgressHeader)
        {
            int progresDiff = DEFAULT_PROPERTIES_COUNT;
            var ps = progressSender;
            bool upgrogressSenderHeader = updateProgressHeader;
            // The sections must be registered on flowController before PropertiesList is iterated.
            GetPropertiesList(flowController, ps);

            int propsSuccess = 0;

            string errorMessageNode = null;
            try
            {
                if (upgrogressSenderHeader)
                {
                    if (!string.IsNullOrEmpty(sourceFile))
                    {
                        ps.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
                    }
                    else
                    {
                        ps.SetHeaderText(LocalizeManager.GetLocalized("msConnectingDevice"));
                    }

                }

                flowController.SourceController = GetSourceController(ps);

                if (flowController.SourceController != null)
                {
                    CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController.FlowController.PropertiesList.Count: " + flowController.PropertiesList.Count);
                    foreach (int propertyId in flowController.PropertiesList)
                    {
                        // A cancel, or a failure already recorded, stops reading at once and marks
                        // the result as failed.
                        if (ps.IsCanceled || ps.Result is SourceCommunicationException)
                        {
                            ps.Result = new SourceCommunicationException();
                            break;
                        }

                        if (flowController.GetPropertyValue(propertyId) != null)
                        {
                            ++propsSuccess;
                        }

                        ps.IncrementProgress();
                        --progresDiff;
                    }

                    // For a file source, zero values still count as success, so a hand-edited file
                    // is not rejected here.
                    if ((propsSuccess == 0) && !string.IsNullOrEmpty(sourceFile))
                    {
                        // File can be manual edited. Incorrect format is possible.
                        propsSuccess = 1;
                    }

                }
                else
                {
                    // With no source controller, reading is skipped and counted as success, so no
                    // error is reported.
                    propsSuccess = 1;
                }
            }
            catch (FileInvalidException ex)
            {
                // The exception message becomes the detail text shown for an invalid file.
                errorMessageNode = ex.Message;
                ps.Result = new SourceCommunicationException();
            }
            catch (Exception e)
            {
                CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.Message: " + e.Message);

                CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.StackTrace: " + e.StackTrace);
                // Connection failures and timeouts both map to the localized connection-failed
                // key. Any other exception leaves the node null, and a default is chosen below.
                if (e.Message.Contains("Cannot connect to the device"))
                {
                    errorMessageNode = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                }
                else if (e is DeviceControllerTimeoutException)
                {
                    errorMessageNode = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                }

                propsSuccess = 0;

                ps.Result = new SourceCommunicationException();
            }

            CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController propsSuccess: " + propsSuccess);
            // Failure reporting is split by source. A file gets a validation message under its
            // origin path, shown only when headers are updated. A device always gets a
            // connection-failed message under its id.
            if (propsSuccess == 0)
            {
                if (upgrogressSenderHeader)
                {
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                }

                if (!string.IsNullOrEmpty(sourceFile))
                {
                    if (upgrogressSenderHeader)
                    {
                        if(errorMessageNode == null)
                        {
                            errorMessageNode = LocalizeManager.GetLocalized("fileHasWrongFormate");
                        }

                        CoperUtilites.AddExtendedMessage(ps, originSourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), errorMessageNode, ProgressSenderIconList.error, true);
                        ps.OpenDetails();
                    }
                }
                else
                {
                    if (errorMessageNode == null)
                    {
                        // A literal key, passed to LocalizeManager.GetLocalized below like the
                        // other keys.
                        errorMessageNode = "UNEXPECTED_RESPONSE";
                    }

                    CoperUtilites.AddExtendedMessage(ps, sourceDeviceId, string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"),
                                                      LocalizeManager.GetLocalized(errorMessageNode), ProgressSenderIconList.error, false);
                    ps.OpenDetails();
                }

                ps.Result = new SourceCommunicationException();
            }

            // Pads the remaining budget. Example: 120 properties read leaves 280, so 400 steps are
            // reported in total.
            ps.IncrementProgress(progresDiff);
        }

        /// <summary>
        /// Each builder's section entity is initialized with true and passed to CheckSection, which
        /// fills the controller's property list.
        /// </summary>
        private void GetPropertiesList(IPropertyController controller, IProgressSender progressSender)
        {
            foreach (var asb in GetSectionBuilders())
            {
                SectionEntity se = asb.InitSectionEntity(true);
                controller.CheckSection(se);
            }
        }

        private IPropertyController GetSourceController()
        {
            return GetSourceController(null);
        }

        /// <summary>
        /// Returns the cached controller unless it is null, or additional files apply with a file
        /// source. A device id takes priority over a file.
        /// </summary>
        private IPropertyController GetSourceController(IProgressSender ps)
        {
            if ((sourceController == null) || ((IsAdditionalSourceFilesSupported) && (sourceFile != null)))
            {
                if (sourceDeviceId != null)
                {
                    sourceController = new FlowController(sourceDeviceId, LoginController.LoginLevel.None);
                }
                else if (sourceFile != null)
                {
                    string settingsName = Name;
                    // When the file does not match Name, the first additional name that matches is
                    // used. If none matches, Name stays.
                    if (IsAdditionalSourceFilesSupported && !SnmpPropFile.IsCorrectFileType(sourceFile, Name))
                    {
                        foreach (string addSetName in AdditionalSourceFiles)
                        {
                            if (SnmpPropFile.IsCorrectFileType(sourceFile, addSetName))
                            {
                                settingsName = addSetName;
                                break;
                            }
                        }
                    }
                    var snf = new SnmpPropFile(sourceFile, originSourceFilePath, settingsName);
                    snf.OpenExisting();
                    // The file controller is cached before validation, so it stays in place even
                    // when FileInvalidException is thrown.
                    sourceController = snf;
                    if (!snf.IsCorrectSettingsName(ps))
                    {
                        throw new FileInvalidException();
                    }
                }
            }

            return sourceController;
        }

        /// <summary>
        /// Callers such as CreateFlowController then build a fresh controller for the current
        /// destination model.
        /// </summary>
        private void ResetFlowController() { flowController = null; }
    }
}
