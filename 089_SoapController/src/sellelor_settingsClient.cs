// The request and response messages and the WCF client of the device's sellelor_settings web
// service (contract in sellelor_settings.cs), written from HPSoapController's use of them.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using SELLELOR.Controller.SoapController.WSDLDataType;

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_service_informationResponse
{
    /// <summary>
    /// Every response type starts with result at Order 0. A reply without it reads as OK, so a
    /// caller checking result alone treats an empty reply as success.
    /// </summary>
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// A reply without this element leaves the string null. The same holds for the other strings
    /// here.
    /// </summary>
    [XmlElement(Order = 1)]
    public string version;
    [XmlElement(Order = 2)]
    public string release_date;
    [XmlElement(Order = 3)]
    public string model_name;
    [XmlElement(Order = 4)]
    public string information;
}

[MessageContract(IsWrapped = false)]
public partial class get_service_informationResponse1
{
    /// <summary>
    /// Without wrapping, this single member becomes the only child of the SOAP body, named after
    /// the field in the service namespace. Renaming the field changes which reply element is read.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_service_informationResponse get_service_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_service_informationRequest
{
}

[MessageContract(IsWrapped = false)]
public partial class get_service_informationRequest1
{
    /// <summary>
    /// The body is one get_service_information element. It is written empty because its type has no
    /// fields.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_service_informationRequest get_service_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class login_systemResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This is null when the reply has no usertoken element. Its token is the string that
    /// WsseSecurity.AttachSecurityHeader takes.
    /// </summary>
    [XmlElement(Order = 1)]
    public USERTOKEN_ENTRY usertoken;
}

[MessageContract(IsWrapped = false)]
public partial class login_systemResponse1
{
    /// <summary>
    /// Each other Response1 class follows this same pattern. The element read from the body is the
    /// field's own name.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public login_systemResponse login_systemResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class login_systemRequest
{
    /// <summary>
    /// The element is sent only when authentication_methodSpecified is true. Its unassigned value
    /// is LOCAL_AUTHENTICATION.
    /// </summary>
    [XmlElement(Order = 0)]
    public AUTHENTICATION_TYPE authentication_method;
    /// <summary>
    /// Leaving this false sends the request without authentication_method, even if a method was
    /// assigned.
    /// </summary>
    [XmlIgnore]
    public bool authentication_methodSpecified;
    /// <summary>
    /// userid and password are plain body elements. A null string omits its element.
    /// </summary>
    [XmlElement(Order = 1)]
    public string userid;
    [XmlElement(Order = 2)]
    public string password;
}

[MessageContract(IsWrapped = false)]
public partial class login_systemRequest1
{
    /// <summary>
    /// The body is one login_system element holding authentication_method, userid and password in
    /// that order.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public login_systemRequest login_system;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class logout_systemResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
}

[MessageContract(IsWrapped = false)]
public partial class logout_systemResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public logout_systemResponse logout_systemResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class logout_systemRequest
{
    /// <summary>
    /// Logging out carries the token in the body. Scope also sends it as a header whenever the
    /// channel has one attached.
    /// </summary>
    [XmlElement(Order = 0)]
    public USERTOKEN_ENTRY usertoken;
}

[MessageContract(IsWrapped = false)]
public partial class logout_systemRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public logout_systemRequest logout_system;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_authentication_statusResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// There is no Specified flag, so a reply without this element reads as OFF.
    /// </summary>
    [XmlElement(Order = 1)]
    public AUTHENTICATION_STATUS_TYPE authentication_method;
}

[MessageContract(IsWrapped = false)]
public partial class get_authentication_statusResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_authentication_statusResponse get_authentication_statusResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_authentication_statusRequest
{
}

[MessageContract(IsWrapped = false)]
public partial class get_authentication_statusRequest1
{
    /// <summary>
    /// The request has no fields and is written as an empty get_authentication_status element.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_authentication_statusRequest get_authentication_status;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_user_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This is null when the reply has no user_information element.
    /// </summary>
    [XmlElement(Order = 1)]
    public USER_INFORMATION_ENTRY user_information;
}

[MessageContract(IsWrapped = false)]
public partial class get_user_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_user_informationResponse get_user_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_user_informationRequest
{
    /// <summary>
    /// Like logout, this request takes the user token in the body rather than only in the header.
    /// </summary>
    [XmlElement(Order = 0)]
    public USERTOKEN_ENTRY usertoken;
}

[MessageContract(IsWrapped = false)]
public partial class get_user_informationRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_user_informationRequest get_user_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_sending_workflow_information_countResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// If the reply had no count element, this stays 0 and cannot be told apart from a real 0
    /// without countSpecified.
    /// </summary>
    [XmlElement(Order = 1)]
    public int count;
    /// <summary>
    /// This is set to true by the serializer only when count was present in the reply. It is never
    /// sent.
    /// </summary>
    [XmlIgnore]
    public bool countSpecified;
}

