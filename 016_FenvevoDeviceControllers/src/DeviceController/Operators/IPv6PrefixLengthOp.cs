/*
 * Reads and writes an integer setting over SNMP under one fixed key and index 0, built on
 * TemplateIntOp. GetProperty sends its own GET through the private SendMessage, which stores the
 * reply in the inherited at field and returns an error only when the context reports one. It then
 * builds the value with toRequestResult. SetProperty translates the value first, rejects a null
 * translation, and sends through the inherited sendMessage.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Get the IPv6 Manual Configured address prefix
    /// </summary>
    public class IPv6PrefixLengthOp : TemplateIntOp
    {
        //defines the indexes in storage to the value defined in the context info.
        const int kmNetworkIndex = 0;
        const string key = "kmnetTcpipIpv6ManualAddressPrefix";

        public IPv6PrefixLengthOp()
            : base( 10030, key, kmNetworkIndex ) { }

        /// <summary>
        /// Get the prefix length
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(Object idparam)
        {
            // When IsValid fails, GetProperty returns null, while SetProperty returns
            // OP_NOT_SUPPORTED.
            if (IsValid())
            {
                RequestResult reqResult = null;
                reqResult = SendMessage(idparam as Hashtable, target, null);

                if (reqResult != null) return reqResult;

                return toRequestResult(false);
            }

            return null;
        }
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (! IsValid()) 
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // A value that translates to null is rejected as OP_INVALID_PARAMETER before anything
            // is sent.
            value = translateSetValue(value);
            if (value == null) 
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            RequestResult result = sendMessage(idparam, target, value);

            if (result != null) 
                return result;

            return toRequestResult(true);
        }

        private RequestResult SendMessage(Hashtable idparam, Target dt, Object value)
        {
            // 1 - get param
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = key;
            am.setParameter(idparam);    
            // The parameters are set before the type, and the same index is used for both GET and
            // SET.
            am.addIndex(0); //0 is common index 

            if (value == null)
            {
                am.setType(AdaptorMessage.GET);
            }
            else
            {
                am.setType(AdaptorMessage.SET);
                am.Value = value;
            }

            // The reply goes into the inherited at field rather than a local, so it outlives this
            // call.
            at = context.sendMessage(adaptor, dt, am);

            ErrorObject error = context.getError();
            if (error.Error) 
                return new ErrorResult(error);

            return null;
        }
    }
}
