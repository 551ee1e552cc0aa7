/*
 * Plugs the device map module into the host's activation lifecycle. The only work it does is in
 * Initialize, which registers the module's string and image resources with ResourceService as
 * neutral resources so that later lookups by key resolve. Start and Stop do nothing, and Owner
 * only stores a value and notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using Fenvevo.Device.Applications.DeviceMap;
using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Device.Applications.DeviceMap.Resources;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Extension;
using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    internal sealed class Activator : IActivator
    {
        public event EventHandler OwnerChanged;
        private object pOwner;

        public Activator()
        {
        }

        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        public object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                // The event fires on every set, even when the new owner equals the old one; the
                // null check skips it when nothing is subscribed.
                pOwner = value;
                if (OwnerChanged != null)
                    OwnerChanged(this, new EventArgs());
            }
        }

        public void Initialize(Dictionary<String, String[]> args)
        {
            ResourceManager resResource = new ResourceManager(typeof(StringResource));
            ResourceService.RegisterNeutralStrings(resResource);
            ResourceManager resPics = new ResourceManager(typeof(ImageResource));
            ResourceService.RegisterNeutralImages(resPics);
        }

        public void Start(Dictionary<String, String[]> args)
        {
        }

        public void Stop(Dictionary<String, String[]> args)
        {
        }
    }
}
