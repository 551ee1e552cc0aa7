/*
 * Exposes the panel web browser setting (property 5120) as an integer switch mapped through
 * On1Off0Enum.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class InternetBrowserOp : TemplateIntOp
    {
        public InternetBrowserOp() : base(5120, "kmPanellwebBrowserSetting", 1, typeof(On1Off0Enum))
        {
        }
    }
}
