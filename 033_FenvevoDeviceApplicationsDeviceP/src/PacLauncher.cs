/*
 * Command-line launcher for the authentication settings dialog. Supported resolves an address to a
 * device ID and accepts only models known to SNMPAuthSettingsController; when the model's security
 * model asks for it, the device must also report KM WSDL version 1.1 or later. Launch takes the
 * address from the "a" argument, requires it to be an IP address with a known device ID, and then
 * opens or reuses the dialog. It returns null on success and a localized message on any failure.
 */
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DevicePAC.Gui;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DevicePAC
{
	public class PacLauncher : ILauncher
	{
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        
		private OperationType type;
		/// <summary>
		/// Also the localization key behind TranslatedName, which stays the same even if Name is
		/// set to something else.
		/// </summary>
		private string name = "AuthenticationSettings";

		public string Name
		{
			set { name = value; }
            get { return name; }
		}
        public string TranslatedName
        {
            get { return LocalizeManager.GetLocalized("AuthenticationSettings"); }
        }

        public OperationType Type
        {
            set { type = value; }
            get { return type; }
        }

        public bool Supported(string address)
        {
            // Host names are turned into an IP first, because the device ID is looked up by IP.
            address = DeviceConnection.Instance.HostName2IpAddress(address);
            string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);

            if (string.IsNullOrEmpty(deviceId))
                return false;

            string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            // An unknown model returns false without reading the WSDL version.
            if (SNMPAuthSettingsController.CheckSupportedModel(modelName))
            {
                SecurityModel modelStrategy = SNMPAuthSettingsController.GetSecurityModel(modelName);
                string kmwsdlVersion = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "KM_WSDL_VERSION");
                // If the strategy does not ask for the check, the version is ignored. Otherwise
                // "1.0" fails, while "1.1" and "2.0" pass.
                return (!modelStrategy.CheckKMWSDLVersion || 
                    UIController.CheckKmwsdlVersion(kmwsdlVersion, "1.1")); 
            }
            else
            {
                return false;
            }
        }

        public string ValidateParam(Dictionary<string, string[]> args)
        {
            return CmdConsole.ValidateAddress(args, Name);
        }

        public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
        {
            try
            {
                string deviceAddress = null;

                // Only the first value of "a" is used. Without "a" the address stays null,
                // TryParse fails and the invalid-address message is returned.
                if (args.ContainsKey("a"))
                {
                    string[] value = args["a"];
                    deviceAddress = value[0];
                }
                
                IPAddress ipAddress;
                if (!IPAddress.TryParse(deviceAddress, out ipAddress))
					return ResourceService.GetString("param_err_invalid_ip_address");

				if (string.IsNullOrEmpty(deviceAddress))
					return ResourceService.GetString("param_err_invalid_ip_address");

				// A well-formed IP that no known device uses is reported with the same
				// invalid-address message.
				string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(deviceAddress);
                if (string.IsNullOrEmpty(deviceId))
					return ResourceService.GetString("param_err_invalid_ip_address");

				launchDialog(deviceId, appContext);
            }
            catch (System.Exception e)
            {
                // Every exception, including one from building or showing the dialog, is logged
                // and turned into the localized operation-error text with TranslatedName filled
                // in.
                logger.Error("PacLauncher caught exception: ", e);
                return string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
            }
            // Null means success. It is also returned when no dialog was shown because of the
            // window limit or a failed Read.
            return null;
        }

        /// <summary>
        /// Keeps one dialog per device: the key combines the dialog type and the device ID. An
        /// existing window for the key is restored if minimized and activated. Otherwise a new one
        /// is built only while the window manager's limit for this dialog type is not reached.
        /// </summary>
        private static void launchDialog(string id_device, LauncherAppContext appContext)
        {
            Form logon;
            IWindowManager windowManager = WindowManager.Instance();

            appContext.CloseSplashScreen();
            string formKey = windowManager.GenerateKey(typeof(AuthenticationSettingsDlg), id_device);
            Form formShow = windowManager.GetDialogWindow(formKey);
            if (formShow != null)
            {// Workaround for [APS-22765]
                if (formShow.WindowState == FormWindowState.Minimized)
                    formShow.WindowState = FormWindowState.Normal;
                formShow.Activate();
            }
            else// Workaround for Maximum dialog problem
                if (!windowManager.IsMaximumWindowsOpened(typeof(AuthenticationSettingsDlg)))
                {
                    // If no controller can be created for the device, nothing is shown.
                    IAuthSettingsController controller = ControllerInitializer.CreateControllerAuthByDeviceId(id_device);
                    if (null != controller)
                    {
                        UIController oUIController = new UIController(controller, id_device);
                        logon = new AuthenticationSettingsDlg(oUIController, formKey);
                        // The dialog is registered and shown only after a successful Read; on
                        // failure it is dropped and never reaches the window manager.
                        if (((AuthenticationSettingsDlg)logon).Read())
                        {
                            windowManager.SetDialogWindow(formKey, logon);
                            windowManager.CenterFormTo(logon, Fenvevo.Core.Workbench.WorkbenchForm.Instance);
                            // Closed and Shown are hooked up and FormCount is raised before Show,
                            // so the app context sees the Shown event for this form.
                            logon.Closed += new System.EventHandler(appContext.OnFormClosed);
                            logon.Shown += new System.EventHandler(appContext.OnFormShown);
                            appContext.FormCount++;
                            logon.Show();
                        }
                    }
                }
        }
    }
}
