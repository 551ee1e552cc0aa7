/*
 * Supplies 5173 and 9 to BasePowerOffRuleOp, which provides all the behaviour.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PowerOffRuleApplicationOp : BasePowerOffRuleOp
    {
        public PowerOffRuleApplicationOp()
            : base(5173, 9)
        {
        }
    }
}
