/*
 * Reads and writes one integer device setting, keyed kmTcpipIpv6Enable, through adaptor messages,
 * with ON3OFF4 given to the base as the value type. GetProperty sends a get message and converts
 * the reply. SetProperty rejects unsupported or read-only properties and untranslatable values,
 * then sends through the inherited sendMessage. SendMessage builds either a get or a set message,
 * depending on whether a value is given, keeps the reply in the inherited at field, and returns an
 * ErrorResult only when the context reports an error.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IPv6EnabledOp : TemplateIntOp
    {
        const int kmNetworkIndex = 0;
        private const string key = "kmTcpipIpv6Enable";

        public IPv6EnabledOp()
            : base(10021, "kmTcpipIpv6Enable", 0, typeof(ON3OFF4))
        {
        }

        public override RequestResult GetProperty(object idparam)
        {

            // If the operator is not valid, a get returns null, but a set returns
            // OP_NOT_SUPPORTED.
            if (IsValid())
            {
                RequestResult rr = null;
                // A non-Hashtable idparam is passed as null by the as cast.
                rr = SendMessage(idparam as Hashtable, target, null);
                // A null return from SendMessage means success, and the stored reply becomes the
                // result.
                if (rr != null)
                    return rr;
                else
                    return toRequestResult(false);
            }
            else
                return null;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            RequestResult rr;
            if (!isWritable)
            {
                rr = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return rr;
            }
            value = translateSetValue(value);
            // translateSetValue yielding null stops the set with OP_INVALID_PARAMETER before any
            // message goes out.
            if (value == null)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            rr = sendMessage(idparam, target, value);
            if (rr != null)
                return rr;

            return toRequestResult(true);
        }

        RequestResult SendMessage(Hashtable idparam, Target dt, object value)
        {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setParameter(idparam);
            msg.addIndex(0);
            // A null value selects a get; any other value makes this a set that carries the value.
            if (value == null)
            {
                msg.setType(DataType.AT_GET);
            }
            else
            {
                msg.setType(DataType.AT_SET);
                msg.Value = value;
            }
            // toRequestResult later reads at, so the reply has to be saved here; errors are
            // checked on the context after the send.
            at = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error)
                return new ErrorResult(err);

            return null;
        }
    }
}
