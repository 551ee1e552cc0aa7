/*
 * Power-off rule operator for the RAM disk rule type under property 5155.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PowerOffRuleRamDiskOp : BasePowerOffRuleOp
    {
        public PowerOffRuleRamDiskOp() :
            base(5155, (int)RuleType.RAMdisk) { }
    }
}
