namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    using System.Collections;
    using System.Collections.Generic;
    
    /// <summary>
    /// Delegate for Device Info Polling
    /// == Begin Device Conntroller Events and Delegates
    /// </summary>
    public delegate Hashtable DevicePollingDelegate(List<int> lstPollingId);   
}
