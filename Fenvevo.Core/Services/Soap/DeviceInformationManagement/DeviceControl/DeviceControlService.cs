/*
 * Holds the shared plumbing of the device_control client and the operations for shutdown, Wi-Fi
 * persistent data, cloud access accounts and power logs. Request stamps every SoapRequest with the
 * operation name, the ns1 prefix, the service namespace and the current UserToken's token. Call
 * passes the request to the inherited Invoke with the response type and casts what comes back.
 * Every public method goes through these two, including those in the media catalog part of the
 * class. The list operations follow the same create, get, destroy order over an enumeration
 * number. Set UserToken before calling, or requests carry a null token.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl
{
    /// <summary>
    /// Client of the device's device_control web service (/ws/km-wsdl/information/device_control):
    /// shutdown, Wi-Fi Direct reset, the cloud access accounts and the power (CO2) logs. The login token goes in the
    /// SOAP header.
    /// </summary>
    public partial interface IDeviceControlService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
    }

    public partial class DeviceControlService : SoapClientService, IDeviceControlService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/information/device_control";

        /// <summary>
        /// Only a parameterless constructor exists; it hands a fixed endpoint to the
        /// SoapClientService constructor.
        /// </summary>
        public DeviceControlService() : base("http://127.0.0.1:9090/ws/km-wsdl/information/device_control")
        {
        }

        /// <summary>
        /// Request reads this on every call instead of copying it at construction, so a new value
        /// affects only requests built afterwards.
        /// </summary>
        public USERTOKEN_ENTRY UserToken { get; set; }

        /// <summary>
        /// For example, with UserToken null the fourth argument is null. Once UserToken is set, the
        /// next Request passes that entry's token.
        /// </summary>
        private SoapRequest Request(string operation)
        {
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        /// <summary>
        /// If Invoke returns an object of another type, the cast throws InvalidCastException. A
        /// null result casts to null, because every response type here is a class.
        /// </summary>
        private T Call<T>(SoapRequest request)
        {
            return (T)Invoke(request, typeof(T));
        }

        /// <summary>
        /// Adds no parameters; the outcome comes back only in result.
        /// </summary>
        public shutdown_deviceResponse shutdown_device(shutdown_deviceRequest shutdown_deviceRequest)
        {
            return Call<shutdown_deviceResponse>(Request("shutdown_device"));
        }

        public delete_wifi_persistent_informationResponse delete_wifi_persistent_information(delete_wifi_persistent_informationRequest delete_wifi_persistent_informationRequest)
        {
            return Call<delete_wifi_persistent_informationResponse>(Request("delete_wifi_persistent_information"));
        }

        /// <summary>
        /// Starts the cloud account sequence. The returned enumeration is what
        /// get_cloud_access_account_information_list and
        /// destroy_cloud_access_account_information_enumeration take.
        /// </summary>
        public create_cloud_access_account_information_enumerationResponse create_cloud_access_account_information_enumeration(create_cloud_access_account_information_enumerationRequest create_cloud_access_account_information_enumerationRequest)
        {
            SoapRequest request = Request("create_cloud_access_account_information_enumeration");
            request.addParam(prefix, @namespace, "number", create_cloud_access_account_information_enumerationRequest.number);
            return Call<create_cloud_access_account_information_enumerationResponse>(request);
        }

        public get_cloud_access_account_information_listResponse get_cloud_access_account_information_list(get_cloud_access_account_information_listRequest get_cloud_access_account_information_listRequest)
        {
            SoapRequest request = Request("get_cloud_access_account_information_list");
            request.addParam(prefix, @namespace, "enumeration", get_cloud_access_account_information_listRequest.enumeration);
            return Call<get_cloud_access_account_information_listResponse>(request);
        }

        public destroy_cloud_access_account_information_enumerationResponse destroy_cloud_access_account_information_enumeration(destroy_cloud_access_account_information_enumerationRequest destroy_cloud_access_account_information_enumerationRequest)
        {
            SoapRequest request = Request("destroy_cloud_access_account_information_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_cloud_access_account_information_enumerationRequest.enumeration);
            return Call<destroy_cloud_access_account_information_enumerationResponse>(request);
        }

        /// <summary>
        /// Adds no parameters; the total comes back in count, which stays 0 if it is never set.
        /// </summary>
        public get_cloud_access_account_information_countResponse get_cloud_access_account_information_count(get_cloud_access_account_information_countRequest get_cloud_access_account_information_countRequest)
        {
            return Call<get_cloud_access_account_information_countResponse>(Request("get_cloud_access_account_information_count"));
        }

        /// <summary>
        /// add and update differ only in the operation name they give Entries, so they share its
        /// ordering, empty and null behaviour.
        /// </summary>
        public cloud_access_account_informationResponse add_cloud_access_account_information(CLOUD_ACCESS_ACCOUNT_ENTRY[] cloud_access_account_information)
        {
            return Entries("add_cloud_access_account_information", cloud_access_account_information);
        }

        public cloud_access_account_informationResponse update_cloud_access_account_information(CLOUD_ACCESS_ACCOUNT_ENTRY[] cloud_access_account_information)
        {
            return Entries("update_cloud_access_account_information", cloud_access_account_information);
        }

        /// <summary>
        /// Adds one cloud_access_account_information parameter per entry, in array order. An empty
        /// array still calls the device with no entries. A null array throws NullReferenceException
        /// before Call, so nothing is sent.
        /// </summary>
        private cloud_access_account_informationResponse Entries(string operation, CLOUD_ACCESS_ACCOUNT_ENTRY[] entries)
        {
            SoapRequest request = Request(operation);
            foreach (CLOUD_ACCESS_ACCOUNT_ENTRY entry in entries)
            {
                request.addParam(prefix, @namespace, "cloud_access_account_information", entry);
            }
            return Call<cloud_access_account_informationResponse>(request);
        }

        /// <summary>
        /// Each id becomes a separate user_identification_number parameter, and duplicates are sent
        /// as given. For example, {3, 7, 3} adds three parameters in that order.
        /// </summary>
        public cloud_access_account_informationResponse delete_cloud_access_account_information(int[] user_identification_number)
        {
            SoapRequest request = Request("delete_cloud_access_account_information");
            foreach (int number in user_identification_number)
            {
                request.addParam(prefix, @namespace, "user_identification_number", number);
            }
            return Call<cloud_access_account_informationResponse>(request);
        }

        public send_power_logResponse send_power_log(send_power_logRequest send_power_logRequest)
        {
            return Call<send_power_logResponse>(Request("send_power_log"));
        }

        public clear_power_logResponse clear_power_log(clear_power_logRequest clear_power_logRequest)
        {
            return Call<clear_power_logResponse>(Request("clear_power_log"));
        }

        /// <summary>
        /// All three parameters are always sent. Inside filter_key, type is written only when
        /// typeSpecified is true, while start_date and end_date are written whenever they are not
        /// null.
        /// </summary>
        public create_power_log_information_enumerationResponse create_power_log_information_enumeration(create_power_log_information_enumerationRequest create_power_log_information_enumerationRequest)
        {
            SoapRequest request = Request("create_power_log_information_enumeration");
            request.addParam(prefix, @namespace, "number", create_power_log_information_enumerationRequest.number);
            request.addParam(prefix, @namespace, "sort_key", create_power_log_information_enumerationRequest.sort_key);
            request.addParam(prefix, @namespace, "filter_key", create_power_log_information_enumerationRequest.filter_key);
            return Call<create_power_log_information_enumerationResponse>(request);
        }

        /// <summary>
        /// type is always sent, so a new request asks for CO2, the zero member of POWER_LOG_TYPE,
        /// unless it is set to COST. The enumeration should come from
        /// create_power_log_information_enumeration.
        /// </summary>
        public get_power_log_information_listResponse get_power_log_information_list(get_power_log_information_listRequest get_power_log_information_listRequest)
        {
            SoapRequest request = Request("get_power_log_information_list");
            request.addParam(prefix, @namespace, "enumeration", get_power_log_information_listRequest.enumeration);
            request.addParam(prefix, @namespace, "type", get_power_log_information_listRequest.type);
            return Call<get_power_log_information_listResponse>(request);
        }

        public destroy_power_log_information_enumerationResponse destroy_power_log_information_enumeration(destroy_power_log_information_enumerationRequest destroy_power_log_information_enumerationRequest)
        {
            SoapRequest request = Request("destroy_power_log_information_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_power_log_information_enumerationRequest.enumeration);
            return Call<destroy_power_log_information_enumerationResponse>(request);
        }

        /// <summary>
        /// Returns the same response type as add, update and delete, so callers can handle all four
        /// account changes alike.
        /// </summary>
        public cloud_access_account_informationResponse delete_all_cloud_access_account_information(delete_all_cloud_access_account_informationRequest delete_all_cloud_access_account_informationRequest)
        {
            return Call<cloud_access_account_informationResponse>(Request("delete_all_cloud_access_account_information"));
        }
    }

    /// <summary>
    /// SUCCESS, RESULT_SUCCESS and OK all equal 0, so a comparison against any one of them accepts
    /// all three. A response whose result is never set also holds 0 and compares as success.
    /// </summary>
    public enum RESULT_CODE_TYPE
    {
        SUCCESS,
        RESULT_SUCCESS = SUCCESS,
        E_INVALID_ARGUMENT,
        E_NO_MORE_OBJECT,
        E_UNAVAILABLE,
        E_INTERNAL_ERROR,
        /// <summary>
        /// SUCCESS_OPERATION_IS_NOT_COMPLETED_YET (5) and SUCCESS_END_OF_LIST (6) differ from
        /// SUCCESS, so a check for SUCCESS alone treats them as other results.
        /// </summary>
        SUCCESS_OPERATION_IS_NOT_COMPLETED_YET,
        SUCCESS_END_OF_LIST,
        NOT_SUPPORTED,
        INTERNAL_ERROR,
        TIMEOUT,
        // the option kit calls' results (080); OK is the success result under their name
        ALREADY_ACTIVATED,
        ALREADY_DEACTIVATED,
        TRIAL_MODE_NOT_SUPPORTED,
        INVALID_PARAMETER,
        DUPLICATE_MAILADDRESS,
        DUPLICATE_SERIALNO_AND_OPTIONCODE,
        OTHER_ERROR1,
        /// <summary>
        /// NO_ERROR is its own value (17) and does not equal SUCCESS.
        /// </summary>
        NO_ERROR,
        ERROR_REJECT,
        ERROR_OBJECT_PROCESSING,
        ERROR_OBJECT_COMPLETED,
        ERROR_OBJECT_CANCELLED,
        /// <summary>
        /// OK is declared last but set back to 0. A member appended after it without an initializer
        /// would take 1, the same value as E_INVALID_ARGUMENT.
        /// </summary>
        OK = SUCCESS
    }

    /// <summary>A connection of the device to a cloud agent.</summary>
    public class CLOUD_ACCESS_ACCOUNT_ENTRY
    {
        /// <summary>
        /// Only the two ints carry Specified flags; the strings are omitted when null.
        /// </summary>
        public int cloud_agent_id { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cloud_agent_idSpecified { get; set; }
        public string cloud_agent_name { get; set; }
        public string cloud_agent_furigana { get; set; }
        public string cloud_agent_host_name { get; set; }
        public int cloud_agent_port_number { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool cloud_agent_port_numberSpecified { get; set; }
    }

    /// <summary>
    /// Pairs one submitted account with its own result, so a caller can tell which entry of a batch
    /// failed.
    /// </summary>
    public class CLOUD_ACCESS_ACCOUNT_ERROR_ENTRY
    {
        public CLOUD_ACCESS_ACCOUNT_ENTRY cloud_access_account_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class shutdown_deviceRequest { }
    public class shutdown_deviceResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class delete_wifi_persistent_informationRequest { }
    public class delete_wifi_persistent_informationResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class create_cloud_access_account_information_enumerationRequest { public int number { get; set; } }
    public class create_cloud_access_account_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }
    public class get_cloud_access_account_information_listRequest { public int enumeration { get; set; } }
    public class get_cloud_access_account_information_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Accounts arrive as repeated cloud_access_account_information elements, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElement("cloud_access_account_information")]
        public CLOUD_ACCESS_ACCOUNT_ENTRY[] cloud_access_account_information { get; set; }
    }
    public class destroy_cloud_access_account_information_enumerationRequest { public int enumeration { get; set; } }
    public class destroy_cloud_access_account_information_enumerationResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class get_cloud_access_account_information_countRequest { }
    public class get_cloud_access_account_information_countResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int count { get; set; }
    }
    public class delete_all_cloud_access_account_informationRequest { }

    /// <summary>The answer to adding, changing or deleting cloud access accounts.</summary>
    public class cloud_access_account_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Each failed entry arrives as a separate error_information element, alongside the overall
        /// result.
        /// </summary>
        [System.Xml.Serialization.XmlElement("error_information")]
        public CLOUD_ACCESS_ACCOUNT_ERROR_ENTRY[] error_information { get; set; }
    }

    public class send_power_logRequest { }
    public class send_power_logResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class clear_power_logRequest { }
    public class clear_power_logResponse { public RESULT_CODE_TYPE result { get; set; } }

    public enum POWER_CONSUMPTION_LOG_TYPE { MONTH, YEAR }
    /// <summary>
    /// These three enums each have a single member, which is also their zero value. So a new filter
    /// or sort key always holds NONE, DATE and ASCENT_ORDER, and having no flags these are always
    /// written.
    /// </summary>
    public enum POWER_LOG_FILTER_ITEM_TYPE { NONE }
    public enum POWER_LOG_SORT_ITEM_TYPE { DATE }
    public enum POWER_LOG_SORT_DIRECTION_TYPE { ASCENT_ORDER }
    public enum POWER_LOG_TYPE { CO2, COST }

    public class POWER_LOG_DATE_ENTRY
    {
        /// <summary>
        /// Plain ints with no range check; in a new entry, year, month and day are all 0.
        /// </summary>
        public int year { get; set; }
        public int month { get; set; }
        public int day { get; set; }
    }

    /// <summary>Which power logs an enumeration holds: of a kind, between two dates.</summary>
    public class POWER_LOG_LIST_FILTER_KEY_ENTRY
    {
        /// <summary>
        /// The log kind is written only with typeSpecified true. POWER_LOG_TYPE is a separate
        /// choice made when listing.
        /// </summary>
        public POWER_CONSUMPTION_LOG_TYPE type { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool typeSpecified { get; set; }
        public POWER_LOG_FILTER_ITEM_TYPE filter_items { get; set; }
        public POWER_LOG_DATE_ENTRY start_date { get; set; }
        public POWER_LOG_DATE_ENTRY end_date { get; set; }
    }

    public class POWER_LOG_LIST_SORT_KEY_ENTRY
    {
        public POWER_LOG_SORT_ITEM_TYPE item { get; set; }
        public POWER_LOG_SORT_DIRECTION_TYPE direction { get; set; }
    }

    /// <summary>The power (CO2 or cost) the device logged for a day or a month.</summary>
    public class POWER_LOG_ENTRY
    {
        public POWER_LOG_DATE_ENTRY date { get; set; }
        public int power { get; set; }
    }

    public class create_power_log_information_enumerationRequest
    {
        public int number { get; set; }
        public POWER_LOG_LIST_SORT_KEY_ENTRY sort_key { get; set; }
        public POWER_LOG_LIST_FILTER_KEY_ENTRY filter_key { get; set; }
    }
    public class create_power_log_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }
    public class get_power_log_information_listRequest
    {
        public int enumeration { get; set; }
        public POWER_LOG_TYPE type { get; set; }
    }
    public class get_power_log_information_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        [System.Xml.Serialization.XmlElement("power_log_information")]
        public POWER_LOG_ENTRY[] power_log_information { get; set; }
    }
    public class destroy_power_log_information_enumerationRequest { public int enumeration { get; set; } }
    public class destroy_power_log_information_enumerationResponse { public RESULT_CODE_TYPE result { get; set; } }
}
