using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Settings.Aspects.Operator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    /// <summary> A simple Operator that fetches string or int from SNMP 
    /// </summary>
    public class SimpleReadOperator : OperatorImpl
    {
        #region private member fields
        /// <summary> Holds the key to use when reading the property from the printer.
        /// In this case, the key is the OID, need not be set through the MIB master.
        /// </summary>
        private readonly string key = null;

        private ContextData cxData = new ContextData();
        
        private System.Type returnedType = null;

        private readonly int[] indexes = null;

        #endregion private member fields

        /// <summary>
        /// Reads a single value under the key as given, with optional fixed indexes appended to the
        /// OID.
        /// </summary>
        public SimpleReadOperator(int propID, string key, System.Type returnedType, int[] indexes)
            : base()
		{
            this.propID = propID;
            this.key = key;
            this.returnedType = returnedType;
            this.indexes = indexes;
		} 
		
		// Get supported modes for adaptor
		public override string[] GetAdaptorType()
		{
			return new string[]{Adaptor.SNMP};
		}

        #region Get and Set property

        public override RequestResult GetProperty(object idparam)
        {
            // Returns null, not an error result, when the operator is not valid.
            if (!IsValid()) { return null; }

            RequestResult rc = SendMessage((Hashtable)idparam, target, indexes);

            // Check error
            if (rc != null) { return rc; }

            // Null when the returned type is neither String nor Int32.
            return new RequestResult(GetValue());
        }

        private object GetValue()
        {
            object retValue = null;
            if (this.returnedType.Equals(typeof(System.String)))
            {
                // Only the first returned value is used.
                retValue = cxData.getStringAt(0);
            }
            else if (this.returnedType.Equals(typeof(System.Int32)))
            {
                retValue = cxData.getIntegerAt(0);
            }

            return retValue;
        }

        private RequestResult SendMessage(System.Collections.Hashtable idparam, Target dt, int[] indexesArray)
        {
            // Setup device message
            AdaptorMessage msg = AdaptorMessage.create(adaptor);

            msg.Key = key ;
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
            msg.setParameter(idparam);
            if (indexesArray != null && indexesArray.Length > 0)
            {
                foreach (int idx in indexesArray)
                {
                    // addIndex results are ignored, so indexes beyond the fifth are silently
                    // dropped.
                    msg.addIndex(idx);
                }
            }

            // Send device message
            cxData = context.sendMessage(adaptor, dt, msg);
            ErrorObject eo = context.getError();
            // The error is read from the shared context right after the send, so it refers to this
            // message.
            if (eo.Error)
            {
                return new ErrorResult(eo);
            }
            return null;
        }
        #endregion
    }
}
