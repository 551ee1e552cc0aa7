/*
 * Menu commands whose Run methods forward one user action each to the shared DeviceMap.Instance,
 * sometimes paired with DeviceInfo.Instance for device-level work. Commands that act on devices
 * read the map's selected or all device IDs and pass them to DeviceInfo to refresh, delete or open
 * a home page. The rest change the map's zoom, background or visibility. Only
 * DeviceHomePageMenuCommand checks the map singleton for null before using it.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceMap
{
    using DeviceMap = Fenvevo.Device.Applications.DeviceMap.Gui.DeviceMap;

    public sealed class ViewAsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.Visible = true;
            WorkbenchForm.Instance.SetQuickViewChanged(true);
            DeviceMap.Instance.ClickViewItem();
            // With no quick view selected, the title falls back to the active manager view's name,
            // so ActiveManagerView must be set here.
            if (WorkbenchForm.Instance.SelectedQuickView == null)
                WorkbenchForm.Instance.SetWorkbenchTitle(WorkbenchForm.Instance.ActiveManagerView.ViewName);
            WorkbenchForm.Instance.ShowContentView();
        }
    }

    public sealed class ImportMapBGMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            using (ImportBackgroundDlg dlg = new ImportBackgroundDlg())
            {
                if( dlg.ShowDialog() == DialogResult.OK)
                {    
                    // The chosen file goes through SaveMapBackground first, and the string it
                    // returns, not the dialog's path, becomes the background; cancelling leaves
                    // the background unchanged.
                    string newBackground = DeviceMap.Instance.SaveMapBackground(dlg.BackgroundFileFullPath);
                    DeviceMap.Instance.Background = newBackground;
                }
            }
        }
    }

    public sealed class ClearMapBGMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.Background = null;
        }

    }

    public class ZoomInMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomIn();
        }
    }
    public class ZoomOutMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomOut();
        }
    }
    public class ZoomToFitMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomToFit();
        }
    }
    public sealed class DeviceHomePageMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // A missing or hidden map disables this menu item, and nothing in this method enables
            // it again.
            if (DeviceMap.Instance == null || !DeviceMap.Instance.Visible)
            {
                this.MenuItem.Enabled = false;
                return;
            }
            // A home page opens only for exactly one device; zero or several selected is a silent
            // no-op.
            if (DeviceMap.Instance.SelectedDeviceCount != 1)
            {
                return;
            }
            try
            {
                string deviceId = DeviceMap.Instance.SelectedDeviceIds[0];
                DeviceInfo.DeviceInfo.Instance.OpenHomePage(deviceId);
            }
            catch (System.Exception e)
            {
                // Failures while reading the selection or opening the page are only logged at
                // debug level, never shown to the user.
                DeviceMap.logger.Debug("DeviceMap.DeviceHomePageMenuCommand", e);
            }
        }
    }

    public sealed class RemoveDeviceFromViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.RemoveDevicesFromView();
        }
    }
    public sealed class DeleteDeviceFromDBCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceInfo.DeviceInfo.Instance.DeleteDeviceFromDB(DeviceMap.Instance.SelectedDeviceIds);
        }
    }
    public class RefreshDeviceMapCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(DeviceMap.Instance.SelectedDeviceIds);
        }
    }

    public class RefreshAllDeviceMapCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Unlike RefreshDeviceMapCommand, this refreshes every device on the map, not just the
            // selection.
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(DeviceMap.Instance.AllDeviceIds);
        }
    }

    public class ZoomTo50PercentsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // The fixed-zoom commands differ only in the number passed to ZoomToNumber.
            DeviceMap.Instance.ZoomToNumber(50);
        }
    }

    public class ZoomTo100PercentsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomToNumber(100);
        }
    }

    public class ZoomTo200PercentsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomToNumber(200);
        }
    }

    public class ZoomTo300PercentsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceMap.Instance.ZoomToNumber(300);
        }
    }
}
