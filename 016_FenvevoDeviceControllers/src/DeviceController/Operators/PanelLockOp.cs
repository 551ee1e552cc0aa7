/*
 * Integer auto-load operator for the panel lock setting, with write, polling, admin and related
 * permissions. The constructor maps display labels to device codes. After base.init, init switches
 * the key from "kmConsoleDisableEx" to "prtConsoleDisable" when the logic type is AUTOLOAD.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Common;
using Fenvevo.Device.Common;
using Fenvevo.Device.Controllers.DeviceController.Types;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PanelLockOp : TemplateIntAutoLoadOp
    {
        public PanelLockOp()
            : base((int)ObjDeviceProptyID.prtUISetting,
            "kmConsoleDisableEx",
            (int)LogicTypes.AUTOLOAD,
            Permission_Field.PM_WRITE_PERMISSION | Permission_Field.PM_USER_POLLING | Permission_Field.PM_KNOW_BOOK | Permission_Field.PM_LOCAL_SETTING | Permission_Field.PM_ADMIN_PERMISSION)
        {
            // "Partial Lock" and "Partial lock 1" share code 1, and no label maps to 2.
            valuesMap = new Dictionary<string, int>();
            valuesMap.Add("Partial Lock", 1);
            valuesMap.Add("Partial lock 1", 1);
            valuesMap.Add("Unlock", 3);
            valuesMap.Add("Lock", 4);
            valuesMap.Add("Partial lock 2", 5);
            valuesMap.Add("Partial lock 3", 6);
        }

        public override int init(string modelName, int propID)
        {
            int retval = base.init(modelName, propID);
            // logicType is checked after base.init, so the key choice follows the logic type in
            // effect once initialisation is done.
            if (logicType == (int)LogicTypes.AUTOLOAD)
                SetKey("prtConsoleDisable");

            return retval;
        }
    }
}
