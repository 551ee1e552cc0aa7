/*
 * Reads and writes a device's buzzer mode over SNMP as the strings "On" and "Off". GetProperty
 * sends a GET and SetProperty a SET through the shared sendMessage helper, which stores the reply
 * in cxDataArray. toRequestResult then maps the stored integer, 1 or 0, back to "On" or "Off". A
 * set therefore reports the mode decoded from the SET reply.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class BuzzerOp : OperatorImpl
	{
		private const String OFF_BUZZER = "Off";
		private const String ON_BUZZER = "On";
		private const int VALUE_OFF = 0;
		private const int VALUE_ON = 1;
		/// <summary>
		/// Position of the buzzer key in keyArray and of its reply in cxDataArray.
		/// </summary>
		private const int INDEX_BUZZERMODE = 0 ;

		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"} ;
		}

		private String[] keyArray = null ;
		private ContextData[] cxDataArray = null ;
		/// <summary>
		/// Both indices are appended only to SET requests; a GET passes just idparam.
		/// </summary>
		private int hrDeviceIndex = 1;
		private int kcprtBuzzerIndex = 1; 

		public BuzzerOp()
		{
			propID = 5029 ;
			keyArray = new String[]{"kcprtBuzzerMode"} ;
		}

		public override RequestResult GetProperty(Object idparam)
		{
			if(IsValid() == false)
				return null ;

			// A fresh reply array for each call keeps an earlier call's reply from being decoded.
			cxDataArray = new ContextData[keyArray.Length] ;
			RequestResult res = null ;

			res = sendMessage(INDEX_BUZZERMODE, (Hashtable) idparam, target, null) ;
			if(res != null)
				return res ;

			return toRequestResult() ;
		}

		private RequestResult toRequestResult()
		{
			RequestResult res ;
			// The reply's SubList is passed on as the result's Index.
			ArrayList subList = cxDataArray[INDEX_BUZZERMODE].SubList ;
			String val = getBuzzer() ;
			if(val != null)
			{
				res = new RequestResult(val) ;
				res.Index = subList ;
			}
			else
				res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;

			return res ;
		}

		// Return : On, Off
		private String getBuzzer()
		{
			int val = cxDataArray[INDEX_BUZZERMODE].getIntegerAt(0) ;

			// Any integer other than 1 or 0 yields null, which toRequestResult reports as
			// OP_UNEXPECTED_RESPONSE.
			if(VALUE_ON.Equals(val))
				return ON_BUZZER ;
			else if(VALUE_OFF.Equals(val))
				return OFF_BUZZER ;
			else
				return null ;
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			if(IsValid() == false)
				return null ;

			RequestResult res = null ;
			if(isWritable == false)
				return new ErrorResult(Operator_Fields.OP_READ_ONLY) ;

			// string check
			if(value is String == false)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			// Maps "On" to 1 and "Off" to 0. Any other string, such as "on", gives null and then
			// OP_INVALID_PARAMETER.
			value = setBuzzer(value) ;

			if(value == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			cxDataArray = new ContextData[keyArray.Length] ;

			res = sendMessage(INDEX_BUZZERMODE, (Hashtable) idparam, target, value) ;
			if(res != null)
				return res ;

			return toRequestResult() ;
		}

		// param : On, Off
		private Object setBuzzer(Object value)
		{
			if(ON_BUZZER.Equals(value))
				return VALUE_ON ;
			else if(OFF_BUZZER.Equals(value))
				return VALUE_OFF ;
			else
				return null ;
		}

		/// <summary>
		/// A null value selects GET; any other value selects SET with the two fixed indices.
		/// Returns null on success, so callers go on to decode the reply; otherwise it returns an
		/// ErrorResult built from the context's last error.
		/// </summary>
		private RequestResult sendMessage(int index, Hashtable idparam, Target dt, Object value)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
			msg.Key = keyArray[index] ;
			if(value == null)
			{
				msg.setType(AdaptorMessage.GET) ;
				msg.setParameter(idparam) ;
			}
			else
			{
				msg.setType(AdaptorMessage.SET) ;
				msg.addIndex(hrDeviceIndex) ;
				msg.addIndex(kcprtBuzzerIndex) ;
				msg.setParameter(idparam) ;
				msg.Value = value ;
			}

			cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;
			
			ErrorObject err = context.getError() ;
			if(err.Error)
			{
				return new ErrorResult(err) ;
			}
			return null;
		}
	}
}