[MessageContract(IsWrapped = false)]
public partial class get_sending_workflow_information_countResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_sending_workflow_information_countResponse get_sending_workflow_information_countResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_sending_workflow_information_countRequest
{
}

[MessageContract(IsWrapped = false)]
public partial class get_sending_workflow_information_countRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_sending_workflow_information_countRequest get_sending_workflow_information_count;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class create_sending_workflow_information_enumerationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This string is the only input that get_sending_workflow_information_list and
    /// destroy_sending_workflow_information_enumeration take.
    /// </summary>
    [XmlElement(Order = 1)]
    public string enumeration;
}

[MessageContract(IsWrapped = false)]
public partial class create_sending_workflow_information_enumerationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumerationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class create_sending_workflow_information_enumerationRequest
{
    /// <summary>
    /// There is no Specified flag, so number is always sent, as 0 if never assigned.
    /// </summary>
    [XmlElement(Order = 0)]
    public int number;
}

[MessageContract(IsWrapped = false)]
public partial class create_sending_workflow_information_enumerationRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public create_sending_workflow_information_enumerationRequest create_sending_workflow_information_enumeration;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_sending_workflow_information_listResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// Items arrive as repeated sending_workflow_information elements with no wrapper. Each item is
    /// one reference entry.
    /// </summary>
    [XmlElement("sending_workflow_information", Order = 1)]
    public SENDING_WORKFLOW_REFERENCE_ENTRY[] sending_workflow_information;
}

[MessageContract(IsWrapped = false)]
public partial class get_sending_workflow_information_listResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_sending_workflow_information_listResponse get_sending_workflow_information_listResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_sending_workflow_information_listRequest
{
    /// <summary>
    /// This takes the enumeration string from
    /// create_sending_workflow_information_enumerationResponse.
    /// </summary>
    [XmlElement(Order = 0)]
    public string enumeration;
}

[MessageContract(IsWrapped = false)]
public partial class get_sending_workflow_information_listRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_sending_workflow_information_listRequest get_sending_workflow_information_list;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class destroy_sending_workflow_information_enumerationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
}

[MessageContract(IsWrapped = false)]
public partial class destroy_sending_workflow_information_enumerationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumerationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class destroy_sending_workflow_information_enumerationRequest
{
    /// <summary>
    /// This takes the same enumeration string that the list request used.
    /// </summary>
    [XmlElement(Order = 0)]
    public string enumeration;
}

[MessageContract(IsWrapped = false)]
public partial class destroy_sending_workflow_information_enumerationRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public destroy_sending_workflow_information_enumerationRequest destroy_sending_workflow_information_enumeration;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_detail_sending_worklow_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// Items are repeated detail_information elements. Each item carries the full workflow entry,
    /// including the nested settings.
    /// </summary>
    [XmlElement("detail_information", Order = 1)]
    public SENDING_WORKFLOW_INFORMATION_ENTRY[] detail_information;
}

[MessageContract(IsWrapped = false)]
public partial class get_detail_sending_worklow_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_detail_sending_worklow_informationResponse get_detail_sending_worklow_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_detail_sending_worklow_informationEntries
{
    /// <summary>
    /// Each identification entry becomes its own entry element directly under
    /// get_detail_sending_worklow_information.
    /// </summary>
    [XmlElement("entry", Order = 0)]
    public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] entries;
}

[MessageContract(IsWrapped = false)]
public partial class get_detail_sending_worklow_informationRequest
{
    /// <summary>
    /// This request contract has no 1 suffix because the client method builds it from a bare array
    /// instead of taking a request object.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_detail_sending_worklow_informationEntries get_detail_sending_worklow_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class add_sending_workflow_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This id is meaningful only when idSpecified is true. Otherwise it stays 0.
    /// </summary>
    [XmlElement(Order = 1)]
    public int id;
    /// <summary>
    /// This is set by the serializer when the reply carries an id element.
    /// </summary>
    [XmlIgnore]
    public bool idSpecified;
}

