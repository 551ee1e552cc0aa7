/*
 * Reads a mailbox size limit and its unit from the device as two SNMP GET requests and reports the
 * size divided by the unit. GetProperty sends the size key first and the unit key second, stores
 * each reply in cxDataArray by index, and returns the first error it meets. The VMBMaxLimitedSize
 * property reads those stored replies, so it is used only after both requests succeed.
 */
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class VMBMaxLimitedSizeOp : OperatorImpl
	{
		private const int INDEX_MAXSIZE = 0;
		private const int INDEX_UNIT = 1;
		private string[] keyArray = null;
		private ContextData[] cxDataArray = null;

		public VMBMaxLimitedSizeOp()
		{
			// The order of keyArray must match INDEX_MAXSIZE and INDEX_UNIT.
			propID = 5045;
			keyArray = new string[]{"kcprtMailBoxMaxLimitSize","kcprtMailBoxUnit"};
		}

		/// <summary>
		/// gets Adaptor's type readable enabled
		/// </summary>
		/// <returns>string array of adaptor name</returns>
		public override string[] GetAdaptorType()
		{
			return new string[]{"Snmp"};
		}

		private RequestResult VMBMaxLimitedSize
		{
			get
			{
				int size = cxDataArray[INDEX_MAXSIZE].getIntegerAt(0);
				int unit = cxDataArray[INDEX_UNIT].getIntegerAt(0);
				// Integer division truncates, e.g. size 1000 with unit 300 gives 3. A unit of 0
				// throws DivideByZeroException, which is not caught here. A negative quotient
				// becomes OP_UNEXPECTED_RESPONSE.
				int result = size / unit;
				size = result;

				RequestResult retval;

				if(result < 0){
					retval = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
				} else {
					retval = new RequestResult(size);
				}

				return retval;
			}
		}

		/// <summary>
		/// gets values from the device. If errors have occured, an ErrorResult will be returned
		/// </summary>
		/// <returns>RequestResult corresponding to configuration values</returns>
		public override RequestResult GetProperty(object idparam)
		{
			// An invalid operator returns null, not an ErrorResult.
			if(!IsValid()){
				return null;
			}

			cxDataArray = new ContextData[keyArray.Length];
			// idparam is cast to Hashtable for both requests, so any other non-null type throws
			// InvalidCastException.
			RequestResult retval = null;

			// kcprtMailBoxMaxLimitSize
			retval = sendMessage(INDEX_MAXSIZE, (System.Collections.Hashtable)idparam, target);
			if (retval != null) return retval;

			// kcprtMailBoxUnit
			retval = sendMessage(INDEX_UNIT, (System.Collections.Hashtable)idparam, target);
			if (retval != null) return retval;

			return VMBMaxLimitedSize;
		}
		
		private ErrorResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
		{
			AdaptorMessage message = AdaptorMessage.create(adaptor);
			message.Key = keyArray[index];
			message.setType(AdaptorMessage.GET);
			message.setParameter(idparam);
			// The reply is stored before the error check. When the size request fails, its
			// ErrorResult is returned at once and the unit request is never sent.
			cxDataArray[index] = context.sendMessage(adaptor, dt, message);

			ErrorObject err = context.getError();
			if (err.Error)
			{
    			return new ErrorResult(err);
			}
			return null;
		}
	}
}
