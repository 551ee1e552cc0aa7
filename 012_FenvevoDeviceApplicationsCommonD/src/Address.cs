namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Kinds of address values that can be entered.
    /// </summary>
    public enum Address : int
    {
        Mask,
        IPv4,
        IPv6,
        /// <summary>044's wireless IPv6 boxes (address, DNS servers): an IPv6 address.</summary>
        IPv6BitMask = IPv6,
        /// <summary>044's wireless IPv4 boxes (address, DNS and WINS servers): an IPv4 address.</summary>
        Unicast = IPv4,
        /// <summary>044's wireless IPv4 subnet mask.</summary>
        SubnetMask = Mask,
        /// <summary>044's option NIC address boxes.</summary>
        Ipv4 = IPv4,
        Ipv6 = IPv6,
    }
}
