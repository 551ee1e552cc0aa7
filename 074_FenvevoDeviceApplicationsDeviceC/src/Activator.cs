/*
 * Hooks the cloud-access application into the extension host. It keeps an owner object and raises
 * OwnerChanged each time the owner is replaced. Initialize registers the application's string
 * resources with the ResourceService.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using System.Resources;
using Fenvevo.Device.Applications.DeviceCloudAccess.Resources;
using ICSharpCode.Core;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using log4net.Layout;

namespace Fenvevo.Device.Applications.DeviceCloudAccess
{
    internal sealed class Activator : Fenvevo.Core.Extension.IActivator
    {
        private Object pOwner;

        public event EventHandler OwnerChanged;

        public Activator()
        {
        }

        /// <param name="pOwner"></param>
        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }

        public Object Owner
        {
            get
            {
                return pOwner;
            }

            set
            {
                pOwner = value;
                // Raised on every assignment, even when the new owner equals the old one; the null
                // check skips raising when nobody has subscribed.
                if (OwnerChanged != null) OwnerChanged(this, new System.EventArgs());
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // Adds this assembly's StringResource table to the ResourceService as neutral strings,
            // so it must run before lookups that need those strings.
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
