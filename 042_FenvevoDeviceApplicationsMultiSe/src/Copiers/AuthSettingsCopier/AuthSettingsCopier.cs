/*
 * Copies device authentication settings from a source device, a settings file or model defaults to
 * destination devices and a destination file. InitSourceController lazily builds and loads the
 * source controller, logging in as admin behind a progress window when the source is a device, and
 * numbers it from a shared static counter. Copy turns each destination into an
 * AuthSettingsCopyTask and hands them to AuthSettingsCopyTaskManager, whose constructor shows the
 * progress window that runs them. The static methods build the SNMP controller used for source and
 * destination devices.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC.Gui;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using System.Windows.Forms;


using Fenvevo.Device.Applications.DevicePAC;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AuthSettingsCopier
{
	public class AuthSettingsCopier : CommonBaseCopier
	{
		MultiSetAuthSettingsController sourceController;
		
		public override string Name
		{
			get { return "DeviceAuthenticationSettings"; }
		}

		/// <summary>
		/// Any failure in the model lookup or support check counts as unsupported.
		/// </summary>
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			string modelName;
			try
			{
				modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
				return Controllers.DevicePACController.SNMPAuthSettingsController.CheckSupportedModel(modelName);
			}
			catch (Exception)
			{
			}
			return false;
		}

		public override bool IsSupportedByDestination
		{
			get 
			{
				if (destinationModel != null)
				{
					return Controllers.DevicePACController.SNMPAuthSettingsController.CheckSupportedModel(destinationModel);
				}
				return false;
			}
		}

		public override bool IsCorrectFileType(string fileName)
		{
			return MultiSetAuthSettingsController.IsCorrectFileType(fileName);
		}

		public override void ViewAndEdit()
		{
			InitSourceController();

			if (sourceController != null)
			{
				UIController ui = new UIController(sourceController, currentControllerId.ToString(), true);
				AuthenticationSettingsDlg dlg = new AuthenticationSettingsDlg(ui);
				dlg.Read();
				dlg.ShowIcon = false;
				dlg.DeviceInfo = GetEditDialogHeader();
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// A SourceCommunicationException from InitSourceController reaches the caller before any
		/// task is made; the file task, if any, is queued after the device tasks.
		/// </summary>
		public override void Copy()
		{
			InitSourceController();
			if (sourceController != null)
			{
				List<AuthSettingsCopyTask> copyTasks = new List<AuthSettingsCopyTask>();
				foreach (string deviceId in destinationDeviceIds)
				{
					copyTasks.Add(new AuthSettingsCopyTask(deviceId, sourceController, deletePreviousSettings, false));	
				}
				if (destinationFile != null)
				{
					copyTasks.Add(new AuthSettingsCopyTask(destinationFile, sourceController, deletePreviousSettings, true));	
				}
				AuthSettingsCopyTaskManager manager = new AuthSettingsCopyTaskManager(copyTasks, this);
			}
		}

		public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
		{
			return GuiCheckLogin.LoginLevel.Admin;
		}


		protected override void ResetSourceController()
		{
			sourceController = null;
		}

		/// <summary>
		/// Source order is device id, then file, then defaults for the destination model.
		/// sourceController is set only after LoadAll succeeds, so a failed load leaves it null and
		/// the next call tries again.
		/// </summary>
		protected override void InitSourceController()
		{
			if (sourceController == null)
			{
				IAuthSettingsController authController = null;
				MultiSetAuthSettingsController aSourceController = null;

				try
				{
					if (sourceDeviceId != null)
					{
						authController = CreateControllerAuthByDeviceId(sourceDeviceId);
						if (authController != null)
							aSourceController = new MultiSetAuthSettingsController(authController, destinationModel, sourceDeviceId);
						else
						{
							// Null means the connect window did not yield a controller.
							sourceDeviceId = null;
							throw new SourceCommunicationException();
						}
					}
					else if (sourceFile != null)
						aSourceController = new MultiSetAuthSettingsController(sourceFile, destinationModel);
					else
						aSourceController = new MultiSetAuthSettingsController(destinationModel);

					aSourceController.LoadAll();

					sourceController = aSourceController;

					// The counter is static, so the lock keeps numbers unique across copier
					// instances.
					lock (SourceControllerCounterSync)
					{
						currentControllerId = SourceControllerCounter++;
					}
				}
				catch (SourceCommunicationException ex)
				{
					// Both source references are cleared before the exception is rethrown, so the
					// next attempt falls back to model defaults.
					sourceFile = null;
					sourceDeviceId = null;
					throw ex;
				}
			}
		}

		static object SourceControllerCounterSync = new object();
		static int SourceControllerCounter = 0;


		#region Static methods with logic
		
		internal static IAuthSettingsController GetControllerAuth(string deviceId, LoginParams lp)
		{
			// The raw MODEL_NAME column (null when missing or DBNull) and the corrected model name
			// both go to the SNMP controller factory.
			object propertyValue = Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
			string origModelName = null;
			if (propertyValue != null && !(propertyValue is DBNull))
				origModelName = propertyValue as string;
			String modelName = Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			DeviceConnection deviceConnection = DeviceConnection.Instance;
			ConnectionInfo ci = deviceConnection.GetPrimaryConnection(deviceId);
			// Without explicit login parameters the primary connection's own are used.
			if (lp == null)
			  lp = ci.getLoginParams();
			string[] userLoginPassword = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };
			SnmpParams sp = ci.getSnmpParams();

			return SNMPAuthSettingsController.GetController(sp, origModelName, modelName, userLoginPassword, true, ci.GetAdaptorParams());
		}

		/// <summary>
		/// Runs InitControllerAuth behind a progress window set to close on cancel and returns the
		/// controller only when the window ends with OK; otherwise, or if Result is not an
		/// IAuthSettingsController, null.
		/// </summary>
		internal static IAuthSettingsController CreateControllerAuthByDeviceId(string deviceId)
		{
			LoadingWindow lw = new LoadingWindow();
			lw.IsCloseOnCancel(true);
			lw.SetWindowCaption(LocalizeManager.GetLocalized("CpPleaseWait"));
			lw.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			lw.AddParameter(deviceId);
			lw.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitControllerAuth);
			if (lw.ShowDialog() == DialogResult.OK)
				return lw.Result as IAuthSettingsController;
			return null;
		}

		/// <summary>
		/// Progress-window worker with the device id in prms[0]. A successful admin login puts the
		/// controller in ps.Result; a failed one takes the message from ps.Result: an exception's
		/// message, a string, none for Cancel, or a generic authentication error. No message closes
		/// the window, otherwise the error is shown and the run finishes as failed.
		/// </summary>
		internal static void InitControllerAuth(IProgressSender ps, object[] prms)
		{
			try
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
				string deviceId = prms[0] as String;
				LoginParams lparam = prms.Length > 1 ? prms[1] as LoginParams : null;
				string message = null;
				if (GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin))
				{
					try
					{
						ps.Result = GetControllerAuth(deviceId, null);
					}
					catch (Exception ex)
					{
						message = ex.Message;
					}
				}
				else
				{
					if (ps.Result is Exception)
						message = (ps.Result as Exception).Message;
					else if (ps.Result is string)
						message = ps.Result as string;
					else if (ps.Result is DialogResult && (DialogResult)ps.Result == DialogResult.Cancel)
						message = null;
					else
						message = LocalizeManager.GetLocalized("authenticationError");
				}

				if (message == null)
					ps.CloseProgress();
				else
				{
					ps.SendMessage(message, ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			}
			catch (Exception ex)
			{
				// Errors while reporting are swallowed so the worker does not throw out.
				try
				{
					ps.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = ex;
					ps.ThreadFinished();
				}
				catch
				{
				}
			}
		}

		#endregion
	}
}
