// The authentication_authorization calls this part's proxy names and its copy of the contract does
// not declare, written from their use: the answer of get_authentication_status and the request and
// answer of get_user_information.
namespace Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization
{
    public class get_authentication_statusResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public AUTHENTICATION_STATUS_TYPE authentication_method { get; set; }
    }

    public class get_user_informationRequest
    {
        public USERTOKEN_ENTRY usertoken { get; set; }
    }

    public class get_user_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public USER_INFORMATION_ENTRY user_information { get; set; }
    }
}
