/*
 * Checks access to a device in a loop that ends only on success, on an exception, on cancel or
 * when the login dialog is closed. The controller is chosen from the primary connection and the
 * model name. When a progress sender is given, the dialog goes through its InvokeMethod, and a
 * login typed successfully is written back to the connection. Every refusal passes through Refuse,
 * which returns false and hands the message to the sender's Result as a GuiCheckLoginException.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;
using DeviceLoginLevel = Fenvevo.Device.Controllers.LoginController.LoginController.LoginLevel;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Logs in to a device before a dialog or a copy works with it: first with the user and
    /// password of the device's connection, then, while the device refuses them, with those the
    /// user types in the LoginDialog. A refusal is reported to the progress window.
    /// </summary>
    public class GuiCheckLogin
    {
        /// <summary>
        /// Login errors are logged here at debug level before they are reported as a refusal.
        /// </summary>
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The access a dialog needs on the device.
        /// </summary>
        public enum LoginLevel
        {
            None,
            User,
            Admin
        }

        public enum AuthenticationResult
        {
            None,
            Success,
            Failed
        }

        /// <summary>
        /// AskUser's signature as a delegate type, so it can be passed to
        /// progressSender.InvokeMethod.
        /// </summary>
        private delegate LoginParams AskUserDelegate(string caption);

        public static bool Login(string deviceId, LoginLevel level)
        {
            return Login(null, deviceId, level, LocalizeManager.GetLocalized("loginUserWindowCaption"));
        }

        public static bool Login(IProgressSender progressSender, string deviceId, LoginLevel level)
        {
            return Login(progressSender, deviceId, level, LocalizeManager.GetLocalized("loginUserWindowCaption"));
        }

        public static bool Login(IProgressSender progressSender, string deviceId, LoginLevel level, string caption)
        {
            // No access is needed, so this returns true without touching the connection or the
            // device.
            if (level == LoginLevel.None)
                return true;

            ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            // A device without a primary connection throws instead of returning false through
            // Refuse.
            if (connection == null)
                throw new GuiCheckLoginGetDeviceControllerException(LocalizeManager.GetLocalized("cantConnect"));
            AdaptorParams adaptorParams = connection.GetAdaptorParams();
            object modelName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
            // A missing model name becomes an empty string through Convert.ToString.
            ILoginController controller = LoginController.GetLoginController(adaptorParams, Convert.ToString(modelName), deviceId);

            LoginParams loginParams = connection.getLoginParams();
            string user = loginParams.UserAccessLogin;
            string password = loginParams.UserAccessPassword;
            while (true)
            {
                try
                {
                    // False means the credentials were refused and the loop asks again; an
                    // exception ends the check at once.
                    if (controller.Login(ToDeviceLevel(level), user, password))
                    {
                        // A login typed in the dialog is kept on the connection, where the
                        // controllers built after this check read it (as the document box keeps one).
                        if (user != loginParams.UserAccessLogin || password != loginParams.UserAccessPassword)
                        {
                            connection.Login.UserAccessLogin = user;
                            connection.Login.UserAccessPassword = password;
                            DeviceConnection.Instance.UpdateConnection(connection);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("GuiCheckLogin.Login: device " + deviceId, ex);
                    return Refuse(progressSender, ex.Message);
                }
                // Cancel is checked only after a refusal, before the dialog is shown again.
                if (progressSender != null && progressSender.IsCanceled)
                    return Refuse(progressSender, LocalizeManager.GetLocalized("userAbort"));

                // With a progress sender the dialog is opened through its InvokeMethod and the
                // returned object is cast back to LoginParams; without one, AskUser is called
                // directly.
                LoginParams typed = progressSender != null
                    ? (LoginParams)progressSender.InvokeMethod(new AskUserDelegate(AskUser), caption)
                    : AskUser(caption);
                // A closed or cancelled dialog ends the check as an authentication error.
                if (typed == null)
                    return Refuse(progressSender, LocalizeManager.GetLocalized("authenticationError"));
                user = typed.UserAccessLogin;
                password = typed.UserAccessPassword;
            }
        }

        private static DeviceLoginLevel ToDeviceLevel(LoginLevel level)
        {
            // Admin maps to Level2 and User to Level1; None never reaches here because Login
            // returns first.
            return level == LoginLevel.Admin ? DeviceLoginLevel.Level2 : DeviceLoginLevel.Level1;
        }

        private static LoginParams AskUser(string caption)
        {
            using (LoginDialog dialog = new LoginDialog())
            {
                dialog.HeaderText = caption;
                // Any result other than OK gives null, which Login treats as a refusal.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                LoginParams typed = new LoginParams();
                typed.UserAccessLogin = dialog.Login;
                typed.UserAccessPassword = dialog.Password;
                return typed;
            }
        }

        private static bool Refuse(IProgressSender progressSender, string message)
        {
            // Only a caller that passed a sender gets the message; without one the caller sees
            // only false.
            if (progressSender != null)
                progressSender.Result = new GuiCheckLoginException(message);
            return false;
        }
    }
}
