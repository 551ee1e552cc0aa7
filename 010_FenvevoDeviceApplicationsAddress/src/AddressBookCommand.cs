/*
 * Decides whether the address book menu command is offered, opens one address book window per
 * device, and creates the device's address book controller behind a loading window. The condition
 * hides the command when no workbench view is active. It disables the command unless exactly one
 * selected device reports address book support. Running the command requires an admin login. It
 * then restores a window already open for that device, or creates a controller through
 * ControllerInitializer and shows a new form. ControllerInitializer runs InitController on the
 * loading window's worker, and a failure text or the controller travels back through the progress
 * sender's Result. FilterItem turns a search text into a row filter expression over one or more
 * grid columns.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.Threading;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Logging;
using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.AddressBook.Gui;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;

namespace Fenvevo.Device.Applications.AddressBook
{
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

    namespace Commands
    {
        using ICSharpCode.Core;
        using Microsoft.Win32;

        /// <summary>
        /// Validates a menu item or a toolbar button.
        /// </summary>
        internal class AddressBookCondition : IConditionEvaluator
        {
            #region Methods

            /// <summary>
            /// Evaluate the condition.
            /// </summary>
            /// <param name="caller">The object that must be validated.</param>
            /// <param name="condition">The condition to use for conditional validation.</param>
            /// <returns>True if the condition is true, false otherwise.</returns>
            public bool IsValid(object caller, Condition condition)
            {
                // Check if workbench application is opened.
                if (WorkbenchForm.Instance == null ||
                    WorkbenchForm.Instance.ActiveManagerView == null)
                {
                    // With no workbench or active view the item is removed from the menu entirely.
                    // The later failures only grey it out.
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                else if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 1)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                List<string> list = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;

                // The selected ids list is checked again, because the count of selected items
                // alone does not guarantee that the list is present and has one entry.
                if (list == null || list.Count != 1)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                string deviceID = list[0];

                if (deviceID != null && !string.Empty.Equals(deviceID))
                {
                    string value = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "SUPPORT_ADDRESS_BOOK");

                    // This is a substring match, so any property value containing "Yes" enables
                    // the command.
                    if (!string.IsNullOrEmpty(value) && value.Contains("Yes")) 
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                    else
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            #endregion
        }
    }

    /// <summary>
    /// Represents command that run AddressBook Snmp Editor.
    /// </summary>
    public sealed class AddressBookCommand : AbstractKMMenuCommand
    {

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        public override void Run()
        {
            try
            {
                IWindowManager windowManager = WindowManager.Instance();
                List<string> list = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                string deviceId = list[0];

                // A failed or cancelled admin login ends the command without any message.
                if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.Admin)) return;

                //опрашиваем соответствующий контроллер, которого нет, он создается.
                string key = windowManager.GenerateKey(typeof(AddressBookForm), deviceId);

                // Only a single selection leads to a window, matching what the condition enforces.
                if (list.Count == 1)
                {
                    // An already registered window for this device is brought back and focused
                    // instead of opening a second one.
                    Form form = windowManager.GetDialogWindow(key);
                    if (form != null)
                    {
                        if (form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;
                        form.Activate();
                    }
                    else
                    {
                        // When the window limit for this form type is reached, nothing is opened.
                        if (!windowManager.IsMaximumWindowsOpened(typeof(AddressBookForm)))
                        {
                            // A null controller means the loading dialog did not end with OK or
                            // produced no controller, and no form is created.
                            IDeviceAddressBookController controller = ControllerInitializer.CreateControllerByDeviceId(deviceId);
                            if (controller != null)
                            {
                                var newForm = new AddressBookForm(controller, deviceId, key);
                                // The form is registered under its key before it is shown, so a
                                // repeated Run finds it through GetDialogWindow.
                                windowManager.SetDialogWindow(key, newForm);//добавляем 

                                windowManager.CenterFormTo(newForm, WorkbenchForm.Instance);

                                newForm.ToCenterWith = WorkbenchForm.Instance;

                                newForm.Show();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The inner catch stops a failure while showing the error box from escaping the
                // command.
                try
                {
                    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), 
                        ex.Message), 
                        LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                }
            }
        }



        #endregion
    }

    #region Controller initializers

    #region AddressBookControllerInitializer class

    /// <summary>
    /// <para>Initializes AddressBookController with progress meter</para>
    /// </summary>
    public static class ControllerInitializer
    {
        #region static CreateControllerByDeviceId

        /// <summary>
        /// Creates controller with out login dialog depending on device ID
        /// </summary>
        public static IDeviceAddressBookController CreateControllerByDeviceId(string deviceId)
        {
            // Passing false means InitController skips the login check and uses the connection's
            // stored credentials.
            return CreateControllerByDeviceId(deviceId, false);
        }
        public static IDeviceAddressBookController CreateControllerByDeviceId(string deviceId, bool retry)
        {
            // Create progress with parameters
            LoadingWindow window = new LoadingWindow();
            window.IsCloseOnCancel(true);
            window.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
            window.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));

            // configure delegate check login and reading data from device
            window.SetColumns(LocalizeManager.GetLocalized("MsProgressColumns").Split(';'));

            // Add parameters for thread
            window.AddParameter(deviceId);
            // Parameter order matters: InitController reads the device id from the first slot and
            // the flag from the second as a bool.
            window.AddParameter(retry);
            window.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitController);

            // Any outcome other than OK, or a Result that is not a controller, gives null to the
            // caller.
            if (window.ShowDialog() == DialogResult.OK)
                return window.Result as IDeviceAddressBookController;
            else
                return null;
        }

        // the thread that create controller - call inside progress
        static void InitController(IProgressSender ps, object[] prms)
        {
            try
            {
                // Copies the thread culture into the UI culture so localized lookups on this
                // worker thread match the current culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                string deviceId = prms[0] as string;
                bool tryLogin = (bool)prms[1];
                LoginParams lp = prms.Length > 1 ? prms[1] as LoginParams : null;
                string error = null;

                // Every failure inside this block is turned into an error text, and that text
                // decides how the progress window ends below.
                try
                {
                    // Progress
                    if (tryLogin)
                    {
                        //предварительно проверяем логин/пароль пользователя
                        if (!GuiCheckLogin.Login(ps, deviceId, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
                        {
                            //если на устройстве не совпадает логин с паролем...
                            if (ps.Result is Exception)
                            {
                                // The login helper leaves its outcome in ps.Result. An exception,
                                // a plain message, a Cancel result or anything else each become a
                                // different error text.
                                error = (ps.Result as Exception).Message;
                            }
                                //Прокидываем капрезное исключение с текстом
                            else if (ps.Result is string)
                            {
                                error = ps.Result as string;
                            }
                                //Пользователь отменил ввод логина/пароля
                            else if (ps.Result is DialogResult && (DialogResult)ps.Result == DialogResult.Cancel)
                            {
                                // This marker is not shown to the user: it makes the check below
                                // close the progress window quietly.
                                error = "Canceled";
                            }
                                //что-то пошло не так
                            else
                            {
                                error = LocalizeManager.GetLocalized("authenticationError");
                            }

                            //при успешной авторизации в SNMP2 подключении запоминаем новыq данные для доступа
                        }
                        else
                        {
                            try
                            {
                                var ci = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.
                                    GetPrimaryConnection(deviceId);

                                // After a successful login, the primary connection's current login
                                // parameters are what the controller is created with.
                                lp = ci.getLoginParams();
                            }
                            catch
                            {
                                error = LocalizeManager.GetLocalized("authenticationError");
                            }
                        }
                    }

                    //если до создания контроллера ошибка еще не случилась
                    if (error == null)
                        ps.Result = CreateControllerNoProgress(deviceId, lp); // create controller
                }
                catch (AddressBookControllerException e)
                {
                    error = e.Message;
                }
                catch (System.Exception exception)
                {
                    error = exception.Message;
                }

                // Success and user cancellation both just close the progress window. Any other
                // error stays visible with device details, and the worker is reported as
                // unsuccessful.
                if ((error == null) || (error == "Canceled"))
                {
                    ps.CloseProgress();
                }
                else
                {
                    //формируем текст ошибки
                    AddExtendedMessage(ps, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), error, ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.ThreadFinished(false);
                }

            }
            catch (Exception ex)
            {
                // Reports the unexpected failure and stores the exception as the Result, which the
                // cast in CreateControllerByDeviceId turns into null. The empty catch keeps a
                // failing report from escaping the worker.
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

        #region static CreateControllerNoProgress
        /// <summary>
        /// Create and connect AddressBook controller without a progress meter
        /// </summary>
        /// <returns></returns>
        public static IDeviceAddressBookController CreateControllerNoProgress(string deviceId)
        {
            return CreateControllerNoProgress(deviceId, null);
        }
        public static IDeviceAddressBookController CreateControllerNoProgress(string deviceId,LoginParams lp)
        {
            // The model name is passed on so the controller factory can choose a controller that
            // fits the device.
            string model = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);

            var service = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
            var ci = service.GetPrimaryConnection(deviceId);

            //запускаем  контроллер кн. списка только с кред. из параметров телнета-хттпа
            if (lp == null)
                lp = ci.getLoginParams();

            // The credentials are passed as a two-element array: user name first, password second.
            var login = new[] { lp.UserAccessLogin, lp.UserAccessPassword };
            AdaptorParams adaptorParams = ci.GetAdaptorParams();
            SnmpParams snmpParams = ci.getSnmpParams();

            // The controller is chosen and connected from the SNMP and adaptor settings of the
            // same primary connection, together with the model and the credentials.
            IDeviceAddressBookController controller = DeviceAddressBookController.
                    GetNecessaryController(snmpParams, adaptorParams, model, login);
            return controller;
        }

        #endregion

        private static LoginParams RequestUser(string deviceId)
        {
            LoginDialog dialog = new LoginDialog();
            dialog.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                var service = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
                var ci = service.GetPrimaryConnection(deviceId);
                LoginParams lp = ci.getLoginParams();
                lp.UserAccessLogin = dialog.Login;
                lp.UserAccessPassword = dialog.Password;
                return lp;
            }
            else
                return null;
        }

        /// <summary>
        /// Дополняет текст ошибки названием устройства, адресом, id, действием и т.д....
        /// </summary>
        private static void AddExtendedMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
        {
            // Sends one row to the progress window in the order device name, IP address, host
            // name, action, message and reason. This order is meant to line up with the columns
            // set from "MsProgressColumns".
            string name = DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
            string ipAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
            string hostName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "HOST_NAME");
            action = LocalizeManager.GetLocalized(action);
            message = LocalizeManager.GetLocalized(message);
            reason = LocalizeManager.GetLocalized(reason);

            progress.SendMessage(new[] { name, ipAddress, hostName, action, message, reason }, icon);
        }

        private delegate LoginParams RequestUserDelegate(string deviceId);
        #endregion
    }

    #endregion

    #region FilterItem class

    class FilterItem
    {
        #region Ctors

        /// <summary>
        /// Filters a single column, and the column's header text becomes the item's display name.
        /// </summary>
        public FilterItem(DataGridViewColumn column)
        {
            columns.Add(column);
            name = column.HeaderText;
        }
        /// <summary>
        /// Filters several columns at once under a caller-chosen display name.
        /// </summary>
        public FilterItem(IEnumerable<DataGridViewColumn> columns, string name)
        {
            this.columns.AddRange(columns);
            this.name = name;
        }

        #endregion

        #region override ToString

        /// <summary>
        /// The name is what appears wherever this item is shown as text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        #endregion

        #region Methods 

        /// <summary>
        /// Builds one condition per supported column and joins them with " or ", so a row matches
        /// if any column matches. For a string column Name and the text "50%", the result is
        /// "([Name] like '%50[%]%')". Columns of other value types add nothing, and with none of
        /// them supported the result is empty.
        /// </summary>
        public string Filter(string text)
        {
            string filter = string.Empty;
            string condition;
            foreach (var colunm in columns)
            {
                condition = null;
                if (colunm.ValueType == typeof(string))
                {
                    condition = "([" + colunm.DataPropertyName + "] like '%" + EscapeLikeValue(text) + "%')";
                }
                else if (colunm.ValueType == typeof(int))
                {
                    // A text that is not an integer makes the numeric condition "(false)". The
                    // other columns can still match, for example "abc" against a string column and
                    // an int column gives "(... like '%abc%') or (false)".
                    try
                    {
                        condition = "([" + colunm.DataPropertyName + "] = " + int.Parse(text) + ")";
                    }
                    catch
                    {
                        condition = "(false)";
                    }
                }

                if (!string.IsNullOrEmpty(condition))
                {
                    if (!string.IsNullOrEmpty(filter))
                        filter += " or ";
                    filter += condition;
                }
            }
            return filter;
        }

        // Escapes quotes and wildcard characters for use inside a like expression
        private static string EscapeLikeValue(string value)
        {
            // An empty or null text escapes to an empty string, and the like pattern becomes '%%'.
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // A single quote is doubled so that it cannot end the quoted pattern: "O'Neil"
                    // becomes "O''Neil".
                    case '\'':
                        sb.Append("''");
                        break;
                    // Brackets and wildcard characters are wrapped in brackets so that they match
                    // literally, for example "*" becomes "[*]".
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Fields

        string name;
        List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

        #endregion
    }

    #endregion
}
