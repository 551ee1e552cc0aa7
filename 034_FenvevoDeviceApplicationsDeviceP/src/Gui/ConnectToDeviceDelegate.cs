namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    using System.Collections;

    /// <summary>
    /// Delegate for connect button clicked event
    /// == Begin Device Conntroller Events and Delegates
    /// </summary>
    public delegate Hashtable ConnectToDeviceDelegate(string sDId);
}
