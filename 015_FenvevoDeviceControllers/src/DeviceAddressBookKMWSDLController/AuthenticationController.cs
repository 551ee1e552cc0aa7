/*
 * Returns fixed authentication results without any network call. The constructor ignores its
 * arguments, and each login returns a new token whose token string is null and whose encode is the
 * enum's default. Logout does nothing, and GetLastError reports 0.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookKMWSDLController
{
    public class AuthenticationController
    {
        public AuthenticationController(string ip, string modelname) { }

        public  Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY Login(string user, string password)
        {
            return new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY();
        }

        public  Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY LoginAsLocal(string user, string password)
        {

            return new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY();
        }

        public  Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY LoginAsNetwork(string user, string password)
        {            
            return new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY();
        }
        /// <summary>
        /// Always reports local authentication, whichever login method was called before.
        /// </summary>
        public  Fenvevo.Device.Controllers.SOAP.Authentication.AUTHENTICATION_STATUS_TYPE GetCurrentAuthenticationStatusType()
        {            
            return Controllers.SOAP.Authentication.AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION;

        }

        /// <summary>
        /// Accepts any token, including null, since the body never reads it.
        /// </summary>
        public  void Logout(Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY token)
        {}

        public  int GetLastError()
        {
            return 0;
        }
    }
}
