// The hypas_application_management web service as SoapHyPASController calls it: the proxy (on the
// framework's SoapClientService, as this part's authentication proxy is) and the requests, responses,
// entries and value lists its calls and HyPasApplicationConverter name, with the members they use.
namespace Fenvevo.Device.Controllers.HyPASController.WSDL
{
    using System.Xml.Serialization;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;

    /// <summary>
    /// Sends each hypas_application_management operation as a SOAP request and maps the reply onto
    /// a typed response. Every method builds a SoapRequest from the ns1 prefix, the service
    /// namespace and, except for get_service_information, the token in UserToken. It then adds the
    /// request's fields as named parameters and hands the request to the inherited Invoke, together
    /// with the type to read the reply into. The classes below are those message shapes, read and
    /// written by name through System.Xml.Serialization. The calls chain through shared values: the
    /// id an install returns is what a status check takes, and the enumeration a create returns is
    /// what the list and destroy calls take. UserToken must be assigned before any call other than
    /// get_service_information, because it is dereferenced while the request is built.
    /// </summary>
    public class HypasApplicationManagementService : SoapClientService, IHypasApplicationManagementService
    {
        /// <summary>
        /// Paired with the prefix on the operation and on every parameter. Because it is a public
        /// const, its value is copied into any assembly that reads it at compile time, so changing
        /// it means rebuilding those callers.
        /// </summary>
        public const string @namespace = "http://www.printvendor.example/ws/km-wsdl/extension/hypas_application_management";

        private const string prefix = "ns1";

        /// <summary>
        /// The endpoint is fixed on the loopback interface of the local machine. This parameterless
        /// constructor is the only one, so no other host or port can be chosen through this class.
        /// </summary>
        public HypasApplicationManagementService() : base("http://127.0.0.1:9090/ws/km-wsdl/extension/hypas_application_management")
        {
        }

        /// <summary>
        /// Read on every call except get_service_information. A null UserToken makes those calls
        /// throw NullReferenceException before anything is sent. The token is read again on each
        /// call, so replacing UserToken takes effect with the next request.
        /// </summary>
        public USERTOKEN_ENTRY UserToken { get; set; }

        public get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest)
        {
            // Passes null where the other calls pass the token, so this call works before
            // UserToken is set. No parameters are added; only the operation name goes out.
            SoapRequest request = new SoapRequest(prefix, "get_service_information", @namespace, null);
            // Invoke's result is cast to the expected response type. A result of another type
            // throws InvalidCastException, while a null passes through as null. Every method below
            // follows the same pattern.
            return (get_service_informationResponse)Invoke(request, typeof(get_service_informationResponse));
        }

