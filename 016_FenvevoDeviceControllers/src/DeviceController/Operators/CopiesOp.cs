/*
 * Reads and writes a printer's copy count over SNMP. init first asks UiSupportedParameterOp for
 * the supported range and stores it in MIN_VALUE and MAX_VALUE. SetProperty checks a value against
 * that range before it sends a SET. GetProperty sends a GET and returns the first integer of the
 * reply. Both methods keep the last reply in cxData.
 */
using System;
using Fenvevo.Device.Adaptors;
using Fenvevo.Core.Adaptors;
using System.Collections;
using Fenvevo.Device.Snmp;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// CopiesOp Method
    /// Returns the number of copies set for a printer
    /// 
    /// Get and Sets the Number of Copies set
    /// for a printer
    /// Range of number of copies[1,999]
    /// </summary>
    public class CopiesOp : OperatorImpl
    {
        /// <summary>
        /// SNMP key sent with every GET and SET message; the constructor sets it once.
        /// </summary>
        private String key = null;
        private ContextData cxData = null;
        /// <summary>
        /// Device index added to SET messages; GetProperty sends its GET without any index.
        /// </summary>
        private int hrDeviceIndex = 1;
		private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
		/// <summary>
		/// Inclusive bounds for a copy count. They start at 1 and 999, and init replaces them when
		/// the supported-range query answers with two values.
		/// </summary>
		private int MIN_VALUE=1;
		private int MAX_VALUE=999;

        public CopiesOp()
        {
            this.propID = OperatorConstants.COPIES;
            this.key = SnmpConstants.NS_SNMP_KEY_COPIES;
        }

        /// <summary>
        /// get adaptor type either serial or snmp
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { SnmpConstants.ADAPTER_TYPE };
        }

		public override int init(String modelName, int propID)
		{
			// The base init must succeed first; a non-zero code is returned before the range is
			// queried.
			int result = base.init(modelName, propID);
			if (result != 0) return result;

			parametOp.init(modelName, OperatorConstants.SUPPORTED_COPIES);
			parametOp.SetPropertyID(OperatorConstants.SUPPORTED_COPIES);
			RequestResult reqRes = parametOp.GetProperty(null);

			// The reply must be a string vector with exactly two entries, lower bound then upper.
			// Anything else fails init with OP_UNEXPECTED_RESPONSE and leaves the bounds
			// unchanged. For example, ["1", "999"] gives MIN_VALUE 1 and MAX_VALUE 999.
			if (reqRes.isError() || reqRes.Type != Controller_Fields.TYPE_IV_STRING || reqRes.VectorValue.Count != 2)
				return Operator_Fields.OP_UNEXPECTED_RESPONSE;

			MIN_VALUE = Convert.ToInt32(reqRes.VectorValue[0]);
			MAX_VALUE = Convert.ToInt32(reqRes.VectorValue[1]);
			return result;
		}

        public override RequestResult GetProperty(Object idparam)
        {
			// An operator that fails IsValid yields null rather than an error result.
			if (this.IsValid())
			{
			}
			else
			{
				return null;
			}

            
				AdaptorMessage message = AdaptorMessage.create(this.adaptor);
                message.Key = key;
                message.setType(SnmpConstants.NS_SNMP_MESSAGE_TYPE_GET);
                // idparam must be a Hashtable or null; any other type throws InvalidCastException
                // at this cast.
                message.setParameter((Hashtable)idparam);
				cxData = context.sendMessage(this.adaptor, target, message);
				ErrorObject err = context.getError();
				RequestResult result;
				// The error state is read from context after the send; on success the count is the
				// first integer of the reply data.
				if (err.Error)
				{
					result = new ErrorResult(err);
				}
				else
				{
					result = new RequestResult(cxData.getIntegerAt(0));
				}
				return result;
        }
       

        public override RequestResult SetProperty(object idparam, object value)
        {
			if (!this.IsValid())
			{
				return null;
			}

			RequestResult result;

			// Writes are refused with OP_READ_ONLY when isWritable is false.
			if (!this.isWritable)
			{
				result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
				return result;
			}

			//value can be just integer or string
			

			if ((!(value is int)) && (!(value is string)))
			{
				// Only int and string get past this check; a long or double such as 3.0 is
				// rejected.
				result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
				return result;
			}

			int valueToSet;
			if (value is string)
			{
				// Convert.ToInt32 throws FormatException for text that is not a number, such as
				// "abc", so that input ends in an exception instead of an error result.
				valueToSet = Convert.ToInt32(value);
			}
			else
			{
				valueToSet = (int)value;
			}

			// Inclusive range check: with bounds 1 and 999, 0 and 1000 are rejected while 1 and
			// 999 pass.
			if ((valueToSet < MIN_VALUE) || (valueToSet > MAX_VALUE))
			{
				result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
				return result;
			}

                AdaptorMessage message = AdaptorMessage.create(this.adaptor);
                message.Key = key;
                message.setType(SnmpConstants.NS_SNMP_MESSAGE_TYPE_SET);
                message.addIndex(hrDeviceIndex);
                message.setParameter((Hashtable)idparam);
				message.Value = valueToSet;
				cxData = context.sendMessage(this.adaptor, target, message);
				ErrorObject err = context.getError();
				RequestResult reqresult;
				if (err.Error)
				{
					reqresult = new ErrorResult(err);
				}
				else
				{
					reqresult = new RequestResult(cxData.getIntegerAt(0));
				}
				return reqresult;
        }
    }
}
