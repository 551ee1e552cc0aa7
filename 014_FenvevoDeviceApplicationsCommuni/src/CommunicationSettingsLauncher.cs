/*
 * Opens a device's communication settings dialog from command-line arguments after checking that
 * they name a known device. ValidateParam checks the "w" and address arguments, Launch turns the
 * "a" address into a device ID, and launchDialog shows or reuses the dialog through the shared
 * window manager. Each launch registers its dialog with the launcher's app context so the context
 * can follow opened and closed forms.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

using log4net;
using Fenvevo.Core.CmdConsole;
using ICSharpCode.Core;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;

using Fenvevo.Device.Services.DeviceConnection;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;

namespace Fenvevo.Device.Applications.CommunicationSettings
{
	/// <summary>
	/// CommunicationSettingsLauncher Class
	/// </summary>
	public class CommunicationSettingsLauncher : ILauncher
	{
		private static readonly log4net.ILog logger = LogManager.GetLogger("fenvevo.log");

		private string		name			= "CommunicationSettings";
		private OperationType type;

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
				return LocalizeManager.GetLocalized("title_device_CommunicationSettings");
			}
		}
		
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
		/// Every address is accepted, so this launcher never filters by device.
		/// </summary>
		public bool Supported(string address)
		{
			return true;
		}
		
		/// <summary>
		/// Returns null when the arguments pass, otherwise a localized error; the "w" check runs
		/// first, so a missing or empty "w" is reported before any address problem.
		/// </summary>
		public string ValidateParam(Dictionary<string, string[]> args)
		{
			// will x address contain '-w' param? If yes, '-a' is requisite and required
			if(!(args.ContainsKey("w") && args["w"].Length > 0 && !String.IsNullOrEmpty(args["w"][0])))
				return String.Format(ResourceService.GetString("param_err_missing_required_param"), "w", Name);

			return Fenvevo.Core.CmdConsole.CmdConsole.ValidateAddress(args, Name);
		}
		
		/// <summary>
		/// Returns null on success and a localized message on failure; any exception is logged and
		/// becomes the generic operation error.
		/// </summary>
		public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
		{
			try
			{
				string address = null;

				if(args.ContainsKey("a"))
				{
					// Only the first value after "a" is used.
					string[] paths = args["a"];
					address = paths[0];
				}

				IPAddress ip;
				// A missing "a" leaves address null, which TryParse rejects, giving the
				// invalid-address message instead of an exception.
				if(!IPAddress.TryParse(address, out ip))
					return ResourceService.GetString("param_err_invalid_ip_address");

				if(string.IsNullOrEmpty(address))
					return ResourceService.GetString("param_err_invalid_ip_address");

				// An IP that maps to no known device gets the same invalid-address message.
				string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
				if(string.IsNullOrEmpty(deviceId))
					return ResourceService.GetString("param_err_invalid_ip_address");

				launchDialog(deviceId, appContext);

				return null;
			}
			catch (Exception ex)
			{
				logger.Error("CommunicationSettingsLauncher caught exception: ", ex);
				return string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
			}
		}
		
		// private functions
		/// <summary>
		/// Used to launch Dlg
		/// </summary>
		/// <param name="deviceId">the device serial number</param>
		/// <param name="appContext">LauncherAppContext instance</param>
		private static void launchDialog(string deviceId, LauncherAppContext appContext)
		{
			IWindowManager windowManager = WindowManager.Instance();
			// The key joins the dialog type and device ID, so each device has one settings dialog
			// to find again.
			string dialogKey = windowManager.GenerateKey(typeof(DeviceCommunicationSettingsDlg), deviceId);

			appContext.CloseSplashScreen();

			Form dlg = windowManager.GetDialogWindow(dialogKey);

			// show dialog box
			if (dlg != null)
			{
				dlg.Activate();
			}
			else
			{
				// When the limit is reached nothing is shown, yet Launch still returns null.
				if(!windowManager.IsMaximumWindowsOpened(
					typeof(DeviceCommunicationSettingsDlg)))
				{
					List<string> diskList = new List<string>(1);
					diskList.Add(deviceId);
					DeviceCommunicationSettingsDlg ip = new DeviceCommunicationSettingsDlg(deviceId);

					// Registering under the key lets a later launch for this device activate this
					// dialog instead of opening another.
					windowManager.SetDialogWindow(dialogKey, ip);
					windowManager.CenterFormTo(ip, WorkbenchForm.Instance);
					ip.Closed += appContext.OnFormClosed;
					ip.Shown += appContext.OnFormShown;
					appContext.FormCount += 1;
					
					ip.Show();
                }
			}

		}
	}
}
