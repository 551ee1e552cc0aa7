using System;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>A discovery run cannot go on (no SNMP adaptor, no socket).</summary>
    public class DiscoveryException : Exception
    {
        public DiscoveryException(string message) : base(message) { }

        public DiscoveryException(string message, Exception inner) : base(message, inner) { }
    }
}
