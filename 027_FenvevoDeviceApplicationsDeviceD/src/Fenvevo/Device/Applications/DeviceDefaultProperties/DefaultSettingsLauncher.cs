using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Resources;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties
{
    /// <summary>
    /// Class represents the "DefaultSettingsLauncher" - the d launcher implementation. 
    /// He draws the appropriate dialog box. 
    /// </summary>
    public sealed class DefaultSettingsLauncher : ILauncher
    {
        /// <summary>
        /// All launchers write to the shared "fenvevo.log" logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        private string name = "DefaultSettings";
        private OperationType type;


		/// <summary>
		/// Launcher name used to call the dialog box
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}

			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Translated name to dsiplay on the window title
		/// </summary>
		/// <returns></returns>
		public string TranslatedName
		{
			get
			{
				return StringResource.tool_default_prop;
			}
		}

        /// <summary>
        /// OperationType Name: Execution or console
        /// </summary>
        public OperationType Type
        {
            set { type = value; }
            get { return type; }
        }


        /// <summary>
        /// Check the possibility of using the application for this type of device
        /// </summary>
        /// <param name="address">IP</param>
        /// <returns></returns>
        public bool Supported(string address)
        {
			// This launcher accepts every address without looking at the device type.
			return true;
		}

        /// <summary>
        /// Check the entered command arguments
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
		public string ValidateParam(Dictionary<string, string[]> args)
		{
            return CmdConsole.ValidateAddress(args, Name);
		}

        /// <summary>
        /// Start launcher
        /// </summary>
        /// <param name="args"></param>
        /// <param name="appContext"></param>
        /// <returns></returns>
        public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
		{
			// Every failure becomes a returned message string instead of an exception, so the
			// caller only checks for a non-null result.
			try
			{				
                // The address comes from the first value of the "a" argument; without it ip stays
                // null, TryParse fails and the invalid address message is returned.
                string ip = null;
                //ip
                if (args.ContainsKey("a"))
                {
                    string[] strings = args["a"];
                    ip = strings[0];
                }
                IPAddress ipAddr;
                if (!(IPAddress.TryParse(ip, out ipAddr))) return ResourceService.GetString("param_err_invalid_ip_address");
                if (String.IsNullOrEmpty(ip)) return ResourceService.GetString("param_err_invalid_ip_address");

                string deviceId = String.Empty;
                // An address that parses but does not match a known device yields an empty id and
                // is reported with the same invalid address message.
                deviceId = DeviceConnection.Instance.GetDeviceIDByIP(ip);

                if (!(String.IsNullOrEmpty(deviceId)))
                {
                    launchDialog(deviceId, appContext);
                }
                else return ResourceService.GetString("param_err_invalid_ip_address");

				// Null means success.
				return null;
            }
            catch (Exception e)
			{
				logger.Error("DefaultSettingsLauncher caught exception: ", e);
				return String.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
			}
		}

		/// <summary>
		/// Opens the settings window for one device and ties it into the launcher context, whose
		/// form count tracks open windows.
		/// </summary>
		private static void launchDialog(string deviceId, LauncherAppContext appContext)
        {
            IWindowManager manager = WindowManager.Instance();
           
                // The splash screen is closed before the window limit is checked, so it also
                // closes when no window opens.
                appContext.CloseSplashScreen();

            if (manager.IsMaximumWindowsOpened(typeof(DefaultPropDlg))) return;
            DefaultPropDlg dlg = new DefaultPropDlg(new List<string>(1) { deviceId });

            // A dialog that fails to initialize is dropped without being shown.
            if (!dlg.IsOk)
            {
                return;
            }
            else
            {
                manager.CenterFormTo(dlg, WorkbenchForm.Instance);
                // The handlers are attached before the count is raised and Show is called, so the
                // context sees both the show and the later close.
                dlg.Closed += appContext.OnFormClosed;
                dlg.Shown += appContext.OnFormShown;
                ++appContext.FormCount;
                dlg.Show();
            }
		}
    }
}
