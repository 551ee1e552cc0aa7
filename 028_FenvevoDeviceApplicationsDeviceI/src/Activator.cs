/*
 * Registers this module's string and image resources with ResourceService and subscribes to the
 * global primary-NIC-changed event. Whenever that event carries a device id, only that one device
 * is refreshed through the shared DeviceInfo instance. Owner is a plain stored value, and each set
 * of it raises OwnerChanged. Start and Stop do nothing, so all setup happens in Initialize.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Extension;

namespace Fenvevo.Device.Applications.DeviceInfo
{
    sealed class Activator : IActivator
    {
        #region IActivator Members
        /// <summary>
        /// Set by the constructor or by the Owner setter; only the Owner getter reads it.
        /// </summary>
        private object pOwner;
        public event System.EventHandler OwnerChanged;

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
                pOwner = value;
                // Raised on every set, even when the new value equals the old one; the null check
                // skips the call when no handler is attached.
                if (OwnerChanged != null) OwnerChanged(this, new System.EventArgs());
            }
        }

        #endregion

        public void Initialize(Dictionary<string, string[]> args)
        {
            // The string table and the image table are registered as neutral resources, so
            // ResourceService can look up this module's texts and images.
            ResourceManager rm = new ResourceManager(typeof(Resources.StringResource));
            ResourceService.RegisterNeutralStrings(rm);
            ResourceManager irm = new ResourceManager(typeof(Resources.ImageResource));
            ResourceService.RegisterNeutralImages(irm);

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // The handler is static, so it uses no state of this Activator instance.
            eventManager.AddHandler("PRIMARY_NIC_CHANGED_EVENT", new GlobalEventHandler(PrimaryNicChanged));

        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Stop(System.Collections.Generic.Dictionary<string, string[]> args)
        {
        }

        static private void PrimaryNicChanged(object sender, GlobalEventArgs e)
        {
            // Any other EventType reaching this handler is ignored.
            if (e.EventType == "PRIMARY_NIC_CHANGED_EVENT")
            {
                IDictionary evtProps = e.GetProperties();
                string key = "device-id";

                // Nothing is refreshed if the properties are null, lack the "device-id" key, or
                // hold a value that is not a string.
                if (evtProps != null && evtProps.Contains(key))
                {
                    string sDevId = evtProps[key] as string;

                    if (sDevId != null)
                    {
                        // RefreshDevices takes a list, so the single id is wrapped in a one-item
                        // list.
                        List<string> lsDevIds = new List<string>();
                        lsDevIds.Add(sDevId);
                        DeviceInfo.Instance.RefreshDevices(lsDevIds);
                    }
                }
            }
        }
    }
}
