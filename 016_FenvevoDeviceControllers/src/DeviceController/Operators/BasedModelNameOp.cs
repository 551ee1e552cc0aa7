/*
 * Reads the device's based model name over SNMP, trying up to two keys and storing each reply in
 * the cxDataArray slot that matches its key index. GetProperty resets the array and sends one or
 * two GETs through sendMessage, depending on the logic type. toRequestResult then reads the first
 * filled slot through the BasedModelName property. A null from sendMessage means success; anything
 * else is the error to return.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// operator class for the operator 0x138C (BasedModelName)
    /// </summary>
    public class BasedModelNameOp : OperatorImpl
    {
        private const int INDEX_BASEDMODELNAME = 0;
        private const int INDEX_RICOHBASEDMODELNAME = 1;

        private string[] keyArray = null;

        private ContextData[] cxDataArray = null;

		public BasedModelNameOp()
		{
			propID = 0x138C;
			keyArray = new string[]{ "kcprtAbsoluteModelName", "rBasedModelName" };
		}

        public override string[] GetAdaptorType()
        {
            return new string[]{ "Snmp" };
        }


		/// <summary>
		/// The property only reads cxDataArray, so it gives a meaningful value only after
		/// GetProperty has filled the array; before any call the array is null.
		/// </summary>
		public virtual string BasedModelName
		{
			get
			{
                int validIndex = -1;
                // The first key wins whenever its response was stored; a failed first response is
                // cleared before the fallback is queried.
                if (this.cxDataArray[0] != null)
                    validIndex = INDEX_BASEDMODELNAME;
                else if (this.cxDataArray[1] != null)
                    validIndex = INDEX_RICOHBASEDMODELNAME;

				// The first string of the chosen reply is the name. When neither slot is filled,
				// the null makes toRequestResult report an unexpected response.
				return (validIndex != -1) ? this.cxDataArray[validIndex].getStringAt(0) : null;
			}
		}

		public override RequestResult GetProperty(object idparam)
		{
            if (!IsValid())
            {
                return null;
            }

			// A new array on every call keeps an earlier call's reply from being picked up when
			// this call's keys fail.
			this.cxDataArray = new ContextData[keyArray.Length];
			RequestResult requestResult = null;
			switch (this.logicType)
			{
				case MappingLogicType.SNMP:
                    // In SNMP mode, if the primary key fails, the Ralvirix key is tried, and only
                    // its error is returned.
                    requestResult = sendMessage(INDEX_BASEDMODELNAME, (System.Collections.Hashtable)idparam, target);
					if(requestResult != null)
					{
						// Clearing the slot is required because sendMessage stores whatever the
						// context returned even on error, and BasedModelName prefers slot 0
						// whenever it is non-null.
						this.cxDataArray[INDEX_BASEDMODELNAME] = null;
						requestResult = sendMessage(INDEX_RICOHBASEDMODELNAME, (System.Collections.Hashtable)idparam, target);
						if(requestResult != null)
							return requestResult;
					}
					break;
				case MappingLogicType.RICOHMIB:
                    requestResult = sendMessage(INDEX_RICOHBASEDMODELNAME, (System.Collections.Hashtable)idparam, target);
					if(requestResult != null)
						return requestResult;
					break;
				default:
					// Any logic type other than the two handled ones is reported as not supported,
					// without sending a message.
					return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
			}
			return toRequestResult();
		}

		private RequestResult toRequestResult()
		{
			RequestResult requestResult;
			string value = BasedModelName;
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
       
        /// <summary>
        /// idparam is the caller's Hashtable, passed through as the message parameters, and dt is
        /// the target the context sends to.
        /// </summary>
        private ErrorResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            message.setParameter(idparam);
            // The reply is stored before the error is checked, so a failed send can still leave a
            // non-null ContextData in the slot.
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
