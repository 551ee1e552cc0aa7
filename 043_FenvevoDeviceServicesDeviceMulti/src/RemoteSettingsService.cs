/*
 * Copies remote-services settings from one source (a device, a file, or defaults) to every
 * destination device and an optional destination file. InitSourceController builds and loads a
 * single MultiSetRemoteSettingsController once and keeps it until ResetSourceController clears it.
 * CopyRoutine calls InitSourceController first, then hands one RemoteSettingsCopyTask per
 * destination to RemoteSettingsCopyTaskManager. Source devices need an admin login, which is
 * checked before a device controller is created.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	public class RemoteSettingsService : CommonServiceBase
	{
		/// <summary>
		/// Static, so controller ids are unique across all service instances. Each successful init
		/// takes the next value under the lock.
		/// </summary>
		private static int SourceControllerCounter = 0;
		private static object SourceControllerCounterSync = new object();
		private MultiSetRemoteSettingsController sourceController;
		private bool _isDataChanged = false;

		public override bool isDataChanged
		{
			get
			{
				return this._isDataChanged;
			}
			set
			{
				_isDataChanged = value;
			}
		}

		public override bool IsInitialized
		{
			get { return sourceController != null; }
		}

		public override bool IsSupportedByDestination
		{
			get
			{
				return destinationModel != null && DeviceRemoteSettingsController.CheckSupportedModel(destinationModel) == true;
			}
		}

		public override string Name
		{
			get { return "RemoteServicesSettings"; }
		}

		public MultiSetRemoteSettingsController SourceController
		{
			get { return sourceController; }
		}

		public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
		{
			return GuiCheckLogin.LoginLevel.Admin;
		}

		/// <summary>
		/// Builds the same task list as CopyRoutine and sums each task's progress count, so two
		/// devices plus a file means three tasks. Before a source is loaded, it returns 0.
		/// </summary>
		public override int GetRequiredCopyProgress()
		{
			int result = 0;
			if (sourceController != null)
			{
				List<RemoteSettingsCopyTask> taskList = new List<RemoteSettingsCopyTask>();
				foreach (string dstDeviceId in destinationDeviceIds)
				{
					taskList.Add(new RemoteSettingsCopyTask(dstDeviceId, sourceController, this.DeletePreviousSettings, false));
				}
				if (destinationFile != null)
				{
					taskList.Add(new RemoteSettingsCopyTask(destinationFile, sourceController, this.DeletePreviousSettings, true));
				}

				foreach (RemoteSettingsCopyTask copyTask in taskList)
				{
					result += copyTask.GetProgressCount();
				}
			}
			return result;
		}

		public override int GetRequiredSetSourceDeviceProgress(string sourceDeviceId)
		{
			// Matches the 40+40+80+40 increments that a successful device load adds in
			// MultiSetRemoteSettingsController.
			return 200;
		}

		public override int GetRequiredSetSourceFileProgress()
		{
			return base.GetRequiredSetSourceFileProgress();
		}

		public override void InitSourceController(UpdateProgressParams updateParams)
		{
			log.DebugFormat("RemoteSettingsService.InitSourceController start");
			if (sourceController == null)
			{
				IDeviceRemoteSettingsController srcDeviceController = null;
				MultiSetRemoteSettingsController result = null;
				try
				{
					if (sourceDeviceId != null)
					{
						srcDeviceController = CreateControllerByDeviceId(sourceDeviceId, updateParams);
						if (srcDeviceController != null)
						{
							result = new MultiSetRemoteSettingsController(srcDeviceController, destinationModel, sourceDeviceId);
						}
						else
						{
							// Clears the device source so a later init does not reuse it.
							sourceDeviceId = null;
							throw new SourceCommunicationException();
						}
					}
					else if (sourceFile != null)
					{
						result = new MultiSetRemoteSettingsController(sourceFile, destinationModel);
					}
					else
					{
						result = new MultiSetRemoteSettingsController(destinationModel);
					}

					// LoadAll reports failures through the sender's Result rather than throwing,
					// so sourceController is assigned even when loading did not succeed.
					result.LoadAll(updateParams);
					sourceController = result;

					lock (SourceControllerCounterSync)
					{
						currentControllerId = SourceControllerCounter++;
					}
				}
				catch (SourceCommunicationException ex)
				{
					// Clears both sources so the next init starts with no source selected, then
					// rethrows to the caller.
					this.sourceFile = null;
					this.sourceDeviceId = null;
					throw ex;
				}
			}
		}

		public override bool IsCorrectFileType(string fileName)
		{
			log.DebugFormat("{0}.IsCorrectFileType start", this.Name);
			return MultiSetRemoteSettingsController.IsCorrectFileType(fileName);
		}

		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			log.DebugFormat("RemoteSettingsService.IsSupportedAsSourceDevice start... deviceID:"+deviceId);
			try
			{
				// Any lookup or check failure makes the device count as unsupported.
				return DeviceRemoteSettingsController.CheckSupportedModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
			}
			catch (Exception)
			{
			}
			return false;
		}

		internal static IDeviceRemoteSettingsController GetControllerRemoteSettings(string deviceId, Fenvevo.Core.Adaptors.LoginParams lp)
		{
			object ModelName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
			String model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			ConnectionInfo ci = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			// A null lp falls back to the login stored on the device's primary connection.
			if (lp == null)
			{
				lp = ci.getLoginParams();
			}
			// Passed on as a two-element array: login first, then password.
			string[] authInfo = new String[] { lp.UserAccessLogin, lp.UserAccessPassword };
			return DeviceRemoteSettingsController.GetController(ci.getSnmpParams(), model, authInfo, ci.GetAdaptorParams());
		}

		protected override void CopyRoutine(UpdateProgressParams updateParams)
		{
			log.DebugFormat("RemoteSettingsService.CopyRoutine start");
			InitSourceController(updateParams);
			if (sourceController != null)
			{
				List<RemoteSettingsCopyTask> taskList = new List<RemoteSettingsCopyTask>();
				foreach (string dstDeviceId in destinationDeviceIds)
				{
					taskList.Add(new RemoteSettingsCopyTask(dstDeviceId, sourceController, this.DeletePreviousSettings, false));
				}
				if (destinationFile != null)
				{
					taskList.Add(new RemoteSettingsCopyTask(destinationFile, sourceController, this.DeletePreviousSettings, true));
				}
				RemoteSettingsCopyTaskManager taskMenager = new RemoteSettingsCopyTaskManager(taskList, this);
				taskMenager.StartCopy(updateParams);
			}
		}

		protected override void ResetSourceController()
		{
			log.DebugFormat("RemoteSettingsService.ResetSourceController start");
			sourceController = null;
		}

		IDeviceRemoteSettingsController CreateControllerByDeviceId(string deviceId, UpdateProgressParams updateParams)
		{
			log.DebugFormat("RemoteSettingsService.CreateControllerByDeviceId start... deviceId: "+deviceId);
			IProgressSender sender = updateParams.ProgresssSender;
			try
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				string message = null;
				if (GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.Admin))
				{
					try
					{
						// Returning a controller is the only way out of this method; every other
						// path reaches the throw at the end.
						return GetControllerRemoteSettings(deviceId, null);
					}
					catch (Exception e)
					{
						message = e.Message;
					}
				}
				else
				{
					if (sender.Result is Exception)
					{
						message = ((Exception)sender.Result).Message;
					}
					else if (sender.Result is string)
					{
						message = (string)sender.Result;
					}
					else if ((sender.Result is System.Windows.Forms.DialogResult) && ((System.Windows.Forms.DialogResult)sender.Result == System.Windows.Forms.DialogResult.Cancel))
					{
						message = null;
					}
					else
					{
						message = LocalizeManager.GetLocalized("authenticationError");
					}
				}
				if (message != null)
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
				// Reporting errors are swallowed so the SourceCommunicationException below is
				// still thrown.
				try
				{
					sender.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.error);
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
			// InitSourceController catches this exception and clears the source fields before
			// rethrowing it.
			throw new SourceCommunicationException();
		}
	}
}
