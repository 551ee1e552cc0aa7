/*
 * Declares integer property 5164 on key kmJobLogDisplaySetting with default device index 1,
 * showing 0 as "Hide all" and 1 as "Show all".
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class DisplayJobsLogOp : TemplateIntOp
    {
        public DisplayJobsLogOp()
            : base(5164, "kmJobLogDisplaySetting", 1)
        {
            Dictionary<int, string> it = new Dictionary<int, string>();

            it[0] = "Hide all";
            it[1] = "Show all";

            setValuesTable(it);
        }
    }
}
