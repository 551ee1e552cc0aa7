/*
 * Decides whether a device supports the individual address book and opens one address book window
 * per device. Supported resolves a host name or IP to a device ID, then checks the base or
 * commercial model and the SUPPORT_ADDRESS_BOOK property. Launch takes the IP from option "a",
 * requires a known device ID, and hands off to launchDialog. launchDialog closes the splash screen
 * and requires a user-level login. It then either brings back the existing window for that device
 * or creates one that the window manager and the launcher context both track. Exceptions in Launch
 * are logged and returned as localized error text instead of being thrown.
 */
using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ICSharpCode.Core;
    using Fenvevo.Core.CmdConsole;
    using Fenvevo.Core.Launcher;
    using OperationType = Fenvevo.Core.Launcher.OperationType;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
    using Fenvevo.Device.Services.DeviceConnection;
    using log4net;

    namespace Fenvevo.Device.Applications.AddressBookIndividual
    {
        public sealed class IndividualAddressBookLauncher : ILauncher
        {
            private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
            private OperationType type;
            private string name = "IndividualAddressBook";

            /// <summary>
            /// Name that Core can find launcher object.
            /// </summary>
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            /// <summary>
            /// Name to show in menu.
            /// </summary>
            public string TranslatedName
            {
                // Every '&' is removed from the localized text, so "&Address Book" would show as
                // "Address Book".
                get { return LocalizeManager.GetLocalized("tool_address_book").Replace("&",""); }
            }

            /// <summary>
            /// Get/Set Operation Type.
            /// </summary>
            public OperationType Type
            {
                get { return this.type; }
                set { this.type = value; }
            }

            /// <summary>
            /// To check if current device is supported by this launcher.
            /// </summary>
            /// <param name="address">IP address of device.</param>
            /// <returns>True if supported otherwise False.</returns>
            public bool Supported(string address)
            {
                // Device IDs are looked up by IP, so a host name is resolved to an IP first.
                address = DeviceConnection.Instance.HostName2IpAddress(address);
                string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
                // A device unknown to the connection service is reported as unsupported before any
                // property is read.
                if (string.IsNullOrEmpty(deviceId))return false;

                string model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                string commerModel = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                //check if commercial model or base model supported
                if (DeviceAddressBookIndividualController.CheckSupportedModel(model)
                    || DeviceAddressBookIndividualController.CheckSupportedModel(commerModel))
                {
                    // A match on either model name is enough, but the device must also report the
                    // function. The flag is tested with Contains, so any value with "Yes" in it
                    // passes, while a null or empty value fails.
                    string addressBookFunction
                        = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_ADDRESS_BOOK");

                    return (!string.IsNullOrEmpty(addressBookFunction)
                            && addressBookFunction.Contains("Yes"));
                }

                // Neither the base nor the commercial model name is recognized.
                return false;
            }
          
            public string ValidateParam(Dictionary<string, string[]> args)
            {
                // Checking the arguments is delegated entirely, with this launcher's Name passed
                // along.
                return CmdConsole.ValidateAddress(args, this.Name);
            }

            /// <summary>
            /// To launch this launcher.
            /// </summary>
            /// <param name="args">Input parameters.</param>
            /// <param name="appContext">Launcher forms' run context, mapping to a process in this launcher, to manage
            /// the shows and handles for class MultiLauncherApplicationContext.</param>
            /// <returns>Error message.</returns>
            public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
            {
                try
                {
                    string ipAddr = null;

                    const string addrOption = "a";
                    if (args.ContainsKey(addrOption))
                    {
                        // Only the first value given for option "a" is used; if the option is
                        // absent, ipAddr stays null.
                        ipAddr = args[addrOption][0];
                    }

                    // Unlike Supported, Launch accepts only a literal IP, so a host name is
                    // rejected here. The parsed value is used only for this check.
                    if (ipAddr == null || !System.Net.IPAddress.TryParse(ipAddr, out var address))
                    {
                        return ResourceService.GetString("param_err_invalid_ip_address");
                    }

                    //get device id.
                    if (string.IsNullOrEmpty(ipAddr))
                    {
                        return ResourceService.GetString("param_err_invalid_ip_address");
                    }
                    // All three failures return the same message, so the caller cannot tell a bad
                    // IP from an unknown device.
                    string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(ipAddr);
                    if (string.IsNullOrEmpty(deviceId))
                    {
                        return ResourceService.GetString("param_err_invalid_ip_address");
                    }
                    launchDialog(deviceId, appContext);
                    // Null means success; any non-null return is an error message for the caller.
                    return null;
                }
                catch (Exception ex)
                {
                    // Any exception from the lookups, the login or form creation ends up here and
                    // is reported with the menu name, e.g. formatted into error_in_operation.
                    logger.Error("AddressBookLauncher caught exception: ", ex);
                    return string.Format(LocalizeManager.GetLocalized("error_in_operation"), this.TranslatedName);
                }
            }

            #region Private Functions
            /// <summary>
            /// Launch application form.
            /// </summary>
            /// <param name="id_device">Device ID information.</param>
            /// <param name="appContext">LauncherAppContext object.</param>
            private static void launchDialog(string id_device, LauncherAppContext appContext)
            {
                IWindowManager wManager = WindowManager.Instance();

                // The splash screen is closed before the login prompt, so it is gone even when
                // login fails.
                appContext.CloseSplashScreen();
                //check login if enable.
                if (!GuiCheckLogin.Login(id_device, GuiCheckLogin.LoginLevel.User))
                {
                    // A failed or cancelled login returns silently, and Launch still returns null.
                    return;
                }

                // if the window is opened, switch to that window; otherwise, create a new window.
                string formKey = wManager.GenerateKey(typeof(AddressBookIndividualForm), id_device);
                // The key combines the form type and the device ID, so a second launch for the
                // same device reuses its window instead of opening another.
                Form form = wManager.GetDialogWindow(formKey);
                if (form != null)
                {
                    // A minimized window is restored first, because Activate alone would leave it
                    // minimized.
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                }
                else
                {
                    // When the limit for this form type is reached, nothing opens and no error is
                    // returned.
                    if (wManager.IsMaximumWindowsOpened(typeof(AddressBookIndividualForm)))
                    {
                        return;
                    }
                    //create a form
                    IDeviceIndvAddressBookController controller =
                        ControllerInitializer.CreateControllerByDeviceId(id_device);
                    // If no controller can be created for the device, nothing is shown and no
                    // error is reported.
                    if (controller != null)
                    {
                        AddressBookIndividualForm addressBookIndividualForm
                            = new AddressBookIndividualForm(controller, id_device, formKey);
                        // Registering under formKey is what lets a later launch find this window
                        // through GetDialogWindow.
                        wManager.SetDialogWindow(formKey, addressBookIndividualForm);
                        wManager.CenterFormTo(addressBookIndividualForm, WorkbenchForm.Instance);
                        // The handlers are attached and FormCount is incremented before Show, so
                        // the context counts the form and receives its Shown event.
                        addressBookIndividualForm.Closed += appContext.OnFormClosed;
                        addressBookIndividualForm.Shown += appContext.OnFormShown;
                        appContext.FormCount++;
                        addressBookIndividualForm.Show();
                    }
                }
            }
            #endregion
        }
    }
