using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization.UserInformation;

namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization
{
    // The authentication_authorization web service's get_user_information call (the logged-in user's access
    // level) that 073's SoapCertificateController makes, and its types, written from their use. Its result code
    // stands in a namespace of its own: the parts that import this namespace beside another service's would find
    // two RESULT_CODE_TYPEs.

    public enum ACCESS_LEVEL_TYPE
    {
        USER, ADMINISTRATOR, MACHINE_ADMINISTRATOR,
    }

    public class USER_ACCESS_ENTRY
    {
        public ACCESS_LEVEL_TYPE access_level { get; set; }
    }

    public class get_user_informationRequest
    {
        public USERTOKEN_ENTRY usertoken { get; set; }
    }

    public class get_user_informationResponse
    {
        public USER_ACCESS_ENTRY user_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class logout_systemRequest
    {
        public USERTOKEN_ENTRY usertoken { get; set; }
    }

    public interface IAuthenticationAuthorizationService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        get_user_informationResponse get_user_information(get_user_informationRequest request);
    }

    /// <summary>Client of the device's authentication_authorization web service (/ws/km-wsdl/security/authentication_authorization).</summary>
    public class AuthenticationAuthorizationService : SoapClientService, IAuthenticationAuthorizationService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";

        public AuthenticationAuthorizationService() : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization")
        {
        }

        public get_user_informationResponse get_user_information(get_user_informationRequest request)
        {
            SoapRequest soap = new SoapRequest(prefix, "get_user_information", @namespace, request.usertoken == null ? null : request.usertoken.token);
            return (get_user_informationResponse)Invoke(soap, typeof(get_user_informationResponse));
        }

        /// <summary>Ends the session of the token (081's DeviceRegistrationController).</summary>
        public void logout_system(logout_systemRequest request)
        {
            SoapRequest soap = new SoapRequest(prefix, "logout_system", @namespace, request.usertoken == null ? null : request.usertoken.token);
            soap.addParam("usertoken", request.usertoken);
            Invoke(soap, null);
        }
    }
}

namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization.UserInformation
{
    public enum RESULT_CODE_TYPE
    {
        SUCCESS, FAILURE,
    }
}
