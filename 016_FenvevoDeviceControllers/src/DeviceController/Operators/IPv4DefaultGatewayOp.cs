/*
 * Reads and writes a device's IPv4 default gateway over SNMP as property 5072. GetProperty picks
 * keys by logicType: type 1 queries the route next-hop keys at indexes 0 and 1, and any other type
 * queries the gateway key at index 2. SendMessage stores each reply in cxDataArray at its key's
 * index, and ToRequestResult turns that slot's first string into the result. SetProperty writes
 * only for logic type 5: it sends a SET through the same path and then reads the value back from
 * the stored reply. cxDataArray is recreated on each call, so each call sees only its own replies.
 */
using System;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using System.Collections;
using System.Net;
using log4net;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IPv4DefaultGatewayOp : OperatorImpl
    {
        /// <summary>
        /// These indexes select both the key in keyArray and the reply slot in cxDataArray, so they
        /// must match the key order set in the constructor.
        /// </summary>
        private const int INDEX_MIBII = 0;
        private const int INDEX_SEH = 1;
        private const int INDEX_GATEWAY = 2;
        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        public IPv4DefaultGatewayOp() 
        {
            this.propID = 5072;
            this.keyArray = new string[3] { "ipRouteNextHop", "sehRouteNextHop", "kmIpGateway" };
        }

        public override string[] GetAdaptorType()
        {
            return new string[1] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!this.IsValid())
            {
                return null;
            }
            // One slot per key (three), so every index constant has a slot for its reply.
            this.cxDataArray = new ContextData[this.keyArray.Length];

            RequestResult requestResult = null;

            if (this.logicType == 1)   // SESM
            {
                // A successful MIB-II query returns at once; the SEH key is tried only when this
                // query reports an error.
                requestResult = this.SendMessage(INDEX_MIBII, (Hashtable)idparam, this.target, null);
                if (requestResult == null)
                {
                    return this.ToRequestResult(INDEX_MIBII);
                }

                requestResult = this.SendMessage(INDEX_SEH, (Hashtable)idparam, this.target, null);
                if (requestResult == null)
                {
                    return this.ToRequestResult(INDEX_SEH);
                }
            }
            else
            {
                requestResult = this.SendMessage(INDEX_GATEWAY, (Hashtable)idparam, this.target, null);
                if (requestResult == null)
                {
                    return this.ToRequestResult(INDEX_GATEWAY);   // for all Direct LogicType
                } 
            }
            // Reached only when the last query tried reported an error; that ErrorResult is not
            // passed on, and the caller gets null.
            return null;
        }

        private RequestResult ToRequestResult(int index)
        {
            RequestResult res;

            // The reply's SubList becomes the result's Index, alongside the gateway string.
            ArrayList idx = cxDataArray[index].SubList;

            string result = GetDefaultGateway(index);

            if (result != null)
            {
                res = new RequestResult(result);
                res.Index = idx;

            }
            else
            {
                // No string at position 0 of the reply gives an unexpected-response error instead
                // of a null value.
                res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return res;
        }

        /// <summary>
        /// Virtual, so a subclass can change how the gateway is read from a stored reply, for
        /// example from another position.
        /// </summary>
        public virtual string GetDefaultGateway(int index)
        {
            return this.cxDataArray[index].getStringAt(0);
        }

        /// <summary>
        /// Returns null on success, or an ErrorResult wrapping the context's error. A null value
        /// means GET, with no row index added; a non-null value means SET.
        /// </summary>
        private ErrorResult SendMessage(int idx, Hashtable idparam, Target dt, object value)
        {
            AdaptorMessage adaptorMessage = AdaptorMessage.create(this.adaptor);
            adaptorMessage.Key = this.keyArray[idx];

            if (value == null)
            {
                adaptorMessage.setType(AdaptorMessage.GET);
                adaptorMessage.setParameter(idparam);
            }
            else
            {
                adaptorMessage.setType(AdaptorMessage.SET);
                if (this.logicType == 5)
                {
                    // the default route row 0 value is IPAddress.Any.
                    // so add 1, just for operate the row 1 value
                    adaptorMessage.addIndex(1);
                }
                else
                {
                    // All logic types other than 5 write to row 0.
                    adaptorMessage.addIndex(0);
                }
                adaptorMessage.setParameter(idparam);
                adaptorMessage.Value = IPAddress.Parse(value.ToString());
            }

            // The reply is stored even when an error follows, so the slot is always filled by this
            // call.
            this.cxDataArray[idx] = this.context.sendMessage(adaptor, dt, adaptorMessage);

            ErrorObject err = this.context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            else
            {
                return null;
            }
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!this.IsValid())
            {
                return null;
            }

            if (!(this.isWritable))
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if (value is String)
            {
                // Used only to validate: a string that is not an address, such as "abc", makes
                // IPAddress.Parse throw FormatException out of SetProperty before anything is
                // sent.
                IPAddress.Parse((string)value);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            this.cxDataArray = new ContextData[this.keyArray.Length];
            RequestResult requestResult = null;

            if (this.logicType == 5)    // Direct
            {
                requestResult = this.SendMessage(INDEX_GATEWAY, (Hashtable)idparam, this.target, value);
                if (requestResult != null)
                {
                    return requestResult;
                }

                // After a successful SET, the returned value is read from the SET reply's first
                // string.
                return ToRequestResult(INDEX_GATEWAY);
            }
            else    // should be impossible to reach here because setter assicated with SESM keys 'sehRouteNextHop' and 'ipRouteNextHop' is read only
            {                
                requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                return requestResult;
            }
        }
    }
}
