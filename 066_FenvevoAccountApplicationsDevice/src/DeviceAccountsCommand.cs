/*
 * Shows a modal device-accounts dialog for the first selected device. Run reads that device's
 * display name, IP address, host name and model from the shared AccountInfo instance. It wraps the
 * first four in a one-item list for a UIController, then passes the controller and model to the
 * dialog.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;


namespace Fenvevo.Account.Applications.DeviceAccounts
{
	public sealed class DeviceAccountsCommand : AbstractKMToolCommand
	{
	    
		public override void Run()
		{
            // Only the first selected id is used, so any other selected devices are ignored.
            String deviceId = AccountInfo.AccountInfo.Instance.SelectedIds[0];
            String displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
            String ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
            String hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME");
            String modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");

            System.Collections.Generic.List<DeviceContent> deviceContent = new System.Collections.Generic.List<DeviceContent>();
            deviceContent.Add(new DeviceContent(false, deviceId, displayName, ipAddress, hostName));
            // The controller receives null as its first argument and the single-device list.
            UIController controller = new UIController(null, deviceContent);
            
            DeviceAccounts.Gui.DeviceAccounts gui = new Gui.DeviceAccounts(controller, deviceId, modelName);
            // Close is called only when the dialog returns OK.
            if (gui.ShowDialog() == DialogResult.OK) gui.Close();            
		}
	}
}
