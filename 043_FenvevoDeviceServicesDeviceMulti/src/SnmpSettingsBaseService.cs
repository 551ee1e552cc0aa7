/*
 * Copies a group of settings properties from one source, either a device or an XML settings file,
 * to destination devices and an optional destination file. Choosing a source drops the cached
 * source controller and builds a MultiSetFlowController. The flow controller's sections come from
 * the add-in tree path that the derived class supplies, and it reads each listed property value
 * from the source. Copy runs on a worker thread that builds the flow controller if needed, queues
 * one CopyTask per target on the thread pool and waits for all of them. Source, destination model
 * and flow controller are shared state: changing the source or the destination type clears the
 * flow controller, and it is rebuilt only once destinationModel is set.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DevicePacController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceVmbController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceMultiSetService.FileExportImport;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Core.Adaptors;
using ICSharpCode.Core;
using RebootOptionEnum = Fenvevo.Device.Services.MultiSetService.RebootOptionEnum;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	/// <summary>
	/// Derived classes must supply SectionsPath and can override RebootType, the reboot texts,
	/// GetRestartSupport and GetSectionBuilders to change what is copied and how restarts are
	/// decided.
	/// </summary>
	public abstract class SnmpSettingsBaseService : MultiSetServiceBase
	{		
		/// <summary>
		/// Progress units reserved for choosing a source. CreateFlowController counts this down
		/// once per property read and adds the remainder at the end. With 150 properties it adds
		/// 150 single steps and then 50, so the step totals 200.
		/// </summary>
		private const int DEFAULT_PROPERTIES_COUNT = 200;
					
		protected string serviceName;
		protected string sourceDeviceId;
		protected string sourceFile;
		/// <summary>
		/// Taken from UpdateProgressParams.OriginFilePath. It is passed to SnmpPropFile and each
		/// CopyTask, and labels the file-validation error entry.
		/// </summary>
		protected string originSourceFilePath;
		protected string destinationModel;
		/// <summary>
		/// Duplicates are not filtered; each entry gets its own CopyTask and counts as its own
		/// target in progress totals.
		/// </summary>
		protected List<string> destinationDeviceIds = new List<string>();
		protected string destinationFile;

		/// <summary>
		/// Built lazily by GetSourceController and reused until ResetSourceController clears it.
		/// </summary>
		protected IPropertyController sourceController;
		/// <summary>
		/// A null value here is what IsInitialized reports as not initialized.
		/// </summary>
		protected MultiSetFlowController flowController;
		
		protected SectionsDialog dialog;

        protected abstract string SectionsPath { get; }

		protected RebootTypeEnum rebootType = RebootTypeEnum.No;

        public SnmpSettingsBaseService(string name)
		{
			serviceName = name;
		}

		public override string Name
		{
			get
			{
				return serviceName;
			}
		}

		#region IMultiSetService interface
		public override IEnumerable<string> DestinationDeviceIds
		{
			get
			{
				return destinationDeviceIds;
			}
		}

		public override bool IsInitialized
		{
			get
			{
				return flowController != null;
			}
		}

		public override bool IsSupportedBySource
		{
			get
			{
				// no source device chosen yet (the wizard's source step): a device may be the source
				return sourceDeviceId == null || IsSupportedAsSourceDevice(sourceDeviceId);
			}
		}

		/// <summary>
		/// Resolves the model name, then its generation flags, and accepts the device when any bit
		/// of the five listed generations is set. Any exception during the lookup yields false
		/// instead of propagating.
		/// </summary>
		public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                string deviceName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(deviceName);
                return ((deviceGeneration & (DeviceGeneration.WC1 | DeviceGeneration.WC2Falcon3 | DeviceGeneration.WC2Stratos | DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn)) != 0);
            }
            catch (Exception)
            {
            }
			return false;
		}

		/// <summary>
		/// Unlike the source check, this compares the generation for equality with each of the five
		/// values. It is false while no destination model is set.
		/// </summary>
		public override bool IsSupportedByDestination
		{
			get
			{
				if (destinationModel != null)
				{
					DeviceGeneration gen = PropertyControllerBase.GetDeviceGeneration(destinationModel);

					return (gen == DeviceGeneration.WC2Falcon3 || gen == DeviceGeneration.WC1 || gen == DeviceGeneration.WC2Stratos || gen == DeviceGeneration.WC3Cassiopeia || gen == DeviceGeneration.WC3Saturn);
				}

				return false;
			}
		}

		public override int GetRequiredSetSourceDeviceProgress()
		{
			return DEFAULT_PROPERTIES_COUNT;
		}

		/// <summary>
		/// Returns at once; the work runs on a new thread. Callers wait on
		/// updateParams.FinishEvent, which SetSourceDeviceRoutine sets in its finally block.
		/// </summary>
		public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
		{
			Hashtable ht = new Hashtable();
			ht["updateProgressParams"] = updateParams;
			ht["deviceId"] = deviceId;
			Thread worker = new Thread(new ParameterizedThreadStart(SetSourceDeviceRoutine));
			worker.Start(ht);
		}

		protected void SetSourceDeviceRoutine(object threadData)
		{
			UpdateProgressParams updateParams;
			string deviceId;
			if (threadData != null)
			{
				updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
				deviceId = (string)((Hashtable)threadData)["deviceId"];
			}
			else return;

			try
			{
				// An unsupported device returns here, leaving the current source unchanged, but
				// FinishEvent is still set. A null deviceId passes the check and clears the
				// source.
				if (deviceId != null && !IsSupportedAsSourceDevice(deviceId))
					return;

				// Reselecting the same device keeps the cached controllers. A previous file
				// source, or a different device, forces a rebuild.
				if (sourceDeviceId != deviceId || sourceFile != null)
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
		/// Unlike SetSourceDevice this runs on the caller's thread, yet it still sets FinishEvent
		/// so callers can wait the same way for both source kinds.
		/// </summary>
		public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
		{
			try
			{
				if (sourceFile != fileName || sourceDeviceId != null)
				{
					sourceFile = fileName;
					sourceDeviceId = null;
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

		public override bool IsCorrectFileType(string fileName)
		{
			// ToLower makes the check case-insensitive: "a.XML" goes to SnmpPropFile's check with
			// serviceName, while "a.txt" returns false.
			string file_ext = Path.GetExtension(fileName).ToLower();
			if (file_ext == ".xml")
			{
				return SnmpPropFile.IsCorrectFileType(fileName, serviceName);
			}
			return false;
		}

		/// <summary>
		/// Only the flow controller is dropped; the cached source controller survives and is reused
		/// by the next CreateFlowController.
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
			foreach(string deviceId in deviceIds)
				AddDestinationDevice(deviceId);
		}

		public override void SetDestinationFile(string fileName)
		{
			destinationFile = fileName;
		}

		/// <summary>
		/// Example: 3 devices plus a destination file gives 4 targets. With 40 writable properties
		/// that is 4 × 40 = 160, and a reboot type other than No adds 4 for 164. This uses
		/// RebootType() directly, without the restart checks CopyMainRoutine applies.
		/// </summary>
		public override int GetRequiredCopyProgress()
		{
			if (flowController != null)
			{
				int propsCount = flowController.WritePropertiesList.Count;
				int targetsCount = destinationDeviceIds.Count;
				if (destinationFile != null)
					targetsCount++;

				int requiredCount = targetsCount * propsCount;
				if (RebootType() != RebootTypeEnum.No)
					requiredCount += targetsCount;

				return requiredCount;
			}
			else
				return base.GetRequiredCopyProgress();
		}

		/// <summary>
		/// Repacks the progress parameters into a Hashtable for CopyMainRoutine and returns
		/// immediately. Completion is signalled through FinishEvent.
		/// </summary>
		public override void Copy(UpdateProgressParams updateParams)
		{
			Hashtable ht = new Hashtable();
			ht["progress-sender"] = updateParams.ProgresssSender;
			ht["event"] = updateParams.FinishEvent;
			ht["update-header"] = updateParams.UpdateProgressSenderHeader;
			ht["originFilePath"] = updateParams.OriginFilePath;
			Thread worker = new Thread(new ParameterizedThreadStart(CopyMainRoutine));
			worker.Start(ht);
		}

		/// <summary>
		/// Returns User for any deviceId.
		/// </summary>
		public override LoginLevel GetLoginLevelForSourceDevice(string deviceId)
		{
			return LoginLevel.User;
		}

		#endregion

		public RebootTypeEnum RebootTypeProp
		{
			get { return rebootType; }
			set { rebootType = value;}
		}

		public virtual string CopierRebootQuestion
		{
			get
			{
				return "";
			}
		}

		public virtual string CopierRebootWarning
		{
			get
			{
				return LocalizeManager.GetLocalized("RebootWarning");
			}
		}
		


		private IPropertyController GetSourceController()
		{
			return GetSourceController(null);
		}
		/// <summary>
		/// A device source takes precedence when both are set, and null is returned when neither
		/// is. The progress sender is only used by the file settings-name check.
		/// </summary>
		private IPropertyController GetSourceController(IProgressSender ps)
		{
			if (this.sourceController == null)
			{
				if (sourceDeviceId != null)
				{
					this.sourceController = new FlowController(sourceDeviceId, LoginController.LoginLevel.Level1);
				}
				else if (sourceFile != null)
				{
					// The file is opened before the settings name check, and sourceController is
					// set only after the check passes, so a file with the wrong settings name is
					// not cached when FileInvalidException is thrown.
					SnmpPropFile file = new SnmpPropFile(sourceFile, originSourceFilePath, Name);
					file.OpenExisting();
					if (!file.IsCorrectSettingsName(ps))
						throw new FileInvalidException();
					this.sourceController = file;
				}
			}
			return this.sourceController;
		}


		

		/// <summary>
		/// Does nothing while a flow controller exists or no destination model is set. The private
		/// overload reports failure through ProgresssSender.Result instead of throwing, so both
		/// paths are checked. Either way the source is cleared and SourceCommunicationException is
		/// rethrown.
		/// </summary>
		public void CreateFlowController(UpdateProgressParams updateParams)
		{
			if (flowController == null && destinationModel != null)
			{
				originSourceFilePath = updateParams.OriginFilePath;
				flowController = new MultiSetFlowController(destinationModel, sourceDeviceId);
				try
				{
					CreateFlowController(updateParams.ProgresssSender, updateParams.UpdateProgressSenderHeader);
					if (updateParams.ProgresssSender.Result is SourceCommunicationException)
						throw new SourceCommunicationException();
				}
				catch (SourceCommunicationException)
				{
					this.sourceDeviceId = null;
					this.sourceFile = null;
					throw new SourceCommunicationException();
				}
			}
		}

		/// <summary>
		/// Registers the sections first, then gets the source controller and reads every property
		/// it can, counting non-null values. The count decides whether the source is reported as
		/// failed.
		/// </summary>
		private void CreateFlowController(IProgressSender progressSender, bool updateProgressHeader)
		{
			int progressCount = DEFAULT_PROPERTIES_COUNT;
			IProgressSender ps = progressSender;
			bool updateProgressHeaderLocal = updateProgressHeader;
			
			// Sections must be checked into the flow controller before PropertiesList is iterated
			// below; otherwise the list has nothing to read.
			GetPropertiesList(flowController, ps);	
			int propsSuccess = 0;
			string messageError = null;

			try
			{
				if (updateProgressHeaderLocal)
				{
                    if (!String.IsNullOrEmpty(sourceFile))
						ps.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
					else
                        ps.SetHeaderText(LocalizeManager.GetLocalized("msConnectingDevice"));
				}


				flowController.SourceController = GetSourceController(ps);

				if (flowController.SourceController != null)
				{
					CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController.FlowController.PropertiesList.Count: " + flowController.PropertiesList.Count.ToString());
					foreach (int pid in flowController.PropertiesList)
					{
						// Cancellation, or a failure already recorded, stops reading and marks the
						// result as a communication failure.
						if (ps.IsCanceled || ps.Result is SourceCommunicationException)
						{
							ps.Result = new SourceCommunicationException();
							break;
						}

						if (flowController.GetPropertyValue(pid) != null)
							propsSuccess++;

						ps.IncrementProgress();
						progressCount--;
					}

					// A file source whose values all read as null is not reported as failed here.
					if (propsSuccess == 0 && !String.IsNullOrEmpty(sourceFile))
						propsSuccess = 1;
				}
				else
				{
					// With neither a device nor a file selected there is nothing to read, which
					// counts as success.
					propsSuccess = 1;
				}
			}
			catch (FileInvalidException fex)
			{
				messageError = fex.Message;
				ps.Result = new SourceCommunicationException();
			}
			catch (Exception ex)
			{
				CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.Message: " + ex.Message);
				CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CreateFlowController Exception.StackTrace: " + ex.StackTrace);
				// A connection failure is recognised by message text or by the timeout type. Any
				// other exception leaves messageError null, and it later becomes the wrong-format
				// text for files or "UNEXPECTED_RESPONSE" for devices.
				if(ex.Message.Contains("Cannot connect to the device"))
				{
					messageError = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
				}
				else if (ex is DeviceControllerTimeoutException)
				{
					messageError = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
				}
				propsSuccess = 0;
                ps.Result = new SourceCommunicationException();
			}

			CoperUtilites.WriteDebugLog("SnmpSettingsBaseCopier.CreateFlowController propsSuccess: " + propsSuccess.ToString());
			// For a file source the detail entry is added only when header updates are enabled. A
			// device source always gets one.
			if (propsSuccess == 0)
			{
				if (updateProgressHeaderLocal)
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));

                if (!String.IsNullOrEmpty(sourceFile))
				{

					if (updateProgressHeaderLocal)
					{
                        if(messageError == null)
							messageError = LocalizeManager.GetLocalized("fileHasWrongFormate");

						CoperUtilites.AddExtendedMessage(ps, this.originSourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), messageError, ProgressSenderIconList.error, true);
						ps.OpenDetails();
					}
				}
				else
				{
					if (messageError == null)
						messageError = "UNEXPECTED_RESPONSE";
					CoperUtilites.AddExtendedMessage(ps, sourceDeviceId, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized(messageError), ProgressSenderIconList.error, false);
					ps.OpenDetails();
				}
				ps.Result = new SourceCommunicationException();
			}
			// Adds whatever is left of the reserved 200 units so the source step finishes its
			// share.
			ps.IncrementProgress(progressCount);
		}
				
		private void ResetFlowController()
		{
			flowController = null;
		}

		/// <summary>
		/// The sections dialog is dropped only when a source controller was cached. The flow
		/// controller is cleared in every case.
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

		private void CopyMainRoutine(object threadData)
		{
			IProgressSender progressSender;
			ManualResetEvent finishEvent;
			bool updateProgressHeader;
			if (threadData != null)
			{
				finishEvent = (ManualResetEvent)((Hashtable)threadData)["event"];
				progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
				// A missing "update-header" entry counts as false.
				updateProgressHeader = ((Hashtable)threadData)["update-header"] != null && (bool)((Hashtable)threadData)["update-header"];
				originSourceFilePath = (string)((Hashtable)threadData)["originFilePath"];
			}
			else return;

			try
			{

                // This is a no-op when source selection already built the flow controller, so
                // those reads are reused. If it throws, the catch below records the failure.
                CreateFlowController(new UpdateProgressParams(progressSender, finishEvent, updateProgressHeader, originSourceFilePath));

				int propsCount = flowController.WritePropertiesList.Count;
				// With no writable properties nothing is copied; only the header shows an error.
				if (propsCount > 0)
				{
					int targetsCount = destinationDeviceIds.Count;
					if (destinationFile != null)
						targetsCount++;

					// True when the destination file is the only target.
					bool fileOnly = (destinationFile != null && targetsCount == 1);

					RebootTypeEnum rebootType = RebootType();
					// Tasks may reboot only when the restart option is automatic and
					// IsRestartDevice is set. Otherwise every task gets RebootTypeEnum.No.
					bool canRestartDevice = (IsRestartNeedForAcceptSettings() == RebootOptionEnum.DEVICE_AUTO || IsRestartNeedForAcceptSettings() == RebootOptionEnum.NETWORK_AUTO) && IsRestartDevice;
					if (!canRestartDevice)
						rebootType = RebootTypeEnum.No;

					CopyContext copyContext = new CopyContext(progressSender, targetsCount, propsCount, fileOnly, rebootType, updateProgressHeader);					
					List<ManualResetEvent> waitList = new List<ManualResetEvent>();
					ManualResetEvent deviceWaitHandle;
					CopyTask deviceTask;
					// All tasks share the same flow controller and CopyContext and run in
					// parallel, each with its own wait handle.
					foreach (string deviceId in destinationDeviceIds)
					{
						deviceWaitHandle = new ManualResetEvent(false);
						waitList.Add(deviceWaitHandle);
						deviceTask = new CopyTask(flowController, copyContext, deviceId, false, Name, rebootType, deviceWaitHandle, updateProgressHeader, Name, originSourceFilePath);
						ThreadPool.QueueUserWorkItem(deviceTask.Run);
					}

					CopyTask fileTask;
					if (destinationFile != null)
					{
						deviceWaitHandle = new ManualResetEvent(false);
						waitList.Add(deviceWaitHandle);
						// The file target is always given RebootTypeEnum.No.
						fileTask = new CopyTask(flowController, copyContext, destinationFile, true, Name, RebootTypeEnum.No, deviceWaitHandle, updateProgressHeader, Name, originSourceFilePath);
						ThreadPool.QueueUserWorkItem(fileTask.Run);
					}

					// Blocks until every task signals, so finishEvent in the finally block marks
					// the end of the whole copy.
					CoperUtilites.WaitAll(waitList);
				}
				else
				{
                    if (updateProgressHeader)
                        progressSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
				}
			}
			catch (Exception ex)
			{
				CoperUtilites.WriteErrorLog("SnmpSettingsBaseCopier.CopyMainRoutine Exception.Message: " + ex.Message);
				progressSender.Result = new SourceCommunicationException();
			}
			finally
			{
				finishEvent.Set();
			}
		}

        /// <summary>
        /// Returns true at the first destination whose model needs a restart for some copied value.
        /// This reads flowController, so it depends on a built flow controller.
        /// </summary>
        protected virtual bool IsRebooteAfterSet()
        {
            if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
                return false;
            String modelName;
            foreach (String destDevice in destinationDeviceIds)
            {
                modelName = DeviceInfoMemoryDB.GetCorrectModelName(destDevice);
                if (GetRestartSupport(modelName))
                    return true;
            }
            return false;
        }

		/// <summary>
		/// No destinations, or no value needing a restart, gives NO. Otherwise RebootType() picks
		/// device or network: an available restart controller makes it AUTO, none makes it YES.
		/// Only the first destination's connection and model are used to look up the controller.
		/// </summary>
		public override RebootOptionEnum IsRestartNeedForAcceptSettings()
		{
			if (destinationDeviceIds == null || destinationDeviceIds.Count == 0)
				return RebootOptionEnum.NO;
			//check that the device needs its services restarted
			if (IsRebooteAfterSet())
			{	
				ConnectionInfo connectionInfo = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(destinationDeviceIds[0]);
				AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
				String modelName = DeviceInfoMemoryDB.GetCorrectModelName(destinationDeviceIds[0]);
				IRestartDeviceController controller = RestartDeviceController.GetRestartDeviceController(modelName, adaptorParams);

				RebootTypeEnum type = RebootType();

				if (controller == null)
				{
					//Controller not exist
					switch (type)
					{
						case RebootTypeEnum.Device:
							return RebootOptionEnum.DEVICE_YES;
						case RebootTypeEnum.Network:
							return RebootOptionEnum.NETWORK_YES;
						case RebootTypeEnum.No:
							return RebootOptionEnum.NO;
						default:
							return RebootOptionEnum.NO;
					}
				}
				else
				{
					//Controller exist
					switch (type)
					{
						case RebootTypeEnum.Device:
							return RebootOptionEnum.DEVICE_AUTO;
						case RebootTypeEnum.Network:
							return RebootOptionEnum.NETWORK_AUTO;
						case RebootTypeEnum.No:
							return RebootOptionEnum.NO;
						default:
							return RebootOptionEnum.NO;
					}
				}
			}
			else
			{
				return RebootOptionEnum.NO;
			}
		}

		/// <summary>
		/// The base returns No, so IsRestartNeedForAcceptSettings yields NO unless a derived class
		/// overrides this.
		/// </summary>
		public virtual RebootTypeEnum RebootType()
		{
			return RebootTypeEnum.No;
		}

		public MultiSetFlowController FlowController
		{
			get { return flowController; }			
		}

		#region restart_algo
		/// <summary>
		/// True when bit 0x04 of the logic type from ModelHandler is set: 0x05 gives true, 0x03
		/// gives false.
		/// </summary>
		public bool checkObjectRestart(int id, string modelname)
		{
			bool ret = true;
			ModelHandler oHandler = ModelHandler.getModelHandler();
			int logic_type = oHandler.getLogicType(id, modelname);
		
			if((logic_type & 0x04)>0)
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
		
			return ret;
		}


		public virtual bool GetRestartSupport(System.String modelname)
		{
			bool ret = false;
			
			// Properties whose value reads as null are skipped; the first one whose restart bit is
			// set ends the search.
			List<int> list = flowController.WritePropertiesList;
			foreach(int objectId in list)
			{
				object oReadVal = flowController.GetPropertyValue(objectId);
				if( oReadVal == null )
				{
					continue;
				}
				else
				{
					bool bNeedRestartPropery = checkObjectRestart(objectId, modelname);
					if(bNeedRestartPropery)
					{
						ret =  true;
						break;
					}
				}
			}
			return ret;
		}
		#endregion

        /// <summary>
        /// The progress sender is not used. Each builder's section is initialised with true and
        /// checked into the given controller.
        /// </summary>
        private void GetPropertiesList(IPropertyController controller, IProgressSender progressSender)
        {
            List<ISectionEntityBuilder> builder = GetSectionBuilders();
            SectionEntity section;
            foreach (ISectionEntityBuilder item in builder)
            {
                section = item.InitSectionEntity(true);
                controller.CheckSection(section);
            }
        }

        protected virtual List<ISectionEntityBuilder> GetSectionBuilders()
        {
            // Items built from the add-in tree at SectionsPath that are not ISectionEntityBuilder
            // are dropped without error.
            ArrayList items = AddInTree.BuildItems(SectionsPath, this, false);
            List<ISectionEntityBuilder> builders = new List<ISectionEntityBuilder>();
            ISectionEntityBuilder builder;
            foreach (object o in items)
            {
                builder = o as ISectionEntityBuilder;
                if (builder != null)
                {
                    builders.Add(builder);
                }
            }
            return builders;
        }
	}
}
