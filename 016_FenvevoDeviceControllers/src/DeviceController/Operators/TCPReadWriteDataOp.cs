using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of Operator implementation for a series of Objects.
	/// TCPReadWriteDataOp - Class repersenting an operator for reading and writing via TCPAdaptor
	/// </summary>
	public class TCPReadWriteDataOp:OperatorImpl
	{
		/// <summary>
		/// Indicates network adaptor type
		/// </summary>
		public override String[] GetAdaptorType()
		{
			// Reports the Snmp adaptor type even though the class is named for TCP, so it is
			// paired with whatever adaptor is registered under that name.
			return new String[] {"Snmp"};
		}
		
		/// <summary>
		/// To initialize this operator
		/// </summary>
		/// <param name="modelName">device name</param>
		/// <param name="propID">property id</param>
		/// <returns>SUCCESS</returns>
		public override int init (string modelName, int propID)
		{
			this.modelName = modelName;
			return SUCCESS;
		}
		
		/// <summary>
		/// To write the value to the device and return its response
		/// </summary>
		public override RequestResult SetProperty ( object idparam, object value)
		{
			// Returns null, not an ErrorResult, when the operator is not ready, so callers must
			// check for null.
			if (IsValid()==false)
				return null;
			AdaptorMessage req = AdaptorMessage.create(adaptor);
			req.setType(AdaptorMessage.INTERACTIVE);
			// idparam must be a Hashtable or this cast throws InvalidCastException.
			req.setParameter ((Hashtable)idparam);
			req.Value = value;
			ContextData respData = context.sendMessage (adaptor,target,req);
			ErrorObject err = context.getError();
			// The context error is read right after the send, so it refers to this message.
			if (err.Error) return new ErrorResult(err);
			// The response is always returned as a string, whatever type was written.
			return new RequestResult (respData.getString());
		}

	}
}
