using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The ErrorProvider of the value checkers; it never blinks.
    /// </summary>
    public class ErrorProviderFixed : ErrorProvider
    {
        public ErrorProviderFixed()
        {
            BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }
    }
}
