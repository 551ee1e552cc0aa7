/*
 * Launches the device registration dialog from command-line arguments. Launch takes the first
 * value of the "a" argument, requires it to parse as an IP address that DeviceConnection maps to a
 * device id, and passes that id to launchDialog. launchDialog closes the splash screen and demands
 * a user-level login. It then restores an existing registration window for the device, or, within
 * the window manager's limit, creates a controller and shows a new DeviceRegistration form tracked
 * by the LauncherAppContext. Errors come back as localized strings, and null is returned once
 * launchDialog runs, whether or not a window opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Net;

using log4net;

using Fenvevo.Core.Launcher;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceRemoteSettings.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
	/// <summary>
	/// Remote Services default launcher.
	/// </summary>
	public class DeviceRegistrationLauncher : ILauncher
	{
		/// <summary>
		/// Default launcher name, also passed to CmdConsole.ValidateAddress by ValidateParam.
		/// </summary>
		private string name = "DeviceRegistration";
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

		public string TranslatedName
		{
			get
			{
				// Strips mnemonic markers from the menu caption, so "&Register" becomes
				// "Register".
				return LocalizeManager.GetLocalized("menu_device_RegisterDevice").Replace("&", "");
			}
		}

		private OperationType type;
		public OperationType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>
		/// Accepts a host name or IP, converts it to an IP, and returns true whenever a device id
		/// is found for that address. The model names read below do not change the result.
		/// </summary>
		public bool Supported(string address)
		{
			address = DeviceConnection.Instance.HostName2IpAddress(address);
			string id_device = DeviceConnection.Instance.GetDeviceIDByIP(address);
			if (String.IsNullOrEmpty(id_device))
			{
				return false;
			}
			string baseModelName;
			string modelName;

			baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id_device, "BASE_MODEL_NAME");
			modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id_device, "MODEL_NAME");

			return true;
		}

		public string ValidateParam(Dictionary<string, string[]> args)
		{
			return CmdConsole.ValidateAddress(args, Name);
		}

		public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
		{
			try
			{
				string address = null;

				// Only the first value of "a" is used, and a missing key leaves address null,
				// which is rejected below.
				if (args.ContainsKey("a"))
				{
					address = args["a"][0];
				}

				IPAddress ip;
				if ((address == null) || (!IPAddress.TryParse(address, out ip)))
				{
					return ResourceService.GetString("param_err_invalid_ip_address");
				}

				if (!String.IsNullOrEmpty(address))
				{
					string id_device = DeviceConnection.Instance.GetDeviceIDByIP(address);
					if (String.IsNullOrEmpty(id_device))
					{
						return ResourceService.GetString("param_err_invalid_ip_address");
					}
					else
					{
						launchDialog(id_device, appContext);
						return null;
					}
				}
				else
				{
					return ResourceService.GetString("param_err_invalid_ip_address");
				}
			}
			catch (Exception e)
			{
				// Any exception is logged and turned into the error_in_operation text, formatted
				// with this launcher's translated name.
				logger.Error("DeviceRegistrationLauncher caught exception: ", e);
				return String.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
			}
		}

		private static void launchDialog(string id_device, LauncherAppContext appContext)
		{
			IWindowManager wm = WindowManager.Instance();

			appContext.CloseSplashScreen();

			// prevent showing DeviceRegistration dialog if login is unsuccesfull!
			if (!GuiCheckLogin.Login(id_device, GuiCheckLogin.LoginLevel.User))
			{
				return;
			}

			// The key combines the form type and device id, so each device has at most one
			// registration window.
			string key = wm.GenerateKey(typeof(DeviceRegistration), id_device);
			Form dialog = wm.GetDialogWindow(key);
			if (dialog != null)
			{
				if (dialog.WindowState == FormWindowState.Minimized)
					dialog.WindowState = FormWindowState.Normal;
				dialog.Activate();
			}
			else
			{
				if (!wm.IsMaximumWindowsOpened(typeof(DeviceRegistration)))
				{
					IDeviceRegistrationController ctrl = DeviceRegistrationControllerInitializer.CreateControllerByDeviceId(id_device);
					if (ctrl != null)
					{
						DeviceRegistration gui = new DeviceRegistration(new DeviceRegistrationUIController(ctrl, id_device), id_device, key);
						wm.SetDialogWindow(key, gui);
						wm.CenterFormTo(gui, WorkbenchForm.Instance);
						// Each shown form increments FormCount and routes Closed and Shown to the
						// app context, so the context can follow open forms.
						gui.Closed += new EventHandler(appContext.OnFormClosed);
						gui.Shown += new EventHandler(appContext.OnFormShown);
						appContext.FormCount++;
						gui.Show();
					}
				}
			}

		}

		/// <summary>
		/// [static data]
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
	}
}
