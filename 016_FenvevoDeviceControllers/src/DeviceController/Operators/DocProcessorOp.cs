/*
 * Reports whether the device has a document processor, as the string "Yes" or "No", over the Snmp
 * adaptor. GetProperty chooses by logicType between a fixed answer and an SNMP GET made by
 * sendMessage on one of the two keys. For a GET, only whether the request succeeded decides the
 * answer, not the value read.
 */
using System.Collections;

using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class DocProcessorOp : OperatorImpl
	{
		#region Constants
		private const string YES_DP = "Yes";
		private const string NO_DP = "No";
		#endregion
		/// <summary>
		/// Indexes
		/// </summary>
		private const int INDEX_DOCPROCESSORMODEL = 0;
		private const int INDEX_SCNINPUTDESCRIPTION = 1;
		public override string[] GetAdaptorType() {
			return new string[] { 
									"Snmp"
								};
		}
		/// <summary>
		/// Entries are picked by the INDEX_ constants: 0 queries the model key and 1 the scan input
		/// description key. Each GET also carries two row indexes taken from the fields below.
		/// </summary>
		private string[] keyArray = null;
		private int hrDeviceIndex = 1;
		private int kmMFPDocProcessorIndex = 1;
		private int kmscnInputIndex = 2;
		public DocProcessorOp() {			
			this.propID = 5043;
			this.keyArray = new string[] { "kmMFPDocProcessorModel",
											"kmscnInputDescription" };
		}
		public override RequestResult GetProperty(object idparam) {
			RequestResult result = null;
			switch (this.logicType) {
				case 1:
				// An invalid operator sends nothing and returns null.
				if (this.IsValid()) {
				}
				else {
					return null;
				}
				result = this.sendMessage(INDEX_DOCPROCESSORMODEL, (Hashtable) idparam, this.target);
				break;
				case 2:
				result = new RequestResult(NO_DP);
				break;
				case 3:
				result = new RequestResult(YES_DP);
				break;
				case 4:
				if (this.IsValid()) {
				}
				else {
					return null;
				}
				result = this.sendMessage(INDEX_SCNINPUTDESCRIPTION, (Hashtable) idparam, this.target);
				break;
				default:
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
				break;
			}
			return result;
		}
		/// <summary>
		/// The reply is not kept; the error state the context holds after the send decides the
		/// result.
		/// </summary>
		private RequestResult sendMessage(int index, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt) {
			AdaptorMessage request = AdaptorMessage.create(this.adaptor);
			request.Key = this.keyArray[index];
			request.setType(AdaptorMessage.GET);
			if (index == INDEX_DOCPROCESSORMODEL) {
				request.addIndex(this.hrDeviceIndex);
				request.addIndex(this.kmMFPDocProcessorIndex);
			}
			else {
				this.hrDeviceIndex = 3;
				request.addIndex(this.hrDeviceIndex);
				request.addIndex(this.kmscnInputIndex);
			}
			request.setParameter(idparam);
			this.context.sendMessage(this.adaptor, dt, request);
			ErrorObject error = this.context.getError();
			if (error.Error) {
				// A no-such-name error means the object is absent, so it maps to "No" instead of
				// an error; any other error is passed on.
				if (error.Code == OperatorImpl.SNMP_NO_SUCH_NAME) {
					return new RequestResult(NO_DP);
				}
				return new ErrorResult(error);
			}
			return new RequestResult(YES_DP);
		}
	}
}
