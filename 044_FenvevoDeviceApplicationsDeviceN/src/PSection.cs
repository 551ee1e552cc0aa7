namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The properties whose panels the NetWare basic section tags: each is the property id 048's
    /// NetwareBasicSectionEntBuilder gives the setting, in the builder's order.
    /// </summary>
    public enum PSection
    {
        NetwareBasicSection_PropNetWareProtocol = 5075,
        NetwareBasicSection_PropBinderyMode = 10072,
        NetwareBasicSection_PropFrameType = 10073,
        NetwareBasicSection_PropPrimaryFileServer = 10074,
        NetwareBasicSection_PropNdsTree = 10075,
        NetwareBasicSection_PropNdsContext = 10076,
    }
}
