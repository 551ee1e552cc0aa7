/*
 * Reads the output page delivery orientation as a read-only list, with the integer-array template
 * mapping device values 3 and 4 to "Face up" and "Face down". GetProperty returns the base result
 * unchanged and only logs each value.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Device.Settings.Aspects;

    /// <summary>
    /// Operator (for some model) that gets the output orientation of the printer.
    /// </summary>
    /// <remarks>status-system</remarks>
    public class OutputOrientationOp : TemplateIntArrayOp
    {
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Constructor.
        /// </summary>
        public OutputOrientationOp()
            : base(5451, "prtOutputPageDeliveryOrientation", 1)
        {
            // Writes through this operator are refused.
            this.AllowSet = false;

            Dictionary<int, string> valuesTable = new Dictionary<int, string>();
            valuesTable[3] = "Face up";
            valuesTable[4] = "Face down";

            setValuesTable(valuesTable);
        }

        public override RequestResult GetProperty(object idparam)
        {
            RequestResult result = base.GetProperty(idparam);
            if (result != null
                && !result.isError()
                && result.VectorValue != null)
            {
                // The check skips building each log string when debug logging is off.
                if (logger.IsDebugEnabled)
                {
                    foreach (object inst in result.VectorValue) logger.Debug("Output.OutputOrientationOp.GetProperty() Value=" + inst.ToString());
                }
            }
            return result;
        }
    }
}
