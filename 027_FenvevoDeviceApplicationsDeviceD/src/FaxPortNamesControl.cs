namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using System.Windows.Forms;

    /// <summary>
    /// The names of one fax port (DefaultWC3Alphard keeps one per port).
    /// </summary>
    public class FaxPortNamesControl : UserControl
    {
    }
}
