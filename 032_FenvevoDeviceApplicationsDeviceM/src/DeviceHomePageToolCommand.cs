/*
 * Opens the web home page of the one device selected on the device map. Run disables its toolbar
 * button when the map is missing or hidden, requires exactly one selection, looks up that device's
 * model through the DeviceInfo singleton and opens its page there; exceptions are only logged at
 * debug level.
 */
#region

using System;
using log4net;

using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;


#endregion

namespace Fenvevo.Device.Applications.DeviceMap
{
	/// <summary>
	/// 打开设备WEB页面
	/// </summary>
	public sealed class DeviceHomepageToolCommand : AbstractKMToolCommand
	{
		  
		public override void Run()
		{
			bool itemEnabled = Gui.DeviceMap.Instance != null
                && Gui.DeviceMap.Instance.Visible;
			if (!itemEnabled)
			{
				((ToolbarButton)base.ToolbarItem).Enabled = false;
				return;
			}
			
			// With zero or several devices selected it returns without changing the button.
			itemEnabled = Gui.DeviceMap.Instance.SelectedDeviceCount == 1; // only one row checked.
			if (!itemEnabled)
				return;
			try
			{
				string devID = Gui.DeviceMap.Instance.SelectedDeviceIds[0];

				string productName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(devID);

                if (productName != null)
                {
                    // These three models disable the button, but the page below still opens for
                    // this click.
                    if (productName.Equals("FS-1060DN")
                  || productName.Equals("FS-1025MFP")
                  || productName.Equals("FS-1125MFP"))
                    {
                        ((ToolbarButton)base.ToolbarItem).Enabled = false;
                    }
                }
				DeviceInfo.DeviceInfo.Instance.OpenHomePage(devID);


			}
            catch (Exception ex)
            {
                if (Gui.DeviceMap.logger.IsDebugEnabled)
                    Gui.DeviceMap.logger.Debug("DeviceMap.DeviceHomePageMenuCommand", ex);
            }

		}
	}
}
