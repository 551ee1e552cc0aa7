/*
 * Integer setting at SNMP index 1 whose writes always carry snmp-reset as false, creating the
 * parameter hashtable when the caller passes null.
 */
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PaperSizeGroupModeOp : TemplateIntOp
    {
        public PaperSizeGroupModeOp()
            : base(5410, "kcprtInputGroupMode", 1)
        {
            setSnmpIndex(1);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (idparam == null) idparam = new Hashtable();

            ((Hashtable)idparam)["snmp-reset"] = false;
            return base.SetProperty(idparam, value);
        }
    }
}
