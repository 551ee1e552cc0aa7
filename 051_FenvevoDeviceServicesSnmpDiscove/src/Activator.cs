/*
 * Implements the IActivator lifecycle for SNMP discovery. Owner is a plain stored reference,
 * Initialize does nothing, and Stop calls SnmpDiscovery.StopAllNetworkDiscovery. Start builds an
 * SNMP target on the loopback address, looks up a device controller for it and reads property
 * 5100.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.Dns;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    internal sealed class Activator : IActivator
    {
        private object pOwner;

        public event EventHandler OwnerChanged;

        public Activator()
            : base()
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
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
        }

        public void Stop(Dictionary<string, string[]> args)
        {
            SnmpDiscovery.StopAllNetworkDiscovery();
        }

        public void Start(Dictionary<string, string[]> args)
        {
            // Any exception from building the target, getting the controller or reading the
            // property is caught and dropped, so Start returns normally.
            try
            {
                // EXRAXCTING SYSTEM INFO
                UdpAddress udpAdd = new UdpAddress("127.0.0.1");
                SnmpTarget target = new SnmpTarget(udpAdd);
                // The adaptor parameters come from the target's hashtable form, so the controller
                // is bound to the loopback target.
                IDeviceController controller = DeviceController.GetController("JALROVIK",
                    new AdaptorParams(target.ToHashtable()));

                controller.GetProperty(5100, null);

                AdaptorFactory adaptor = AdaptorFactory.Instance;
            }
            catch (Exception)
            {
            }
        }
    }
}
