/*
 * Starts a network discovery from a parameter hashtable and returns a string handle, which is then
 * used to stop it or check whether it is still active.
 */
using System.Collections;

namespace Fenvevo.Device.Services.SnmpDiscovery.Api {
    public interface SnmpDiscoveryService {
        string StartNetworkDiscovery(Hashtable discoveryParam);

        Hashtable GetDefaultAttrs();

        void StopNetworkDiscovery(string nethandle);

        bool IsDiscoveryActive(string nethandle);

        bool IsDiscoveryActive(Hashtable discoveryParam);
    }
}
