/*
 * Reads and writes whether SMTP is enabled through SNMP on a single key, turning "On" and "Off"
 * into the device values 3 and 4 and back. GetProperty and SetProperty each allocate a fresh
 * cxDataArray, then call SendMessage, which stores the device reply there and returns an
 * ErrorResult on error or null on success. ToRequestResult then reads that stored reply, so it
 * must run only after a successful send. A set sends two fixed indexes, and its result is built
 * from the device's reply to the set.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	using System;
	using System.Collections;
	using Fenvevo.Core.Adaptors;

    using Device.Settings.Aspects;

	/// <summary> 
	/// Operator that gets and sets whether SMTP is enabled.
	/// </summary>
	public class NetworkSMTPOp : OperatorImpl
	{
		/// <summary>
		/// OFF key is "Off".
		/// </summary>
		private const string OFF_SMTP = "Off";
		/// <summary>
		/// ON key is "On".
		/// </summary>
		private const string ON_SMTP = "On";


		/// <summary>
		/// Value of OFF device value is 4.
		/// </summary>
		private const int VALUE_OFF = 4;
		/// <summary>
		/// Value of On device value is 3.
		/// </summary>
		private const int VALUE_ON = 3;

		/// <summary>
		/// Position of the SMTP key in keyArray and of its reply in cxDataArray.
		/// </summary>
		private const int INDEX_SMTP = 0;

		private String[] keyArray		= null;
		private ContextData[] cxDataArray	= null;
        /// <summary>
        /// Both indexes are added only on a SET, in this order; GET messages carry no fixed index.
        /// </summary>
        private int kmNetworkIndex = 1;
        private int kmsvSenderIndex = 1;


		/// <summary>
		/// Constructor.
		/// </summary>
		public NetworkSMTPOp()
		{
			propID	= 5078;

			keyArray = new String[]{"kmsvSMTPenable"};
		}

        // Get supported modes for adaptor
        /// <summary>
        /// Get supported modes for adaptor
        /// </summary>
        /// <returns>String[]</returns>
        public override string[] GetAdaptorType()
        {
            return new String[] { Adaptor.SNMP };
        }

		/// <param name="idparam"></param>
		/// <returns></returns>
		public override RequestResult GetProperty(System.Object idparam)
		{
            if (IsValid() == false)
            {
                // An invalid operator returns null without contacting the device.
                return null;
            }

            /* Initialize */
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult rr = null;		// Return value

            /* Send device message */
            rr = this.SendMessage(INDEX_SMTP, (Hashtable)idparam, target, null);    // SMTP
            // A non-null result is the ErrorResult built from the context error and is passed back
            // unchanged.
            if (rr != null)
            {
                return rr;
            }

            return ToRequestResult();
		}

        private RequestResult ToRequestResult()
        {
            RequestResult reqResult;

            // The reply's index list becomes the result's Index beside the mapped string.
            ArrayList indexList = this.cxDataArray[INDEX_SMTP].SubList;
            String smtpValue = GetSMTP();
            if (smtpValue != null)
            {
                reqResult = new RequestResult(smtpValue);
                reqResult.Index = indexList;
            }
            else
            {
                // Any device value other than 3 or 4 ends here.
                reqResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return reqResult;
        }


        private String GetSMTP()
        {
            // Only the first integer is checked: 3 gives "On", 4 gives "Off", and 5 gives null.
            int value = cxDataArray[INDEX_SMTP].getIntegerAt(0);
            if (VALUE_ON.Equals(value))
            {
                return ON_SMTP;
            }
            else if (VALUE_OFF.Equals(value))
            {
                return OFF_SMTP;
            }

            return null;
        }


		/// <param name="idparam"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override RequestResult SetProperty(System.Object idparam, System.Object value)
		{
            if (IsValid() == false)
            {
                return null;
            }

            if (isWritable == false)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Matching in SetSMTP is case-sensitive, so "on" fails here with OP_INVALID_PARAMETER.
            if ((value is String) == false)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // After this line value holds the boxed device integer, which is never null on
            // success, so SendMessage chooses a SET.
            value = SetSMTP((String)value); // Convert value to device value
            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            /* Initialize */
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult rr = null;		// Return value

            /* Send device message */
            rr = SendMessage(INDEX_SMTP, (Hashtable)idparam, target, value);    // SMTP
            if (rr != null)
            {
                return rr;
            }

            // The reply to the set is mapped through GetSMTP, so a reply value other than 3 or 4
            // reports OP_UNEXPECTED_RESPONSE.
            return ToRequestResult();
		}


        private int? SetSMTP(string value)
        {
            if (ON_SMTP.Equals(value))
            {
                return VALUE_ON;
            }
            else if (OFF_SMTP.Equals(value))
            {
                return VALUE_OFF;
            }

            return null;
        }

        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, object value)
        {
            // Setup device message
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);

            msg.Key        = keyArray[index];
            // A null value selects GET and a non-null value selects SET, so GetProperty must
            // always pass null.
            if (value == null)
            {
                msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
                msg.setParameter(idparam);
            }
            else
            {
                msg.setType(AdaptorMessageType.SERVICE_OPERATION_SET);
                msg.addIndex(this.kmNetworkIndex);    // Add index
                msg.addIndex(this.kmsvSenderIndex);    // Add index
                msg.setParameter(idparam);
                msg.Value  = value;
            }

            // Send device message
            cxDataArray[index]    = this.context.sendMessage(this.adaptor, dt, msg);
            // The error is read from the context right after the send and describes that call.
            ErrorObject eo = this.context.getError();
            if (eo.Error)
            {
                return new ErrorResult(eo);
            }
            return null;
        }

	}
}
