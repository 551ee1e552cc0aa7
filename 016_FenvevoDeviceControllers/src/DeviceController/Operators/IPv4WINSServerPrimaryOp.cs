/*
 * Reads and writes one IPv4 address over SNMP, using the key set in the constructor and index 1.
 * Both Get and Set go through SendMessage, which stores the adaptor reply in cxData and returns an
 * error result only when the context reports one. Otherwise ToRequestResult builds the result from
 * the first string in cxData. Set accepts only strings that IPAddress.TryParse accepts.
 */
using System;
using Fenvevo.Core.Adaptors;
using System.Net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
// info about OperatorImpl class see in OperatorImpl.cs
{
    public class IPv4WINSServerPrimaryOp : OperatorImpl
    {
        private const int INDEX_WINSPRIMARY = 1;
        private string key      = null;
        /// <summary>
        /// Holds the reply of the last SendMessage; ToRequestResult reads it, so it must run only
        /// after a send.
        /// </summary>
        private ContextData cxData = null;


        public IPv4WINSServerPrimaryOp()
        {
            propID = 10015;
            key = "kmWinsPrimary";
        }

        public override string[] GetAdaptorType() { return new string[] { "Snmp" }; }

        public override RequestResult GetProperty(Object idparam)
        {
            // When IsValid fails, the caller gets null rather than an error result.
            if (! IsValid()) return null;

            RequestResult reqResult = SendMessage(INDEX_WINSPRIMARY, idparam as Hashtable, target, null);
            return reqResult ?? ToRequestResult();
        }

        public override RequestResult SetProperty(Object idparam, Object value)
        {
            IPAddress ipaddr = null;

            if (! IsValid()) return null;
            if (!isWritable) 
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            // Non-strings and text such as "abc" are rejected before sending. IPv6 text such as
            // "::1" also parses and goes on to be sent.
            if (!(value is string) || !IPAddress.TryParse(value as string, out ipaddr)) 
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			
			RequestResult reqResult = SendMessage(INDEX_WINSPRIMARY, idparam as Hashtable, target, ipaddr);
			return reqResult ?? ToRequestResult();
        }

        public RequestResult ToRequestResult()
        {
            string val = cxData.getStringAt(0);
            if( val == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			
            return new RequestResult(val) {Index = cxData.SubList};
        }

        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, Object value)
        {
            // 1 - get param
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = key;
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
                // The value's text is parsed again to send an IPAddress; SetProperty has already
                // checked that it parses.
                am.Value = IPAddress.Parse(value.ToString());
            }
			
			cxData = context.sendMessage(adaptor, dt, am);
			
			ErrorObject error = context.getError();
			if (error.Error) 
			{
				return new ErrorResult(error);
			}
			
			// Null means success, and callers then build the result from cxData.
			return null;
        }
    }
}
