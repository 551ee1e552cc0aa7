/*
 * Runs a set of settings-copying services, grouped by device ID, as one service: most operations
 * go to every child copier, and their answers are combined into one result. Callers first pass in
 * the groups with SetDeviceGroupsAndCopiers, then pick a source (a device or a file) and a
 * destination (devices or a file), and then call Copy. Copy starts one worker thread per group.
 * Each thread runs its group's copiers one after another and can restart the destination devices;
 * Copy waits for a ManualResetEvent from every group before it sets the final header. With a .zip
 * destination, each copier writes its own temp file, and those files are packed into the archive
 * once all groups finish. A .zip source is unpacked into the temp folder, and each extracted file
 * is offered to the copiers. Progress, results and cancellation all pass through the shared
 * ProgresssSender inside UpdateProgressParams.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using log4net;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace Fenvevo.Device.Services.MultiSetService
{
  /// <summary>
  /// Becomes the Parent of every child copier. Most members loop over every group and every copier,
  /// but the destination setters and the source-file setter use only the first group, through
  /// SingleGroup.
  /// </summary>
  public class CompositeSettingsService : AddableSettingsServiceBase
  {	
		/// <summary>
		/// Must run before any other member, because groupsSettingsCopiers stays null until this
		/// call. It also moves the service back to device-destination mode and makes this instance
		/// the Parent of every copier.
		/// </summary>
		public void SetDeviceGroupsAndCopiers(Dictionary<string,List<IMultiSetService>> groupsCopiers)	
		{
			// The dictionary is stored by reference, so later changes the caller makes to it are
			// seen here.
			groupsSettingsCopiers = groupsCopiers;
			// A file destination chosen earlier with SetDestinationFile is dropped, so Copy
			// targets devices until SetDestinationFile is called again.
			_saveToFile = false;
			_zipFile = false;			
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsCopiers)
			{
				foreach(IMultiSetService copier in pair.Value)
				{
					copier.Parent = this;
				}
			}
		}
		
		/// <summary>
		/// Возвращает сервис определенного типа, который работает с определенным deviceID
		/// Если нет информации о таком устройстве
		/// метод возвращает null
		/// </summary>
		/// <param name="serviceType">Тип копируемой настройки</param>
		/// <returns>Сервис, который знает о данном типе настроек</returns>
		public IMultiSetService GetConcreteService(string deviceID, Type serviceType)
		{
			// Any exception is logged and turned into null. This includes the one First raises
			// when no copier in the group has exactly that runtime type; a subclass of serviceType
			// does not match.
			try
			{					 
				if (groupsSettingsCopiers.ContainsKey(deviceID))
				{
					List<IMultiSetService> copiersGroup = groupsSettingsCopiers[deviceID];
					return copiersGroup.Where(s => s.GetType().Equals(serviceType)).First<IMultiSetService>();
				}
			}
			catch (Exception ex)
			{
				log.Debug("CompositeSettingsService GetConcreteService() exception", ex);
			}
			return null;
		}
		
		public override void AddDestinationDevice(string devieceId)
		{
		}

		/// <summary>
		/// Returns null rather than an empty sequence, so callers must check before enumerating.
		/// </summary>
		public override IEnumerable<string> DestinationDeviceIds
		{
			get 
			{
				return null;
			}
		}

		/// <summary>
		/// Forwards to every copier in every group, not only the first group.
		/// </summary>
		public override void ClearDestinationDevices()
		{
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)
			{
				foreach(IMultiSetService copier in pair.Value)
				{
					copier.ClearDestinationDevices();
				}
			}
		}

		public override void Copy(UpdateProgressParams updateParams)
		{
			log.Debug("CompositeSettingsService.Copy()");			
			List<ManualResetEvent> finishChildEvents = new List<ManualResetEvent>();
			bool updateHeader = false; //true only if there is only single copier that must copy
			bool copyErrorsHappened = false;

			// The progress maximum is the sum of the work each copier reports across all groups.
			int totalProgress = 0;
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach (IMultiSetService copier in pair.Value)
				{
					totalProgress += copier.GetRequiredCopyProgress();
				}
			}

			// Keeps the range non-zero. For example, two copiers that each report 0 give a maximum
			// of 1 instead of 0.
			if (totalProgress.Equals(0)) totalProgress=1;
			updateParams.ProgresssSender.SetProgressMaximum(totalProgress);

			// In file mode, the destination path travels to the children as OriginFilePath.
			if (_saveToFile)
			{
				updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("settingDataToFile"));
				updateParams.OriginFilePath = _destinationFilePath;
				// Only the log line is wrapped, so a failure while formatting the localized text
				// is ignored and the header text above is still set.
				try
				{
					log.DebugFormat("CompositeSettingsService.Copy() CopyToFile: [{0}]", LocalizeManager.GetLocalized("settingDataToFile"));
				}
				catch{}
			}
			else
			{
				updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("settingData"));
				try
				{
					log.DebugFormat("CompositeSettingsService.Copy() CopyToDevice: [{0}]", LocalizeManager.GetLocalized("settingData"));
				}
				catch{}
			}

			// updateHeader is true only when exactly one copier exists over all groups. One group
			// with one copier gives true; two groups with one copier each give false.
			if (IsSingleCopier())
			{
				updateHeader = true;
				log.Debug("CompositeSettingsService.Copy() SingleCopier updateHeader=true");							
			}			
				
			// Each group gets its own event and child parameters, and CopyToSingleDevice starts a
			// thread for it. Groups therefore copy at the same time, while the copiers inside one
			// group run in sequence.
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{					
				ManualResetEvent finishChildThread = new ManualResetEvent(false);
				finishChildEvents.Add(finishChildThread);					
				UpdateProgressParams childParam = new UpdateProgressParams(updateParams.ProgresssSender, finishChildThread, updateHeader);
				if (_saveToFile) childParam.OriginFilePath = _destinationFilePath;
				CopyToSingleDevice(pair.Value, childParam);					
			}
			log.Debug("CompositeSettingsService.Copy() WaitAll(finishChildEvents)");
			// Blocks until every group thread has set its event. The routine sets the event in a
			// finally block, so a failing group still releases this wait.
			CoperUtilites.WaitAll(finishChildEvents);
			log.Debug("CompositeSettingsService.Copy() Finished WaitAll(finishChildEvents)");
			// Merging must come after the wait, because the temp files are written by the copier
			// threads and must be complete before they are zipped.
			if (_saveToFile && _zipFile)
			{
			  log.Debug("CompositeSettingsService.Copy() MergeSavedTempFiles");
				MergeSavedTempFiles();
			}

			// Errors are detected only by the type of the shared sender's Result, so a child must
			// leave a CopySettingsException there for the error header to appear.
			if (updateParams.ProgresssSender.Result is CopySettingsException)
			{
				copyErrorsHappened = true;
				log.Debug("CompositeSettingsService.Copy() copyErrorsHappened = true;");
			}

			// Four outcomes are chosen by destination mode (file or device) and by error state.
			// Each one sets its own header text and the same window caption.
			if (_saveToFile)
			{
				if (!copyErrorsHappened)
				{
					try
					{
						log.DebugFormat("CompositeSettingsService.Copy() UpdateTitle1: [{0}]", LocalizeManager.GetLocalized("msCopyingToFileFinish"));
					}
					catch(Exception ex)
					{
					  log.Debug("CompositeSettingsService.Copy() UpdateTitle1 ex:", ex);
					}
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToFileFinish"));
					updateParams.ProgresssSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
				}
				else
				{
					try
					{
						log.DebugFormat("CompositeSettingsService.Copy() UpdateTitle2: [{0}]", LocalizeManager.GetLocalized("msCopyingToFileFinishErrors"));
					}
					catch(Exception ex)
					{
					  log.Debug("CompositeSettingsService.Copy() UpdateTitle2 ex:", ex);
					}
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToFileFinishErrors"));
					updateParams.ProgresssSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
				}
			}
			else
			{
				if (!copyErrorsHappened)
				{
					try
					{
						log.DebugFormat("CompositeSettingsService.Copy() UpdateTitle3: [{0}]", LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
					}
					catch(Exception ex)
					{
					  log.Debug("CompositeSettingsService.Copy() UpdateTitle3 ex:", ex);
					}
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
					updateParams.ProgresssSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
				}
				else
				{
					try
					{
						log.DebugFormat("CompositeSettingsService.Copy() UpdateTitle4: [{0}]", LocalizeManager.GetLocalized("msCopyingToDeviceFinishErrors"));
					}
					catch(Exception ex)
					{
					  log.Debug("CompositeSettingsService.Copy() UpdateTitle4 ex:", ex);
					}
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinishErrors"));
					updateParams.ProgresssSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
				}
			}
			log.Debug("CompositeSettingsService.Copy() ProgresssSender.ThreadFinished(true)");
			// Reported once, after all groups have finished and the header is final.
			updateParams.ProgresssSender.ThreadFinished(true);			
		}

		/// <summary>
		/// True as soon as any copier in any group accepts the file; false when there are no
		/// copiers.
		/// </summary>
		public override bool IsCorrectFileType(string fileName)
		{
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach(IMultiSetService copier in pair.Value)
				{					
					if (copier.IsCorrectFileType(fileName))
						return true;
				}
			}			
			return false;
		}		

		/// <summary>
		/// Same any-copier rule: a single supporting copier in any group is enough.
		/// </summary>
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach(IMultiSetService copier in pair.Value)
				{
					if (copier.IsSupportedAsSourceDevice(deviceId))
						return true;
				}
			}			
			return false;	
		}

		/// <summary>
		/// True if at least one copier in any group supports the destination.
		/// </summary>
		public override bool IsSupportedByDestination
		{
			get 
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{
						if (copier.IsSupportedByDestination)
							return true;
					}
				}			
				return false;		
			}
		}

		/// <summary>
		/// True if at least one copier in any group supports the source.
		/// </summary>
		public override bool IsSupportedBySource
		{
			get 
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{
						if (copier.IsSupportedBySource)
							return true;
					}
				}			
				return false;		
			}
		}

		public override string Name
		{
			get 
			{
				// Builds indented text: a line per group key, then the localized names of copiers
				// that support both source and destination and are initialized. Example: group
				// "d1" with A ready and B not initialized gives "\td1:", "\t\t" plus A's localized
				// name, then an empty line.
				string resourceStrings = string.Empty;
				
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					resourceStrings += "\t" + pair.Key + ":" + Environment.NewLine;
					foreach(IMultiSetService copier in pair.Value)
					{
						if (copier.IsSupportedByDestination && copier.IsSupportedBySource && copier.IsInitialized)						
							resourceStrings += "\t\t" + LocalizeManager.GetLocalized(copier.Name) + Environment.NewLine;						
					}
				  resourceStrings += Environment.NewLine;
				}
				return resourceStrings;
			}
		}

		/// <summary>
		/// Leaves file mode and forwards the device list only to the copiers of the first group.
		/// </summary>
		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{

			_saveToFile = false;
			_zipFile = false;
			foreach(IMultiSetService copier in SingleGroup.Value)			
			{
				copier.SetDestinationDevices(deviceIds);
			}			
		}

		public override void SetDestinationFile(string fileName)
		{
			// A null name switches back to device mode. A non-null name enables file mode, and zip
			// mode too when the extension is .zip.
			if (fileName != null)
			{
				_saveToFile = true;
				_zipFile = IsZipFile(fileName);
			}
			else
			{
				_saveToFile = false;
				_zipFile = false;
			}
			
			_destinationFilePath = fileName;

			// Cleared so that temp files from a previous destination are not zipped. The flags and
			// path above are already updated when the exception below is thrown.
			copiersDestinationTempFiles.Clear();
			// A plain, non-zip file can hold only one copier's output. A first group with more
			// than one copier is rejected; zero or one copier passes.
			if (!_zipFile && SingleGroup.Value.Count > 1 && fileName!=null)
				throw new ArgumentException("Not Zip files allowed only when selected one copier", "fileName");
			
			foreach(IMultiSetService copier in SingleGroup.Value)
			{
				if (fileName == null)
				{
					copier.SetDestinationFile(null);
				}
				else
				{				 
					// An uninitialized copier gets no destination and no temp file, so it adds
					// nothing to the archive.
					if(!copier.IsInitialized)
					{
						continue;
					}

					if (_zipFile)
					{
						// Each copier writes to its own file in the temp folder, named by
						// GetCopierFileName. The map records the path so MergeSavedTempFiles can
						// find and delete it.
						string tempFileName = Path.GetTempPath() + GetCopierFileName(copier);
						copiersDestinationTempFiles[copier] = tempFileName; //remember copier destination file name
						copier.SetDestinationFile(tempFileName); //install itself destination File
					}
					else
					{
						copier.SetDestinationFile(fileName);
						break; //if no zipping only one file
					}
				}
			}						
		}

		/// <summary>
		/// Forwards the model name only to the copiers of the first group.
		/// </summary>
		public override void SetDestinationType(string modelName)
		{
			foreach(IMultiSetService copier in SingleGroup.Value)			
			{
				copier.SetDestinationType(modelName);
			}
		}

		public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
		{
			bool updateHeader = false;
			
			if (deviceId != null)
			{
				// Starts from the lowest value and keeps the highest level any copier needs for
				// this device. For example, None, User and Admin give Admin, so the user logs in
				// once for all copiers.
				GuiCheckLogin.LoginLevel maxLoginLevel = 0;
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)
				{
					foreach(IMultiSetService copier in pair.Value)
					{
						maxLoginLevel = GetMaxLoginLevel(maxLoginLevel, copier.GetLoginLevelForSourceDevice(deviceId));
					}
				}
				
				// A failed login ends in one of three ways: the user cancelled the dialog, the
				// operation was cancelled, or some other error, which is reported in the details.
				if(!GuiCheckLogin.Login(updateParams.ProgresssSender, deviceId, maxLoginLevel))
				{
					// For a Cancel dialog, the thread is reported finished with false before the
					// error result is stored and the progress is closed.
					if(updateParams.ProgresssSender.Result is DialogResult)
					{
						if ((DialogResult)updateParams.ProgresssSender.Result == DialogResult.Cancel)
						{
							updateParams.ProgresssSender.ThreadFinished(false);					
							updateParams.ProgresssSender.Result = new SourceCommunicationException();	
							updateParams.ProgresssSender.CloseProgress();	
							return;
						}
					}
					if (updateParams.ProgresssSender.IsCanceled)
					{	
						//если была команда отменить, мы сразу отсылаем другой поток,
						//чтобы поток-отправитель мог отменить операцию только
						//после того как поток-писатель вызовет ThreadFinished()	
						updateParams.ProgresssSender.Result = new SourceCommunicationException();				
						//новая форма прогресса
						updateParams.ProgresssSender.CloseProgress();
						return;
					}

					// Uses the GuiCheckLogin exception's own message when there is one, and the
					// generic authentication text otherwise.
					string message = LocalizeManager.GetLocalized("authenticationError");
					if(updateParams.ProgresssSender.Result is GuiCheckLoginException)
						message = ((GuiCheckLoginException)updateParams.ProgresssSender.Result).Message;
					//7.12.2007 В отчете о выполнении добавлено сообщение
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					//запишем лог
					CoperUtilites.WriteLog("MultiSet: SettingsCopier: " + string.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(deviceId)));
					CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"),message, ProgressSenderIconList.error, false);
					updateParams.ProgresssSender.OpenDetails();
					updateParams.ProgresssSender.Result = new SourceCommunicationException();
					updateParams.ProgresssSender.ThreadFinished(true);					
					return;
				}
			}

			//вычисляем progressMaximum
			int totalProgress = 0;
			// Only copiers that support this device count toward the progress maximum. With a null
			// deviceId, each copier decides for itself through IsSupportedAsSourceDevice(null).
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach(IMultiSetService copier in pair.Value)
				{
					if (copier.IsSupportedAsSourceDevice(deviceId))
						totalProgress += copier.GetRequiredSetSourceDeviceProgress();
				}
			}
			updateParams.ProgresssSender.SetProgressMaximum(totalProgress);

			if (IsSingleCopier())
				updateHeader = true;
			updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msGetDeviceInformationFromSource"));

			// One event is shared by every copier. It is Reset before each call and awaited after
			// it, so copiers run strictly one at a time, and each must set FinishEvent or this
			// method blocks for good.
			ManualResetEvent finishChildThread = new ManualResetEvent(false);
			UpdateProgressParams childParam = new UpdateProgressParams(updateParams.ProgresssSender, finishChildThread, updateHeader);
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach(IMultiSetService copier in pair.Value)
				{
					// Cancellation is checked before each copier starts, so a cancel stops the
					// remaining copiers.
					if (childParam.ProgresssSender.IsCanceled)
					{
						updateParams.ProgresssSender.Result = new SourceCommunicationException();
						updateParams.ProgresssSender.CloseProgress();	
						return;
					}
					// With a null deviceId no copier is skipped, and each one receives null.
					if (deviceId != null && !copier.IsSupportedAsSourceDevice(deviceId))
					{
						continue;
					}
					finishChildThread.Reset();
					copier.SetSourceDevice(deviceId, childParam);
					finishChildThread.WaitOne();
					// The first communication error stops the remaining copiers. The error header
					// is set after ThreadFinished, and the progress is not closed on this path.
					if (childParam.ProgresssSender.Result is SourceCommunicationException)
					{						
						updateParams.ProgresssSender.ThreadFinished(true);
						//Поменяем статус ошибки
						updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceDeviceFinishError"));
						return;
					}
				}
			}					
			updateParams.ProgresssSender.ThreadFinished(true);
			updateParams.ProgresssSender.CloseProgress();			
		}

		public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
		{
			log.Debug("SetSourceFile(): started");
			// Marks the result as invalid from the start; ValidationResult exposes this value to
			// callers.
			validationResult = "INVALID";
			// A null file clears the source of every copier in the first group and closes the
			// progress.
			if (fileName == null)
			{
				foreach(IMultiSetService copier in SingleGroup.Value)			
				{
					copier.SetSourceFile(null, updateParams);
				}
				updateParams.ProgresssSender.CloseProgress();
			}
			else
			{			
				List<String> originFiles = new List<string>();
				bool unzipErrorHappened = false;
				
				if (IsZipFile(fileName))
				{					
					log.Debug("SetSourceFile(): unzip file");					
					FileStream sourceZipFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
					ZipInputStream zipInput = new ZipInputStream(sourceZipFile);
					// An exception during extraction stops reading further entries and sets
					// unzipErrorHappened. Files extracted before the failure stay in originFiles
					// and are still offered to the copiers.
					try
					{
						ZipEntry zipEntry = zipInput.GetNextEntry();
						while(zipEntry != null)
						{
							// Entries whose resolved path leaves the temp folder, or resolves to
							// the folder itself, get null here and are skipped.
							string tempFileName = GetPathInsideFolder(System.IO.Path.GetTempPath(), zipEntry.Name);
							if (tempFileName == null)
							{
								log.DebugFormat("SetSourceFile(): skipped zip entry outside of temp folder [{0}]", zipEntry.Name);
								zipEntry = zipInput.GetNextEntry();
								continue;
							}
							originFiles.Add(tempFileName);

							FileStream originFile = new FileStream(tempFileName, FileMode.Create, FileAccess.Write);
							byte[] data = new byte[zipEntry.Size];
							int nbytes;
							// Reads the entry in chunks until the stream returns 0 bytes for it.
							do
							{
								nbytes = zipInput.Read(data, 0, data.Length);
								originFile.Write(data, 0, nbytes);
							} while(nbytes > 0);
							originFile.Close();
							zipEntry = zipInput.GetNextEntry();
						}
					}
					catch (Exception ex)
					{
						log.Debug("SetSourceFile(): unzip exception", ex);
						unzipErrorHappened = true;
					}
					finally
					{
						zipInput.Close();
						sourceZipFile.Close();
					}
				}
				else
				{
					// A non-zip file is offered to the copiers as it is.
					originFiles.Add(fileName);
				}

				log.Debug("SetSourceFile(): file unzipped");					

				//Вычислим progressMaximum
				List<ManualResetEvent> finishChildEvents = new List<ManualResetEvent>();
				bool updateHeader = false; //true only if there is only single copier that must copy				
				// The maximum sums the work of every copier in every group, although only the
				// first group's copiers are run below.
				int totalProgress = 0;
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach (IMultiSetService copier in pair.Value)
					{
						totalProgress += copier.GetRequiredSetSourceFileProgress();
					}
				}
				updateParams.ProgresssSender.SetProgressMaximum(totalProgress);

				// copiersRan counts copiers that ended with OK or with a notification. Errors undo
				// the increment.
				int copiersRan = 0;
				bool validationOrUnzipingErrorHappened = false;
				// An unzip failure counts as a signal error from the start, which later turns a
				// zip source into a wrong-format result.
				bool signalErrorHappened = unzipErrorHappened;
				updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"));

				if (IsSingleCopier()) 
					updateHeader = true;
				log.Debug("SetSourceFile(): Running Setting Source File to copiers");

				List<IMultiSetService> successCopiers = new List<IMultiSetService>();
				// The list is handed out by reference through Result and filled as the loop goes,
				// so the caller sees every copier that accepted a file.
				updateParams.Result = successCopiers;
				
				bool suspiciousCheckSum = false;
				// Each extracted file is tried on the first group's copiers in order until one
				// returns OK. A notification result still counts as success but lets later copiers
				// try too. Example: copiers X (notification), Y (OK), Z gives X and Y added; Z is
				// never tried for that file.
				foreach(string realFileName in originFiles)
				{
					foreach(IMultiSetService copier in SingleGroup.Value)
					{
						if (IsSuitableFile(realFileName, copier))
						{
							log.Debug("IsSuitableFile(file, service) == true");
							// Checksums are checked only for .xml files. A mismatch does not stop
							// the load; it only shows a warning after all copiers finish.
							if (IsCheckSumCanBeChecked(realFileName))
							{
								if(!CoperUtilites.CheckChecksum(realFileName))
								{
									suspiciousCheckSum = true;
									log.Debug("SetSourceFile() check sum failed");
								}
							}

							try
							{
								copiersRan++;
								// Each call gets its own event in the list that WaitAll waits on
								// below.
								ManualResetEvent finishChildThread = new ManualResetEvent(false);
								finishChildEvents.Add(finishChildThread);					
								UpdateProgressParams childParam = new UpdateProgressParams(updateParams.ProgresssSender, finishChildThread, updateHeader);
								childParam.OriginFilePath = fileName;
								log.DebugFormat("SetSourceFile() setting source file for {0} ({1})", copier, fileName);
								copier.SetSourceFile(realFileName, childParam);
								// The result is read from the shared sender right after the call.
								// A communication error is cleared so the next copier starts from
								// a null Result.
								if(childParam.ProgresssSender.Result is SourceCommunicationException)
								{
									copiersRan--;
									childParam.ProgresssSender.Result = null;
									signalErrorHappened = true;
								  log.Debug("SetSourceFile() Result=SourceCommunicationException");
								}
								else if (childParam.ProgresssSender.Result is NotificationUserException)
								{
								  log.Debug("SetSourceFile() Result=NotificationUserException");
									successCopiers.Add(copier);
									validationOrUnzipingErrorHappened = true;
								}
								else
								{
									log.Debug("SetSourceFile() Result=OK");
									successCopiers.Add(copier);
									break;
								}								
							}
							catch (Exception ex)
							{
								copiersRan--;
								signalErrorHappened = true;
								log.Debug(ex);
								log.DebugFormat("SetSourceFile() failed service={0}", copier);
							}
						}
					}					
				}

				CoperUtilites.WaitAll(finishChildEvents);				

				// Outcomes are checked in this order. A cancel comes first. Next, a zip source
				// with any error is rejected as a whole as wrong format. Next, any copier that ran
				// means success, with a checksum warning if one is needed. Otherwise the result is
				// NoSuitableFilesException. A non-zip file with errors falls through to the
				// copiersRan test.
				if (updateParams.ProgresssSender.IsCanceled)
				{
					log.Debug("SetSourceFile() IsCanceled=true");					
					updateParams.ProgresssSender.Result = new SourceCommunicationException();
					updateParams.ProgresssSender.ThreadFinished(true);
					updateParams.ProgresssSender.CloseProgress();
				}
				else if (IsZipFile(fileName) && (signalErrorHappened || updateParams.ProgresssSender.Result is SourceCommunicationException))
				{
					updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFileFinishError"));
					CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, fileName, LocalizeManager.GetLocalized("valideteSourceFile"), 
							LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
					updateParams.ProgresssSender.OpenDetails();
					updateParams.ProgresssSender.Result = new SourceCommunicationException();
					updateParams.ProgresssSender.ThreadFinished(true);
					updateParams.ProgresssSender.CloseProgress();
				}
				else if (copiersRan > 0)
				{
					if (suspiciousCheckSum)
						updateParams.ProgresssSender.InvokeMethod(new ShowChecksumWarningDelegate(ShowChecksumWarning), new object[] {updateParams.ProgresssSender});
					updateParams.ProgresssSender.Result = null;
					// After a notification result, the progress is left open and not finished
					// here.
					if (!validationOrUnzipingErrorHappened)
					{
						updateParams.ProgresssSender.ThreadFinished(true);
						updateParams.ProgresssSender.CloseProgress();
					}
				}
				else
				{
					updateParams.ProgresssSender.Result = new NoSuitableFilesException();
					log.Debug("SetSourceFile() finished validationResult=" + validationResult);
					updateParams.ProgresssSender.ThreadFinished(true);
					updateParams.ProgresssSender.CloseProgress();
				}
			}
		}		

		/// <summary>
		/// AdditionalSettingsService support: sets and gets flag DeletePreviousSettings setting for items
		/// </summary>
		public override bool DeletePreviousSettings
		{
			// The getter is true if any copier that supports additive settings has the flag set.
			// The setter reaches only those copiers; others are skipped.
			get
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{
						if (copier is IAddableSettingsService)
							if ((copier as IAddableSettingsService).DeletePreviousSettings)
								return true;
					}
				}			
				return false;
			}
			set
			{
				IAddableSettingsService addableCopier;
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{
						addableCopier = copier as IAddableSettingsService;
						if (addableCopier != null)
							addableCopier.DeletePreviousSettings = value;
					}
				}
			}
		}

		public override bool IsRestartDevice
		{
			// True if any copier in any group requests a restart.
			get
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{						             	
						if (copier.IsRestartDevice)
							return true;
					}
				}
				return false;
			}
			// Sets the same value on every copier in every group.
			set
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
				{
					foreach(IMultiSetService copier in pair.Value)
					{						             	
						copier.IsRestartDevice  = value;
					}
				}
			}
		}

		/// <summary>
		/// Выполняет копирование в асинхронном режиме,
		/// В потоке же вызывает синхронное копирование всех дочерних сервисов
		/// </summary>
		/// <param name="updateParams"></param>		
		private void CopyToSingleDevice(List<IMultiSetService> servicesToRunCopy, UpdateProgressParams updateParams)
		{
			// ParameterizedThreadStart takes a single object, so both arguments are packed into a
			// Hashtable. Its keys must match the ones CopyToSingleDeviceRoutine reads.
			Thread newObjThread = new Thread(new ParameterizedThreadStart(CopyToSingleDeviceRoutine));
			Hashtable hashtable = new Hashtable();
			hashtable["servicesToRunCopy"] = servicesToRunCopy;
			hashtable["updateParams"] = updateParams;
			newObjThread.Start(hashtable);
		}
		/// <summary>
		/// Параметр threadData должен содержать поля servicesToRunCopy && updateParams
		/// servicesToRunCopy коллекция дочерних сервисов
		/// updateParams параметры копирования		
		/// </summary>
		/// <param name="threadData"></param>
		private void CopyToSingleDeviceRoutine(object threadData)
		{
			if (threadData == null)
				return;
			log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine()");

			List<IMultiSetService> servicesToRunCopy = (List<IMultiSetService>)((Hashtable)threadData)["servicesToRunCopy"];
			UpdateProgressParams updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateParams"]; 

			try
			{
				try
				{
					// The restart flag is collected from all services of the group before copying,
					// including uninitialized ones.
					bool isRestart = false;
					foreach (IMultiSetService service in servicesToRunCopy)
						isRestart = isRestart || service.IsRestartDevice;
					log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine() isRestart {0}", isRestart);
					// One event is reused for every service: Reset, Copy, then WaitOne. Each
					// service's Copy must set FinishEvent, or this thread never finishes.
					ManualResetEvent finishChildThread = new ManualResetEvent(false);
					UpdateProgressParams childParam;
					childParam = new UpdateProgressParams(updateParams.ProgresssSender, finishChildThread, updateParams.UpdateProgressSenderHeader);
					childParam.OriginFilePath = updateParams.OriginFilePath;
					//запустим копирование всех сервисов
					foreach (IMultiSetService service in servicesToRunCopy)
					{		
						// Uninitialized services are skipped without copying, and they do not take
						// part in choosing the reboot option.
						if(!service.IsInitialized)
						{
							log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine() !service.IsInitialized: {0}", service.Name);
							continue;
						}
						finishChildThread.Reset();
						log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine() Copy {0}", service.Name);
						service.Copy(childParam);
						finishChildThread.WaitOne();
					}
					log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine() FinishCopyToAll");
					
					if (isRestart)
					{
						log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine: Rebootting devices");
						// Starts from NO and raises the option to the highest priority any
						// initialized service needs, using GetMostRebootPriority.
						RebootOptionEnum rebootOption = RebootOptionEnum.NO;
						foreach (IMultiSetService service in servicesToRunCopy)					
						{
							if (service.IsInitialized)
							{
								rebootOption = GetMostRebootPriority(rebootOption,  service.IsRestartNeedForAcceptSettings());
							}      	
						}				

					  // The device list comes from the first service of the group, so all services
					  // in a group are assumed to share the same destinations.
					  IEnumerable<string> devices = servicesToRunCopy[0].DestinationDeviceIds;
						foreach(string deviceId in devices)
						{
							// Each device has its own try block, so a failed restart is reported
							// for that device and the other devices are still handled.
							try
							{
								// Only the two AUTO options restart anything here. NO, the YES
								// options and any other value fall to the default branch and do
								// nothing.
								switch(rebootOption)
								{
									case RebootOptionEnum.NETWORK_AUTO:
										log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine() RestartNetwork {0}", deviceId??"null");
										DeviceRestartService.RestartNetwork(deviceId);
										CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, 
										                                 deviceId, "restartDevice", "Success", string.Empty,
										                                 ProgressSenderIconList.noIcon, false);
									break;
									case RebootOptionEnum.DEVICE_AUTO:
										log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine() RestartDevice {0}", deviceId??"null");
										DeviceRestartService.RestartDevice(deviceId);
										CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, 
										                                 deviceId, "restartDevice", "Success", string.Empty,
										                                 ProgressSenderIconList.noIcon, false);
									break;
									case RebootOptionEnum.NO:
									default:
										log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine() NoRestart");
									break;
								}
							}
							catch (Exception ex)
							{
								log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine: Reboot: Exception.Message {0}", ex.Message);
								log.DebugFormat("CompositeSettingsService.CopyToSingleDeviceRoutine: Reboot: Exception.StackTrace {0}", ex.StackTrace);
								CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId, "restartDevice", "Failed", 
								                                 LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.error, false);
							}				
						}						
					}
				}
				catch (Exception ex)
				{
					log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine exception", ex);
				}
			}
			finally
			{
				log.Debug("CompositeSettingsService.CopyToSingleDeviceRoutine() End call");
				//в любом случае сообщим о том, что наш поток завершился				
				updateParams.FinishEvent.Set();
			}			
		}		

		/// <summary>
		/// Priority runs from DEVICE_YES down through NETWORK_YES, DEVICE_AUTO and NETWORK_AUTO to
		/// NO. The one special case is NETWORK_YES paired with DEVICE_AUTO, which gives DEVICE_YES.
		/// Example: NO then NETWORK_AUTO gives NETWORK_AUTO; with DEVICE_AUTO next, the result
		/// becomes DEVICE_AUTO.
		/// </summary>
		private RebootOptionEnum GetMostRebootPriority(RebootOptionEnum first, RebootOptionEnum second)
		{
			if ((first == RebootOptionEnum.NETWORK_YES && second == RebootOptionEnum.DEVICE_AUTO) ||
			    (second == RebootOptionEnum.NETWORK_YES && first == RebootOptionEnum.DEVICE_AUTO))
				return RebootOptionEnum.DEVICE_YES;
			
			if (AnyEqualTo(first, second, RebootOptionEnum.DEVICE_YES))
				return RebootOptionEnum.DEVICE_YES;

			if (AnyEqualTo(first, second, RebootOptionEnum.NETWORK_YES))
				return RebootOptionEnum.NETWORK_YES;

			if (AnyEqualTo(first, second, RebootOptionEnum.DEVICE_AUTO))
				return RebootOptionEnum.DEVICE_AUTO;

			if (AnyEqualTo(first, second, RebootOptionEnum.NETWORK_AUTO))
				return RebootOptionEnum.NETWORK_AUTO;

			// Any pair of values not matched above also gives NO.
			if (AnyEqualTo(first, second, RebootOptionEnum.NO))
			  return RebootOptionEnum.NO;
			
			return RebootOptionEnum.NO;
		}
		
		private bool AnyEqualTo(RebootOptionEnum first, RebootOptionEnum second, RebootOptionEnum equality)
		{
			if (first == equality || second == equality)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Matches ShowChecksumWarning, so the warning can be passed to the sender's InvokeMethod.
		/// </summary>
		public delegate void ShowChecksumWarningDelegate(IProgressSender sender);

		/// <summary>
		/// Shows a modal warning box with an OK button; the sender argument is not read.
		/// </summary>
		private static void ShowChecksumWarning(IProgressSender sender)
		{
			MessageBox.Show(LocalizeManager.GetLocalized("checksumErrorMessage"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// The comparison is done in upper case, so ".Xml" also matches. A name without an
		/// extension gives an empty string and returns false.
		/// </summary>
		private bool IsCheckSumCanBeChecked(string fileName)
		{
			string extension = Path.GetExtension(fileName);

			if (extension.ToUpper() == ".XML")
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// The comparison is done in lower case, so "A.ZIP" counts as a zip file.
		/// </summary>
		private bool IsZipFile(string fileName)
		{
			if (Path.GetExtension(fileName).ToLower() == ".zip")
				return true;
			else
				return false;
		}
		
		private bool IsSuitableFile(string fileName, IMultiSetService service)
		{			
			return service.IsCorrectFileType(fileName);
		}		

		/// <summary>
		/// Normalizes the folder and adds a trailing separator, so a folder "C:\T" does not accept
		/// a path under "C:\Tx". The entry is combined with it and normalized to remove "..".
		/// Example: "..\a.xml" resolves outside and gives null; "sub\a.xml" stays inside. An
		/// absolute entry name replaces the folder in Path.Combine, so it is also rejected.
		/// </summary>
		private static string GetPathInsideFolder(string folder, string entryName)
		{
			string baseFolder = Path.GetFullPath(folder);
			if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseFolder += Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(Path.Combine(baseFolder, entryName));
			if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseFolder.Length)
				return null;
			return fullPath;
		}

		/// <summary>
		/// Returns the first pair the dictionary enumerates and throws ArgumentException when there
		/// are no groups.
		/// </summary>
		private KeyValuePair<string, List<IMultiSetService>> SingleGroup
		{
			get
			{
				foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)
				{
					return pair;
				}
				throw new ArgumentException("SingleGroup called when groupSettingsCopiers doesn't contain any items");
			}
		}
		
		/// <summary>
		/// Выполняет zip-архивирование временных файлов, в которых сохраны копии для каждого отдельного копира
		/// </summary>
		private void MergeSavedTempFiles()
		{
			// FileMode.Create overwrites an existing archive at the destination path.
			FileStream destinationZipFile = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write);
			ZipOutputStream zipOutput = new ZipOutputStream(destinationZipFile);			
			foreach(KeyValuePair<IMultiSetService, string> pair in copiersDestinationTempFiles)
			{	
				// A failure on one temp file is logged and skipped, so the other files still go
				// into the archive.
				try
				{
					// The entry name is only the temp file's own name, without its folder.
					ZipEntry anEntry = new ZipEntry(Path.GetFileName(pair.Value));
					zipOutput.PutNextEntry(anEntry);

					// stuff data piecemeal
					FileStream originFile = new FileStream(pair.Value, FileMode.Open, FileAccess.Read);
					int fileLength;
					do
					{
						// The buffer is one byte longer than the file, so the first Read returns
						// the whole file and the second returns 0, which ends the loop. Example: a
						// 100-byte file reads 100 bytes, then 0.
						byte[] data = new byte[originFile.Length + 1];
						fileLength = originFile.Read(data, 0, data.Length);
						zipOutput.Write(data, 0, fileLength);
					} while (fileLength > 0);
					zipOutput.CloseEntry();
					originFile.Close();
				}
				catch (Exception ex)
				{					
					log.Debug("CompositeSettingsService.MergeSavedTempFiles exception", ex);
				}
			}
			zipOutput.Close();
			destinationZipFile.Close();

			try
			{
				//после записи удалим временные файлы
				foreach(string pair in copiersDestinationTempFiles.Values)
				{
					System.IO.File.Delete(pair);
				}
			}
			catch
			{
			}
		}

		private bool IsSingleCopier()
		{
		  // Counts copiers across all groups; the result is true only for a total of exactly one.
		  int copiersCount=0;
			foreach(KeyValuePair<string, List<IMultiSetService>> pair in groupsSettingsCopiers)			
			{
				foreach(IMultiSetService copier in pair.Value)
				{					
					copiersCount++;
				}
			}
			return copiersCount==1;
		}
		
		private string GetCopierFileName(IMultiSetService copier)
		{			
			// Two copier names map to fixed file names; any other name gets ".xml" appended, so
			// "X" becomes "X.xml".
			if (copier.Name == "PAC")
				return "DeviceNetworkGroups.xml";
			else
			  if (copier.Name == "AddressBook")
				  return "DeviceAddressBook.xml";
				else
					return copier.Name + ".xml";
		}

		/// <summary>
		/// Keeps the higher of two levels: Admin, then User, then None. Values that match none of
		/// these give None.
		/// </summary>
		private GuiCheckLogin.LoginLevel GetMaxLoginLevel(GuiCheckLogin.LoginLevel first, GuiCheckLogin.LoginLevel second)
		{
			if(first == GuiCheckLogin.LoginLevel.Admin || second == GuiCheckLogin.LoginLevel.Admin)
				return GuiCheckLogin.LoginLevel.Admin;
			else if(first == GuiCheckLogin.LoginLevel.User || second == GuiCheckLogin.LoginLevel.User)
				return GuiCheckLogin.LoginLevel.User;
			else if(first == GuiCheckLogin.LoginLevel.None || second == GuiCheckLogin.LoginLevel.None)
				return GuiCheckLogin.LoginLevel.None;

			return GuiCheckLogin.LoginLevel.None;
		}

		/// <summary>
		/// Stays null until SetDeviceGroupsAndCopiers is called, so the loops over groups depend on
		/// that call.
		/// </summary>
		private Dictionary<string, List<IMultiSetService>> groupsSettingsCopiers;
		private bool _saveToFile;
		private bool _zipFile;
		private string _destinationFilePath;
		/// <summary>
		/// Maps each copier to its temp file path. SetDestinationFile fills it in zip mode, and
		/// MergeSavedTempFiles reads it to pack and delete the files.
		/// </summary>
		private Dictionary<IMultiSetService, string> copiersDestinationTempFiles = new Dictionary<IMultiSetService, string>();		
		private ILog log = LogManager.GetLogger("fenvevo.log");
		private GuiCheckLogin.AuthenticationResult authenticationResult;
		/// <summary>
		/// Set to "INVALID" at the start of SetSourceFile and read through ValidationResult.
		/// </summary>
		private string validationResult;

		public GuiCheckLogin.AuthenticationResult AuthenticationResult
		{
			get
			{
				return authenticationResult;
			}
		}
		public override bool isDataChanged
		{
			get { return _isDataChanged; }
			set { _isDataChanged = value; }
		}
		public string ValidationResult
		{
			get
			{
				return validationResult;
			}
		}
		private bool _isDataChanged = false;

	}
}
