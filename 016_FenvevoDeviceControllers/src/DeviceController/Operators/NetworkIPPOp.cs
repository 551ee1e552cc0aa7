/*
 * Reads and switches the device's IPP service over SNMP, exposing it as "On" or "Off". Both paths
 * reset cxDataArray and send through SendMessage, which issues a GET when no value is given and a
 * SET otherwise. On success, ToRequestResult builds the answer from the stored reply, so a set
 * returns the state the device reports back. A reported number other than the on and off values is
 * an unexpected response.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Configure IPP for the device.
    /// </summary>
    public class NetworkIPPOp : OperatorImpl
    {
        private const string OFF_IPP = "Off";
        private const string ON_IPP = "On";
        private const int VALUE_OFF = 4;
        private const int VALUE_ON = 3;
        /// <summary>
        /// The single key's slot in both keyArray and cxDataArray.
        /// </summary>
        private const int INDEX_IPP = 0;

        private string[] keyArray = null;

        private ContextData[] cxDataArray = null;

		/// <summary>
		/// Appended as the message index only for SET; GET sends no index.
		/// </summary>
		private int kmNetworkIndex = 1;
        
		public NetworkIPPOp()
		{
			propID = 0x13D4;
			keyArray = new string[]{ "kmsvIPPenable" };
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

            // A new array on every call keeps an earlier reply from being reused after a failed
            // send.
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult requestResult = null;
            requestResult = SendMessage(INDEX_IPP, (System.Collections.Hashtable)idparam, target, null);
            if (requestResult != null)
            {
                return requestResult;
            }

            return ToRequestResult();
		}

        private RequestResult ToRequestResult()
        {

            RequestResult requestResult;
            // The reply's sub-index list is attached to the result; the Index setter stores a
            // clone.
            System.Collections.ArrayList index = cxDataArray[INDEX_IPP].SubList;
            string value = GetIPP();
            if (value != null)
            {
                requestResult = new RequestResult(value);
                requestResult.Index = index;
            }
            else
            {
                requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return requestResult;
        }

        private string GetIPP()
        {
            // 3: on 4: off
            int ippValue = cxDataArray[INDEX_IPP].getIntegerAt(0);
            // Only the two constants map to text, so any other reported number, such as 1, yields
            // null.
            if (VALUE_ON.Equals(ippValue))
            {
                return ON_IPP;
            }
            else if (VALUE_OFF.Equals(ippValue))
            {
                return OFF_IPP;
            }
            else
            {
                return null;
            }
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

            // Only strings are accepted. Matching below is exact and case-sensitive, so "on" is
            // rejected as invalid.
            if (!(value is string))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // SetIPP's int? boxes to a null reference when the text matches neither constant, so
            // this null check catches every unknown text.
            value = SetIPP((string)value);
            if(value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult requestResult = null;
            requestResult = SendMessage(INDEX_IPP, (System.Collections.Hashtable)idparam, target, value);
            if (requestResult != null)
            {
                return requestResult;
            }

            return ToRequestResult();
		}

        private int? SetIPP(string value)
        {
            if (ON_IPP.Equals(value))
            {
                return VALUE_ON;
            }
            else if (OFF_IPP.Equals(value))
            {
                return VALUE_OFF;
            }
            else
            {
                return null;
            }
        }

        private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, object value)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            // A null value selects GET, which is why GetProperty passes null; SetProperty never
            // gets here with null because of its earlier check.
            if (value == null)
            {
                message.setType(AdaptorMessage.GET);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.SET);
                message.addIndex(kmNetworkIndex);
				message.setParameter(idparam);
				message.Value=value;
            }
            // The reply is stored even when the context reports an error; callers read it only
            // after SendMessage returns null.
            cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, message);
            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            else
            {
                return null;
            }
        }
	}
}
