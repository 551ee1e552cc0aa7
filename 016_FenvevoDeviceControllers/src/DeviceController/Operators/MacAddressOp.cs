/*
 * Reads ifPhysAddress with one SNMP GET using the caller's parameters. It returns the first row
 * that holds any bytes, formatted as hex. An adaptor error becomes an ErrorResult, and a response
 * with no non-empty row becomes an unexpected-response error.
 */
using System.Collections;
using System.Text;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reads the device's MAC address: the first interface of ifPhysAddress with an address,
    /// as upper-case hex digits without separators ("00C0EE123456").
    /// </summary>
    public class MacAddressOp : OperatorImpl
    {
        private string key = null;

        public MacAddressOp()
        {
            propID = DeviceProperty.DEV_MACADDRESS;
            key = "ifPhysAddress";
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.setParameter((Hashtable)idparam);

            ContextData cxData = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            // Rows are tried in the order the context returned them. Rows with zero-length
            // addresses are skipped.
            for (int i = 0; i < cxData.Count; i++)
            {
                sbyte[] address = cxData.getBytesAt(i);
                if (address.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (sbyte b in address)
                    {
                        // Casting to byte reads each value as 0–255, so -64 becomes "C0", and
                        // every byte gives exactly two digits.
                        sb.Append(((byte)b).ToString("X2"));
                    }
                    return new RequestResult(sb.ToString());
                }
            }
            // This is reached both when the column has no rows and when every row is empty.
            return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
        }
    }
}
