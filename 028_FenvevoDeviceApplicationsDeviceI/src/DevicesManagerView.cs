/*
 * Adapts the shared DeviceInfo singleton to the workbench's DefaultManagerView contract, with most
 * members forwarding straight to DeviceInfo.Instance. Select records this view as DeviceInfo's
 * active manager view before showing the chosen quick view. Cut, Copy, Paste and EnablePaste first
 * check DeviceInfo.Inited and do nothing, or return false, before initialization. Quick views are
 * built and updated from DeviceInfo's view properties, deleting one just returns true, and drops
 * are accepted only on target ids starting with "Device|".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfo
{
    /// <summary>
    /// Devices manager view.
    /// </summary>
    public sealed class DevicesManagerView : DefaultManagerView
    {
        /// <summary>
        /// The setter discards its value; the content view is always the one DeviceInfo currently
        /// holds.
        /// </summary>
        public override Control ContentView 
        {
            get
            {
                return DeviceInfo.Instance.CurContentView;
            }
            set { }
        }

        public override List<string> SelectedItemIds 
        {
            get 
            { 
                return DeviceInfo.Instance.SelectedDeviceIds; 
            }
        }

        public override int SelectedItemCount
        {
            get 
            {
                return DeviceInfo.Instance.SelectedDeviceCount;
            }
        }

        public override string DisplaySearchCriteria
        {
            get 
            {
                return DeviceInfo.Instance.DisplaySearchCriteria;
            }
        }

        public override string SearchCriteria
        {
            get
            {
                return DeviceInfo.Instance.SearchCriteria;
            }
        }

        public override string DisplayItemsCriteria
        {
            get
            {
                return DeviceInfo.Instance.DisplayDevicesCriteria;
            }
        }

        public override string QuickSearchCriteria
        {
            get
            {
                return DeviceInfo.Instance.QuickSearchCriteria;
            }
        }

        public override string QuickSearchText
        {
            get
            {
                return DeviceInfo.Instance.QuickSearchText;
            }
        }

        public override int DisplayItemTotalCount
        {
            get
            {
                return DeviceInfo.Instance.DisplayDeviceTotalCount;
            }
        }

        public override void SelectAll()
        {
            DeviceInfo.Instance.SelectAll();
        }

        public override void Cut()
        {
            // Returns silently until DeviceInfo is initialised, so no clipboard action reaches an
            // uninitialised instance.
            if (!DeviceInfo.Inited) return;
            DeviceInfo.Instance.Cut();
        }

        public override void Paste()
        {
            if (!DeviceInfo.Inited) return;
            DeviceInfo.Instance.Paste();
        }

        public override void Copy()
        {
            if (!DeviceInfo.Inited) return;
            DeviceInfo.Instance.Copy();
        }

        public override bool EnablePaste
        {
            get
            {
                // Paste is reported as unavailable until DeviceInfo is initialised.
                if (!DeviceInfo.Inited) return false;
                return DeviceInfo.Instance.EnablePaste;
            }
            
        }

        public override void FocusQuickSearch()
        {
            DeviceInfo.Instance.FocusQuickSearch();
        }

        public override void Select(Properties quickViewProperties)
        {
            // Assigned first, so that _Show runs with this view already registered as the active
            // one.
            DeviceInfo.Instance.ActiveManagerView = this;
            DeviceInfo.Instance._Show(quickViewProperties);
        }

        public override Properties AddQuickView(int nQVType)
        {
            // Passes true here and false in UpdateQuickView; what the flag selects is decided
            // inside GetViewProperties.
            return DeviceInfo.Instance.GetViewProperties(nQVType, true);
        }

        public override bool DeleteQuickView(Properties quickViewProperties)
        {
            // Always reports success without consulting DeviceInfo.
            return true;
        }

        public override Properties UpdateQuickView(int nQVType)
        {
            Properties properties = DeviceInfo.Instance.GetViewProperties(nQVType, false);
            // Adds a Type entry with the type number as a string when it is missing, so nQVType 2
            // gives "2"; an existing Type value is kept.
            if(!properties.Contains("Type")) properties["Type"]=(""+nQVType);
            return properties;
        }

        public override void Search(string sSearchCriteria)
        {
            DeviceInfo.Instance.Search(sSearchCriteria);
        }

        public override void UpdateToolbar()
        {
            DeviceInfo.Instance.UpdateToolbar();
        }

        public override void AddItemsToQV(QuickView qv)
        {
            DeviceInfo.Instance.AddItemToQV(qv);
        }

        public override bool SupportDrop(string targetViewId)
        {
            // Case-sensitive prefix test: "Device|abc" accepts a drop, while "device|abc" or any
            // other id does not.
            return targetViewId.StartsWith("Device|");
        }

        public override Image ManualViewImage
        {
            get
            {
                // Manual and default views share the same device image; only dynamic views use
                // dynamic_device.
                return Resources.ImageResource.device;
            }
        }

        public override Image DynamicViewImage
        {
            get
            {
                return Resources.ImageResource.dynamic_device;
            }
        }

        public override Image DefaultViewImage
        {
            get
            {
                return Resources.ImageResource.device;
            }
        }

        public override bool IsRefreshEnabled
        {
            get
            {
                return DeviceInfo.Instance.IsRefreshEnabled;
            }
        }

        public override void RefreshCommand()
        {
            DeviceInfo.Instance.RefreshCommand();
        }

        public override bool IsRefreshAllEnabled
        {
            get
            {
                return DeviceInfo.Instance.IsRefreshAllEnabled;
            }
        }

        public override void RefreshAllCommand()
        {
            DeviceInfo.Instance.RefreshAllCommand();
        }

        public override bool IsRemoveFromViewEnabled
        {
            get
            {
                return DeviceInfo.Instance.IsRemoveFromViewEnabled;
            }
        }

        public override void RemoveFromViewCommand()
        {
            DeviceInfo.Instance.RemoveFromViewCommand();
        }
    }
}
