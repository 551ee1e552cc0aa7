/*
 * Reads and writes the device's IPv4 address over SNMP, with the source chosen by logicType. In
 * MIB_II_And_SEH mode GetProperty tries ipAdEntAddr and falls back to sehAdEntAddr; in any other
 * mode it reads kmIpAddress. ToRequestResult returns the first string of the reply, with the
 * reply's sub-list as the result's Index. Writes go only to kmIpAddress, and only when logicType
 * is IP. cxDataArray is rebuilt on each call, and SendMessage fills the slot that ToRequestResult
 * then reads.
 */
using System;
using System.Net;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IPv4IPAddressOp : OperatorImpl
    {
        #region Fields
        /// <summary>
        /// Positions shared by keyArray and cxDataArray.
        /// </summary>
        private const int INDEX_MIBII = 0;
        private const int INDEX_SEH = 1;
        private const int INDEX_IP = 2;

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        #endregion

        #region Constructors
        public IPv4IPAddressOp()
        {
            this.propID = 5070;
            keyArray = new string[] { "ipAdEntAddr", "sehAdEntAddr", "kmIpAddress" };
        }

        #endregion

        #region OperatorImpl member

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (IsValid()) { }
            else { return null; }

            cxDataArray = new ContextData[keyArray.Length];

            RequestResult error = null;
            // In this mode the SEH key is tried only after the MIB-II request fails.
            if (this.logicType == ((int)IP_ADDRESS_RESOURCE.MIB_II_And_SEH))
            {
                error = SendMessage(INDEX_MIBII, (Hashtable)idparam, target, null);
                if (error == null)
                {
                    return ToRequestResult( INDEX_MIBII);
                }


                error = SendMessage(INDEX_SEH, (Hashtable)idparam, target, null);
                if (error == null)
                {
                    return ToRequestResult(INDEX_SEH);
                }

            }
            else
            {
                error = SendMessage(INDEX_IP, (Hashtable)idparam, target, null);
                if (error == null)
                {
                    return ToRequestResult( INDEX_IP);
                }
            }

            // When every attempted request fails, null is returned and the request errors are
            // dropped.
            return null;
        }

        private RequestResult ToRequestResult(int index)
        {
            RequestResult res;

            ArrayList indexes = cxDataArray[index].SubList ;
            string ipAddress = GetIPAddress(index);

            // A missing first string in the reply becomes an unexpected-response error.
            if (ipAddress != null)
            {
                res = new RequestResult(ipAddress);
                res.Index = indexes;
            }
            else
            {
                res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return res;

        }

        /// <summary>
        /// Virtual so a subclass can change how the address is taken from the reply slot.
        /// </summary>
        public virtual string GetIPAddress(int index)
        {
            return cxDataArray[index].getStringAt(0);
        }

        

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (IsValid()) { }
            else { return null; }

            if (this.isWritable) { }
            else { return new ErrorResult(Operator_Fields.OP_READ_ONLY); }

            // IPAddress.Parse throws FormatException for text that is not an address, so such
            // input leaves this method as an exception rather than an ErrorResult.
            if (value is String)
                IPAddress.Parse((string)value);
            else
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            cxDataArray = new ContextData[keyArray.Length];

            RequestResult error = null;

            // Any mode other than IP returns an unexpected-response error without sending
            // anything.
            if (this.logicType == ((int)IP_ADDRESS_RESOURCE.IP))
            {
                error = SendMessage(INDEX_IP, (Hashtable)idparam, target, value);
                if (error != null)
                {
                    return error;
                }

                // The result is built from the reply to the set request.
                return ToRequestResult(INDEX_IP);
            }
            else
            {
                error = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                return error;
            }
        }
        #endregion

        #region Private Methods - Messaging

        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, object value)
        {

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            if (value == null)
            {
                message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.MESSAGE_SET_SINGLE_KEY);

                // Index 1 is used in IP mode and 0 otherwise; SetProperty only reaches here in IP
                // mode.
                if (this.logicType == ((int)IP_ADDRESS_RESOURCE.IP))
                {
                    message.addIndex(1);
                }
                else
                {
                    message.addIndex(0);
                }
                
                message.setParameter(idparam);
                // The value is sent as an IPAddress object, not as the original string.
                message.Value = IPAddress.Parse(value.ToString()); ;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }

        #endregion Private Methods - Messaging
    }
}
