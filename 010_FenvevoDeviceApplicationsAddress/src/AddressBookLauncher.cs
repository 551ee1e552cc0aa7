/*
 * Decides whether a device can use the address book tool and opens that tool's window for it.
 * Supported maps a host name to an IP address and then to a device id, and requires both a
 * matching model and a device property containing "Yes". Launch reads the address from the "a"
 * argument, resolves the device id and hands it to launchDialog. launchDialog requires an admin
 * login, then either brings back the window already open for that device or builds a new form. The
 * new form gets a controller and is registered with the window manager and the launcher context.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

using ICSharpCode.Core;

using log4net;

using Fenvevo.Core;
using Fenvevo.Core.CmdConsole;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Launcher;
using OperationType = Fenvevo.Core.Launcher.OperationType;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.AddressBook.Gui;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.AddressBook
{
	public sealed class AddressBookLauncher : ILauncher
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		
		private string name = "AddressBook";
		private OperationType type;
		
	    /// <summary>
	    /// Name of launcher
	    /// </summary>
	    public string Name 
	    { 
	        get { return name;} 
	        set { name = value; }
	    }
	    
	    /// <summary>
	    /// Translated name on GUI.
	    /// </summary>
	    public string TranslatedName 
	    { 
	    	// Every ampersand is stripped from the localized text before it is returned.
	    	get { return LocalizeManager.GetLocalized("tool_address_book").Replace("&", "");}
	    }
	    
	    /// <summary>
	    /// Type of operation, we have two options one is Command, another is GUI. 
	    /// </summary>
	    public OperationType Type 
	    { 
	    	get { return type; }
	    	set { type = value; }
	    }
	    
	    /// <summary>
	    /// Device / Model if Support Address Book service 
	    /// </summary>
	    public bool Supported(string address)
	    {
	    	string ipAddress = DeviceConnection.Instance.HostName2IpAddress(address);
	    	string deviceId = DeviceConnection.Instance.GetDeviceIDByIP(ipAddress);
	    	// Without a known device id no model properties can be read, so the device counts as
	    	// unsupported.
	    	if (string.IsNullOrEmpty(deviceId)) return false;
	    	
	    	string baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
	    	string modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
	    	
	    	// A match on either the base model name or the model name is enough to go on to the
	    	// property check.
	    	if (DeviceAddressBookController.CheckSupportedModel(baseModelName) 
	    	    || DeviceAddressBookController.CheckSupportedModel(modelName))
	    	{
	    		string supported = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_ADDRESS_BOOK");
	    		// This is a substring test, so a value such as "Yes" or "Yes, limited" passes,
	    		// while null or empty fails.
	    		return (!string.IsNullOrEmpty(supported) && supported.Contains("Yes"))?true:false;
	    	}
	    	else
	    	{
	    		return false;
	    	}
	    }
	    
		/// <summary>
		/// Match among launchers.
		/// </summary>
	    public string ValidateParam(Dictionary<string, string[]> args)
	    {
	        return CmdConsole.ValidateAddress(args, Name);
	    }
	    
	    /// <summary>
	    /// Launch main dialog of this tool.
	    /// </summary>
	    public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
	    {
	    	try 
	    	{
		        string ip_address = null;
		        // Only the first value given for "a" is used; if the key is absent, ip_address
		        // stays null and the next check rejects it.
		        if(args.ContainsKey("a")) 
		        {
		        	string[] args_ip = args["a"];
		        	ip_address = args_ip[0]; 
		        }
	
		        IPAddress parsedAddress;
		        if(ip_address==null || !IPAddress.TryParse(ip_address, out parsedAddress))
		            return ResourceService.GetString("param_err_invalid_ip_address");
		            
		        if(string.IsNullOrEmpty(ip_address))
		            return ResourceService.GetString("param_err_invalid_ip_address");
		            
		        string id_device = DeviceConnection.Instance.GetDeviceIDByIP(ip_address);
		        if(string.IsNullOrEmpty(id_device))
		            return ResourceService.GetString("param_err_invalid_ip_address");
	
		        // A null return means success, and any non-null string is an error message for the
		        // caller.
		        launchDialog(id_device, appContext);	
	            return null;	
	    	}
	        catch(Exception e) 
	        {
				logger.Error("AddressBookLauncher caught exception: ", e);
				// Every exception is logged and turned into a localized message naming this tool.
				return string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
	        }
	    }
	    
	    /// <summary>
	    /// Launch window's dialog.
	    /// </summary>
		private static void launchDialog(string id_device, LauncherAppContext appContext)
		{
			appContext.CloseSplashScreen();
			IWindowManager windowManager = WindowManager.Instance();
			
			// The splash screen is already closed at this point, so a failed admin login returns
			// with no window shown.
			if(!GuiCheckLogin.Login(id_device, GuiCheckLogin.LoginLevel.Admin)) return;
			
			// The key combines the form type with the device id, so each device has at most one
			// address book window.
			string key = windowManager.GenerateKey(typeof(AddressBookForm), id_device);
			Form window = windowManager.GetDialogWindow(key);
			if(window != null)
			{
				if(window.WindowState == FormWindowState.Minimized)
					window.WindowState = FormWindowState.Normal;
				
				window.Activate();
			}
			else 
			{
				// Once the window limit is reached, no new form is created and nothing is
				// reported.
				if(!windowManager.IsMaximumWindowsOpened(typeof(AddressBookForm)))
		        {
			        IDeviceAddressBookController controller = ControllerInitializer.CreateControllerByDeviceId(id_device);
					if(controller != null)
			        {
						
						AddressBookForm dialogInstance = new AddressBookForm(controller, id_device, key);
						// The form is registered before it is shown, so a later launch for the
						// same device finds it by key and reuses it.
						windowManager.SetDialogWindow(key, dialogInstance);
			        	
						windowManager.CenterFormTo(dialogInstance, WorkbenchForm.Instance);
						dialogInstance.Closed += new EventHandler(appContext.OnFormClosed);
						dialogInstance.Shown += new EventHandler(appContext.OnFormShown);
						
						// The count is raised and the close and show handlers are attached before
						// Show, so the context tracks this form from the moment it appears.
						appContext.FormCount ++;
						dialogInstance.Show();
			        }
		        }
			}
		}
	}
}
