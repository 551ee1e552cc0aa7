/*
 * Writes one firmware parameter register value over SNMP; only SetProperty is overridden. The
 * caller passes an ArrayList with a string at item 0 and an int at item 1, which setFRPOParameter
 * packs into one string. sendMessage issues a SET at device index 1, and toRequestResult returns
 * the string read back from the reply.
 */
using System;
using System.Collections;
using System.Text;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FRPOParameterOp : OperatorImpl
	{
		private const int INDEX_FRPOPARAM = 0 ;

		public override string[] GetAdaptorType()
		{
			return new String[]{"Snmp"} ;
		}

		private String[] keyArray = null ;
		private ContextData[] cxDataArray = null ;
		private int hrDeviceIndex = 1;
		
		public FRPOParameterOp()
		{
			propID = 5900 ;
			keyArray = new String[]{"kcprtFirmParamCurrentRegister"} ;
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			if(IsValid() == false)
				return null ;

			if(isWritable == false)
				return new ErrorResult(Operator_Fields.OP_READ_ONLY) ;

			// Only the list type is checked here. The item types are cast in setFRPOParameter, and
			// a wrong type there throws InvalidCastException.
			if(value is ArrayList == false)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			String sValue = setFRPOParameter(value) ;
			if(sValue == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			cxDataArray = new ContextData[keyArray.Length] ;
			RequestResult res = null ;

			res = sendMessage(INDEX_FRPOPARAM, (Hashtable) idparam, target, sValue) ;
			if(res != null)
				return res ;
			return toRequestResult() ;

		}

		private RequestResult toRequestResult()
		{
			RequestResult res ;
			// The reply's SubList becomes the result's Index.
			ArrayList subList = cxDataArray[INDEX_FRPOPARAM].SubList ;
			String val = getFRPOParameter() ;
			if(val != null)
			{
				res = new RequestResult(val) ;
				res.Index = subList ;
			}
			else
				res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;

			return res ;
		}

		private ErrorResult sendMessage(int index, Hashtable idparam, Target dt, Object sValue)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
			msg.Key = keyArray[index] ;
			msg.setType(AdaptorMessage.SET) ;
			msg.addIndex(hrDeviceIndex) ;
			msg.setParameter(idparam) ;
			msg.Value = (String)sValue ;

			cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;

			ErrorObject err = context.getError() ;
			if(err.Error)
			{
				return new ErrorResult(err) ;
			}
			return null;
		}

		private string setFRPOParameter(Object value)
		{
			StringBuilder sb = new StringBuilder();

			// A NUL character separates the name from the parameter value.
			char space = '\x00';
			char FRPO_parameter;

			// The int is cast to a single char, so its value becomes one UTF-16 code unit.
			// Example: ["AB", 65] packs to "AB", then NUL, then 'A'.
			int intFRPO_parameter = (int)((ArrayList)value)[1];
			FRPO_parameter = (char)intFRPO_parameter;				

			sb.Append((string)((ArrayList)value)[0]);
			sb.Append(space);
			sb.Append(FRPO_parameter);

			String sValue = sb.ToString() ;

			return sValue;
		}

		private String getFRPOParameter() 
		{
			// Reads the first string of the SET reply; toRequestResult turns a null here into
			// OP_UNEXPECTED_RESPONSE.
			return cxDataArray[INDEX_FRPOPARAM].getStringAt(0) ;
		}
	}
}
