using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Resources;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    /// <summary>
    /// Plug-in entry point: makes the module's strings (the menu texts, the profile values and
    /// the messages the windows read through ResourceService) findable.
    /// </summary>
    internal sealed class Activator : Fenvevo.Core.Extension.IActivator
    {
        private Object pOwner;

        public event EventHandler OwnerChanged;

        public Object Owner
        {
            get { return pOwner; }
            set
            {
                pOwner = value;
                if (OwnerChanged != null) OwnerChanged(this, new System.EventArgs());
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }
    }
}
