namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    using System.Collections;
    using System.Collections.Generic;
    
    /// <summary>
    /// Delegate for Load Property events
    /// == Begin Device Conntroller Events and Delegates
    /// </summary>
    public delegate Hashtable DeviceControllerDelegate(List<int> lstPropId);
}
