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
    }
}
