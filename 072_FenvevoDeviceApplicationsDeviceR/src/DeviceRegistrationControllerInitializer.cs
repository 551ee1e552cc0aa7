/*
 * Builds an IDeviceRegistrationController for a device behind a modal LoadingWindow.
 * CreateControllerByDeviceId loads the device id and retry flag into the window as parameters and
 * sets InitControllerAuth as the routine it runs on its worker thread. That routine logs in at
 * user level through GuiCheckLogin, then calls GetDeviceRegistrationController, which accepts only
 * AIO or Ai generation models that pass the supported-model check. The controller travels back
 * through the progress sender's Result and reaches the caller only when the window closes with OK.
 * Errors from login or controller creation are shown inside the progress window instead of being
 * thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
	/// <summary>
	/// Defines methods to get IRemoteSettingsController implementation by device Id.
	/// </summary>
	public static class DeviceRegistrationControllerInitializer
	{
		/// <summary>
		/// Resolves the model name and primary connection for the device, and a null lp is replaced
		/// by the connection's stored login parameters. A controller is returned only when the
		/// generation flags include AIO or Ai and
		/// DeviceRemoteSettingsController.CheckSupportedModel accepts the model. Every other case
		/// throws with the same localized unsupported-device text, formatted with the model name.
		/// </summary>
		public static IDeviceRegistrationController GetDeviceRegistrationController(string deviceId, LoginParams lp)
		{
			string deviceModel = Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			Services.DeviceConnection.ValueObjects.ConnectionInfo primaryConnection = Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);

			if (lp == null)
				lp = primaryConnection.getLoginParams();
			string[] userInfo = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };

			Services.DeviceSettings.DeviceGeneration deviceGeneration = Services.DeviceSettings.PropertyControllerBase.GetDeviceGeneration(deviceModel);
			SnmpParams snmpParams = primaryConnection.getSnmpParams();
			
			// Bitwise test: a generation carrying AIO, Ai or both, with or without other flags,
			// leaves a nonzero value after masking and enters this branch.
			if ((deviceGeneration & (Services.DeviceSettings.DeviceGeneration.AIO | Services.DeviceSettings.DeviceGeneration.Ai)) != 0)
			{
				// AIO, AI-MFD
				if (Controllers.RemoteSettingsController.DeviceRemoteSettingsController.CheckSupportedModel(deviceModel))
				{					
					// The controller is built from the model name and the primary connection's
					// adaptor parameters.
					return Controllers.RemoteSettingsController.DeviceRegistrationController.GetController(deviceModel, primaryConnection.GetAdaptorParams());
				}
				else
				{
					throw new Exception(string.Format(ResourceService.GetString("remoteServices_unsupported_device"), deviceModel));
				}
			}
			throw new Exception(String.Format(ResourceService.GetString("remoteServices_unsupported_device"), deviceModel));
		}

		/// <summary>
		/// Creates the instance of IRemoteSettingsController.
		/// </summary>
		/// <param name="deviceId">Device id.</param>
		/// <returns>The instance of IRemoteSettingsController, starts wizard.</returns>
		public static IDeviceRegistrationController CreateControllerByDeviceId(string deviceId)
		{
			// Same as the two-argument overload with retry set to false.
			return CreateControllerByDeviceId(deviceId, false);
		}

		/// <summary>
		/// Creates the instance of IRemoteSettingsController.
		/// </summary>
		/// <param name="deviceId">Device id.</param>
		/// <param name="retry"></param>
		/// <returns>The instance of IRemoteSettingsController, starts wizard.</returns>
		public static IDeviceRegistrationController CreateControllerByDeviceId(string deviceId, bool retry)
		{
			LoadingWindow progress = new LoadingWindow();
			progress.IsCloseOnCancel(true);
			progress.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
			progress.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			string progressColumns = LocalizeManager.GetLocalized("MsProgressColumns");
			// The localized column list is separated by semicolons, and each piece becomes one
			// column of the progress window.
			progress.SetColumns(progressColumns.Split(';'));
			// Parameters reach the worker routine in AddParameter order, so prms[0] is the device
			// id and prms[1] the retry flag.
			progress.AddParameter(deviceId);
			progress.AddParameter(retry);
			progress.ProcessParamsDelegate = InitControllerAuth;
			// Only an OK close returns the Result, and a Result of any other type becomes null
			// through the as cast.
			if (progress.ShowDialog() == DialogResult.OK)
				return progress.Result as IDeviceRegistrationController;
			else
				return null;
		}

		/// <summary>
		/// Aks user authentication info.
		/// </summary>
		/// <param name="deviceId"></param>
		/// <returns></returns>
		private static LoginParams RequestUser(string deviceId)
		{
			// Shows a login dialog. On OK it sets the entered login and password on the
			// LoginParams obtained from the primary connection and returns that object. On any
			// other result it returns null.
			LoginDialog dlg = new LoginDialog();
			dlg.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				LoginParams lp = Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId).getLoginParams();
				lp.UserAccessLogin = dlg.Login;
				lp.UserAccessPassword = dlg.Password;
				return lp;
			}
			return null;
		}

		/// <summary>
		/// Class delegate, executing in wait thread.
		/// Calls PropertyController constructor.
		/// Initializing the wizard window after controller creation.
		/// </summary>
		/// <param name="ps"></param>
		/// <param name="prms"></param>
		private static void InitControllerAuth(IProgressSender ps, object[] prms)
		{
			// Wrapped as a whole so that no exception leaves the worker thread.
			try
			{
				// Sets the worker thread's UI culture to its culture, so localized lookups made
				// here follow that culture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				string deviceId = prms[0] as string;
				// prms[1] is read only when a second parameter was supplied, so a call with one
				// parameter does not index past the array.
				if (prms.Length > 1)
				{
					bool retry = (bool)prms[1];
				}
				string errorMessage = null;

				// A failed login leaves its reason in ps.Result, which the else branch turns into
				// text: an exception's message, a plain string, null for a Cancel dialog result,
				// or the generic authentication error.
				if (GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.User))
				{
					try
					{
						ps.Result = GetDeviceRegistrationController(deviceId, null);
					}
					catch (Exception ex)
					{
						// An unsupported-device exception becomes the message shown in the window,
						// and ps.Result keeps whatever it held before the failed assignment.
						errorMessage = ex.Message;
					}
				}
				else
				{
					if (ps.Result is Exception)
						errorMessage = (ps.Result as Exception).Message;
					else if (ps.Result is string)
						errorMessage = ps.Result as string;
					else if ((ps.Result is DialogResult) && (DialogResult)ps.Result == DialogResult.Cancel)
						errorMessage = null;
					else
						errorMessage = LocalizeManager.GetLocalized("authenticationError");
				}
				// Null means success or a user cancel, and the window closes directly. Otherwise
				// the message and an Error header are written to the window before
				// ThreadFinished(false) ends the worker.
				if (errorMessage == null)
					ps.CloseProgress();
				else
				{
					ps.SendMessage(errorMessage, ProgressSenderIconList.noIcon);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			}
			catch (Exception ex)
			{
				try
				{
					// Unexpected failures are shown with the generic error format and stored as
					// Result before the thread finishes. The empty catch keeps a failure of the
					// window itself from escaping the worker thread.
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.noIcon);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = ex;
					ps.ThreadFinished();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Class delegate, executing in wait thread.
		/// Calls PropertyController constructor.
		/// Initializing the wizard window after controller creation.
		/// </summary>
		/// <param name="ps"></param>
		/// <param name="prms"></param>
		private static void InitController(IProgressSender ps, object[] prms)
		{
			// Builds no controller. Without retry it only closes the window. With retry it
			// requires an admin-level login with a caption and then checks that the primary
			// connection's login parameters can be read.
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				string deviceId = prms[0] as string;
				// Casts prms[1] without a length check, so callers must supply both the device id
				// and the retry flag.
				bool retry = (bool)prms[1];
				string errorMessage = null;

				try
				{
					// Without retry, errorMessage stays null and the progress window just closes.
					if (retry)
					{
						if (!GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
						{
							// A Cancel result maps to the text "Canceled", which the check below
							// treats like success, so the window closes without an error.
							if (ps.Result is Exception)
								errorMessage = (ps.Result as Exception).Message;
							else if (ps.Result is string)
								errorMessage = ps.Result as string;
							else if ((ps.Result is DialogResult) && (DialogResult)ps.Result == DialogResult.Cancel)
								errorMessage = "Canceled";
							else
								errorMessage = LocalizeManager.GetLocalized("authenticationError");
						}
						else
						{
							try
							{
								// Only whether this call throws matters here, and the returned
								// value is discarded.
								Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId).getLoginParams();
							}
							catch
							{
								errorMessage = LocalizeManager.GetLocalized("authenticationError");
							}
						}
					}
				}
				catch (Exception ex)
				{
					errorMessage = ex.Message;
				}

				if (errorMessage == null || errorMessage == "Canceled")
					ps.CloseProgress();
				else
				{
					// Reports the failure as one row holding the device's name, IP and host, the
					// connecting action, the Failed text and the error message.
					AddExtendedMessage(ps, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), errorMessage, ProgressSenderIconList.noIcon);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}

			}
			catch (Exception ex)
			{
				try
				{
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.noIcon);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = ex;
					ps.ThreadFinished();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Delegate for DeviceId->UserInfo requesting.
		/// </summary>
		/// <param name="deviceId"></param>
		/// <returns></returns>
		private delegate LoginParams RequestUserDelegate(string deviceId);

		/// <summary>
		/// Called as method to add the extended message to progress window (in DeviceInfo format).
		/// </summary>
		/// <param name="progress">Progress window object.</param>
		/// <param name="device">Extended message - device.</param>
		/// <param name="action">Extended message - action.</param>
		/// <param name="message">Extended message - message.</param>
		/// <param name="reason">Extended message - reason.</param>
		/// <param name="icon">Extended message - icon.</param>
		private static void AddExtendedMessage(IProgressSender progress, string device, string action,
			string message, string reason, ProgressSenderIconList icon)
		{
			// Reads the display name, IP address and host name of the device, localizes action,
			// message and reason, and sends all six values as one row with the given icon.
			string deviceName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
			string ipAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
			string host = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "HOST_NAME");
			action = LocalizeManager.GetLocalized(action);
			message = LocalizeManager.GetLocalized(message);
			reason = LocalizeManager.GetLocalized(reason);

			progress.SendMessage(new string[] { deviceName, ipAddress, host, action, message, reason }, icon);
		}

	}
}
