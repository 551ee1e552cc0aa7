/*
 * Shows a modal progress window that signs in to a device as an administrator and then builds the
 * device's individual address-book controller for the caller. CreateControllerByDeviceId passes
 * the device id to the window as its only parameter. The window runs InitController with that id
 * in prms[0], and InitController leaves the outcome in ps.Result. GetController does the building:
 * it reads the model and the primary connection, and it refuses models the controller does not
 * support.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// Makes the individual address-book controller of a device behind a progress window (as the
    /// other device windows' initializers do): the device login, then the controller for the
    /// device's model with the login's credentials.
    /// </summary>
    public static class ControllerInitializer
    {
        /// <summary>The controller, or null when the login or the controller failed or was cancelled.</summary>
        public static IDeviceIndvAddressBookController CreateControllerByDeviceId(string deviceId)
        {
            LoadingWindow progressWindow = new LoadingWindow();
            progressWindow.IsCloseOnCancel(true);
            progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
            progressWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            progressWindow.AddParameter(deviceId);
            progressWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitController);
            // Only an OK result is read. Even then, the as cast turns any Result that is not a
            // controller, such as an Exception or a DialogResult left by the login, into null.
            if (progressWindow.ShowDialog() == DialogResult.OK)
                return progressWindow.Result as IDeviceIndvAddressBookController;
            return null;
        }

        private static IDeviceIndvAddressBookController GetController(string deviceId)
        {
            string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            ConnectionInfo ci = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            LoginParams lp = ci.getLoginParams();
            // The credentials go in login-then-password order. The connection and its login
            // parameters are read before the model check, so their failures come first.
            string[] credentials = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };
            // The exception thrown for an unsupported model is caught in InitController, which
            // shows its message in the progress window.
            if (!DeviceAddressBookIndividualController.CheckSupportedModel(model))
                throw new Exception(string.Format(ResourceService.GetString("users_unsupported_model"), model));
            return DeviceAddressBookIndividualController.GetNecessaryController(ci.getSnmpParams(), ci.GetAdaptorParams(), model, credentials);
        }

        /// <summary>
        /// Runs on the progress worker: signs in, puts the controller into ps.Result and closes
        /// the window, or leaves it open with the error.
        /// </summary>
        private static void InitController(IProgressSender ps, object[] prms)
        {
            try
            {
                // Makes the worker thread's UI culture follow its culture, so the localized
                // strings fetched below match it.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                string deviceId = prms[0] as string;
                string errorMessage = null;
                // When the login fails it leaves its reason in ps.Result. An Exception or a string
                // becomes the message. A DialogResult of Cancel gives no message, so the window
                // simply closes. Anything else becomes the generic authentication error.
                if (GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin))
                {
                    try
                    {
                        ps.Result = GetController(deviceId);
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                    }
                }
                else if (ps.Result is Exception)
                    errorMessage = (ps.Result as Exception).Message;
                else if (ps.Result is string)
                    errorMessage = (string)ps.Result;
                else if (!(ps.Result is DialogResult) || (DialogResult)ps.Result != DialogResult.Cancel)
                    errorMessage = LocalizeManager.GetLocalized("authenticationError");

                // errorMessage stays null both on success and on a cancelled login, so both of
                // them close the window.
                if (errorMessage == null)
                {
                    ps.CloseProgress();
                }
                else
                {
                    ps.SendMessage(errorMessage, ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.ThreadFinished(false);
                }
            }
            catch (Exception exception)
            {
                // Any failure while reporting the error is swallowed, so nothing escapes the
                // worker.
                try
                {
                    ps.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), exception.Message), ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    // Unlike the inner error path, this one stores the exception in ps.Result.
                    ps.Result = exception;
                    ps.ThreadFinished();
                }
                catch { }
            }
        }
    }
}
