/*
 * Reads the printer status of device printer 1 with a single SNMP get and maps the Host Resources
 * MIB hrPrinterStatus value to one of four status strings. Any failure of the request or the reply
 * gives null instead of a status.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.HyPASController.Operators
{
    /// <summary>The printer's status from the Host Resources MIB (hrPrinterStatus of printer 1).</summary>
    internal class StatusOp : BaseOperator
    {
        public const string READY = "Ready";
        public const string PRINTING = "Printing";
        public const string WARMING_UP = "Warming Up";
        public const string ERROR = "Error";

        public StatusOp(Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
        }

        /// <summary>null when the device does not answer.</summary>
        public string GetStatus()
        {
            // Appending ".1" selects the row of printer 1 in the status column that PRINTER_STATUS
            // names.
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, mibDictionary[PRINTER_STATUS] + ".1");
            // A failed operation, an SNMP error status, an empty reply and a missing value all
            // return null.
            if (data.OpStatus != SnmpWrapper.OperationStatus.Success || data.ErrorStatus != SnmpWrapper.ERR_NOERROR || data.Count == 0 || data.ToValue(0) == null)
                return null;
            switch ((int)data.ToValue(0).Num)
            {
                // hrPrinterStatus idle (3) is reported as Ready. Other values outside 3 to 5, such
                // as unknown (2), fall through to Error.
                case 3: return READY;
                case 4: return PRINTING;
                case 5: return WARMING_UP;
                default: return ERROR;
            }
        }
    }
}