[MessageContract(IsWrapped = false)]
public partial class add_sending_workflow_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public add_sending_workflow_informationResponse add_sending_workflow_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class add_sending_workflow_informationRequest
{
    /// <summary>
    /// The body is one add_sending_workflow_information element that holds this entry. No id is
    /// needed in common for an add, and idSpecified false leaves it out.
    /// </summary>
    [XmlElement(Order = 0)]
    public SENDING_WORKFLOW_INFORMATION_ENTRY sending_workflow_information;
}

[MessageContract(IsWrapped = false)]
public partial class add_sending_workflow_informationRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public add_sending_workflow_informationRequest add_sending_workflow_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class update_sending_workflow_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
}

[MessageContract(IsWrapped = false)]
public partial class update_sending_workflow_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public update_sending_workflow_informationResponse update_sending_workflow_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class update_sending_workflow_informationEntries
{
    /// <summary>
    /// Each update entry is written as one entry element, with identification first and information
    /// second.
    /// </summary>
    [XmlElement("entry", Order = 0)]
    public SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY[] entries;
}

[MessageContract(IsWrapped = false)]
public partial class update_sending_workflow_informationRequest
{
    /// <summary>
    /// This is built by update_sending_workflow_information from the array the caller passes.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public update_sending_workflow_informationEntries update_sending_workflow_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class delete_sending_workflow_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
}

[MessageContract(IsWrapped = false)]
public partial class delete_sending_workflow_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public delete_sending_workflow_informationResponse delete_sending_workflow_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class delete_sending_workflow_informationEntries
{
    /// <summary>
    /// The element layout matches the get-detail request: repeated entry elements, each holding an
    /// id and a password.
    /// </summary>
    [XmlElement("entry", Order = 0)]
    public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] entries;
}

[MessageContract(IsWrapped = false)]
public partial class delete_sending_workflow_informationRequest
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public delete_sending_workflow_informationEntries delete_sending_workflow_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class delete_all_sending_workflow_informationResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
}

[MessageContract(IsWrapped = false)]
public partial class delete_all_sending_workflow_informationResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public delete_all_sending_workflow_informationResponse delete_all_sending_workflow_informationResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class delete_all_sending_workflow_informationRequest
{
}

[MessageContract(IsWrapped = false)]
public partial class delete_all_sending_workflow_informationRequest1
{
    /// <summary>
    /// An empty request. No entry elements are needed because the call covers every workflow.
    /// </summary>
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public delete_all_sending_workflow_informationRequest delete_all_sending_workflow_information;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class search_sending_workflow_information_by_nameResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This is an array of common entries, one sending_workflow_information element each.
    /// </summary>
    [XmlElement("sending_workflow_information", Order = 1)]
    public SENDING_WORKFLOW_COMMON_ENTRY[] sending_workflow_information;
}

[MessageContract(IsWrapped = false)]
public partial class search_sending_workflow_information_by_nameResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public search_sending_workflow_information_by_nameResponse search_sending_workflow_information_by_nameResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class search_sending_workflow_information_by_nameRequest
{
    /// <summary>
    /// A null name omits the element and sends the search with no name.
    /// </summary>
    [XmlElement(Order = 0)]
    public string workflow_name;
}

[MessageContract(IsWrapped = false)]
public partial class search_sending_workflow_information_by_nameRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public search_sending_workflow_information_by_nameRequest search_sending_workflow_information_by_name;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class search_sending_workflow_information_by_idResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This is a single entry, not an array. It is null when the reply has none.
    /// </summary>
    [XmlElement(Order = 1)]
    public SENDING_WORKFLOW_COMMON_ENTRY sending_workflow_information;
}

[MessageContract(IsWrapped = false)]
public partial class search_sending_workflow_information_by_idResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public search_sending_workflow_information_by_idResponse search_sending_workflow_information_by_idResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class search_sending_workflow_information_by_idRequest
{
    /// <summary>
    /// There is no Specified flag, so workflow_id is always sent, as 0 if never assigned.
    /// </summary>
    [XmlElement(Order = 0)]
    public int workflow_id;
}

[MessageContract(IsWrapped = false)]
public partial class search_sending_workflow_information_by_idRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public search_sending_workflow_information_by_idRequest search_sending_workflow_information_by_id;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_metadataResponse
{
    [XmlElement(Order = 0)]
    public RESULT_CODE_TYPE result;
    /// <summary>
    /// This is null when the reply has no metadata element.
    /// </summary>
    [XmlElement(Order = 1)]
    public string metadata;
}

