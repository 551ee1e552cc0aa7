// The job_management proxy's send log calls, which KmwsSendJobsLogOp calls on it and the proxy's
// generated part lacks; written as the generated part writes its calls.
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement {

	public partial class JobManagementService {

		/// <summary>
		/// Every call here builds its SoapRequest from the proxy's prefix and namespace, the
		/// operation name and userToken.token, so userToken must be set before the first call or a
		/// NullReferenceException is thrown.
		/// </summary>
		public get_send_log_countResponse get_send_log_count(get_send_log_countRequest get_send_log_countRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_send_log_count", @namespace, userToken.token);
			// Invoke is handed the response type, and its result is cast back to that type, so a
			// mismatch fails with InvalidCastException.
			return (get_send_log_countResponse)this.Invoke(req, typeof(get_send_log_countResponse));
		}

		public create_send_log_enumerationResponse create_send_log_enumeration(create_send_log_enumerationRequest create_send_log_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_send_log_enumeration", @namespace, userToken.token);
			// The request's number goes out as the one parameter, in the operation's own prefix
			// and namespace.
			req.addParam(prefix, @namespace, "number", create_send_log_enumerationRequest.number);
			return (create_send_log_enumerationResponse)this.Invoke(req, typeof(create_send_log_enumerationResponse));
		}

		public get_send_log_listResponse get_send_log_list(get_send_log_listRequest get_send_log_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_send_log_list", @namespace, userToken.token);
			// The enumeration value is the only parameter, and destroy_send_log_enumeration sends
			// it under the same name.
			req.addParam(prefix, @namespace, "enumeration", get_send_log_listRequest.enumeration);
			return (get_send_log_listResponse)this.Invoke(req, typeof(get_send_log_listResponse));
		}

		public destroy_send_log_enumerationResponse destroy_send_log_enumeration(destroy_send_log_enumerationRequest destroy_send_log_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_send_log_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_send_log_enumerationRequest.enumeration);
			return (destroy_send_log_enumerationResponse)this.Invoke(req, typeof(destroy_send_log_enumerationResponse));
		}
	}
}
