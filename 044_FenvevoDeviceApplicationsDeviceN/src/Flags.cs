namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The certificate checks a wireless section's value list offers: MEX the four levels (expiration,
    /// host name, chain, revocation), MEKFP the three without revocation.
    /// </summary>
    public enum Flags
    {
        MEX,
        MEKFP,
    }
}
