/*
 * Binds kmKeyboardLoginSetting to fixed numbers; all behaviour comes from TemplateIntAutoLoadOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class KeyboardLoginOp : TemplateIntAutoLoadOp
	{
        public KeyboardLoginOp()
            : base(6702, "kmKeyboardLoginSetting", 1, 2104363)
		{			
		}
	}
}
