/*
 * Reads five IPv6 stateless address prefix values for property 10035 through the Snmp adaptor.
 * Each read is its own message for prefix index 1 to 5 under network index 1. GetProperty sends
 * them in order and stops at the first error, returning that error. When all five succeed,
 * ToRequestResult returns the first integer of each stored reply as one int array. The replies are
 * held in cxData, which GetProperty recreates on each call, so ToRequestResult depends on a
 * completed GetProperty.
 */
using System;
using Fenvevo.Core.Adaptors;
using DataType;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of IPv6AddrStatelessPrefixesOp.
	/// </summary>
	public class IPv6AddrStatelessPrefixesOp : OperatorImpl
	{
		private const int kmNetworkIndex = 1;
		/// <summary>
		/// Must equal the highest prefix index, since SendMessage stores a reply at index - 1;
		/// index 5 uses slot 4.
		/// </summary>
		private const int INDEX_STATELESSADDRESSPREFIX_COUNT = 5;
		private const int INDEX_STATELESSADDRESSPREFIX_FIRST = 1;
		private const int INDEX_STATELESSADDRESSPREFIX_SECOND = 2;
		private const int INDEX_STATELESSADDRESSPREFIX_THIRD = 3;
		private const int INDEX_STATELESSADDRESSPREFIX_FOURTH = 4;
		private const int INDEX_STATELESSADDRESSPREFIX_FIFTH = 5;
		private string key;
		private ContextData[] cxData;
		public IPv6AddrStatelessPrefixesOp()
		{	
			this.propID = 10035;	
			key = "kmnetTcpipIpv6StatelessAddressPrefix";
		}
		
		/// <summary>
		/// Only the Snmp adaptor is offered for this operator.
		/// </summary>
		public override string [] GetAdaptorType()
		{
			return new string[] {"Snmp"};
		}
		
		public override RequestResult GetProperty(object idparam)
		{
			if (!IsValid())
				return null;
			RequestResult res = null;
			// A fresh array on each call keeps replies from an earlier read out of this result.
			cxData = new ContextData[INDEX_STATELESSADDRESSPREFIX_COUNT];
			
			if ((res = SendMessage(INDEX_STATELESSADDRESSPREFIX_FIRST, idparam as Hashtable, target, null)) != null)
				return res;
			
			if ((res = SendMessage(INDEX_STATELESSADDRESSPREFIX_SECOND, idparam as Hashtable, target, null)) != null)
				return res;
			
			if ((res = SendMessage(INDEX_STATELESSADDRESSPREFIX_THIRD, idparam as Hashtable, target, null)) != null)
				return res;
			
			if ((res = SendMessage(INDEX_STATELESSADDRESSPREFIX_FOURTH, idparam as Hashtable, target, null)) != null)
				return res;
			
			if ((res = SendMessage(INDEX_STATELESSADDRESSPREFIX_FIFTH, idparam as Hashtable, target, null)) != null)
				return res;
			
			return ToRequestResult();
		}
		public RequestResult ToRequestResult()									
		{
			List<int> intList = new List<int>();
			foreach (ContextData contextData in cxData)
			{
				// Takes the integer at position 0 of each reply, giving five values in prefix
				// order.
				intList.Add(contextData.getIntegerAt(0));
			}
			return new RequestResult(intList.ToArray());
		}
		private RequestResult SendMessage(int index, Hashtable idparam, Target dt, object value)
		{	
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = this.key;
			// A read sets the network and prefix indexes, and the prefix index also picks the slot
			// the reply is stored in.
			if (value == null)
			{ 
				msg.addIndex(kmNetworkIndex);
				msg.addIndex(index);
				msg.setType(DataType.Enum.READ);
				msg.setParameter(idparam);
			}
			else
			{
				// A write uses the same two indexes as a read and also stores its reply in the
				// same slot.
				msg.addIndex(kmNetworkIndex);
				msg.addIndex(index);
				msg.setType(DataType.Enum.WRITE);
				msg.setParameter(idparam);
				msg.Value = value;
			}
			// The reply is stored before the error check, so a failed message still fills its
			// slot.
			cxData[index - 1] = context.sendMessage(adaptor, dt, msg);
 			ErrorObject error = context.getError();
			if (error.Error)
			{
				return new ErrorResult(error);
			}
			return null;
		}
	}
}