[MessageContract(IsWrapped = false)]
public partial class get_metadataResponse1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_metadataResponse get_metadataResponse;
}

[XmlType(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/sellelor_settings")]
public partial class get_metadataRequest
{
}

[MessageContract(IsWrapped = false)]
public partial class get_metadataRequest1
{
    [MessageBodyMember(Namespace = "http://www.cydalio.com/ws/sellelor_settings", Order = 0)]
    public get_metadataRequest get_metadata;
}

/// <summary>The WCF client of sellelor_settings; each call carries the channel's WsseSecurity token.</summary>
public partial class sellelor_settingsClient : ClientBase<sellelor_settings>
{
    /// <summary>
    /// The binding and address are passed in, so no configuration section is read. Each client owns
    /// one InnerChannel, which is the key WsseSecurity stores the token under.
    /// </summary>
    public sellelor_settingsClient(Binding binding, EndpointAddress remoteAddress)
        : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Each method wraps the request in its message contract, calls the typed Channel inside a
    /// WsseSecurity scope, and returns the inner response. The using block restores the operation
    /// and synchronization contexts even when the call throws.
    /// </summary>
    public get_service_informationResponse get_service_information(get_service_informationRequest request)
    {
        get_service_informationRequest1 message = new get_service_informationRequest1();
        message.get_service_information = request;
        // InnerChannel is the object WsseSecurity looks up, so AttachSecurityHeader must have been
        // given this client's InnerChannel for a token header to appear.
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_service_information(message).get_service_informationResponse;
    }

    /// <summary>
    /// This call runs inside Scope too. A token still attached from an earlier login is sent with
    /// the new login request.
    /// </summary>
    public login_systemResponse login_system(login_systemRequest request)
    {
        login_systemRequest1 message = new login_systemRequest1();
        message.login_system = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.login_system(message).login_systemResponse;
    }

    /// <summary>
    /// Nothing here detaches the token. Later calls on this client keep sending it in the header
    /// until AttachSecurityHeader stores another one.
    /// </summary>
    public logout_systemResponse logout_system(logout_systemRequest request)
    {
        logout_systemRequest1 message = new logout_systemRequest1();
        message.logout_system = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.logout_system(message).logout_systemResponse;
    }

    /// <summary>
    /// The caller passes an empty request object. It is only placed in the envelope.
    /// </summary>
    public get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request)
    {
        get_authentication_statusRequest1 message = new get_authentication_statusRequest1();
        message.get_authentication_status = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_authentication_status(message).get_authentication_statusResponse;
    }

    /// <summary>
    /// The body token is taken from request.usertoken, separately from the token attached to the
    /// channel.
    /// </summary>
    public get_user_informationResponse get_user_information(get_user_informationRequest request)
    {
        get_user_informationRequest1 message = new get_user_informationRequest1();
        message.get_user_information = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_user_information(message).get_user_informationResponse;
    }

    /// <summary>
    /// The caller should check countSpecified before trusting count in the returned response.
    /// </summary>
    public get_sending_workflow_information_countResponse get_sending_workflow_information_count(get_sending_workflow_information_countRequest request)
    {
        get_sending_workflow_information_countRequest1 message = new get_sending_workflow_information_countRequest1();
        message.get_sending_workflow_information_count = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_sending_workflow_information_count(message).get_sending_workflow_information_countResponse;
    }

    /// <summary>
    /// The returned enumeration string is what the list and destroy calls below must be given.
    /// </summary>
    public create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumeration(create_sending_workflow_information_enumerationRequest request)
    {
        create_sending_workflow_information_enumerationRequest1 message = new create_sending_workflow_information_enumerationRequest1();
        message.create_sending_workflow_information_enumeration = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.create_sending_workflow_information_enumeration(message).create_sending_workflow_information_enumerationResponse;
    }

    /// <summary>
    /// This sends the enumeration string from create_sending_workflow_information_enumeration
    /// unchanged.
    /// </summary>
    public get_sending_workflow_information_listResponse get_sending_workflow_information_list(get_sending_workflow_information_listRequest request)
    {
        get_sending_workflow_information_listRequest1 message = new get_sending_workflow_information_listRequest1();
        message.get_sending_workflow_information_list = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_sending_workflow_information_list(message).get_sending_workflow_information_listResponse;
    }

    /// <summary>
    /// This ends use of the enumeration string. The request carries nothing else.
    /// </summary>
    public destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumeration(destroy_sending_workflow_information_enumerationRequest request)
    {
        destroy_sending_workflow_information_enumerationRequest1 message = new destroy_sending_workflow_information_enumerationRequest1();
        message.destroy_sending_workflow_information_enumeration = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.destroy_sending_workflow_information_enumeration(message).destroy_sending_workflow_information_enumerationResponse;
    }

    /// <summary>
    /// This takes a bare array and builds both the contract and its entries wrapper itself. A null
    /// array sends an empty get_detail_sending_worklow_information element.
    /// </summary>
    public get_detail_sending_worklow_informationResponse get_detail_sending_worklow_information(SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] entries)
    {
        get_detail_sending_worklow_informationRequest message = new get_detail_sending_worklow_informationRequest();
        message.get_detail_sending_worklow_information = new get_detail_sending_worklow_informationEntries();
        message.get_detail_sending_worklow_information.entries = entries;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_detail_sending_worklow_information(message).get_detail_sending_worklow_informationResponse;
    }

    /// <summary>
    /// The response's id is usable only when its idSpecified is true.
    /// </summary>
    public add_sending_workflow_informationResponse add_sending_workflow_information(add_sending_workflow_informationRequest request)
    {
        add_sending_workflow_informationRequest1 message = new add_sending_workflow_informationRequest1();
        message.add_sending_workflow_information = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.add_sending_workflow_information(message).add_sending_workflow_informationResponse;
    }

    /// <summary>
    /// Like the get-detail call, this wraps the caller's array. Each item becomes one entry
    /// element.
    /// </summary>
    public update_sending_workflow_informationResponse update_sending_workflow_information(SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY[] entries)
    {
        update_sending_workflow_informationRequest message = new update_sending_workflow_informationRequest();
        message.update_sending_workflow_information = new update_sending_workflow_informationEntries();
        message.update_sending_workflow_information.entries = entries;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.update_sending_workflow_information(message).update_sending_workflow_informationResponse;
    }

    /// <summary>
    /// This wraps the identification entries the same way. A null array sends a delete with no
    /// entries.
    /// </summary>
    public delete_sending_workflow_informationResponse delete_sending_workflow_information(SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] entries)
    {
        delete_sending_workflow_informationRequest message = new delete_sending_workflow_informationRequest();
        message.delete_sending_workflow_information = new delete_sending_workflow_informationEntries();
        message.delete_sending_workflow_information.entries = entries;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.delete_sending_workflow_information(message).delete_sending_workflow_informationResponse;
    }

    /// <summary>
    /// The request carries no entries. Only the token header, when one is attached, accompanies it.
    /// </summary>
    public delete_all_sending_workflow_informationResponse delete_all_sending_workflow_information(delete_all_sending_workflow_informationRequest request)
    {
        delete_all_sending_workflow_informationRequest1 message = new delete_all_sending_workflow_informationRequest1();
        message.delete_all_sending_workflow_information = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.delete_all_sending_workflow_information(message).delete_all_sending_workflow_informationResponse;
    }

    /// <summary>
    /// The reply's array holds every matching common entry, one element per entry.
    /// </summary>
    public search_sending_workflow_information_by_nameResponse search_sending_workflow_information_by_name(search_sending_workflow_information_by_nameRequest request)
    {
        search_sending_workflow_information_by_nameRequest1 message = new search_sending_workflow_information_by_nameRequest1();
        message.search_sending_workflow_information_by_name = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.search_sending_workflow_information_by_name(message).search_sending_workflow_information_by_nameResponse;
    }

    /// <summary>
    /// Unlike the search by name, this returns a single entry rather than an array.
    /// </summary>
    public search_sending_workflow_information_by_idResponse search_sending_workflow_information_by_id(search_sending_workflow_information_by_idRequest request)
    {
        search_sending_workflow_information_by_idRequest1 message = new search_sending_workflow_information_by_idRequest1();
        message.search_sending_workflow_information_by_id = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.search_sending_workflow_information_by_id(message).search_sending_workflow_information_by_idResponse;
    }

    /// <summary>
    /// The request is empty. The metadata comes back as one string in get_metadataResponse.
    /// </summary>
    public get_metadataResponse get_metadata(get_metadataRequest request)
    {
        get_metadataRequest1 message = new get_metadataRequest1();
        message.get_metadata = request;
        using (WsseSecurity.Scope(InnerChannel))
            return Channel.get_metadata(message).get_metadataResponse;
    }
}
