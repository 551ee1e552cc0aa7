/*
 * Power-off rule operator that passes 5153 and 1 to BasePowerOffRuleOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class PowerOffRuleUsbCableOp : BasePowerOffRuleOp
    {
        public PowerOffRuleUsbCableOp()
            :base(5153, 1)
        {
        }
    }
}
