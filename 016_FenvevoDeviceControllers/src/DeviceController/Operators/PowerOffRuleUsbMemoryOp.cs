/*
 * Supplies 5154 and 7 to BasePowerOffRuleOp, which provides all the behaviour.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PowerOffRuleUsbMemoryOp : BasePowerOffRuleOp
    {
        public PowerOffRuleUsbMemoryOp()
            : base(5154, 7)
        {
        }
    }
}
