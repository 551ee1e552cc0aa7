/*
 * Exposes property 10147 as an integer on the snmpEnableAuthenTraps key at index 0, passing
 * AuthtrapEnum (ON = 1, OFF = 2) to TemplateIntOp as the value type.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region SNMPv1v2AuthTraps

    public class SNMPv1v2AuthTrapsOp : TemplateIntOp
    {
        private enum AuthtrapEnum { ON = 1, OFF = 2 }

        public SNMPv1v2AuthTrapsOp()
            : base(10147, "snmpEnableAuthenTraps", 0, typeof(AuthtrapEnum)) { }
    }

    #endregion
}
