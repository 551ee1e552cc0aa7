/*
 * Defines integer scan property 6102, key kmscnDefaultDensityMode, whose raw values 1 and 2 are
 * shown as the labels Auto and Manual.
 */
using Fenvevo.Core.DevicePropertiesModel;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanExpOp : TemplateIntOp
    {
        public ScanExpOp():base(6102, "kmscnDefaultDensityMode", 3)
        {
            System.Collections.Generic.Dictionary<int, string> table = new System.Collections.Generic.Dictionary<int, string>();
            table[1] = "Auto";
            table[2] = "Manual";
            setValuesTable(table);
        }
    }
}
