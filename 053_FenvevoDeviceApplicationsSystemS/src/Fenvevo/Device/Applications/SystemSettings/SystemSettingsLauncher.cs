/*
 * Launches the system settings dialog for one device from command-line style arguments. Launch
 * reads the IP under key "a", resolves it to a device ID through DeviceConnection, and passes that
 * ID to launchDialog. launchDialog opens a non-modal SystemSettingsDlg tied to the shared
 * LauncherAppContext. Launch returns null on success, or a localized message when the input is
 * rejected or an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Launcher;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.SystemSettings.Gui;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.SystemSettings
{
	/// <summary>
	/// 1. Usage: SystemSettings [OPTION...]
	/// SystemSettings -- system property console
	///
	/// -a, --address=ADDRESS      IP Address you want to address to
	///  
	/// 2.Examples:
	///  SystemSettings -a 172.28.204.25       
	///  SystemSettings --address=172.28.205.80 
	/// </summary>
	public sealed class SystemSettingsLauncher : ILauncher
	{
        /// <summary>
        /// One logger is shared by every instance and records exceptions caught in Launch.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger("fenvevo.log");

		private string name = "SystemSettings";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Looked up on each read; Launch also uses it to fill the generic error message.
        /// </summary>
        public string TranslatedName { get { return LocalizeManager.GetLocalized("tool_system_prop"); } }

        private OperationType type;

        public OperationType Type
        {
            get { return type; }
            set { type = value; }
        }
        #region ILauncher Members

        public bool Supported(string address)
        {
            return true;
        }

        public string ValidateParam(Dictionary<string, string[]> args)
        {
            // Validation is delegated to CmdConsole, which receives Name as the tool name.
            return CmdConsole.ValidateAddress(args, Name);
        }

        public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
        {
            try
            {
                string address = null;
                
                // Only the first value under "a" is used; without that key, address stays null,
                // TryParse fails and the invalid-IP message is returned.
                if (args.ContainsKey("a"))
                {
                    string[] addressValues = args["a"];
                    address = addressValues[0];
                }

                IPAddress ip;
                if (!IPAddress.TryParse(address, out ip))
                    return ResourceService.GetString("param_err_invalid_ip_address");

                if (string.IsNullOrEmpty(address))
                    return ResourceService.GetString("param_err_invalid_ip_address");

                // A well-formed IP with no matching device gets the same invalid-IP message.
                string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
                if (string.IsNullOrEmpty(deviceId))
                    return ResourceService.GetString("param_err_invalid_ip_address");
              
                launchDialog(deviceId, appContext);

            }
            catch (Exception e)
            {
                logger.Error("SystemSettingsLauncher caught exception: ", e);
                return string.Format(LocalizeManager.GetLocalized("error_in_operation"),
                                     TranslatedName);
            }
            
            return null;
        }

      
        #endregion

        private static void launchDialog(string deviceId,LauncherAppContext appContext)
        {
            IWindowManager windowManager = WindowManager.Instance();
            // The splash screen closes before the window-limit check, so it closes even when no
            // dialog opens.
            appContext.CloseSplashScreen();
            // When the limit is reached nothing is shown, yet Launch still returns null.
            if (!windowManager.IsMaximumWindowsOpened(typeof(SystemSettingsDlg)))
            {
                SystemSettingsDlg dlg = new SystemSettingsDlg(new List<string>(1) { deviceId }, null, false, true);
                if (dlg.IsOk)
                {
                    windowManager.CenterFormTo(dlg, WorkbenchForm.Instance);
                    // Hooking Closed and Shown and raising FormCount lets the app context track
                    // this dialog among its open forms.
                    dlg.Closed += appContext.OnFormClosed;
                    dlg.Shown += appContext.OnFormShown;
                    appContext.FormCount++;
                    dlg.Show();
                }
            }
        }

	}
}
