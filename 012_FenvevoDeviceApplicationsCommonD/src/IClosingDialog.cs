using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Implemented by dialogs that may show a message box when closing.
    /// </summary>
    public interface IClosingDialog
    {
        /// <summary>
        /// Флаг отображения окна MessageBox перед закрытием
        /// </summary>
        bool IsMessageBoxShowed { get; set; }
    }
}
