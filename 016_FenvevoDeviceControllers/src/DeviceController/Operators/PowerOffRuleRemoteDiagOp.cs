/*
 * A power-off-rule operator that passes 5158 and 8 to BasePowerOffRuleOp and adds no members of
 * its own.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Logger;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class PowerOffRuleRemoteDiagOp : BasePowerOffRuleOp
    {
        public PowerOffRuleRemoteDiagOp()
            : base(5158,8)
        {
        }
    }
}
