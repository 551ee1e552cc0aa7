using Fenvevo.Core.Adaptors;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Device.Settings.Aspects;

    /// <summary>
    /// Operator that gets the high compression PDF scan support.
    /// </summary>
    public class ScanHcpdSupportOp : TemplateIntOp
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ScanHcpdSupportOp()
            : base(6127, "kmscnHighCompPDFsupport", 3)
		{
            // Device value 1 maps to "No" and 2 to "Yes".
            Dictionary<int, string> valuesTable = new Dictionary<int, string>();
            valuesTable[1] = "No";
            valuesTable[2] = "Yes";
            setValuesTable(valuesTable);
        }
    }
}
