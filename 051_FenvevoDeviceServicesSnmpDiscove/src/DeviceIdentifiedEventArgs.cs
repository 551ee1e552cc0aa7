/*
 * Carries one SnmpDiscoveryData result as event arguments; the internal constructor sets it once
 * and DiscoveryData exposes it read-only.
 */
using System;
using Fenvevo.Device.Services.SnmpDiscovery.Api;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    class DeviceIdentifiedEventArgs : EventArgs
    {
        private readonly SnmpDiscoveryData discoveryData;

        internal DeviceIdentifiedEventArgs(SnmpDiscoveryData discoveryData)
        {
            this.discoveryData = discoveryData;
        }

        public SnmpDiscoveryData DiscoveryData
        {
            get { return discoveryData; }
        }
    }
}
