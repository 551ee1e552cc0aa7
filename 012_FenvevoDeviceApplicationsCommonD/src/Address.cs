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
    }
}
