using System;
using ICSharpCode.Core;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Applications.DevicePAC
{
	/// <summary>
	/// This class provides methods for creition and initialization of device controllers
	/// </summary>
	public static class ControllerInitializer
	{
		/// <summary>
		/// Creates and returns device controller by specified id
		/// </summary>
		/// <param name="deviceId">Id of a device</param>
		/// <returns>Device Controller</returns>
		public static IPACController GetPACController(string deviceId, LoginParams lp)
		{
			string deviceModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			DeviceConnection dc = DeviceConnection.Instance;
			ConnectionInfo ci = dc.GetPrimaryConnection(deviceId);
			// With no explicit credentials, the login stored with the device's primary connection
			// is used.
			if(lp == null)
				lp = ci.getLoginParams();

			// The controller gets only the user-access login and password, in that order.
			string[] authParams = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };


			DeviceGeneration devGen = PropertyControllerBase.GetDeviceGeneration(deviceModel);
			SnmpParams snmpParams = ci.getSnmpParams();

			// Only models of a known generation (DeviceGeneration has no SNMP flag) that SNMPPACController also
			// reports as supported get a controller. Any other model throws, and the message names
			// the model so the progress window can show it.
			if ((devGen & DeviceGeneration.All) != 0 && SNMPPACController.CheckSupportedModel(deviceModel))
				return SNMPPACController.GetController(snmpParams, deviceModel, authParams, ci.GetAdaptorParams());
			else
				throw new Exception(string.Format(ResourceService.GetString("pac_unsupported_device"), deviceModel));
		}

		/// <summary>
		/// Creates and returns device controller by specified id
		/// </summary>
		/// <param name="deviceId">Id of a device</param>
		/// <returns>Device Controller</returns>
		public static IPACController GetPACController(string deviceId)
		{
			return GetPACController(deviceId, null);
		}

		/// <summary>
		/// Shows pop-up progress window and performs initialization process
		/// </summary>
		public static IPACController CreateControllerByDeviceId(string deviceId)
		{
			LoadingWindow progressWindow = new LoadingWindow();
			progressWindow.IsCloseOnCancel(true);
			progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("CpPleaseWait"));
			progressWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			progressWindow.AddParameter(deviceId);
			progressWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitController);
			// Any result other than OK, such as an error or a cancel, returns null, so callers
			// must check for null.
			if (progressWindow.ShowDialog() == DialogResult.OK)
				return progressWindow.Result as IPACController;
			else
				return null;
		}

		/// <summary>
		/// Checks login and creates PAC controller while the progress window is shown
		/// </summary>
		private static void InitController(IProgressSender ps, object[] prms)
		{
			try
			{
				// Makes this worker thread's UI culture match its formatting culture before any
				// localized text is fetched.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				// устройство, с которым соединяемся
				string device = prms[0] as string;
				// учетные данные для входа
				LoginParams lp = (prms.Length > 1) ? (prms[1] as LoginParams) : null;
				// ошибка или диалог с описанием ошибки
				string error = null;
				if (GuiCheckLogin.Login(ps, device, GuiCheckLogin.LoginLevel.Admin))
				{
					try
					{
						// An exception here, such as an unsupported model, becomes the message
						// shown in the window rather than a crash.
						ps.Result = GetPACController(device, null);
					}
					catch (Exception ex)
					{
						error = ex.Message;
					}
				}
				else
				{
					// Login failed, and ps.Result may carry the reason. An exception or string is
					// shown as is. A Cancel result leaves error null so the window just closes.
					// Anything else gets the generic authentication error.
					if (ps.Result is Exception)
						error = (ps.Result as Exception).Message;
					else if (ps.Result is string)
						error = ps.Result as string;
					else if (ps.Result is DialogResult && (DialogResult)ps.Result == DialogResult.Cancel)
						error = null;
					else
						error = LocalizeManager.GetLocalized("authenticationError");
				}
				// error is null either when the controller was created or when the user cancelled
				// the login.
				if (error == null)
					ps.CloseProgress();
				else
				{
					ps.SendMessage(error, ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			}
			catch (Exception eBig)
			{
				// Reporting can itself throw once the window has been cancelled, so the inner
				// catch keeps that from escaping the worker routine.
				try
				{
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), eBig.Message), ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = eBig;
					ps.ThreadFinished();
				}
				catch
				{ }; // Skip if progress window canceled
			}
		}

		/// <summary>
		/// Добавление расширенного сообщения в лог (с доп. информацией о принтере и выполняемом действии)
		/// </summary>
		/// <param name="progress">Окно вывода сообщений</param>
		/// <param name="device">Устройство</param>
		/// <param name="action">Выполняемое действие</param>
		/// <param name="message">Сообщение о выполнении</param>
		/// <param name="reason">Сообщение о ошибке</param>
		/// <param name="icon">Иконка</param>
		private static void AddExtendedMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
		{
			string name = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
			string ip = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
			string host = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "HOST_NAME");

			// action, message and reason are resource keys and are replaced by their localized
			// text.
			action = LocalizeManager.GetLocalized(action);
			message = LocalizeManager.GetLocalized(message);
			reason = LocalizeManager.GetLocalized(reason);

			// The order of the array is fixed: name, IP, host, action, message, reason.
			progress.SendMessage(new string[] { name, ip, host, action, message, reason}, icon);
		}

		/// <summary>
		/// Создание контроллера для новой доступа к печатающему устройству
		/// Реализует доступ по конкретному протоколу, к примеру к SNMP согласно модели
		/// </summary>
		/// <param name="deviceId">Серийный номер</param>
		/// <param name="lp">Параметры доступа к устройству</param>
		/// <returns>Экземпляра контроллера новой доступа</returns>
		public static IAuthSettingsController GetControllerAuth(string deviceId, LoginParams lp)
		{
			object dbModel = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
			string switchedModel = null;
			// A missing or DBNull MODEL_NAME leaves switchedModel null. It is passed together with
			// the corrected model name.
			if (dbModel != null && !(dbModel is System.DBNull))
				switchedModel = dbModel as string;
			string deviceModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			DeviceConnection dc = DeviceConnection.Instance;
			ConnectionInfo ci = dc.GetPrimaryConnection(deviceId);
			// With no explicit credentials, the stored login of the primary connection is used.
			if (lp == null)
				lp = ci.getLoginParams();

			string[] authParams = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };


			DeviceGeneration devGen = PropertyControllerBase.GetDeviceGeneration(deviceModel);

			SnmpParams snmpParams = ci.getSnmpParams();

			string kmwsdlVersionControllable = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "KM_WSDL_VERSION");
			
			
			// There is no model check here, unlike GetPACController, so which models are accepted
			// is up to SNMPAuthSettingsController. The flag says whether the device's
			// KM_WSDL_VERSION passes the check against "1.1".
			return SNMPAuthSettingsController.GetController(snmpParams, switchedModel, deviceModel, authParams, UIController.CheckKmwsdlVersion(kmwsdlVersionControllable, "1.1"), ci.GetAdaptorParams());
			
		}

		/// <summary>
		/// Creates and returns device controller by specified id
		/// </summary>
		/// <param name="deviceId">Id of a device</param>
		/// <returns>Device Controller</returns>
		public static IAuthSettingsController GetControllerAuth(string deviceId)
		{
			return GetControllerAuth(deviceId, null);
		}

		/// <summary>
		/// Shows pop-up progress window and performs initialization process
		/// </summary>
		public static IAuthSettingsController CreateControllerAuthByDeviceId(string deviceId)
		{
			LoadingWindow progressWindow = new LoadingWindow();
			progressWindow.IsCloseOnCancel(true);
			progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("CpPleaseWait"));
			progressWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			progressWindow.AddParameter(deviceId);
			progressWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitControllerAuth);
			DialogResult result = progressWindow.ShowDialog();

			// Any result other than OK returns null.
			if (result == DialogResult.OK)
				return progressWindow.Result as IAuthSettingsController;
			else
				return null;
		}

		/// <summary>
		/// Checks login and creates authentication settings controller while the progress window is shown
		/// </summary>
		private static void InitControllerAuth(IProgressSender ps, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				// устройство, с которым соединяемся
				string device = prms[0] as string;
				// учетные данные для входа
				LoginParams lp = (prms.Length > 1) ? (prms[1] as LoginParams) : null;
				// ошибка или диалог с описанием ошибки
				string error = null;
				if (GuiCheckLogin.Login(ps, device, GuiCheckLogin.LoginLevel.Admin))
				{
					try
					{
						ps.Result = GetControllerAuth(device, null);
					}
					catch (Exception ex)
					{
						error = ex.Message;
					}
				}
				else
				{
					// Same failure mapping as InitController: a Cancel result closes the window
					// without an error.
					if (ps.Result is Exception)
						error = (ps.Result as Exception).Message;
					else if (ps.Result is string)
						error = ps.Result as string;
					else if (ps.Result is DialogResult && (DialogResult)ps.Result == DialogResult.Cancel)
						error = null;
					else
						error = LocalizeManager.GetLocalized("authenticationError");
				}
				if (error == null)
					ps.CloseProgress();
				else
				{
					ps.SendMessage(error, ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.ThreadFinished(false);
				}
			}
			catch (Exception eBig)
			{
				// Reporting can throw after the window has been cancelled, so the inner catch
				// swallows that.
				try
				{
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), eBig.Message), ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = eBig;
					ps.ThreadFinished();
				}
				catch
				{ }; // Skip if progress window canceled
			}
		}
	}
}
