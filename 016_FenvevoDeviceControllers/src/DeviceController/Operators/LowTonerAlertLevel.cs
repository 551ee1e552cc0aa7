/*
 * Exposes property 0x141D through the key "LowTonerDetect" as an on/off value mapped by
 * On1Off0Enum; TemplateIntOp does all the work.
 */
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class LowTonerAlertLevel : TemplateIntOp
    {
        public LowTonerAlertLevel()
            : base(0x141D, "LowTonerDetect", 1, typeof(On1Off0Enum))
        {
        }

        public override RequestResult GetProperty(object idparam)
        {
            return base.GetProperty(idparam);
        }
    }
}
