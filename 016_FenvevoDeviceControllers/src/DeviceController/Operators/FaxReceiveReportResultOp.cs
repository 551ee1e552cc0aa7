using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Result report setting whose device labels are mapped to the keys Off=1, On=2, Error=3 by
    /// prefix.
    /// </summary>
    public class FaxReceiveReportResultOp:TemplateIntAutoLoadOp
    {
        private Dictionary<int, string> values;

        public FaxReceiveReportResultOp() : base(6214, "kmFaxRxResultReportEnable", 4, 2104228)
        {
            values = new Dictionary<int, string>();
            values[1] = "Off";
            values[2] = "On";
            values[3] = "Error";
        }

        /// <summary>
        /// A label beginning with "Off", "On" or "Error" becomes its key; anything else is passed
        /// through unchanged, as is a value that is no string (a key).
        /// </summary>
        protected override void parseSetValue(ref object o)
        {
            string value = o as string;

            foreach (KeyValuePair<int, string> p in values)
            {
                if (value != null && value.StartsWith(p.Value))
                {
                    o = p.Key;
                    break;
                }
            }
        }

        /// <summary>
        /// The device value is shown as the table label of the key whose name prefixes it; when
        /// none match the raw integer is returned.
        /// </summary>
        protected override object convertGetValue(int val)
        {
            object res = null;
            string valueName = valuesTable[val];
            
            foreach (KeyValuePair<int, string> p in values)
            {
                if (valueName.StartsWith(p.Value))
                {
                    res = valuesTable[p.Key];
                    break;
                }
            }

            return res ?? val;
        }
    }
}
