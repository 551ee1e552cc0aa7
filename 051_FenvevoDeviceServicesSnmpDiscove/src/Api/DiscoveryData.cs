/*
 * Read-only view of one discovered item: three string identifiers, hashtables of target details
 * and search parameters, and an associated Target.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Services.SnmpDiscovery.Api {
    public interface DiscoveryData {
        string MOID { get; }

        string MOType { get; }

        string MOName { get; }

        Hashtable TargetInfo { get; }

        /// <summary>
        /// Get search parameter.
        /// </summary>
        /// <value>Search parameter.</value>
        Hashtable DiscoveryParam { get; }

        Target Target { get; }
    }
}
