/*
 * Provides the launcher entry for the device users dialog. Supported resolves an address to a
 * known device and asks that model's device controller whether user access privileges are
 * supported. Launch takes the device's IP from the "a" argument, maps it to a device ID and opens
 * the dialog once the splash screen is closed and a user-level login check passes. If a users
 * window for that device is already open, it is restored and activated. Otherwise a UI controller
 * is built from the device's model and primary connection credentials, and a new form is
 * registered, centred and shown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceUsers.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.CmdConsole;
	
namespace Fenvevo.Device.Applications.DeviceUsers
{

	public sealed class DeviceUsersLauncher : ILauncher
	{
#region NORMAL CONSTRUCTORS & DESTRUCTOR
		public DeviceUsersLauncher()
		{
		}
#endregion
		
#region ILauncher Members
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
				return LocalizeManager.GetLocalized("device_users");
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
		/// Returns true only when PDL_SUPPORT_USER_ACCESS_PRIV reads "yes" in any letter case. For
		/// example, "YES" gives true, while an error result leaves "no" and gives false; an unknown
		/// device returns false before any controller is asked.
		/// </summary>
		public bool Supported(string address)
		{
			// Host names are converted to an IP address first because the device ID lookup on the
			// next line is by IP.
			address = DeviceConnection.Instance.HostName2IpAddress(address);
			string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(address);
			if(string.IsNullOrEmpty(deviceId))
				return false;
			
			string modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME"); 
			string support_users = "no";
			IDeviceController controller = DeviceController.GetController(modelName, null);
			RequestResult result = (RequestResult)controller.GetProperty((int)DiscoveryParam.PDL_SUPPORT_USER_ACCESS_PRIV, null); 
			if(!result.isError())
				support_users = result.StringValue;
			logger.Debug("ValidateLogin(): supportUsers = "+support_users);
			return (support_users.ToLower() == "yes" ? true : false);
		}
		
		public string ValidateParam(Dictionary<string, string[]> args)
		{
			return CmdConsole.ValidateAddress(args, Name);
		}
		
		/// <summary>
		/// Returns null on success and a localized error message otherwise. Any exception is logged
		/// and turned into the "error_in_operation" text, formatted with the translated name.
		/// </summary>
		public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
		{	
			try
			{
				string ipaddress = null;
	            IPAddress ip;
	            
				if (args.ContainsKey("a")) {
					ipaddress = args["a"][0];
				}

	            // Only the first value of "a" is used, and it must parse as an IP address; unlike
	            // Supported, host names are not resolved here.
	            if (ipaddress == null || !IPAddress.TryParse(ipaddress, out ip)){
                    return ResourceService.GetString("param_err_invalid_ip_address");
                }
	            if (string.IsNullOrEmpty(ipaddress))
	               return ResourceService.GetString("param_err_invalid_ip_address");
	
	            string device = DeviceConnection.Instance.GetDeviceIDByIP(ipaddress);
	            if (string.IsNullOrEmpty(device)){
                    return ResourceService.GetString("param_err_invalid_ip_address");
                }
				launchDialog(device, appContext);
				return null;
			}
			catch (Exception ex)
			{
				logger.Error("DeviceUsersLauncher caught exception: ", ex);
				return string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
			}
		}
#endregion

#region Private Methods
		/// <summary>
		/// Returns without opening anything if the login check fails, if the window limit for this
		/// form type is reached, or if no controller is built.
		/// </summary>
		private static void launchDialog(string id_device, LauncherAppContext appContext)
		{
			IWindowManager wm = WindowManager.Instance();
			appContext.CloseSplashScreen();
			
			// Check Login password
			if(GuiCheckLogin.Login(id_device, GuiCheckLogin.LoginLevel.User) == false)
				return;
			
			// The key combines the form type and the device ID, so one users window is tracked per
			// device and a second launch for the same device brings that window forward.
			string key = wm.GenerateKey(typeof(DeviceUsers.Gui.DeviceUsers), id_device);
			Form guiWindow = wm.GetDialogWindow(key);
	      	if (guiWindow != null) {
		        if (guiWindow.WindowState == FormWindowState.Minimized)
		            guiWindow.WindowState = FormWindowState.Normal;
		        guiWindow.Activate();
	      	}
	      	else {
	      	    if (wm.IsMaximumWindowsOpened(typeof(DeviceUsers.Gui.DeviceUsers)))
	      	        return;

				UIController uiController = CreateControllerByDeviceId(id_device);
				if( uiController == null )
					return;
				DeviceUsers.Gui.DeviceUsers usersForm = new DeviceUsers.Gui.DeviceUsers(uiController, key);
				uiController.UsersForm = usersForm;

                ConnectionInfo cnInfo = DeviceConnection.Instance.GetPrimaryConnection(id_device);
                usersForm.DeviceInfo = string.Format("{0} ({1})", cnInfo.ModelName, cnInfo.IpAddress);
	
	          	// The form is registered under its key before it is shown, so later launches find
	          	// it through GetDialogWindow.
	          	wm.SetDialogWindow(key, usersForm);
	          	wm.CenterFormTo(usersForm, WorkbenchForm.Instance);
				usersForm.Closed += new System.EventHandler(appContext.OnFormClosed);
				usersForm.Shown += new System.EventHandler(appContext.OnFormShown);
				// The context's form count is raised once for each newly created form, alongside
				// the Closed and Shown handlers attached from the same context.
				appContext.FormCount++;
				usersForm.Show();
	      	}
		}
		
		/// <summary>
		/// The device generation comes from BASE_MODEL_NAME, falling back to MODEL_NAME when that
		/// is empty. The user controller itself is chosen by the model name stored on the primary
		/// connection and is given that connection's adaptor login and password.
		/// </summary>
		private static UIController CreateControllerByDeviceId(string device)
		{
			string modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "MODEL_NAME");
			string baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "BASE_MODEL_NAME");
			if(string.IsNullOrEmpty(baseModelName))
				baseModelName = modelName;
			
			UIController uiController = new UIController( true );
			uiController.DeviceGeneration = PropertyControllerBase.GetDeviceGeneration(baseModelName);
			List<string> deviceList = new List<string>();
			deviceList.Add(device);
			uiController.DeviceList = deviceList;
			
			ConnectionInfo cnInfo = DeviceConnection.Instance.GetPrimaryConnection(device);
	        AdaptorParams adaptorParams = cnInfo.GetAdaptorParams();
	        UserValue newLogin = new UserValue(adaptorParams.AdaptorLoginParams.UserAccessLogin, adaptorParams.AdaptorLoginParams.UserAccessPassword);
		      
			uiController.Controller = UserController.GetController(newLogin, adaptorParams, cnInfo.ModelName);
			UserController uc = uiController.Controller as UserController;
			// DeviceID is set only when the returned controller is a UserController; any other
			// controller type is used as returned.
			if(uc != null)
			    uc.DeviceID = device;
	
			uiController.MulstSetStyle = false;
			
			return uiController;
		}	
#endregion Private methods
		
#region PERSISTENT FIELDS
		/// <summary>
		/// This is the default launcher name, which is also passed to CmdConsole.ValidateAddress in
		/// ValidateParam.
		/// </summary>
		private string name = "Users";
		private OperationType type;
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
#endregion PERSISTENT FIELDS
	}
}
