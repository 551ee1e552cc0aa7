/*
 * Shows the device map as the workbench's content view and forwards the manager-view contract to
 * the DeviceMap singleton. Selection and counts are read from the map on every call. Refresh
 * commands pass the selected or all device ids to DeviceInfo's RefreshDevices.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
    /// <summary>The map view of the workbench's left tree: shows the device map of the devices in the list.</summary>
    public sealed class MapViewManagerView : DefaultManagerView
    {
        public override Control ContentView
        {
            get { return Gui.DeviceMap.Instance; }
            // Assignments are ignored, so the content view is always the DeviceMap instance.
            set { }
        }

        public override List<string> SelectedItemIds
        {
            get { return Gui.DeviceMap.Instance.SelectedDeviceIds; }
        }

        public override int SelectedItemCount
        {
            get { return Gui.DeviceMap.Instance.SelectedDeviceCount; }
        }

        public override int DisplayItemTotalCount
        {
            get { return Gui.DeviceMap.Instance.AllDeviceIds.Count; }
        }

        /// <summary>
        /// quickViewProperties is not read; selecting the view only shows the map and calls its
        /// ClickViewItem.
        /// </summary>
        public override void Select(Properties quickViewProperties)
        {
            Gui.DeviceMap.Instance.Visible = true;
            Gui.DeviceMap.Instance.ClickViewItem();
        }

        public override bool IsRefreshEnabled
        {
            // The Refresh and Remove from view commands are enabled when at least one device on
            // the map is selected; Refresh all is enabled when the map lists any device.
            get { return SelectedItemCount > 0; }
        }

        public override bool IsRefreshAllEnabled
        {
            get { return DisplayItemTotalCount > 0; }
        }

        public override bool IsRemoveFromViewEnabled
        {
            get { return SelectedItemCount > 0; }
        }

        public override void RefreshCommand()
        {
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(SelectedItemIds);
        }

        public override void RefreshAllCommand()
        {
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(Gui.DeviceMap.Instance.AllDeviceIds);
        }

        public override void RemoveFromViewCommand()
        {
            Gui.DeviceMap.Instance.RemoveDevicesFromView();
        }
    }
}
