/*
 * Reads an IPv6 address over SNMP and returns it as text; the all-zero address comes back as an
 * empty string. GetProperty sends a GET with snmpIndex and then kmNetworkIndex. SendMessage keeps
 * the reply in cxData and returns an error only when the context has one. ToRequestResult then
 * turns the raw bytes of the first value into an IPAddress. Only GetProperty is overridden here.
 */
using System;
using Fenvevo.Core.Adaptors;
using System.Collections;
using System.Net;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IPv6AddressDHCPOp : OperatorImpl
    {
        private const int kmNetworkIndex = 1;
        private const int snmpIndex = 1; 
        private string key;
        private ContextData cxData = null;

        public IPv6AddressDHCPOp()
        {
            propID = 10032;
            key = "kmnetTcpipIpv6LinkStatefulAddress";
        }

        /// <summary>
        /// Specifies supported adaptor for operator
        /// </summary>
        /// <returns>"Snmp" value</returns>
        public override string[] GetAdaptorType() { return new string[] { "Snmp" }; }

        /// <summary>
        /// Get the IP Address
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(Object idparam)
        {
            if (!IsValid()) return null;

            RequestResult reqResult = SendMessage(kmNetworkIndex, idparam as Hashtable, target, null);
            return reqResult ?? ToRequestResult();
        }

        public RequestResult ToRequestResult()
        {
            // The string serves only as a presence check; the address itself is built from the raw
            // bytes.
            string val = cxData.getStringAt(0);
          
            if (val == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            var binary = cxData.getBytesAt(0);
            // Each element is cast to byte. The IPAddress constructor accepts 4 or 16 bytes and
            // throws for any other length.
            var bytesArray = binary.Select(x => (byte) x).ToList();

           var ipAddress = new IPAddress(bytesArray.ToArray()).ToString();
            // Sixteen zero bytes format as "::", which is returned as an empty string; any other
            // address is returned in its standard text form.
            return new RequestResult(ipAddress.Equals("::") ? string.Empty : ipAddress) {Index = cxData.SubList};
        }

        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, Object value)
        {
            // 1 - get param
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = key;
            // Index order matters: snmpIndex goes first, then the index argument.
            am.addIndex(snmpIndex);
            am.addIndex(index);

            if (value == null)
            {
                am.setType(AdaptorMessage.GET);
                am.setParameter(idparam);
            }
            else
            {
                am.setType(AdaptorMessage.SET);
                am.setParameter(idparam);
                am.Value = value;
            }

            cxData = context.sendMessage(adaptor, dt, am);

            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }

            return null;
        }
    }
}
