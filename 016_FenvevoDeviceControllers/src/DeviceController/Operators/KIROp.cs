using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for KIROp.
    /// </summary>
    public class KIROp : OperatorImpl
    {
        /// <summary>
        /// The device uses 0 for Off and 2 for On. A value GetEnumString cannot name makes the
        /// result OP_UNEXPECTED_RESPONSE.
        /// </summary>
        public enum KIRSwitch
        {
            Off = 0,
            On = 2,
        }
        private const int INDEX_KIR = 0;  // KIR mark index for simple multifunction
        private string key = null;
        /// <summary>
        /// GetKIR reads this field, so it reflects only the most recent send on this instance.
        /// </summary>
        private ContextData cxData = null;
        int hrDeviceIndex = 1; // model index for simple multifunction
        int prtMarkerIndex = 1;
        public KIROp()
        {
            propID = 5024;
            key = "kcprtMarkerKirLevel";
        }
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }
        /// <summary>
        /// Unlike SetProperty, the get message carries no device or marker index.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            // Check if this operation is neccessary.
            if (!IsValid())
            {
                // Returns null, not an error, when the operation does not apply.
                return null;
            }

            // Send a get message.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);

            message.setParameter((System.Collections.Hashtable)idparam);
            cxData = context.sendMessage(adaptor, target, message);

            // Check if there is any error.
            ErrorObject errObj = context.getError();
            return ToRequestResult(errObj);
        }
        /// <summary>
        /// ---ToRequestResult ----------------conversion of errObj to RequestResult returning ErrorResult or RequestResult.
        /// </summary>
        /// <param name="errObj">error of the last message</param>
        /// <returns>RequestResult</returns>
	private RequestResult ToRequestResult(ErrorObject errObj)
        {
            RequestResult retVal;
            if (errObj.Error)
            {
                retVal = new ErrorResult(errObj);
            }
            else
            {
                string res = GetKIR();
                if (res != null)
                {
                    retVal = new RequestResult(res);
                }
                else
                {
                    retVal = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
            }
            return retVal;
        }
        /// <summary>
        /// ---GetKIR -------------get kir property
        /// </summary>
        /// <returns>name of the kir value</returns>
	private string GetKIR()
        {
            int kirVal = cxData.getIntegerAt(0);
            return GetEnumString(typeof(KIRSwitch), kirVal);
        }
        /// <summary>
        /// ---SetProperty -------------set kir value
        /// </summary>
        /// <param name="idparam">target parameters</param>
        /// <param name="value">kir value</param>
        /// <returns>OP_INVALID_PARAMETER, OP_READ_ONLY, an error result or the new value</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            // Check if this operation is neccessary.
            if (!IsValid())
            {
                return null;
            }
            // Check if writable.
            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }
            // Check the input value.
            if (!(value is string) && !(value is int))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // Parse the value.
            int cmd = SetKIR(value);
            if (cmd == -1)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            // Send a set command.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.SET);
            // The set addresses device 1, marker 1.
            message.addIndex(hrDeviceIndex);
            message.addIndex(prtMarkerIndex);

            message.setParameter((System.Collections.Hashtable)idparam);
            message.Value = cmd;
            cxData = context.sendMessage(adaptor, target, message);

            // Check if there is any error.
            ErrorObject errObj = context.getError();
            // The returned value is decoded from the set reply, not copied from the input.
            return ToRequestResult(errObj);
        }
        private static int SetKIR(object value)
        {
            return ParseEnumValue(typeof(KIRSwitch), value);
        }
    }
}
