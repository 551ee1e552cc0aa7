/*
 * Toolbar commands for the device module. They update the selected quick view, open the home page
 * of one selected device, refresh the selected devices, or show a fixed help topic from the
 * workbench help file. The home page command disables its own button when DeviceInfo is missing or
 * hidden, and does nothing unless exactly one device is selected.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceInfo
{
	/// <summary>
	/// Update the selected view
	/// </summary>
	public sealed class UpdateViewToolCommand : AbstractKMToolCommand
	{
	    /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{    
            WorkbenchForm.Instance.UpdateQuickView();        
        }
	}

    /// <summary>
	/// Open device's homepage with selected device
	/// </summary>
	public sealed class DeviceHomepageToolCommand : AbstractKMToolCommand
	{
	    /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{
            string sDeviceID;

            // When no visible DeviceInfo exists, the button is disabled and no page is opened.
            if (DeviceInfo.Instance == null || 
                !DeviceInfo.Instance.Visible)
            {
                ((ToolbarButton)ToolbarItem).Enabled = false;
                return;
            }

            // With zero or several devices selected, the command does nothing.
            if (DeviceInfo.Instance.SelectedDeviceCount == 1)
            {
                // Exceptions from opening the home page are only logged at debug level and do not
                // propagate out of Run.
                try
                {
                    sDeviceID = DeviceInfo.Instance.SelectedDeviceIds[0];
                    DeviceInfo.Instance.OpenHomePage(sDeviceID);
                }
                catch (Exception e)
                {
                    if (DeviceInfo.logger.IsDebugEnabled)
                        DeviceInfo.logger.Debug("DeviceInfo.DeviceHomePageMenuCommand", e);
                }
            }
        }
    }

    /// <summary>
	/// Refresh the selected devices
	/// </summary>
    public sealed class RefreshDeviceToolCommand : AbstractKMToolCommand
    {
        /// <summary>
        /// execute the command
        /// </summary>
        public override void Run()
        {
            // Only the current selection is refreshed, and the list is passed on unchanged.
            DeviceInfo.Instance.RefreshDevices(DeviceInfo.Instance.SelectedDeviceIds);
        }
    }

    /// <summary>
    /// Show the help content
    /// </summary>
    public sealed class HelpToolCommand : AbstractKMToolCommand
    {
        /// <summary>
        /// execute the command
        /// </summary>
        public override void Run()
        {
            // A new Form that is never shown serves only as the parent for Help.ShowHelp.
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();

            System.Windows.Forms.Help.ShowHelp(form,
                WorkbenchForm.Instance.HelpFilePath,
                System.Windows.Forms.HelpNavigator.Topic,
                "66248.html");
        }
    }
}
