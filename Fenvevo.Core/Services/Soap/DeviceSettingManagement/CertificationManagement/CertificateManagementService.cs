/*
 * Sends the certificate_management operations as SOAP calls. Almost every public method hands its
 * operation name and request object to the private Call. Call builds a SoapRequest carrying the
 * current UserToken's token and uses reflection to copy each non-null public property of the
 * request into a parameter of the same name. It then has the inherited Invoke read the reply as
 * the chosen response type. assign_device_certificate_to_protocol is the exception: it takes an
 * array instead of a request object and builds its request by hand. Because Call reads properties
 * by reflection, adding a property to a request class adds a parameter with no change here.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement
{
    /// <summary>
    /// Client of the device's certificate_management web service (/ws/km-wsdl/setting/certificate_management):
    /// the device and root certificates' status, import, view, export and deletion, their assignment to
    /// protocols, signing requests and SCEP enrollment. The login token goes in the SOAP header.
    /// </summary>
    public interface ICertificateManagementService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
        import_ca_issued_certificateResponse import_ca_issued_certificate(import_ca_issued_certificateRequest request);
        import_root_certificateResponse import_root_certificate(import_root_certificateRequest request);
        get_device_certificate_statusResponse get_device_certificate_status(get_device_certificate_statusRequest request);
        get_root_certificate_statusResponse get_root_certificate_status(get_root_certificate_statusRequest request);
        get_root_certificate_view_dataResponse get_root_certificate_view_data(get_root_certificate_view_dataRequest request);
        get_ca_issued_certificate_view_dataResponse get_ca_issued_certificate_view_data(get_ca_issued_certificate_view_dataRequest request);
        export_self_certificateResponse export_self_certificate(export_self_certificateRequest request);
        export_csrResponse export_csr(export_csrRequest request);
        delete_self_certificateResponse delete_self_certificate(delete_self_certificateRequest request);
        delete_ca_issued_certificateResponse delete_ca_issued_certificate(delete_ca_issued_certificateRequest request);
        delete_root_certificateResponse delete_root_certificate(delete_root_certificateRequest request);
        delete_csrResponse delete_csr(delete_csrRequest request);
        cancel_enrollmentResponse cancel_enrollment(cancel_enrollmentRequest request);
        renewal_certificateResponse renewal_certificate(renewal_certificateRequest request);
        check_revocationResponse check_revocation(check_revocationRequest request);
        assign_device_certificate_to_protocolResponse assign_device_certificate_to_protocol(CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] entries);
        create_csrResponse create_csr(create_csrRequest request);
        enroll_certificateResponse enroll_certificate(enroll_certificateRequest request);
        get_default_certificate_parameterResponse get_default_certificate_parameter(get_default_certificate_parameterRequest request);
    }

    public class CertificateManagementService : SoapClientService, ICertificateManagementService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/certificate_management";

        /// <summary>
        /// The default URL points at localhost with no port, and Url can replace it before any
        /// call.
        /// </summary>
        public CertificateManagementService() : base("http://localhost/ws/km-wsdl/setting/certificate_management")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        /// <summary>The operation with each public member of the request as a parameter of its name.</summary>
        private T Call<T>(string operation, object request)
        {
            // With no UserToken the token is null and the call still goes out.
            SoapRequest soap = new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
            // A null request sends just the operation, as does a request with no properties such
            // as get_device_certificate_statusRequest.
            if (request != null)
                foreach (System.Reflection.PropertyInfo p in request.GetType().GetProperties())
                {
                    object value = p.GetValue(request, null);
                    // Only null values are skipped. Enum properties can never be null, so
                    // installation_area is always sent, and an unset one sends device_1 (value 0).
                    // Null references such as data or password are left out. For example, an
                    // import_ca_issued_certificateRequest with area device_2, data set and
                    // password null sends installation_area and data only.
                    if (value != null)
                        soap.addParam(p.Name, value);
                }
            // The cast succeeds when Invoke returns a T or null; any other type throws
            // InvalidCastException.
            return (T)Invoke(soap, typeof(T));
        }

        /// <summary>
        /// Each of these passes its own operation name and request to Call. The name string must
        /// match the device's operation exactly, and the generic argument is the type the reply is
        /// read into.
        /// </summary>
        public import_ca_issued_certificateResponse import_ca_issued_certificate(import_ca_issued_certificateRequest request) { return Call<import_ca_issued_certificateResponse>("import_ca_issued_certificate", request); }
        public import_root_certificateResponse import_root_certificate(import_root_certificateRequest request) { return Call<import_root_certificateResponse>("import_root_certificate", request); }
        public get_device_certificate_statusResponse get_device_certificate_status(get_device_certificate_statusRequest request) { return Call<get_device_certificate_statusResponse>("get_device_certificate_status", request); }
        public get_root_certificate_statusResponse get_root_certificate_status(get_root_certificate_statusRequest request) { return Call<get_root_certificate_statusResponse>("get_root_certificate_status", request); }
        public get_root_certificate_view_dataResponse get_root_certificate_view_data(get_root_certificate_view_dataRequest request) { return Call<get_root_certificate_view_dataResponse>("get_root_certificate_view_data", request); }
        public get_ca_issued_certificate_view_dataResponse get_ca_issued_certificate_view_data(get_ca_issued_certificate_view_dataRequest request) { return Call<get_ca_issued_certificate_view_dataResponse>("get_ca_issued_certificate_view_data", request); }
        public export_self_certificateResponse export_self_certificate(export_self_certificateRequest request) { return Call<export_self_certificateResponse>("export_self_certificate", request); }
        public export_csrResponse export_csr(export_csrRequest request) { return Call<export_csrResponse>("export_csr", request); }
        public delete_self_certificateResponse delete_self_certificate(delete_self_certificateRequest request) { return Call<delete_self_certificateResponse>("delete_self_certificate", request); }
        public delete_ca_issued_certificateResponse delete_ca_issued_certificate(delete_ca_issued_certificateRequest request) { return Call<delete_ca_issued_certificateResponse>("delete_ca_issued_certificate", request); }
        public delete_root_certificateResponse delete_root_certificate(delete_root_certificateRequest request) { return Call<delete_root_certificateResponse>("delete_root_certificate", request); }
        public delete_csrResponse delete_csr(delete_csrRequest request) { return Call<delete_csrResponse>("delete_csr", request); }
        public cancel_enrollmentResponse cancel_enrollment(cancel_enrollmentRequest request) { return Call<cancel_enrollmentResponse>("cancel_enrollment", request); }
        public renewal_certificateResponse renewal_certificate(renewal_certificateRequest request) { return Call<renewal_certificateResponse>("renewal_certificate", request); }
        public check_revocationResponse check_revocation(check_revocationRequest request) { return Call<check_revocationResponse>("check_revocation", request); }
        public create_csrResponse create_csr(create_csrRequest request) { return Call<create_csrResponse>("create_csr", request); }
        public enroll_certificateResponse enroll_certificate(enroll_certificateRequest request) { return Call<enroll_certificateResponse>("enroll_certificate", request); }
        public get_default_certificate_parameterResponse get_default_certificate_parameter(get_default_certificate_parameterRequest request) { return Call<get_default_certificate_parameterResponse>("get_default_certificate_parameter", request); }

        public assign_device_certificate_to_protocolResponse assign_device_certificate_to_protocol(CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] entries)
        {
            // The request is built by hand because the entries are not wrapped in a request object
            // that Call could reflect over.
            SoapRequest soap = new SoapRequest(prefix, "assign_device_certificate_to_protocol", @namespace, UserToken == null ? null : UserToken.token);
            // Each entry becomes its own information parameter, so several certificate-to-protocol
            // pairings go out in one call. Entries are added as they are, nulls included; an empty
            // array sends none, and a null array throws NullReferenceException.
            foreach (CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY entry in entries)
                soap.addParam("information", entry);
            return (assign_device_certificate_to_protocolResponse)Invoke(soap, typeof(assign_device_certificate_to_protocolResponse));
        }
    }
}