        public install_hypas_applicationResponse install_hypas_application(install_hypas_applicationRequest install_hypas_applicationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "install_hypas_application", @namespace, UserToken.token);
            // application_data is a BINARY_DATA_TYPE, whose bytes are the text of the parameter
            // rather than a child element. The id in the reply is the value a later install status
            // check takes.
            request.addParam(prefix, @namespace, "application_data", install_hypas_applicationRequest.application_data);
            return (install_hypas_applicationResponse)Invoke(request, typeof(install_hypas_applicationResponse));
        }

        public check_hypas_application_install_statusResponse check_hypas_application_install_status(check_hypas_application_install_statusRequest check_hypas_application_install_statusRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "check_hypas_application_install_status", @namespace, UserToken.token);
            // Takes the id returned by install_hypas_applicationResponse. The reply's
            // install_status is IN_PROGRESS or COMPLETED.
            request.addParam(prefix, @namespace, "id", check_hypas_application_install_statusRequest.id);
            return (check_hypas_application_install_statusResponse)Invoke(request, typeof(check_hypas_application_install_statusResponse));
        }

        public get_hypas_application_countResponse get_hypas_application_count(get_hypas_application_countRequest get_hypas_application_countRequest)
        {
            // Sends only the token. countSpecified in the reply tells a missing count apart from a
            // count of 0.
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_count", @namespace, UserToken.token);
            return (get_hypas_application_countResponse)Invoke(request, typeof(get_hypas_application_countResponse));
        }

        public create_hypas_application_enumerationResponse create_hypas_application_enumeration(create_hypas_application_enumerationRequest create_hypas_application_enumerationRequest)
        {
            // The enumeration number in the reply is the value that get_hypas_application_list and
            // destroy_hypas_application_enumeration take.
            SoapRequest request = new SoapRequest(prefix, "create_hypas_application_enumeration", @namespace, UserToken.token);
            return (create_hypas_application_enumerationResponse)Invoke(request, typeof(create_hypas_application_enumerationResponse));
        }

        public get_hypas_application_listResponse get_hypas_application_list(get_hypas_application_listRequest get_hypas_application_listRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_list", @namespace, UserToken.token);
            // Takes the number create_hypas_application_enumeration returned. The entries come
            // back as repeated hypas_application elements.
            request.addParam(prefix, @namespace, "enumeration", get_hypas_application_listRequest.enumeration);
            return (get_hypas_application_listResponse)Invoke(request, typeof(get_hypas_application_listResponse));
        }

        public destroy_hypas_application_enumerationResponse destroy_hypas_application_enumeration(destroy_hypas_application_enumerationRequest destroy_hypas_application_enumerationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "destroy_hypas_application_enumeration", @namespace, UserToken.token);
            // Takes the same enumeration number the list calls used.
            request.addParam(prefix, @namespace, "enumeration", destroy_hypas_application_enumerationRequest.enumeration);
            return (destroy_hypas_application_enumerationResponse)Invoke(request, typeof(destroy_hypas_application_enumerationResponse));
        }

        public activate_hypas_applicationResponse activate_hypas_application(activate_hypas_applicationRequest activate_hypas_applicationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "activate_hypas_application", @namespace, UserToken.token);
            // license_type is passed as a LICENSE_TYPE enum value and activation_key as a string,
            // both handed to addParam with no conversion here. The three parameters are added in
            // the order application_number, license_type, activation_key.
            request.addParam(prefix, @namespace, "application_number", activate_hypas_applicationRequest.application_number);
            request.addParam(prefix, @namespace, "license_type", activate_hypas_applicationRequest.license_type);
            request.addParam(prefix, @namespace, "activation_key", activate_hypas_applicationRequest.activation_key);
            return (activate_hypas_applicationResponse)Invoke(request, typeof(activate_hypas_applicationResponse));
        }

        public deactivate_hypas_applicationResponse deactivate_hypas_application(deactivate_hypas_applicationRequest deactivate_hypas_applicationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "deactivate_hypas_application", @namespace, UserToken.token);
            // application_number is the same string that
            // HYPAS_APPLICATION_ENTRY.application_number carries, so a value read from a list or
            // search can be passed straight in.
            request.addParam(prefix, @namespace, "application_number", deactivate_hypas_applicationRequest.application_number);
            return (deactivate_hypas_applicationResponse)Invoke(request, typeof(deactivate_hypas_applicationResponse));
        }

        public uninstall_hypas_applicationResponse uninstall_hypas_application(uninstall_hypas_applicationRequest uninstall_hypas_applicationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "uninstall_hypas_application", @namespace, UserToken.token);
            // The reply carries an id as well as a result, just as the install reply does.
            request.addParam(prefix, @namespace, "application_number", uninstall_hypas_applicationRequest.application_number);
            return (uninstall_hypas_applicationResponse)Invoke(request, typeof(uninstall_hypas_applicationResponse));
        }

        public search_hypas_application_by_idResponse search_hypas_application_by_id(search_hypas_application_by_idRequest search_hypas_application_by_idRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "search_hypas_application_by_id", @namespace, UserToken.token);
            // The reply holds a single HYPAS_APPLICATION_ENTRY rather than an array.
            request.addParam(prefix, @namespace, "application_number", search_hypas_application_by_idRequest.application_number);
            return (search_hypas_application_by_idResponse)Invoke(request, typeof(search_hypas_application_by_idResponse));
        }

        public get_hypas_application_maximum_numberResponse get_hypas_application_maximum_number(get_hypas_application_maximum_numberRequest get_hypas_application_maximum_numberRequest)
        {
            // numberSpecified in the reply tells a missing number apart from 0.
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_maximum_number", @namespace, UserToken.token);
            return (get_hypas_application_maximum_numberResponse)Invoke(request, typeof(get_hypas_application_maximum_numberResponse));
        }
    }

    /// <summary>
    /// Read and written by member name, so the names must match the message text exactly;
    /// reordering the members changes only the default. SUCCESS is the first member, so a response
    /// whose result element is missing reads as SUCCESS.
    /// </summary>
    public enum RESULT_CODE_TYPE
    {
        SUCCESS,
        ALL_GET_COMPLETE,
        SYSTEM_BUSY_ERROR,
        INTERNAL_ERROR,
        INVALID_VALUE_ERROR,
        DEEP_SLEEP_NOW_ERROR,
        INVALID_ACTIVATION_KEY_ERROR,
        MAXIMUM_INFORMATION_ERROR,
        OVERLAPPED_APPLICATION_CATEGORY_ERROR,
    }

    /// <summary>
    /// NOT_LICENSED is first, so it is what an entry lacking license_type holds. It is also what a
    /// new activate request sends if license_type is never set.
    /// </summary>
    public enum LICENSE_TYPE
    {
        NOT_LICENSED,
        TRIAL,
        OFFICIAL,
        EXPIRED,
    }

    /// <summary>
    /// IN_PROGRESS is the zero value, so a reply without install_status reads as still in progress.
    /// </summary>
    public enum INSTALL_STATUS_TYPE
    {
        IN_PROGRESS,
        COMPLETED,
    }

    /// <summary>
    /// USER_INITIATED is the only member. Any other program_type text in a reply makes
    /// deserialization fail with InvalidOperationException, as any unknown name does for the enums
    /// here.
    /// </summary>
    public enum PROGRAM_TYPE
    {
        USER_INITIATED,
    }

    /// <summary>
    /// CAN_BE_ENABLED is the zero value, so it is what an entry lacking this element holds.
    /// </summary>
    public enum TRIAL_LICENSE_ENABLED_TYPE
    {
        CAN_BE_ENABLED,
        CANNOT_BE_ENABLED,
    }

    /// <summary>Binary content, base64 in the message.</summary>
    public class BINARY_DATA_TYPE
    {
        /// <summary>
        /// [XmlText] makes the bytes the element's own content, instead of a child element named
        /// Value.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }

    /// <summary>
    /// Has no members, so any child elements of a date are skipped on read. licensed_date and
    /// expiration_date_of_trial therefore carry no values.
    /// </summary>
    public class DATE_TIME_ENTRY
    {
    }

    /// <summary>
    /// Has no members, so the icon's contents are skipped on read, just as they are for
    /// DATE_TIME_ENTRY.
    /// </summary>
    public class ICON_INFORMATION_ENTRY
    {
    }

    /// <summary>
    /// Shared by get_hypas_application_list, which returns many entries, and
    /// search_hypas_application_by_id, which returns one. Each property maps to an element of the
    /// same name.
    /// </summary>
    public class HYPAS_APPLICATION_ENTRY
    {
        public string application_number { get; set; }
        public string application_name { get; set; }
        public string version { get; set; }
        public PROGRAM_TYPE program_type { get; set; }
        public LICENSE_TYPE license_type { get; set; }
        public ACTIVATION_KEY_REQUIRED_TYPE activation_key_required { get; set; }
        public TRIAL_LICENSE_ENABLED_TYPE trial_license_can_be_enabled { get; set; }
        public DATE_TIME_ENTRY licensed_date { get; set; }
        /// <summary>
        /// Only this int has a Specified companion, so among the entry's numbers only a missing
        /// trial count can be told apart from 0.
        /// </summary>
        public int remaining_trial_counts { get; set; }
        /// <summary>
        /// The serializer sets remaining_trial_countsSpecified to true when the count is present in
        /// a reply, and on write it emits the count only while this is true. [XmlIgnore] keeps the
        /// flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool remaining_trial_countsSpecified { get; set; }
        public DATE_TIME_ENTRY expiration_date_of_trial { get; set; }
        public APPLICATION_STATE_TYPE application_state { get; set; }
        public string manufacturer { get; set; }
        /// <summary>
        /// Flattened: each category is its own application_category element, with no wrapping list
        /// element around them.
        /// </summary>
        [XmlElement("application_category")]
        public APPLICATION_CATEGORY_TYPE[] application_category { get; set; }
        public ICON_INFORMATION_ENTRY icon { get; set; }
    }

    public class install_hypas_applicationRequest
    {
        public BINARY_DATA_TYPE application_data { get; set; }
    }

    public class install_hypas_applicationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// The id to pass in check_hypas_application_install_statusRequest.id.
        /// </summary>
        public int id { get; set; }
    }

    public class check_hypas_application_install_statusRequest
    {
        public int id { get; set; }
    }

    public class check_hypas_application_install_statusResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Has no Specified companion, so a missing status reads as IN_PROGRESS.
        /// </summary>
        public INSTALL_STATUS_TYPE install_status { get; set; }
    }

    public class get_hypas_application_countRequest
    {
    }

    public class get_hypas_application_countResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int count { get; set; }
        [XmlIgnore]
        public bool countSpecified { get; set; }
    }

    public class create_hypas_application_enumerationRequest
    {
    }

    public class create_hypas_application_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// The enumeration number for the list and destroy calls. Check enumerationSpecified before
        /// trusting a 0.
        /// </summary>
        public int enumeration { get; set; }
        [XmlIgnore]
        public bool enumerationSpecified { get; set; }
    }

    public class get_hypas_application_listRequest
    {
        public int enumeration { get; set; }
    }

    public class get_hypas_application_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Flattened: every hypas_application element becomes one array item.
        /// </summary>
        [XmlElement("hypas_application")]
        public HYPAS_APPLICATION_ENTRY[] hypas_application { get; set; }
    }

    public class destroy_hypas_application_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class destroy_hypas_application_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class activate_hypas_applicationRequest
    {
        public string application_number { get; set; }
        /// <summary>
        /// A new request sends NOT_LICENSED unless this is set, because that is the enum's zero
        /// value.
        /// </summary>
        public LICENSE_TYPE license_type { get; set; }
        public string activation_key { get; set; }
    }

    public class activate_hypas_applicationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class deactivate_hypas_applicationRequest
    {
        public string application_number { get; set; }
    }

    public class deactivate_hypas_applicationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class uninstall_hypas_applicationRequest
    {
        public string application_number { get; set; }
    }

    public class uninstall_hypas_applicationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Uninstall returns an id, as install does.
        /// </summary>
        public int id { get; set; }
    }

    public class search_hypas_application_by_idRequest
    {
        public string application_number { get; set; }
    }

    public class search_hypas_application_by_idResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// A single entry. It is null when the reply has no hypas_application element.
        /// </summary>
        public HYPAS_APPLICATION_ENTRY hypas_application { get; set; }
    }

    public class get_hypas_application_maximum_numberRequest
    {
    }

    public class get_hypas_application_maximum_numberResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int number { get; set; }
        [XmlIgnore]
        public bool numberSpecified { get; set; }
    }
}
