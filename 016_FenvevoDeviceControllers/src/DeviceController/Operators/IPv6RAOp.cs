/*
 * Integer operator for property 10022 that reads key kmnetTcpipIpv6RAsetting at index 0, with
 * values mapped through ON3OFF4. Its own SendMessage adds only that single index and keeps the
 * reply in the inherited field at, which toRequestResult then turns into the result.
 */
using System;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of IPv6RAOp.
	/// </summary>
	public class IPv6RAOp : TemplateIntOp
	{
		private const int kmNetworkIndex = 0;
		private const string key = "kmnetTcpipIpv6RAsetting";
		
		public IPv6RAOp() : base(10022, key, kmNetworkIndex, typeof(ON3OFF4))
		{
		}

		/// <summary>
		/// Gives null for an invalid operator, the error result if the message fails, and otherwise
		/// toRequestResult(false).
		/// </summary>
		public override RequestResult GetProperty(object idparam)
		{
			if (IsValid())
			{
				RequestResult result = null;
				result = SendMessage(idparam as Hashtable, target, null);
				if (result != null)
					return result;
				return toRequestResult(false);
			}
			return null;
		}
	
		/// <summary>
		/// Checks run in order: validity, then writability, then the translated value, where a null
		/// translation means an invalid parameter.
		/// </summary>
		public override RequestResult SetProperty(object idparam, object value)
		{
			if (!IsValid())
				return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
			if (!isWritable)
			{
				return new ErrorResult(Operator_Fields.OP_READ_ONLY);
			}
			value = translateSetValue(value);
			if (value == null)
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			RequestResult result = sendMessage(idparam, target, value);
			if (result != null)
				return result;
			return toRequestResult(true);
		}
		
		private RequestResult SendMessage(Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, object value)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = key;
			msg.setParameter(idparam);
			msg.addIndex(kmNetworkIndex);
			if (value == null)
			{
				msg.setType(DataType.Enum.READ);
			}
			else
			{
				msg.setType(DataType.Enum.WRITE);
				msg.Value = value;
			}
			// The reply is kept in at before the error is checked.
			at = context.sendMessage(adaptor, dt, msg);
			ErrorObject error = context.getError();
			if (error.Error)
				return new ErrorResult(error);
			return null;
		}
	}
}
