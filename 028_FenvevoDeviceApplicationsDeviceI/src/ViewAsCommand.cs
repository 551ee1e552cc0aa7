using System;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfo
{
	/// <summary>
	/// Change device content view
	/// </summary>
	public sealed class ViewAsCommand : AbstractKMMenuCommand
	{
		/// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{
            // The menu item's ID selects the content view.
            DeviceInfo.Instance.ClickViewItem(MenuItem.ID);
            // The title is set from the manager view name only when no quick view is selected;
            // otherwise it is left unchanged.
            if (WorkbenchForm.Instance.SelectedQuickView == null) 
                WorkbenchForm.Instance.SetWorkbenchTitle(WorkbenchForm.Instance.ActiveManagerView.ViewName);
            WorkbenchForm.Instance.ShowContentView();
            WorkbenchForm.Instance.SetQuickViewChanged(true);
            DeviceInfo.Instance.UpdateToolbar();

        }
	}

    /// <summary>
    /// Refresh selected device
    /// </summary>
    public class RefreshDeviceCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// execute the command
        /// </summary>
        public override void Run()
        {
            DeviceInfo.Instance.RefreshDevices(DeviceInfo.Instance.SelectedDeviceIds);
        }
    }

    /// <summary>
    /// Refresh all devices in the view
    /// </summary>
    public class RefreshAllCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// execute the command
        /// </summary>
        public override void Run()
        {
            List<string> lsDevIds = DeviceInfo.Instance.ViewingDeviceIds;
            // Reverse works in place, so devices are refreshed in the opposite of their viewing
            // order.
            lsDevIds.Reverse();
            DeviceInfo.Instance.RefreshDevices(lsDevIds);
        }
    }

    /// <summary>
	/// Open device's homepage with selected device
	/// </summary>
	public sealed class DeviceHomePageMenuCommand : AbstractKMMenuCommand
	{
        /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{
            string sDeviceID;

            if (DeviceInfo.Instance == null || 
                !DeviceInfo.Instance.Visible)
            {
                // A missing or hidden device view disables the menu item instead of acting.
                MenuItem.Enabled = false;
                return;
            }

            // Only an exact single selection opens a page; failures are logged at debug level
            // only.
            if (DeviceInfo.Instance.SelectedDeviceCount == 1)
            {
                try
                {
                    sDeviceID = DeviceInfo.Instance.SelectedDeviceIds[0];
                    Fenvevo.Device.Applications.CommonDeviceProperties.CommonOperations.OpenDeviceHomePage(sDeviceID);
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
	/// Remove the selected device from the view
	/// </summary>
	public sealed class RemoveDeviceFromViewCommand : AbstractKMMenuCommand
	{
        /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{
            DeviceInfo.Instance.RemoveDevicesFromView();
        }
	}
    
    /// <summary>
	/// Permanently delete the selected devices from DB
	/// </summary>
	public sealed class DeleteDeviceFromDBCommand : AbstractKMMenuCommand
	{
	    /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{
            // The ids come from the workbench's active manager view, not from DeviceInfo.Instance
            // directly.
            DeviceInfo.Instance.DeleteDeviceFromDB(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds);
        }
	}
}
