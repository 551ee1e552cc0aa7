/*
 * Opens the stored-jobs dialog for a device that is addressed by IP. Supported turns a host name
 * into an IP, maps it to a device ID and model, and accepts only devices whose generation has
 * every FUJI_MALTA bit set and whose SUPPORT_STORED_JOB property contains "Yes". Launch reads the
 * address from the "a" argument, looks up the device ID and passes it to launchDialog. It returns
 * null on success or a localized error string on failure. launchDialog keeps one window per device
 * through the window manager: it restores the open window, or creates a new one while the window
 * limit allows.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Launcher;
using Fenvevo.Device.Controllers.DeviceStoredJobsController;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;
using log4net;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceStoredJobs.Gui;
using Fenvevo.Device.Applications.DeviceStoredJobs.Resources;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceStoredJobs
{
	public sealed class StoredJobsLauncher : ILauncher
	{
		#region Singleton Support
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		#endregion Singleton Support

		#region ILauncher Support
		private string name = "StoredJobs";
		private OperationType type;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string TranslatedName
		{
			get { return StringResource.title_popup_dialog; }
		}

		public OperationType Type
		{
			get { return type; }
			set { type = value; }
		}

		public bool Supported(string address)
		{
			// The address is replaced by its resolved IP before the device lookup, so host names
			// are accepted here.
			address = DeviceConnection.Instance.HostName2IpAddress(address);

			String deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);

			bool isValidId = !String.IsNullOrEmpty(deviceId);
			if (!isValidId) return false;
				
			String deviceModel = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
			DeviceGeneration deviceFMVType = PropertyControllerBase.GetDeviceGeneration(deviceModel);
			// isValidId becomes false only when the generation has all FUJI_MALTA bits set. Only
			// that case goes on to check the property; every other device falls through and
			// returns false.
			isValidId = string.Empty.Equals(deviceId) || DeviceGeneration.FUJI_MALTA != ( deviceFMVType & DeviceGeneration.FUJI_MALTA );
			if (!isValidId)
			{
				var isSupport = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_STORED_JOB");
				// This is a substring match, so any property value that contains "Yes" counts as
				// support.
				return !String.IsNullOrEmpty(isSupport) && isSupport.Contains("Yes");
			}
			return false;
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
				// Only the first value given for "a" is used, and a missing key leaves the address
				// null.
				if (args.ContainsKey("a"))
				{
					address = args["a"][0];
				}

				IPAddress ipAddress;
				// TryParse fails on null, so a missing address also returns the error here. Unlike
				// Supported, host names are not resolved and are rejected.
				if (!(IPAddress.TryParse(address, out ipAddress)))
				{
					return ResourceService.GetString("param_err_invalid_ip_address");
				}
				if (string.IsNullOrEmpty(address))
				{
					return ResourceService.GetString("param_err_invalid_ip_address");
				}
				string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
				if (string.IsNullOrEmpty(deviceId))
				{
					return ResourceService.GetString("param_err_invalid_ip_address");
				}
				launchDialog(deviceId, appContext);
			}
			catch (Exception e)
			{
				logger.Error("DocumentBoxLauncher caught exception: ", e);
				// Any exception is logged and reported as a localized message that names this
				// launcher.
				return String.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
			}
			// A null return tells the caller the launch succeeded.
			return null;
		}
		#endregion ILauncher Support

		static private void launchDialog(string deviceId, LauncherAppContext appContext)
		{
			//Close splashscreen
			appContext.CloseSplashScreen();

			IWindowManager manager = WindowManager.Instance();
			// The key combines the dialog type with the device ID, so each device gets at most one
			// dialog.
			String windowKey = manager.GenerateKey(typeof(Gui.DeviceStoredJobs), deviceId);
			//Check whether is there any opened dialog
			Form openedV4Window = manager.GetDialogWindow(windowKey);

			if (openedV4Window != null)
			{
				//If this window is minimized, RESTORE it
				if (openedV4Window.WindowState == FormWindowState.Minimized)
				{
					openedV4Window.WindowState = FormWindowState.Normal;
				}
				openedV4Window.Activate();
			}
			else
			{
				//Check allowed windows number
				if (!manager.IsMaximumWindowsOpened(typeof(Gui.DeviceStoredJobs)))
				{
					// If no controller can be created, no window opens, yet Launch still returns
					// null.
					IStoredJobsController controller = ControllerInitializer.CreateControllerByDeviceId(deviceId);
					if (controller != null)
					{
						var uicontroller = new UIController(controller, deviceId);
						Form form = uicontroller.Start(windowKey);
						if (form != null)
						{
							// The form is counted and its handlers attached only when Start returns one.
							appContext.FormCount++;
							form.Closed += appContext.OnFormClosed;
							form.Shown += appContext.OnFormShown;
						}
					}
				}
			}
		}
	}
}
