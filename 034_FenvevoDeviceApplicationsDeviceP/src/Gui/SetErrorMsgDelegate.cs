namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    using System.Windows.Forms;
    
    /// <summary>
    /// Delegate for specify where an error msg should be visible
    /// </summary>
    public delegate void SetErrorMsgDelegate(Control ctrl, string sErrorMsg);
}
