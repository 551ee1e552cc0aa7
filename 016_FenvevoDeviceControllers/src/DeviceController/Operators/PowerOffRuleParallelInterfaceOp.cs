/*
 * Declares property 0x142B and passes 6 as the second constructor argument; all behaviour comes
 * from BasePowerOffRuleOp.
 */
using log4net;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PowerOffRuleParallelInterfaceOp : BasePowerOffRuleOp
    {
        public PowerOffRuleParallelInterfaceOp()
            : base(0x142B, 6)
        {
        }
    }
}
