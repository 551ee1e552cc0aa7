/*
 * Decides whether a device, given by host name or IP address, supports the document box feature,
 * and opens its dialog. Supported resolves the address to a device ID, then checks the device's
 * document box flag and its base model. Launch takes the "a" argument, requires a parsable IP that
 * maps to a known device, and passes the device ID to launchDialog. Any exception during launch is
 * logged and turned into a localized error message.
 */
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Launcher;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using FlowController = Fenvevo.Device.Services.DeviceSettings.FlowController;
using ICSharpCode.Core;
using log4net;
using System;
using System.Collections.Generic;
using System.Net;

namespace Fenvevo.Device.Applications.DocumentBox
{
	public sealed class DocumentBoxLauncher : ILauncher
	{
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		private OperationType type = OperationType.OTUndef;
		private string name = "DocumentBox";

		#region ILauncherMembers
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

        public string TranslatedName
        {
            get
            {
                // Every ampersand is removed, so "&Document Box" becomes "Document Box".
                return LocalizeManager.GetLocalized("title_doc_box").Replace("&", "");
            }
        }

		public OperationType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

        public bool Supported(string address)
        {
            // Device IDs are looked up by IP, so a host name is converted to an IP address first.
            address = DeviceConnection.Instance.HostName2IpAddress(address);
            string deviceid = DeviceConnection.Instance.GetDeviceIDByIP(address);
            if (string.IsNullOrEmpty(deviceid))
            {
                return false;
            }
            string isSupportedDocHandling = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceid, "SUPPORT_DOCUMENT_BOX");
            string model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceid, "BASE_MODEL_NAME");
            bool isSupportedModel = DocumentBoxController.CheckSupportedModel(model);
            // The flag only has to contain "Yes", not equal it; a null or empty flag, or a model
            // the controller rejects, gives false.
            if (!string.IsNullOrEmpty(isSupportedDocHandling) && isSupportedDocHandling.Contains("Yes") && isSupportedModel)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Validate the command.
		/// </summary>
		/// <returns>null if OK, message for error</returns>
		public string ValidateParam(System.Collections.Generic.Dictionary<string, string[]> args)
		{
			return Fenvevo.Core.CmdConsole.CmdConsole.ValidateAddress(args, this.Name);
		}

		/// <summary>
		/// Launch
		/// </summary>
		public string Launch(System.Collections.Generic.Dictionary<string, string[]> args, LauncherAppContext appContext)
		{
			string errmsg;
			try
			{
				errmsg = null;
				string deviceIP = null;
				// Without an "a" key deviceIP stays null, and IPAddress.TryParse returns false for
				// null, so the invalid-address message is returned.
				if (args.ContainsKey("a"))
				{
					deviceIP = args["a"][0];
				}

				IPAddress ipAddr;
				if (!(IPAddress.TryParse(deviceIP, out ipAddr)))
					return ResourceService.GetString("param_err_invalid_ip_address");
					

				if (String.IsNullOrEmpty(deviceIP))
					return ResourceService.GetString("param_err_invalid_ip_address");

				// Unlike Supported, Launch does no host name lookup, so only a literal IP address
				// reaches this point.
				string deviceid = DeviceConnection.Instance.GetDeviceIDByIP(deviceIP);
				if (string.IsNullOrEmpty(deviceid))
					return ResourceService.GetString("param_err_invalid_ip_address");

				launchDialog(deviceid, appContext);
			}
			catch (Exception ex)
			{
				logger.Error("DocumentBoxLauncher caught exception: ", ex);
				// The translated name is inserted into the localized error format; on success
				// errmsg stays null.
				errmsg = String.Format(LocalizeManager.GetLocalized("error_in_operation"), this.TranslatedName);
			}

			return errmsg;
		}

		private static void launchDialog(string deviceId, LauncherAppContext appContext)
		{
			appContext.CloseSplashScreen();
			FlowController fController = new FlowController(deviceId);
			string isSupportedUserList = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_USER_LIST");
			// Admin login is required only when the property is exactly "Yes"; a failed login
			// returns before any form is created or counted.
			if (isSupportedUserList != null && isSupportedUserList == "Yes")
			{
				if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.Admin))
					return;
			}

			UIController UI = new UIController();
			UI.fController = fController;
			System.Windows.Forms.Form dlg = UI.Start();
			if (dlg != null)
			{
				// The form is counted and its handlers attached only when Start returns one.
				appContext.FormCount++;
				dlg.Closed += new EventHandler(appContext.OnFormClosed);
				dlg.Shown += new EventHandler(appContext.OnFormShown);
			}
		}
		#endregion
	}
}
