namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The properties whose panels the RESTful section tags: the property ids 048's
    /// RESTfulSectionEntBuilder gives its two visible settings.
    /// </summary>
    public enum PropertyIds
    {
        RESTSettings = 60231,
        RESTUserSettings = 60232,
    }
}
