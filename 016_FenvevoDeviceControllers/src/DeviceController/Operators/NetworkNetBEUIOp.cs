/*
 * Reads and writes a device's NetBEUI switch over SNMP as "On" or "Off"; the device uses 3 for on
 * and 4 for off. GetProperty and SetProperty both route through SendMessage, which stores the
 * reply in cxDataArray. ToRequestResult decodes that reply through GetNetBEUI, so a successful set
 * reports the state decoded from the SET reply.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class NetworkNetBEUIOp : OperatorImpl
	{
		private const String OFF_NETBEUI = "Off";
		private const String ON_NETBEUI = "On";
		/// <summary>
		/// The device codes are 3 for on and 4 for off, so a 0 or 1 from the device counts as
		/// unexpected.
		/// </summary>
		private const int VALUE_OFF = 4;
		private const int VALUE_ON = 3;
		private const int INDEX_NETBEUI = 0;

		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"} ;
		}

		private String[] keyArray = null ;
		private ContextData[] cxDataArray = null ;
        /// <summary>
        /// Appended to SET requests only.
        /// </summary>
        private int kmNetworkIndex = 1;

		public NetworkNetBEUIOp()
		{
			propID = 5079 ;
			keyArray = new String[]{"kmNBenable"} ;
		}

		public override RequestResult GetProperty(Object idparam)
		{
			if(IsValid() == false)
				return null ;

			// Recreated on each call so that a stale reply is never decoded.
			cxDataArray = new ContextData[keyArray.Length] ;
			RequestResult res = null ;

			res = SendMessage(INDEX_NETBEUI, (Hashtable) idparam, target, null) ;
			if(res != null)
				return res ;

			return ToRequestResult() ;
		}

		private RequestResult ToRequestResult()
		{
			RequestResult res ;
			ArrayList subList = cxDataArray[INDEX_NETBEUI].SubList ;
			String val = GetNetBEUI() ;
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
		private String GetNetBEUI()
		{
			// Any value other than 3 or 4 returns null, which is reported as
			// OP_UNEXPECTED_RESPONSE.
			int val = cxDataArray[INDEX_NETBEUI].getIntegerAt(0) ;

			if(VALUE_ON.Equals(val))
				return ON_NETBEUI ;
			else if(VALUE_OFF.Equals(val))
				return OFF_NETBEUI ;
			else
				return null ;
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			if(IsValid() == false)
				return null ;

			if(isWritable == false)
				return new ErrorResult(Operator_Fields.OP_READ_ONLY) ;

			// string check
			if(value is String == false)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			// A null Int32? boxes to a null object, so the check below catches an unrecognised
			// string.
			value = SetNetBEUI((String) value) ;

			if(value == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER) ;

			cxDataArray = new ContextData[keyArray.Length] ;
			RequestResult res = null ;

			res = SendMessage(INDEX_NETBEUI, (Hashtable) idparam, target, value) ;
			if(res != null)
				return res ;

			return ToRequestResult() ;
		}

		// param : On, Off
		private Int32? SetNetBEUI(String value)
		{
			if(ON_NETBEUI.Equals(value))
				return VALUE_ON ;
			else if(OFF_NETBEUI.Equals(value))
				return VALUE_OFF ;
			else
				return null ;
		}

		/// <summary>
		/// A null value means GET; otherwise it sends a SET at kmNetworkIndex. Returns null on
		/// success, or an ErrorResult from the context's last error.
		/// </summary>
		private RequestResult SendMessage(int index, Hashtable idparam, Target dt, Object value)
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
				msg.addIndex(kmNetworkIndex) ;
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
