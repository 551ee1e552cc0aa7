namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The protocols whose on/off panels the eSCL and LLTD sections tag: each is the property id
    /// 048's builders give the protocol (ESCLSectionEntBuilder, LltdSectionEntBuilder).
    /// </summary>
    public enum PROTOCOL
    {
        LLTD = 10360,
        ESCL = 10375,
        ESCLSSL = 10376,
    }
}
