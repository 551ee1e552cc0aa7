namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization
{
    /// <summary>
    /// The login token a device's web service (authentication_authorization, login_system) hands
    /// out; the other services send it back in the SOAP header.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class USERTOKEN_ENTRY
    {
        public string token { get; set; }
    }
}
