/*
 * Reads and sets AppleTalk as the strings "On" and "Off", over the Snmp adaptor. GetProperty and
 * SetProperty each send one message on kmATKenable through SendMessage: a GET, or a SET carrying
 * the device code. Both then decode the stored reply with ToRequestResult, so a set returns the
 * value decoded from its own reply. The codes are 3 for On and 4 for Off, and any other reply is
 * an unexpected response.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{	
	/// <summary>
	/// To set AppleTalk.
	/// </summary>
	public class NetworkAppleTalkOp : OperatorImpl
    {
		private const string OFF_APPLETALK = "Off";
		private const string ON_APPLETALK = "On";
		private const int VALUE_OFF = 4;
		private const int VALUE_ON = 3;
		
		/// <summary>
		/// Indexes
		/// </summary>
		private const int INDEX_APPLETALK = 0;
		
		private string[] keyArray = null;
		/// <summary>
		/// Recreated on each call with one slot per key; SendMessage fills it and ToRequestResult
		/// and GetAppleTalk read it.
		/// </summary>
		private ContextData[] cxDataArray = null;
		private int kmNetworkIndex = 1;
		public NetworkAppleTalkOp(){
			this.propID = 5077;
			this.keyArray = new string[]{"kmATKenable"};
		}

		public override string[] GetAdaptorType() {
			return new string[]{"Snmp"};
		}
		/// <summary>
		/// Get AppleTalk Information
		/// 
		/// </summary>
		/// <param name="idparam">Parameters.</param>
		public override RequestResult GetProperty(object idparam) {
			if (this.IsValid()) {
			}
			else {
				return null;
			}
			this.cxDataArray = new ContextData[this.keyArray.Length];
			RequestResult result = null;
			result = this.SendMessage(INDEX_APPLETALK, (Hashtable) idparam, this.target, null);
			if (result != null) {
				return result;
			}
			return this.ToRequestResult();
		}
		
		private RequestResult ToRequestResult() {
			RequestResult requestResult;
			ArrayList indexList = (cxDataArray[0]).SubList
            ;
			string value = this.GetAppleTalk();
			if (value != null) {
				requestResult = new RequestResult(value);
				(requestResult).Index = indexList;
			}
			else {
				requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return requestResult;
		}
		private string GetAppleTalk() {
			// Only the integer at position 0 of the reply is decoded.
			int intAt = this.cxDataArray[0].getIntegerAt(INDEX_APPLETALK);

            if (VALUE_ON.Equals(intAt)) {
                return ON_APPLETALK;
            } 
            else if (VALUE_OFF.Equals(intAt))
            {
                return OFF_APPLETALK;

            }
            else
            {
                return null;
            }
		}

		/// <summary>
		/// To set AppleTalk.
		/// </summary>
		/// <param name="idparam">Parameters.</param>
		/// <param name="value">AppleTalk value to be set.</param>
		public override RequestResult SetProperty(object idparam, object value) {
			// Checks run in order. An invalid operator gives null and a read-only one gives
			// OP_READ_ONLY. A non-string value, or a string other than "On" or "Off", gives
			// OP_INVALID_PARAMETER.
			if (this.IsValid()) {
			}
			else {
				return null;
			}
			if (this.isWritable) {
			}
			else {
				return new ErrorResult(Operator_Fields.OP_READ_ONLY);
			}
			if ((value) is string) {
			}
			else {
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			}
			value = this.SetAppleTalk((string) value);
			if (value == null) {
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			}
			this.cxDataArray = new ContextData[this.keyArray.Length];
			RequestResult result = null;
			result = this.SendMessage(INDEX_APPLETALK, (Hashtable) idparam, this.target, value);
			if (result != null) {
				return result;
			}
			return this.ToRequestResult();
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive, so "on" gives null and is rejected as an invalid
		/// parameter.
		/// </summary>
		private System.Nullable<int> SetAppleTalk(string value) {
			if (ON_APPLETALK.Equals(value)) {
				return VALUE_ON;
			}
			else {
				if (OFF_APPLETALK.Equals(value)) {
					return VALUE_OFF;
				}
				return null;
			}
		}			


		
		private RequestResult SendMessage(int index, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, object value) {
			AdaptorMessage request  = AdaptorMessage.create(this.adaptor);
			request.Key = this.keyArray[index];
			// A null value selects a GET. A SET also adds network index 1 and carries the code as
			// the value. Since null means GET, SetProperty rejects unknown strings before getting
			// here.
			if (value == null) {
				request.setType(AdaptorMessage.GET);
				request.setParameter(idparam);
			}
			else {
				request.setType(AdaptorMessage.SET);
	            request.addIndex(this.kmNetworkIndex);
				request.setParameter(idparam);
            	request.Value = value;
			}
			this.cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, request);
			ErrorObject error  = this.context.getError();
			if (error.Error) {
				return new ErrorResult(error);
			}
			return null;
		}
    }
}
