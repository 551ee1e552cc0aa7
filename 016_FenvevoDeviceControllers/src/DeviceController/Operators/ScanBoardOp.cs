/*
 * Reports whether a device has a scanner, as "Yes" or "No", over SNMP; logicType selects the
 * check. TYPE_A and TYPE_B each send one GET for a different key through sendMessage. TYPE_C
 * answers "Yes" without a query, and any other type gives OP_UNEXPECTED_RESPONSE.
 */
using System;
using System.Collections;

using log4net;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class ScanBoardOp : OperatorImpl
	{
		private const String YES_SCANNER = "Yes";
		private const String NO_SCANNER = "No";
		private const int   INDEX_SCNDEVICEMODEL = 0;//Added for store scanboard model
		private const int   INDEX_MFPSCNLOCALIZATION = 1;
		private String[] keyArray;
		private ContextData[] cxDataArray;

		public override String[] GetAdaptorType()
		{
			return new String[] { "Snmp" };
		}

		public ScanBoardOp()
		{
			propID = 5096 ;
			keyArray = new String[] { "kmscnDeviceModel", "kmMFPScannerLocalization"};
		}

		public override RequestResult GetProperty(Object idparam)
		{
			if(!IsValid())
				return null ;

			RequestResult res = null ;
			cxDataArray = new ContextData[keyArray.Length] ;
			switch(logicType)
			{
				case LogicType.TYPE_A:
					res = sendMessage(INDEX_SCNDEVICEMODEL, (Hashtable) idparam, target) ;
					break;

				case LogicType.TYPE_B:
					res = sendMessage(INDEX_MFPSCNLOCALIZATION, (Hashtable) idparam, target) ;
					break ;

				case LogicType.TYPE_C:
					res = new RequestResult(YES_SCANNER) ;
					break ;

				default:
					res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;
					break ;
			}

			return res ;
		}

		private RequestResult sendMessage(int index, Hashtable idparam, Target dt)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
			msg.Key = keyArray[index] ;
			msg.setType(AdaptorMessage.GET) ;

			// Index
			int ctype = 3;
			// The model key is queried at index 3 and the localization key at index 1.
			if(index == 1)
			{
				ctype = 1;
			}
			
				msg.addIndex(ctype) ;


			msg.setParameter(idparam) ;
			cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;

			ErrorObject err = context.getError() ;
			if(err.Error)
			{
				// A failed GET is read as "no scanner", never as an error.
				return new RequestResult(NO_SCANNER) ;
			}
			else
			{
				if(index == INDEX_SCNDEVICEMODEL)
				{
					// For the model key, any successful reply means a scanner is present.
					return new RequestResult(YES_SCANNER);
				}
				int value = cxDataArray[index].getIntegerAt(0);
				// For the localization key, 0 means no scanner and any other value means yes.
				if(value == 0)
				{
					return new RequestResult(NO_SCANNER);
				}
			}
			return new RequestResult(YES_SCANNER);
		}
	}
}
