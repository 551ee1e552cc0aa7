/*
 * Adapts an IMultiSetService to the MultiSetCopierBase contract. Most members forward straight to
 * a service that the subclass's GetMultiSetService creates lazily, or that SetMultiSetService
 * injects. The three long operations are copying, setting a source device and setting a source
 * file. Each opens a modal LoadingWindow whose worker thread runs a Start method, which pushes
 * options into the service, starts the service call and then waits on FinishEvent through
 * FinishWindow. Back on the calling thread, SetSourceDevice and SetSourceFile turn a cancelled
 * dialog, or an exception left in the window's Result, into a thrown exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using GuiCheckLogin = Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel;
using Fenvevo.Device.Services.MultiSetService;
using MultiSetService = Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public abstract class MultiSetCopier : MultiSetCopierBase
    {
        public MultiSetCopier() : base()
        {
            Logger = LogManager.GetLogger("fenvevo.log");
        }

        /// <summary>
        /// The MultiSetService getter calls this factory on first use to create the service; after
        /// SetMultiSetService has stored a service, it is not called.
        /// </summary>
        protected abstract IMultiSetService GetMultiSetService();
        protected ILog Logger { get; private set; }

        /// <summary>
        /// Guards the lazy creation, so concurrent first reads through the getter from the UI and
        /// worker threads call GetMultiSetService once.
        /// </summary>
        Object multiSetServiceLocker = new Object();
        private IMultiSetService multiSetService;
        public override string DestinationFileFilter => LocalizeManager.GetLocalized("MsXmlFileFilter");
        public override bool IsRestartDevice
        {
            // Reads the backing field directly rather than the lazy getter, so the service must
            // already exist through an earlier MultiSetService read or a SetMultiSetService call.
            get { return multiSetService.IsRestartDevice; }
            set { multiSetService.IsRestartDevice = value; }
        }
        public override bool IsSupportedByDestination => MultiSetService.IsSupportedByDestination;
        public override bool IsSupportedBySource => MultiSetService.IsSupportedBySource;

        public IMultiSetService MultiSetService
        {
            get
            {
                lock (multiSetServiceLocker)
                {
                    if (multiSetService == null)
                    {
                        multiSetService = GetMultiSetService();
                    }
                    return multiSetService;
                }
            }
        }

        public override string Name => MultiSetService.Name;

        public override void AddDestinationDevice(string devieceId)
        {
            MultiSetService.AddDestinationDevice(devieceId);
        }
        public override void ClearDestinationDevices()
        {
            MultiSetService.ClearDestinationDevices();
        }
        /// <summary>
        /// ShowDialog blocks until the window closes, while StartCopy runs on the window's worker
        /// thread; the window is disposed on return.
        /// </summary>
        public override void Copy()
        {
            using (var copyAlert = new LoadingWindow())
            {
                InitCopyLoadingWindow(copyAlert);
                copyAlert.EnanleDetails = IsAtLeastOneServiceInitialized;
                copyAlert.ProcessTread = new Thread(StartCopy);
                copyAlert.ShowDialog();
            }
        }
        public override GuiCheckLogin GetLoginLevelForSourceDevice(string deviceId)
        {
            return MultiSetService.GetLoginLevelForSourceDevice(deviceId);
        }
        public override bool IsCorrectFileType(string fileName)
        {
            return MultiSetService.IsCorrectFileType(fileName);
        }
        public override RebootOptionEnum IsRestartNeedForAcceptSettings()
        {
            // An enum cast does not validate, so a service value with no named RebootOptionEnum
            // member passes through unchanged.
            return (RebootOptionEnum)MultiSetService.IsRestartNeedForAcceptSettings();
        }
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            return MultiSetService.IsSupportedAsSourceDevice(deviceId);
        }
        /// <summary>
        /// Does nothing here; the options a copy needs are pushed into the service inside StartCopy
        /// instead.
        /// </summary>
        public override void PreCopy()
        {
        }
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            MultiSetService.SetDestinationDevices(deviceIds);
        }
        public override void SetDestinationFile(string fileName)
        {
            MultiSetService.SetDestinationFile(fileName);
        }
        public override void SetDestinationType(string modelName)
        {
            MultiSetService.SetDestinationType(modelName);
        }
        /// <summary>
        /// Replaces the service without taking the lock; once it is set, the getter returns it, and
        /// passing null makes the next read create one again.
        /// </summary>
        public virtual void SetMultiSetService(IMultiSetService service)
        {
            multiSetService = service;
        }
        public override void SetSourceDevice(string deviceId)
        {
            try
            {
                using (var setSourceWindow = new LoadingWindow())
                {
                    InitSetSourceDeviceWindow(setSourceWindow);
                    // StartSetSourceDevice reads this entry back from the Hashtable its thread
                    // receives.
                    setSourceWindow.Parameters["deviceId"] = deviceId;
                    // Set after the hook, so closing on cancel holds even if
                    // InitSetSourceDeviceWindow is overridden.
                    setSourceWindow.IsCloseOnCancel(true);
                    setSourceWindow.ProcessTread = new Thread(StartSetSourceDevice);
                    setSourceWindow.ShowDialog();
                    // Cancel is checked first; a cancel and a service communication failure left
                    // in Result both surface as the application-level
                    // SourceCommunicationException, which carries no message.
                    if (setSourceWindow.DialogResult == System.Windows.Forms.DialogResult.Cancel
                        || setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.SourceCommunicationException)
                    {
                        throw new Device.Applications.CommonMultiSet.SourceCommunicationException();
                    }
                }
            }
            catch (Fenvevo.Device.Services.MultiSetService.SourceCommunicationException e)
            {
                // Only the service-level exception reaches this catch, because the
                // application-level one thrown above is a different type and passes through;
                // wrapping keeps the message and the original as inner exception.
                throw new Device.Applications.CommonMultiSet.SourceCommunicationException(e.Message, e);
            }
        }
        public override void SetSourceFile(string fileName)
        {
            try
            {
                using (var setSourceWindow = new LoadingWindow())
                {
                    InitSetSourceFileWindow(setSourceWindow);
                    setSourceWindow.Parameters["fileName"] = fileName;
                    setSourceWindow.ProcessTread = new Thread(StartSetSourceFile);
                    setSourceWindow.ShowDialog();
                    // The cancel and communication handling is the same as in SetSourceDevice.
                    if (setSourceWindow.DialogResult == System.Windows.Forms.DialogResult.Cancel
                        || setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.SourceCommunicationException)
                    {
                        throw new Device.Applications.CommonMultiSet.SourceCommunicationException();
                    }
                    // Each remaining check throws a new instance of the service exception type
                    // found in Result, so only the type reaches the caller; a Result of none of
                    // these types lets the method return normally.
                    if (setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.NoSuitableFilesException)
                    {
                        throw new Fenvevo.Device.Services.MultiSetService.NoSuitableFilesException();
                    }
                    if (setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.FormatMappingException)
                    {
                        throw new Fenvevo.Device.Services.MultiSetService.FormatMappingException();
                    }
                    if (setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.InvalidPasswordException)
                    {
                        throw new Fenvevo.Device.Services.MultiSetService.InvalidPasswordException();
                    }
                    if (setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.FileSettingsInvalidException)
                    {
                        throw new Fenvevo.Device.Services.MultiSetService.FileSettingsInvalidException();
                    }
                    if (setSourceWindow.Result is Fenvevo.Device.Services.MultiSetService.FileInvalidValueException)
                    {
                        try
                        {
                            var oEx = (Fenvevo.Device.Services.MultiSetService.FileInvalidValueException)setSourceWindow.Result;
                            // This is the one case whose new instance keeps the original message.
                            throw new Fenvevo.Device.Services.MultiSetService.FileInvalidValueException(oEx.Message);
                        } catch
                        {
                            // The bare catch sees any exception from this block, including the one
                            // just thrown, and logs before rethrowing it unchanged.
                            Logger.Debug("Failed to Parse object into Exception");
                            throw;
                        }
                    }
                }
            }
            catch (Fenvevo.Device.Services.MultiSetService.SourceCommunicationException e)
            {
                throw new Device.Applications.CommonMultiSet.SourceCommunicationException(e.Message, e);
            }
        }

        public override bool CheckDestinationImportSupport(IEnumerable<string> destinationIDs)
        {
            return MultiSetService.CheckDestinationImportSupport(destinationIDs);
        }
        public override bool CheckSourceExportSupport(string sourceId)
        {
            return MultiSetService.CheckSourceExportSupport(sourceId);
        }
        public override bool CheckSourceSystemSupport(string sourceId)
        {
            return MultiSetService.CheckSourceSystemSupport(sourceId);
        }

        public bool DeletePreviousSettings
        {
            get
            {
                // Only services implementing IAddableSettingsService hold this option; for any
                // other service the getter returns false and the setter does nothing.
                var service = this.MultiSetService as IAddableSettingsService;
                return service != null && service.DeletePreviousSettings;
            }
            set
            {
                var service = this.MultiSetService as IAddableSettingsService;
                if (service != null)
                    service.DeletePreviousSettings = value;
            }
        }

        /// <summary>
        /// Overridable setup for the Copy dialog, called before the worker thread is attached.
        /// </summary>
        protected virtual void InitCopyLoadingWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.Text = LocalizeManager.GetLocalized("settingData");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
        }
        protected virtual void InitSetSourceDeviceWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
        }
        /// <summary>
        /// Unlike the other two hooks, this one adds file progress columns and sets no progress bar
        /// style.
        /// </summary>
        protected virtual void InitSetSourceFileWindow(LoadingWindow loadingWindow)
        {
            CoperUtilites.SetProgressFileColumns(loadingWindow);
            loadingWindow.Text = LocalizeManager.GetLocalized("loading");
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.IsCloseOnCancel(true);
        }

        /// <summary>
        /// Runs on the Copy dialog's worker thread; a null threadData does nothing, and otherwise
        /// the Hashtable must carry an IProgressSender under "progress-sender".
        /// </summary>
        private void StartCopy(object threadData)
        {
            if (threadData != null)
            {
                var updateProgressParams = new UpdateProgressParams
                {
                    ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"],
                    FinishEvent = new ManualResetEvent(false),
                    UpdateProgressSenderHeader = true
                };

                // These base properties are copied into the service before each Copy, so later
                // changes to them do not reach a run that has already started.
                MultiSetService._docDataZipPassword = DocDataZipPassword;
                MultiSetService._exportDocumentData = ExportDocumentData;
                MultiSetService._exportSystemData = ExportSystemData;
                MultiSetService.GetImportExportSupportedDeviceIDs();
              
                MultiSetService.Copy(updateProgressParams);
                // Passing false keeps the dialog open after copying, even when no failure
                // occurred.
                FinishWindow(updateProgressParams, false);
            }
        }
        /// <summary>
        /// The services signal FinishEvent when their work ends and leave the window to the caller:
        /// it is finished then (its Close button), and a source read without a failure closes it.
        /// </summary>
        private static void FinishWindow(UpdateProgressParams updateProgressParams, bool closeOnSuccess)
        {
            // Blocks this worker thread with no timeout until the service sets the event.
            updateProgressParams.FinishEvent.WaitOne();
            updateProgressParams.ProgresssSender.ThreadFinished(true);
            // An Exception in Result keeps the dialog open, and the caller's checks on Result find
            // it after ShowDialog returns.
            if (closeOnSuccess && !(updateProgressParams.ProgresssSender.Result is Exception))
                updateProgressParams.ProgresssSender.CloseProgress();
        }
        /// <summary>
        /// Worker for SetSourceDevice; once the service finishes, the support flags are recomputed
        /// so that they describe the new source.
        /// </summary>
        private void StartSetSourceDevice(object threadData)
        {
            if (threadData != null)
            {
                var deviceId = (string)((Hashtable)threadData)["deviceId"];
                var updateProgressParams = new UpdateProgressParams
                {
                    ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"],
                    FinishEvent = new ManualResetEvent(false),
                    UpdateProgressSenderHeader = true
                };

                MultiSetService.SetSourceDevice(deviceId, updateProgressParams);
                // Waits here so the support checks run after the source is set; FinishWindow's
                // second WaitOne returns at once, because a ManualResetEvent stays signalled.
                updateProgressParams.FinishEvent.WaitOne();

                // Reset to false first, so a null deviceId, as when the source is cleared, leaves
                // both flags false.
                IsSourceExportSupported = false;

                if (deviceId != null)
                {
                    IsSourceExportSupported = MultiSetService.CheckSourceExportSupport(deviceId);
                }

                IsSourceSystemSupported = false;

                if (deviceId != null)
                {
                    IsSourceSystemSupported = MultiSetService.CheckSourceSystemSupport(deviceId);
                }
                FinishWindow(updateProgressParams, true);
               
            }
        }
        /// <summary>
        /// Worker for SetSourceFile; OriginFilePath hands the chosen file to the service, and the
        /// options are copied in before the read, as in StartCopy.
        /// </summary>
        private void StartSetSourceFile(object threadData)
        {
            if (threadData != null)
            {
                var fileName = (string)((Hashtable)threadData)["fileName"];
                var updateProgressParams = new UpdateProgressParams
                {
                    ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"],
                    FinishEvent = new ManualResetEvent(false),
                    OriginFilePath = fileName,
                    UpdateProgressSenderHeader = true
                };

                MultiSetService._docDataZipPassword = DocDataZipPassword;
                MultiSetService._exportDocumentData = ExportDocumentData;
                MultiSetService._exportSystemData = ExportSystemData;

                MultiSetService.SetSourceFile(fileName, updateProgressParams);
                // Passing true closes the dialog when Result holds no exception; otherwise it
                // stays open, and SetSourceFile inspects Result after it closes.
                FinishWindow(updateProgressParams, true);
            }
        }
    }
}
