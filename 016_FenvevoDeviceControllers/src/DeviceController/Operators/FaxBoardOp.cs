/*
 * Reports whether a fax board is present as "Yes" or "No" by reading a single SNMP value.
 * Data-getter logic reads the firmware version with index 4 and counts any response without an
 * error as present. Settings logic reads the localization value with index 1 and answers "No" when
 * it is 0. Any device error becomes "No" and is never passed up. Any other logic type returns an
 * unexpected-response error.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Operator for FaxBoardOp MIB.
	/// </summary>
	public class FaxBoardOp : OperatorImpl
	{
		private const string YES_FAX = "Yes";
        private const string NO_FAX = "No";
        private const int INDEX_FAXFIRMAWAREVERSION = 0;
        private const int INDEX_FAXLOCALIZATION = 1;

		private String[] keyArray;
		private ContextData[] cxDataArray;

		/// <summary>
		/// Get adaptor type
		/// </summary>
		/// <returns>adaptor type</returns>
		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"};
		}

		public FaxBoardOp()
		{
            propID = 5095;
			keyArray = new string[]{"kmFaxApliFirmwareVersion","kmMFPFAXLocalization"};
		}

		/// <summary>
		/// Obtain operator's property .
		/// </summary>
		/// <param name="idparam">
		///	 parameter
		/// </param>
		/// <returns>request result</returns>
		public override RequestResult GetProperty(Object idparam)
		{			
			if (!IsValid()) {
				return null;
			}
			
			RequestResult rr = null;
			cxDataArray = new ContextData[keyArray.Length];

			// Only one of the two keys is read per call, chosen by logicType.
			switch (logicType) {
				case Operator.DATA_GETTER_LOGIC :
					rr = sendMessage(INDEX_FAXFIRMAWAREVERSION,(Hashtable) idparam, target);
					break;
				case Operator.SETTINGS_LOGIC :
					rr = sendMessage(INDEX_FAXLOCALIZATION,(Hashtable) idparam, target);
					break;	
				default:
					rr = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
					break;
			}

			return rr;
		}

		private RequestResult sendMessage(int index,Hashtable idparam, Target dt)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = keyArray[index];
			msg.setType(AdaptorMessage.GET);
            // Index 4 goes with the firmware-version key and 1 with the localization key.
            int i = 4;
			if (index == INDEX_FAXLOCALIZATION) {
                i = 1;
			}
			msg.addIndex(i);						
			msg.setParameter(idparam);

			cxDataArray[index] = context.sendMessage(adaptor, dt, msg);

			ErrorObject error = context.getError();		

			if (error.Error) { 
                return new RequestResult(NO_FAX);			
			}

            // For the firmware version, a response without error means the fax is present.
            if (index == INDEX_FAXFIRMAWAREVERSION)
            {
                return new RequestResult(YES_FAX);
            }

			// Example: a localization value of 0 gives "No", while 1 or any other value gives
			// "Yes".
			int state = cxDataArray[index].getIntegerAt(0); 
			if (state == 0) {  
                return new RequestResult(NO_FAX);
			}
            return new RequestResult(YES_FAX);
		}

	}
}
