/*
 * Classifies a device as "KM Printer", "KM MFP" or "Competitor" over SNMP, from the hrDeviceID
 * values at indices 1 and 2. A fixed identifier prefix in the first reply separates competitors
 * from the printer family. Only for that family is a second GET sent, and a second prefix then
 * decides between printer and MFP. A failed first GET, or a reply with no string list, gives an
 * ErrorResult.
 */
using System;
using System.Collections;
using log4net; 
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class DeviceFunctionTypeOp : OperatorImpl
	{
		private const String TYPE_KM_PRINTER = "KM Printer";
		private const String TYPE_KM_MFP = "KM MFP";
		private const String TYPE_COMPETITOR = "Competitor";
		
		private String key = null ;
		/// <summary>
		/// Index of the first device entry queried; hrCopierIndex is queried only when the first
		/// reply matches.
		/// </summary>
		private int hrPrinterIndex = 1;
		private int hrCopierIndex = 2;
		private int hrDeviceID = 4;
		private ContextData cxData = null ;

		public DeviceFunctionTypeOp()
		{
			propID = 5114;
			key = "hrDeviceID" ;
		}

		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"};
		}
		
		public override RequestResult GetProperty(Object idparam)
		{
			if(IsValid() == false)
				return null ;

			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
			msg.Key = key ;
			msg.setType(AdaptorMessage.GET) ;
			msg.addIndex(hrPrinterIndex) ;
			msg.setParameter((Hashtable)idparam) ;

			cxData = context.sendMessage(adaptor, target, msg);
			ErrorObject err = context.getError() ;
			RequestResult result;
			if(err.Error)
			{
				result = new ErrorResult();
				// The context's error object itself becomes the error result's value.
				result.setValue(err);
			}
			else
			{
				if(cxData.StringList != null)
				{
					String strHrDeviceID = cxData.StringList[0].ToString();
					// IndexOf finds the prefix anywhere in the reply text, not only at its start.
					if(strHrDeviceID.IndexOf("1.3.6.1.4.1.1347.43") > -1)//created for KM Printer
					{
						msg = AdaptorMessage.create(adaptor);
						msg.Key = key;
						msg.setType(AdaptorMessage.GET);
						msg.addIndex(hrCopierIndex);
						msg.setParameter((Hashtable)idparam);
						cxData = context.sendMessage(adaptor, target, msg);
						err = context.getError(); 
						// A failed second GET still classifies the device as a printer rather than
						// returning an error.
						if(err.Error)
						{
						    result = new RequestResult(TYPE_KM_PRINTER);
						}
						else
						{
							if(cxData.StringList != null)
							{
								String strCopierHrDeviceID = cxData.StringList[0].ToString();
								// A second reply without the second prefix, or one missing its
								// string list, also falls back to a printer.
								if(strCopierHrDeviceID.IndexOf("1.3.6.1.4.1.1347.44") > -1)
								{
									result = new RequestResult(TYPE_KM_MFP);
								}
								else
								{
									result = new RequestResult(TYPE_KM_PRINTER);
								}
					        }
					        else
					        {
						        result = new RequestResult(TYPE_KM_PRINTER);
					        }
						}
					}
					else
					{
						result = new RequestResult(TYPE_COMPETITOR);
					}
				}
				else
				{
					result = new ErrorResult();
					result.setValue("Cannot get values.");
				}	
			}
			
			return result;
		}
	}
}
