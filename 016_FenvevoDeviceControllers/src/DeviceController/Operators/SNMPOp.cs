/*
 * Reads the sysLocation string setting and trims each reply at its first null character. A
 * subclass reuses that handling under a different property ID.
 */
using Fenvevo.Core.CoreServices;
using System.Collections;
using Fenvevo.Core.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public  class SysLocationOp : TemplateStringOp
    {
        public SysLocationOp() : base(5002, "sysLocation", 0) { }

        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            ArrayList at_SubList;
            RequestResult rr;

            at_SubList = at.SubList;
            string stringValue = getStringValue(isSetOperation);
            // A null string becomes an OP_UNEXPECTED_RESPONSE error; otherwise "Lab\0\0x" is cut
            // to "Lab", and the reply's sub-list is kept as the result's index.
            if (stringValue != null)
            {
                // the response contains a null terminated string. We cut off the remaining chars.
                int stringEnd = stringValue.IndexOf('\0');
                if (stringEnd != -1)
                {
                    stringValue = stringValue.Substring(0, stringEnd);
                }

                rr = new RequestResult(stringValue);
                rr.Index = at_SubList;
            }
            else rr = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            return rr;
        }

        
    }

    public class SNMPv1v2SysLocationOp : SysLocationOp
    {
        public SNMPv1v2SysLocationOp()
        {
            // Only the property ID changes; the base constructor has already run with 5002.
            propID = 10145;
        }
    }
}
