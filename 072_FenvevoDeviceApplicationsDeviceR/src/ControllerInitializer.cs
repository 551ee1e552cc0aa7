/*
 * Builds a remote-settings controller for one device, either directly from the device's primary
 * connection or inside a modal progress window that first runs a login. CreateControllerByDeviceId
 * passes the device id and retry flag to the window as positional parameters and registers
 * InitControllerAuth as the routine. That routine logs in, then calls GetRemoteSettingController
 * and stores the controller in the sender's Result. When the dialog returns OK, the caller casts
 * Result back to the controller interface. Every failure inside the routine becomes a localized
 * message shown in the window instead of an exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
    public static class ControllerInitializer
    {
        private delegate LoginParams RequestUserDelegate(string deviceId);

        /// <summary>
        /// Throws with a localized message naming the model when the device's generation or model
        /// is not accepted, so callers must expect an exception rather than null.
        /// </summary>
        public static IDeviceRemoteSettingsController GetRemoteSettingController(string deviceId, LoginParams lp)
        {
            string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            ConnectionInfo ci = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            // A caller-supplied LoginParams overrides the connection's stored login; passing null
            // falls back to the stored one.
            if (lp == null) lp = ci.getLoginParams();
            // The credentials array is positional: login at index 0, password at index 1.
            string[] credentials = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };
            DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(model);
            SnmpParams snmpParams = ci.getSnmpParams();

			// The generation is tested as bit flags: any bit shared with the Generations45 mask
			// gives a non-zero AND and passes. A generation sharing no bit gives 0 and throws,
			// even for a model that CheckSupportedModel accepts.
			if ((generation & DeviceGeneration.Generations45) > 0 && DeviceRemoteSettingsController.CheckSupportedModel(model))
                return DeviceRemoteSettingsController.GetController(snmpParams, model, credentials, ci.GetAdaptorParams());
            else
                throw new Exception(string.Format(ResourceService.GetString("devRegistration_unsupported_device"), model));
        }

        /// <summary>
        /// Same as the two-argument overload with retry set to false.
        /// </summary>
        public static IDeviceRemoteSettingsController CreateControllerByDeviceId(string deviceId)
        {
            return CreateControllerByDeviceId(deviceId, false);
        }

        /// <summary>
        /// Returns null whenever the dialog ends with anything other than OK.
        /// </summary>
        public static IDeviceRemoteSettingsController CreateControllerByDeviceId(string deviceId, bool retry)
        {
            LoadingWindow progressWindow = new LoadingWindow();
            progressWindow.IsCloseOnCancel(true);
            progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
            progressWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            // Column headers come from one localized string split on semicolons.
            string[] columns = LocalizeManager.GetLocalized("MsProgressColumns").Split(';');
            progressWindow.SetColumns(columns);
            // Parameter order matters: the routine reads the device id at index 0 and the retry
            // flag at index 1.
            progressWindow.AddParameter(deviceId);
            progressWindow.AddParameter(retry);
            progressWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitControllerAuth);
            if (progressWindow.ShowDialog() == DialogResult.OK)
                return (progressWindow.Result as IDeviceRemoteSettingsController);
            return null;
        }

        /// <summary>
        /// Progress routine behind CreateControllerByDeviceId. It leaves the controller in
        /// ps.Result on success, closes silently on a cancelled login, and otherwise shows an error
        /// in the window.
        /// </summary>
        private static void InitControllerAuth(IProgressSender ps, object[] prms)
        {
            try
            {
                // Copies the thread's culture into its UI culture, so resource lookups made on
                // this thread use that culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                string deviceId = prms[0] as string;
                // Defaults to false when only the device id was passed.
                bool retry = (prms.Length > 1) ? (bool)prms[1] : false;
                string errorMessage = null;
                if (GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.User))
                {
                    try
                    {
                        // Exceptions from controller creation, such as an unsupported model,
                        // become the displayed message instead of escaping the routine.
                        ps.Result = GetRemoteSettingController(deviceId, null);
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                    }
                }
                else if (ps.Result is Exception)
                {
                    errorMessage = (ps.Result as Exception).Message;
                }
                else if (ps.Result is string)
                {
                    errorMessage = (string)ps.Result;
                }
                else if ((ps.Result is DialogResult) && ((DialogResult)ps.Result == DialogResult.Cancel))
                {
                    // A cancelled login is not reported as an error. Result still holds the
                    // DialogResult, so casting it to the controller interface gives null.
                    errorMessage = null;
                }
                else
                    errorMessage = LocalizeManager.GetLocalized("authenticationError");

                if (errorMessage == null)
                {
                    ps.CloseProgress();
                }
                else
                {
                    // On failure the error stays visible in the progress window instead of the
                    // window closing.
                    ps.SendMessage(errorMessage, ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.ThreadFinished(false);
                }
            }
            catch (Exception exception)
            {
                // The report itself is wrapped, so a failure while showing the error is swallowed
                // and nothing escapes the routine.
                try
                {
                    ps.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), exception.Message), ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.Result = exception;
                    ps.ThreadFinished();
                }
                catch { }
            }
        }

        /// <summary>
        /// Alternate progress routine. Only when retry is true does it log in at Admin level under
        /// the user-login caption; on success it only reads the primary connection's login
        /// parameters. Any failure while doing so maps to the authentication error.
        /// </summary>
        private static void InitController(IProgressSender ps, object[] prms)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                string deviceId = prms[0] as string;
                // Casts index 1 directly, so fewer than two parameters throws here; the outer
                // catch reports it.
                bool retry = (bool)prms[1];
                bool lowLevel = (prms.Length > 1) ? (bool)prms[1] : false;
                string errorMessage = null;
                try
                {
                    if (retry)
                    {
                        if (!GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
                        {
                            if (ps.Result is Exception)
                                errorMessage = (ps.Result as Exception).Message;
                            else if (ps.Result is string)
                                errorMessage = (string)ps.Result;
                            else if ((ps.Result is DialogResult) && ((DialogResult)ps.Result == DialogResult.Cancel))
                                errorMessage = "Canceled";
                            else
                                errorMessage = LocalizeManager.GetLocalized("authenticationError");
                        }
                        else
                        {
                            try
                            {
                                ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                                LoginParams lp = primaryConnection.getLoginParams();
                            }
                            catch (Exception)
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

                // Both null and the "Canceled" marker close the window with no error row.
                if (errorMessage == null || errorMessage == "Canceled")
                {
                    ps.CloseProgress();
                }
                else
                {
                    // The failure appears as a device-specific row built by AddExtendedMessage.
                    AddExtendedMessage(ps, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), errorMessage, ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.ThreadFinished(false);
                }
            }
            catch (Exception exception)
            {
                try
                {
                    ps.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), exception.Message), ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.Result = exception;
                    ps.ThreadFinished();
                }
                catch { }
            }
        }
        /// <summary>
        /// Shows a login dialog. On OK it writes the entered login and password into the primary
        /// connection's LoginParams and returns them; on any other result it returns null.
        /// </summary>
        private static LoginParams RequestUser(string deviceId)
        {
            LoginDialog dlg = new LoginDialog();
            dlg.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ConnectionInfo ci = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                LoginParams lp = ci.getLoginParams();
                lp.UserAccessLogin = dlg.Login;
                lp.UserAccessPassword = dlg.Password;
                return lp;
            }
            return null;
        }

        /// <summary>
        /// Sends one six-cell row: display name, IP address and host name read from device
        /// properties, then action, message and reason, each passed through localization.
        /// </summary>
        private static void AddExtendedMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
        {
            string displayName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
            string addr = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
            string hostName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "HOST_NAME");
            action = LocalizeManager.GetLocalized(action);
            message = LocalizeManager.GetLocalized(message);
            reason = LocalizeManager.GetLocalized(reason);
            progress.SendMessage(new string[] { displayName, addr, hostName, action, message, reason }, icon);
        }
    }
}
