/*
 * Copies SNMP settings from one source, either a device or a settings file, to a list of
 * destination devices and optionally to a destination file. Choosing a destination model or a
 * source drops the cached controllers. A MultiSetFlowController for that model is then built
 * inside a modal progress window that reads every property value from the source. ViewAndEdit
 * opens a subclass-supplied sections dialog over that flow controller, PreCopy may ask whether
 * destinations should restart, and Copy runs CopyMainRoutine, which queues one thread-pool task
 * per target and waits for all of them. The protected fields hold the state these steps share,
 * chiefly flowController, sourceController, the destination list and the reboot choice.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceMultiSetService.FileExportImport;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using FileInvalidException = Fenvevo.Device.Services.MultiSetService.FileInvalidException;
using RebootOptionEnum = Fenvevo.Device.Applications.CommonMultiSet.Copiers.RebootOptionEnum;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// Base for SNMP setting copiers; a subclass must supply the sections dialog through
    /// GetSectionsDialog and can override RebootType and the reboot prompts to turn on the restart
    /// flow in PreCopy and CopyMainRoutine.
    /// </summary>
    public abstract class SnmpSettingsBaseCopier : MultiSetCopierBase
    {
        /// <summary>
        /// Holds the name given to the constructor; it is returned as Name and also used to check
        /// source files in IsCorrectFileType.
        /// </summary>
        protected string m;
        /// <summary>
        /// At most one of sourceDeviceId and sourceFile is non-null at a time, because
        /// SetSourceDevice and SetSourceFile each clear the other.
        /// </summary>
        protected string sourceDeviceId;

        protected string sourceFile;

        protected string destinationModel;
        /// <summary>
        /// Order matters: the reboot prompt in PreCopy and the restart controller lookup in
        /// IsRestartNeedForAcceptSettings both look only at the first entry.
        /// </summary>
        protected List<string> destinationDeviceIds = new List<string>();
        protected string destinationFile;

        /// <summary>
        /// Cached source controller, either a FlowController for a device or an opened
        /// SnmpPropFile; it is built lazily by GetSourceController and dropped by
        /// ResetSourceController.
        /// </summary>
        protected IPropertyController sourceController;
        /// <summary>
        /// Built for destinationModel by CreateFlowController and dropped whenever the destination
        /// model or the source changes.
        /// </summary>
        protected MultiSetFlowController flowController;
        
        /// <summary>
        /// Sections dialog kept between ViewAndEdit calls until it has been shown or the source
        /// controller is reset.
        /// </summary>
        protected SectionsDialog dialog;
        
        /// <summary>
        /// Set in PreCopy from RebootType() when the user agrees to a restart, and logged there.
        /// </summary>
        protected RebootTypeEnum rebootType = RebootTypeEnum.No;

        public SnmpSettingsBaseCopier(string name)
        {
        	m = name;
        }
        public override string Name { get { return m; } }

        public override string SourceFileFilter
        {
            get { return "MsXmlFileFilter"; }
        }

        #region Source settings

        public override bool IsSupportedBySource
        {
        	// With no source device (a file source or nothing chosen yet) this reports true;
        	// otherwise it defers to the generation check for that device.
        	get { if (sourceFile != null) {} return sourceDeviceId == null || IsSupportedAsSourceDevice(sourceDeviceId) ;}
        }
        
        /// <summary>
        /// Any failure while looking up the model or its generation makes the device unsupported
        /// rather than throwing.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
			bool isSupported;
			try
			{
				string modelname;
				modelname = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
				DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelname);
				
				// The generation is tested as a bit set: the mask is 0x02|0x04|0x08|0x10|0x20 =
				// 0x3E. A generation value of 0x04 gives 0x04 & 0x3E = 0x04, which is non-zero, so
				// it is supported; a value of 0x01 gives 0, so it is not.
				isSupported = !((((int)generation) & (0x0002 | 0x0004 | 0x0008 | 0x0010 | 0x0020)) == 0);	
			}
			catch(Exception)
			{
				isSupported = false;
			}
			return isSupported;
        }

        public override bool IsSupportedByDestination
        {
            get
            {
				// With no destination model chosen the copier is not offered; only the two listed
				// generations count as destinations.
				if (destinationModel != null)
				{					
					DeviceGeneration dgDestination = PropertyControllerBase.GetDeviceGeneration(destinationModel);
					return dgDestination == DeviceGeneration.WC3Cassiopeia || dgDestination == DeviceGeneration.WC3Saturn;
				}
				return false;		
            }
        }

        public override void ViewAndEdit()
        {
            try
            {
				// The flow controller must exist before the dialog can be built over it; if the
				// source read fails or is cancelled, the failure is only logged and no dialog
				// appears.
				CreateFlowController();
            }
            catch (SourceCommunicationException ex)
            {
				CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.ViewAndEdit: Exception.Message: " + ex.Message);
				CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.ViewAndEdit: Exception.StackTrace: " + ex.StackTrace);
            	return;
            }
            
            // A dialog left from an earlier call that was never shown is reused instead of being
            // rebuilt.
            if(dialog == null)
				dialog = GetSectionsDialog(flowController,null);
				
            if (dialog != null && dialog.IsOk)
            {    
					// After showing, the reference is cleared so that the next ViewAndEdit builds
					// a fresh dialog over the current flow controller.
					dialog.ShowDialog();
					dialog = null;
            }
            else
				CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.ViewAndEdit: dialog == null || !dialog.IsOk");
        }

        public override void SetSourceDevice(string deviceId)
        {
            // The reset runs when the device changes, when switching over from a file source, or
            // whenever null is passed, so passing null always clears the source.
            if (sourceDeviceId != deviceId || sourceFile != null || deviceId == null)
            {
            	CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.SetSourceDevice.TargetModelName: " + destinationModel);
            	
                sourceDeviceId = deviceId;
                sourceFile = null;

                // Dropping the source controller also drops the flow controller. The
                // CreateFlowController call that follows rebuilds it only when a destination model
                // is already set, and it throws SourceCommunicationException if the read fails or
                // is cancelled.
                ResetSourceController();
                CreateFlowController();
            }
        }

        public override void SetSourceFile(string fileName)
        {
            // The reset runs when the file changes or when switching over from a device source;
            // the reset and rebuild follow the same path as SetSourceDevice.
            if (sourceFile != fileName || sourceDeviceId != null)
            {
                sourceFile = fileName;
                sourceDeviceId = null;

                ResetSourceController();
                CreateFlowController();
            }
        }

        public override bool IsCorrectFileType(string fileName)
        {
            return SnmpPropFile.IsCorrectFileType(fileName, m);
        }

        #endregion
        
        #region Destination settings

        /// <summary>
        /// The flow controller is tied to one destination model, so it is discarded here and
        /// rebuilt by the next CreateFlowController.
        /// </summary>
        public override void SetDestinationType(string modelName)
        {
            destinationModel = modelName;         
            ResetFlowController();
        }

        public override void ClearDestinationDevices()
        {
            destinationDeviceIds.Clear();
        }

        public override void AddDestinationDevice(string deviceId)
        {
            destinationDeviceIds.Add(deviceId);
        }

        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            ClearDestinationDevices();
            foreach (string id in deviceIds)
                AddDestinationDevice(id);
        }

        public override void SetDestinationFile(string fileName)
        {
            destinationFile = fileName;
        }

        #endregion

        /// <summary>
        /// Blocks in a modal progress window while CopyMainRoutine runs as its process delegate;
        /// PreCopy is expected to have run first so that the restart choice is known.
        /// </summary>
        public override void Copy()
        {
            LoadingWindow progressWindow = new LoadingWindow();
            progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("MsSnmpPropCopy"));
            progressWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            progressWindow.SetProgressType(ProgressBarStyle.Blocks);
            progressWindow.ProcessDelegate = CopyMainRoutine;
            progressWindow.EnanleDetails = true;
            progressWindow.ShowDialog();
        }

        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
        	return GuiCheckLogin.LoginLevel.User;
        }

    	/// <summary>
    	/// Question shown in PreCopy when a destination supports remote restart; it is empty unless
    	/// a subclass overrides it.
    	/// </summary>
    	public virtual string CopierRebootQuestion
    	{
    		get { return "";}
    	}
    	
    	public virtual string CopierRebootWarning
    	{
    		get { return LocalizeManager.GetLocalized("RebootWarning"); }
    	}
        /// <summary>
        /// Returns at once unless a subclass's RebootType() asks for a reboot and there is at least
        /// one destination device. It first collects the write properties that the flow controller
        /// flags as needing a restart.
        /// </summary>
        public override void PreCopy()
        {
            CoperUtilites.WriteDebugLog("DeviceMultiset.SettingsBaseCopier.PreCopy.Start");
            if (RebootType() == RebootTypeEnum.No)
                return;
            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
                return;
            List<int> listprop = new List<int>();
            List<int> PropertylList = flowController.WritePropertiesList;
            int id;
            foreach (int id_loopVariable in PropertylList)
            {
                id = id_loopVariable;
                if (flowController.CheckObjectRestart(id))
                    listprop.Add(id);
            }
            foreach (int id_loopVariable in listprop)
            {
                id = id_loopVariable;
                if (PropertylList.Contains(id))
                {
                	CoperUtilites.WriteDebugLog(string.Format("DeviceMultiset.SettingsBaseCopier.PreCopy.Property({0})",id));
                	// Properties without a value will not be written, so they cannot cause a
                	// restart and are skipped.
                	object value = flowController.GetPropertyValue(id);
                    if (value == null) 
                    {
                        continue;
                    }
                    
                    // The loop returns after the first device, so only the first destination
                    // device's connection decides which prompt is shown, and only the first
                    // restart-needing property with a value triggers it.
                    foreach (string DeviceID in destinationDeviceIds)
                    {
                    	
                        ConnectionInfo deviceconnection = DeviceConnection.Instance.GetPrimaryConnection(DeviceID);
                        AdaptorParams adaptorParams = deviceconnection.GetAdaptorParams();

                        // Asks the first destination's SOAP adaptor parameters whether its system
                        // version has the remote restart feature.
                        if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(Fenvevo.Core.Adaptors.Soap.SoapParams.FeatureList.RemoteRestart))
                        {
	                        CoperUtilites.WriteDebugLog(string.Format("DeviceMultiset.SettingsBaseCopier.Device ({0}) Is Supports Remote Restart ",DeviceID));
                            // IsRestartDevice takes the user's answer (true on Yes, false on No),
                            // and CopyMainRoutine later reads it. rebootType is updated only on
                            // Yes.
                            if (this.IsRestartDevice = MessageBox.Show(CopierRebootQuestion
                                 , LocalizeManager.GetLocalized("tool_multiset_prop")
                                 , MessageBoxButtons.YesNo
                                 , MessageBoxIcon.Question) == 
                                DialogResult.Yes)   
                                
                                   rebootType = RebootType();                                   
                        }
                        else
                        {
                        	CoperUtilites.WriteDebugLog(string.Format("DeviceMultiset.SettingsBaseCopier.Device ({0}) Is NOT Supports Remote Restart ",DeviceID));
	                        // Devices that cannot restart remotely only get a warning, and
	                        // IsRestartDevice is left as it was.
	                        MessageBox.Show(CopierRebootWarning   
	                                	, LocalizeManager.GetLocalized("tool_multiset_prop")
	                                	, MessageBoxButtons.OK
	                                	, MessageBoxIcon.Warning); 
                    	}
                    	 CoperUtilites.WriteDebugLog(string.Format("DeviceMultiset.SettingsBaseCopier.Device ({0}) RebootType = '{1}' ",DeviceID,rebootType.ToString()));                                            		
                        return;
                    }
                }
            }
            CoperUtilites.WriteDebugLog("DeviceMultiset.SettingsBaseCopier.PreCopy.End");
            return;
		}

#region Source Communication

        private IPropertyController GetSourceController()
        {
            return GetSourceController(null);
        }

        /// <summary>
        /// Returns the cached controller when there is one. Otherwise a device source gets a
        /// FlowController at Level1, and a file source is opened as an SnmpPropFile. With neither
        /// source set, the result is null.
        /// </summary>
        private IPropertyController GetSourceController(IProgressSender ps)
        {
            if (sourceController == null)
            {
                if (sourceDeviceId != null)
                {
                	sourceController = new FlowController(sourceDeviceId,LoginController.LoginLevel.Level1);
                }
                else if (sourceFile != null)
                {
                    SnmpPropFile infile = new SnmpPropFile(sourceFile, sourceFile, Name);
                    infile.OpenExisting();
                    // The opened file is cached before its settings name is checked, and a file
                    // whose settings name does not match makes this throw FileInvalidException.
                    sourceController = infile;

                    if (!infile.IsCorrectSettingsName(ps))
                        throw new FileInvalidException();
                }
            }

            return sourceController;
        }
        #endregion Source Communication

        #region Flow Controller
        /// <summary>
        /// Does nothing if a flow controller already exists or no destination model is set.
        /// Otherwise it runs the overload taking IProgressSender as the progress window's process
        /// delegate, which reads the source.
        /// </summary>
        private void CreateFlowController()
        {
            if (flowController == null && destinationModel != null)
            {
            	flowController = new MultiSetFlowController(destinationModel);
            	LoadingWindow progressWindow = new LoadingWindow();
                progressWindow.StartPosition = FormStartPosition.CenterParent;
            	progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
                progressWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            
                // A file source and a device source use different progress column layouts.
                if (!String.IsNullOrEmpty(sourceFile))
                {
                	CoperUtilites.SetProgressFileColumns(progressWindow);
                }
                else
                {                
                	CoperUtilites.SetProgressStandardColumns(progressWindow);
                }
                progressWindow.IsCloseOnCancel(true);
                
                // The method group resolves to the IProgressSender overload, which stores its read
                // count in the window's Result.
                progressWindow.ProcessDelegate = CreateFlowController;
                DialogResult result = DialogResult.OK;

                try
                {
                    result = progressWindow.ShowDialog();
                }
                catch (SourceCommunicationException)
                {
                    // rethrow exception
                    sourceDeviceId = null;
                    sourceFile = null;
                    throw new SourceCommunicationException();
                }

                // The read counts as failed if the user cancelled or the worker stored no result
                // or a zero count. In every failure path the source is cleared and
                // SourceCommunicationException is thrown so that callers stop.
                if (result == DialogResult.Cancel || progressWindow.Result == null || (int)progressWindow.Result == 0)
                {
                    // rethrow exception
                    sourceDeviceId = null;
                    sourceFile = null;
                    throw new SourceCommunicationException();
                }
            }
        }

        /// <summary>
        /// Runs on the progress worker. It points the flow controller at the source and reads every
        /// property, counting the reads that return a value. It reports that count through
        /// ps.Result (0 means failure) and then either closes the window or leaves it open with
        /// details.
        /// </summary>
        private void CreateFlowController(IProgressSender ps)
        {
            // A sections dialog is built for the duration of the read and disposed in finally
            // through ps.InvokeMethod, whatever the outcome.
            SectionsDialog dlg = GetSectionsDialog(flowController, ps);

            int readCount = 0;
            string extendedMessage = null;
            try
            {

                if (!String.IsNullOrEmpty(sourceFile))
                    ps.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
                else
                    ps.SetHeaderText(LocalizeManager.GetLocalized("msConnectingDevice"));

                flowController.SourceController = GetSourceController(ps);

                if (flowController.SourceController != null)
                {
                    ps.SetProgressType(ProgressBarStyle.Blocks);
                    ps.SetProgressMaximum(flowController.PropertiesList.Count);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("msReadingProperties"));
                    CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController.FlowController.PropertiesList.Count: " + flowController.PropertiesList.Count.ToString());
                    foreach (int property in flowController.PropertiesList)
                    {
                        if (ps.IsCanceled)
                        {
                            break;
                        }

                        // Reading a property with GetPropertyValue pulls its value from the
                        // source; only non-null values count as successful reads.
                        if (flowController.GetPropertyValue(property) != null)
                        {
                        	readCount++;
                    	}

                        ps.IncrementProgress();
                    }
                    // A valid file with no readable values is still treated as success by forcing
                    // the count to 1. A device source that reads nothing stays at 0 and fails.
                    if (readCount == 0 && !String.IsNullOrEmpty(sourceFile))
                        readCount = 1;
                }
                else
                    readCount = 1;
            }
            catch (FileInvalidException ex)
            {
                // FileInvalidException comes from the settings-name check in GetSourceController;
                // its message becomes the detail shown for the file.
                extendedMessage = ex.Message;
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.Message: " + ex.Message);
                CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.StackTrace: " + ex.StackTrace);
                
                // A message saying the device cannot be connected and a
                // DeviceControllerTimeoutException both map to the same "Not Connected" status
                // text; any other exception leaves the detail to the defaults chosen below.
                if (ex.Message.Contains("Cannot connect to the device"))
                {
                	extendedMessage = string.Format(LocalizeManager.GetLocalized("deviceStatusError"),LocalizeManager.GetLocalized("Not Connected"));
                }
                else if (ex is DeviceControllerTimeoutException)
                {
                	extendedMessage = string.Format(LocalizeManager.GetLocalized("deviceStatusError"),LocalizeManager.GetLocalized("Not Connected"));
				}
                
                // Any exception other than FileInvalidException makes the whole read count as
                // failed, even if some properties had already been read.
                readCount = 0;                
            }
            finally
            {
            	ps.InvokeMethod(new DisposeSectionsDialogDelegate(DisposeSectionsDialog), new object[] { dlg });
            }
			
			CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController propsSuccess: " + readCount.ToString());
            ps.Result = readCount;

            if (readCount == 0)
            {
                ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                // The failure detail names the source file and defaults to a wrong-format message.
                // For a device source it names the device ID and defaults to the
                // UNEXPECTED_RESPONSE key, which is localized.
                if (!String.IsNullOrEmpty(sourceFile))
                {
                	if(extendedMessage == null)
                		extendedMessage = LocalizeManager.GetLocalized("fileHasWrongFormate");
                		
                    CoperUtilites.AddExtendedMessage(ps, sourceFile,
                                                     LocalizeManager.GetLocalized("valideteSourceFile"),
                                                     LocalizeManager.GetLocalized("Failed"),



                                           extendedMessage, ProgressSenderIconList.error, true);
                                           

                }
                else
                {
                	if(extendedMessage == null)
                		extendedMessage = "UNEXPECTED_RESPONSE";
                		
                    CoperUtilites.AddExtendedMessage(ps, sourceDeviceId,
                                                     LocalizeManager.GetLocalized("connectingToDevice"),
                                                     LocalizeManager.GetLocalized("Failed"),
                                                     LocalizeManager.GetLocalized(extendedMessage), ProgressSenderIconList.error, false);
                }

                // On failure the window stays open with its details expanded. The parameterless
                // CreateFlowController then sees a zero Result and throws.
                ps.OpenDetails();
                ps.ThreadFinished();
            }
            else
                ps.CloseProgress();
        }
        
        protected delegate SectionsDialog GetSectionsDialogDelegate(IPropertyController controller, IProgressSender progressSender );
        /// <summary>
        /// Subclasses build the sections dialog for a controller; ps is null when ViewAndEdit calls
        /// this, and set when it is called from the progress worker.
        /// </summary>
        protected abstract SectionsDialog GetSectionsDialog(IPropertyController controller, IProgressSender progressSender);
        protected delegate void DisposeSectionsDialogDelegate(SectionsDialog dlg);
        /// <summary>
        /// Called through ps.InvokeMethod so that disposal runs through the progress sender rather
        /// than directly on the worker.
        /// </summary>
        protected void DisposeSectionsDialog(SectionsDialog dlg)
        {
        	dlg.Dispose();
        }

        private void ResetFlowController()
        {
            flowController = null;
        }

        /// <summary>
        /// The cached dialog is dropped only when a source controller existed; the flow controller
        /// is always dropped.
        /// </summary>
        private void ResetSourceController()
        {
            if (sourceController != null)
            {
                sourceController = null;

                dialog = null;
            }
            ResetFlowController();
        }

        #endregion

        #region Copy

        /// <summary>
        /// Runs on the copy progress window's worker. Each target device, plus the optional file,
        /// gets its own thread-pool task sharing one CopyContext; when all have finished, the
        /// window is told so (it stays with the copy's end message).
        /// </summary>
        private void CopyMainRoutine(IProgressSender progress)
        {
        	// Usually does nothing, because the flow controller already exists. If it does not,
        	// this shows a nested loading window and can throw SourceCommunicationException.
        	CreateFlowController();
        	
            int numProperties = flowController.WritePropertiesList.Count;
            if (numProperties > 0)
            {
                // Targets are the destination devices plus one for a destination file. For
                // example, three devices and a file give count 4 and fileOnlyCopy false, while no
                // devices and a file give count 1 and fileOnlyCopy true.
                int count = destinationDeviceIds.Count;
                if (destinationFile != null)
                    count++;

                bool fileOnlyCopy = (destinationFile != null && count == 1);
                
                RebootTypeEnum RestartType = RebootType();
                // Devices get a restart only if the settings call for an automatic device restart
                // and the user agreed in PreCopy; otherwise every task gets RebootTypeEnum.No.
                bool IsRestart = IsRestartNeedForAcceptSettings() == RebootOptionEnum.DEVICE_AUTO && this.IsRestartDevice;
                
                if(!IsRestart)
                	RestartType = RebootTypeEnum.No;
                	
                CopyContext context = new CopyContext(progress, count, numProperties, fileOnlyCopy, RestartType, true);
                List<ManualResetEvent> finished = new List<ManualResetEvent>();

                if (fileOnlyCopy)
                {
                    CoperUtilites.SetProgressFileColumns(progress);
                    progress.IsCloseOnCancel(true);
                }
                else
                {
                    CoperUtilites.SetProgressStandardColumns(progress);
                }
                CopyTask task;
                foreach (string id in destinationDeviceIds)
                {
                    finished.Add(new ManualResetEvent(false));
                    // Each task gets its own ManualResetEvent, and WaitAll below waits for all of
                    // them before the window is told the work has finished.
                    task = new CopyTask(flowController, context, id, false, Name, RestartType, finished[finished.Count - 1], true, Name, sourceFile);
                    ThreadPool.QueueUserWorkItem(task.Run);
                }


                if (destinationFile != null)
                {
                    finished.Add(new ManualResetEvent(false));
                    // The file target is never restarted, and the destination file path is passed
                    // in the position where device tasks pass the source file.
                    task = new CopyTask(flowController, context, destinationFile, true, Name, RebootTypeEnum.No, finished[finished.Count - 1], true, Name, destinationFile);
                    ThreadPool.QueueUserWorkItem(task.Run);
                }
                CoperUtilites.WaitAll(finished.ToArray());
                progress.ThreadFinished(false);
                progress.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
            }
            else
            {
                // With no properties to write, nothing is queued and the window only shows an
                // error header.
                progress.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
                progress.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                progress.ThreadFinished();
            }
        }


        #endregion


        /// <summary>
        /// True when any destination device's model has at least one valued write property that
        /// needs a restart on that model; false with no destinations.
        /// </summary>
        protected virtual bool IsRebooteAfterSet()
        {

	        if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
	            return false;
	        else
	        {
	            string deviceModel;
	            foreach (string deviceId in destinationDeviceIds)
	            {
	                deviceModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
	                
	                if (GetRestartSupport(deviceModel))return true ; 

	            }
	            return false;
	        }
       
        }
        /// <summary>
        /// With no destinations, or when no restart is needed, the result is NO. Otherwise only the
        /// first destination device decides: a restart controller for its model and connection
        /// gives DEVICE_AUTO, and none gives DEVICE_YES.
        /// </summary>
        public override RebootOptionEnum IsRestartNeedForAcceptSettings()
        {

            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
                return RebootOptionEnum.NO;
                
            else if (IsRebooteAfterSet())
            {
                    ConnectionInfo deviceconnection = DeviceConnection.Instance.GetPrimaryConnection(destinationDeviceIds[0]);
                    AdaptorParams adaptorParams = deviceconnection.GetAdaptorParams();

	                string modelname = DeviceInfoMemoryDB.GetCorrectModelName(destinationDeviceIds[0]);
					IRestartDeviceController deviceController = RestartDeviceController.GetRestartDeviceController(modelname, adaptorParams);
					
					if(deviceController==null)
						return RebootOptionEnum.DEVICE_YES;
					else
						return RebootOptionEnum.DEVICE_AUTO;
            }
            else
            {
            	return RebootOptionEnum.NO;
            }
        }

        /// <summary>
        /// The base copier never reboots, which makes PreCopy return at once; subclasses override
        /// this to turn the restart flow on.
        /// </summary>
        protected virtual RebootTypeEnum RebootType()
        {
            return RebootTypeEnum.No;
        }
        /// <summary>
        /// Tests bit 0x04 of the property's logic type for the given model. For example, a logic
        /// type of 5 gives 5 &amp; 4 = 4, so a restart is needed; a logic type of 3 gives 0, so it
        /// is not.
        /// </summary>
        public bool checkObjectRestart(int id,string modelname)
        {
            bool reqRestart = true;
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            int logicType = modelHandler.getLogicType(id,modelname);
            if ((logicType & 0x04)>0)
            {
                reqRestart = true;
            }
            else
            {
                reqRestart = false;
            }
            return reqRestart;
        }

        /// <summary>
        /// Needs flowController to exist. It returns true as soon as one write property with a
        /// value needs a restart on the given model.
        /// </summary>
        public virtual bool GetRestartSupport(string modelname)
        {
        	bool restartSupported = false;
        	List<int> PropertylList = flowController.WritePropertiesList;
        	object value;
	        foreach(int id in PropertylList)
	        {
	        	value = flowController.GetPropertyValue(id);
	            if (value == null) 
	            {
	                continue;
	            }
	            if(checkObjectRestart(id, modelname))
	            {
					restartSupported = true;
					break;
	            }
	        }
	        return restartSupported;
        }
    }
}
