// The authentication_authorization contract types that its proxy uses and that no file in the build
// declares, written from their use. The login, logout, user token, status and result types are the
// ones of 016's SOAP.Authentication copy of the same service (the proxy imports that namespace).
namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorization {
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    /// <summary>The calls of the authentication_authorization service (what its proxy implements).</summary>
    public interface IAuthenticationAuthorizationService {
        USERTOKEN_ENTRY UserToken { get; set; }
        get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest);
        login_systemResponse login_system(login_systemRequest login_systemRequest);
        logout_systemResponse logout_system(logout_systemRequest logout_systemRequest);
        get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest get_authentication_statusRequest);
        get_user_informationResponse get_user_information(get_user_informationRequest get_user_informationRequest);
    }

    [System.SerializableAttribute()]
    public class get_service_informationRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class get_service_informationResponse {
    }

    [System.SerializableAttribute()]
    public class PASSWORD_POLICY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class USER_INFORMATION_ENTRY {
    }
}
