/*
 * Reads and writes a printer marker's gloss mode over SNMP, exposing it as a ColorGlossModeSwitch
 * name. GetProperty sends a plain GET for the gloss key. SetProperty first checks writability and
 * the input type, converts the value with OperatorImpl.ParseEnumValue, and sends a SET carrying
 * the device and marker indices. Both paths store the reply in cxData and pass the context's error
 * to ToRequestResult. ToRequestResult turns the reply's first integer back into an enum name, so a
 * successful set returns the value the device reports.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Represents Color Gloss Mode operator. For Snmp use only.
    /// </summary>
    public class ColorGlossModeOp : OperatorImpl
    {
        /// <summary>
        /// Gloss switch enum
        /// </summary>
        public enum ColorGlossModeSwitch
        {
            /// <summary>
            /// By declaration order Low is 0 and High is 1, so reordering or inserting members
            /// changes which numbers map to which names.
            /// </summary>
            Low,
            High
        }

        private string key = null;

        /// <summary>
        /// Both indices are fixed at 1 and are appended, device first, only to the SET message; the
        /// GET carries no index.
        /// </summary>
        private int hrDeviceIndex = 1;

        private int prtMarkerIndex = 1;

        private ContextData cxData = null;

        public ColorGlossModeOp()
        {
            this.propID = 0x13A0;
            key = "kcprtMarkerGlossMode";
        }

        public override string[] GetAdaptorType()
        {
            return new string[]{ "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
		{
            if (!IsValid())
            {
                return null;
            }

            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET); 
            message.setParameter((System.Collections.Hashtable)idparam);
            cxData = this.context.sendMessage(this.adaptor, this.target, message);
            ErrorObject error = this.context.getError();
            return ToRequestResult(error);
		}

        private RequestResult ToRequestResult(ErrorObject errObj)
        {

            RequestResult requestResult;
            // A context error is returned before cxData is read, so a failed reply is never
            // decoded.
            if (errObj.Error)
            {
                requestResult = new ErrorResult(errObj);
                return requestResult;
            }

            // When GetEnumString returns null for the reported number, the result is an
            // unexpected-response error.
            string value = GetGlossMode();
            if (value != null)
            {
                requestResult = new RequestResult(value);
            }
            else
            {
                requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return requestResult;
        }

        private string GetGlossMode()
        {
            int value = cxData.getIntegerAt(0);
            return OperatorImpl.GetEnumString(typeof(ColorGlossModeSwitch), value);
        }

		public override RequestResult SetProperty(object idparam, object value)
		{
            if (!IsValid())
            {
                return null;
            }

            if (!this.isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Only a string or an int is accepted. Either one goes to ParseEnumValue, and a -1
            // from it is rejected below as an invalid parameter.
            if (!(value is string || value is int))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            int snmpValue = SetGlossMode(value);

            if (snmpValue == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.SET);
            message.addIndex(hrDeviceIndex);
            message.addIndex(prtMarkerIndex);
            message.setParameter((System.Collections.Hashtable)idparam);
            // The SET carries the parsed number, not the caller's original value.
            message.Value = snmpValue;
            cxData = this.context.sendMessage(this.adaptor, this.target, message);
            ErrorObject error = this.context.getError();
            return ToRequestResult(error);
		}

        private static int SetGlossMode(object value)
        {
            return OperatorImpl.ParseEnumValue(typeof(ColorGlossModeSwitch), value);
        }
    }
}
