/*
 * Sends the four user_list calls to the device as SOAP requests. Each method builds a request for
 * its operation with the shared prefix, the namespace and the current login token, adds its one
 * parameter if it has one, and hands the request to the inherited Invoke, casting the answer to
 * its response type. The token is read when each request is built, so UserToken must be set before
 * a call for it to go out with that call. create_user_information_enumeration returns the
 * enumeration value that get_user_information_list and destroy_user_information_enumeration then
 * send back.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.UserList
{
    /// <summary>The calls of the device's user_list web service that the address-book controller makes.</summary>
    public interface IUserListService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
        create_user_information_enumerationResponse create_user_information_enumeration(create_user_information_enumerationRequest create_user_information_enumerationRequest);
        get_user_information_listResponse get_user_information_list(get_user_information_listRequest get_user_information_listRequest);
        destroy_user_information_enumerationResponse destroy_user_information_enumeration(destroy_user_information_enumerationRequest destroy_user_information_enumerationRequest);
        get_user_information_countResponse get_user_information_count(get_user_information_countRequest get_user_information_countRequest);
    }

    /// <summary>
    /// Client of the device's user_list web service (/ws/km-wsdl/setting/user_list): the device
    /// users, read through an enumeration, and their count. The login token goes in the SOAP header.
    /// </summary>
    public class UserListService : SoapClientService, IUserListService
    {
        /// <summary>
        /// One prefix serves both the operation element and its parameters, so they share the
        /// namespace below.
        /// </summary>
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list";

        /// <summary>
        /// The base receives a default endpoint. Url and Timeout are not declared in this class, so
        /// the base class supplies them, and setting Url replaces that endpoint.
        /// </summary>
        public UserListService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/user_list")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        private SoapRequest Request(string operation)
        {
            // With no UserToken the token argument is null, and no null entry is dereferenced.
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        private T Call<T>(SoapRequest request)
        {
            // Invoke returns an object for the given type and the cast throws if the object is of
            // another type. Every T here is a class, so a null answer comes back as null.
            return (T)Invoke(request, typeof(T));
        }

        public create_user_information_enumerationResponse create_user_information_enumeration(create_user_information_enumerationRequest create_user_information_enumerationRequest)
        {
            SoapRequest request = Request("create_user_information_enumeration");
            request.addParam(prefix, @namespace, "number", create_user_information_enumerationRequest.number);
            return Call<create_user_information_enumerationResponse>(request);
        }

        public get_user_information_listResponse get_user_information_list(get_user_information_listRequest get_user_information_listRequest)
        {
            SoapRequest request = Request("get_user_information_list");
            // enumeration is the value a create_user_information_enumeration response returned.
            request.addParam(prefix, @namespace, "enumeration", get_user_information_listRequest.enumeration);
            return Call<get_user_information_listResponse>(request);
        }

        public destroy_user_information_enumerationResponse destroy_user_information_enumeration(destroy_user_information_enumerationRequest destroy_user_information_enumerationRequest)
        {
            SoapRequest request = Request("destroy_user_information_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_user_information_enumerationRequest.enumeration);
            return Call<destroy_user_information_enumerationResponse>(request);
        }

        public get_user_information_countResponse get_user_information_count(get_user_information_countRequest get_user_information_countRequest)
        {
            // The count call takes no parameters, so its request carries only the operation and
            // the token.
            return Call<get_user_information_countResponse>(Request("get_user_information_count"));
        }
    }
}
