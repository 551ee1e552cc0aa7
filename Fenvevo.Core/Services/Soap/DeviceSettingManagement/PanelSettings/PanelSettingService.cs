/*
 * Client and data types for the panel_setting SOAP service's backup, restore, log and one-touch
 * key operations. Every public method follows one path: Request builds a SoapRequest from the
 * operation name and UserToken's token, the method adds its parameters, and Call<T> hands the
 * request to the inherited Invoke and casts the reply to T. Each parameter is qualified with the
 * ns1 prefix and the service namespace. The restore types chain together.
 * create_restore_target_enumeration returns an enumeration number, get_restore_target_list takes
 * that number and returns BACKUP_LIST_ENTRY items, and execute_restore_data sends one of those
 * items back with a password.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings
{
    /// <summary>
    /// Client of the backup and restore operations of the device's panel_setting web service
    /// (/ws/km-wsdl/setting/panel_setting). The login token goes in the SOAP header.
    /// </summary>
    public interface IPanelSettingService
    {
    }

    public class PanelSettingService : SoapClientService, IPanelSettingService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting";

        /// <summary>
        /// Unlike the device_setting client, UserToken is not set here. Until a caller assigns it,
        /// every request goes out with a null token.
        /// </summary>
        public PanelSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        private SoapRequest Request(string operation)
        {
            // The token is read from UserToken on each call, so changing it takes effect for the
            // next request.
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        private T Call<T>(SoapRequest request)
        {
            // Passing typeof(T) tells Invoke which response class to read the reply into, and the
            // cast returns that object typed as T. A reply object of any other class would make
            // the cast throw InvalidCastException.
            return (T)Invoke(request, typeof(T));
        }

        public create_restore_target_enumerationResponse create_restore_target_enumeration(create_restore_target_enumerationRequest create_restore_target_enumerationRequest)
        {
            SoapRequest request = Request("create_restore_target_enumeration");
            // The response's enumeration field is the value that get_restore_target_list takes in
            // its own enumeration field.
            request.addParam(prefix, @namespace, "number", create_restore_target_enumerationRequest.number);
            return Call<create_restore_target_enumerationResponse>(request);
        }

        public get_restore_target_listResponse get_restore_target_list(get_restore_target_listRequest get_restore_target_listRequest)
        {
            SoapRequest request = Request("get_restore_target_list");
            request.addParam(prefix, @namespace, "enumeration", get_restore_target_listRequest.enumeration);
            return Call<get_restore_target_listResponse>(request);
        }

        public execute_restore_dataResponse execute_restore_data(execute_restore_dataRequest execute_restore_dataRequest)
        {
            SoapRequest request = Request("execute_restore_data");
            // The whole BACKUP_LIST_ENTRY, with its serial_no, status and backup_data switches, is
            // sent as one information parameter. The password follows as a separate parameter.
            request.addParam(prefix, @namespace, "information", execute_restore_dataRequest.information);
            request.addParam(prefix, @namespace, "password", execute_restore_dataRequest.password);
            return Call<execute_restore_dataResponse>(request);
        }

        public execute_backup_dataResponse execute_backup_data(execute_backup_dataRequest execute_backup_dataRequest)
        {
            // execute_backup_dataRequest has no members, so the argument is not read and only the
            // operation name and token are sent. cancel_backup_data below works the same way.
            return Call<execute_backup_dataResponse>(Request("execute_backup_data"));
        }

        public cancel_backup_dataResponse cancel_backup_data(cancel_backup_dataRequest cancel_backup_dataRequest)
        {
            return Call<cancel_backup_dataResponse>(Request("cancel_backup_data"));
        }

        public get_restore_log_historyResponse get_restore_log_history(get_restore_log_historyRequest get_restore_log_historyRequest)
        {
            SoapRequest request = Request("get_restore_log_history");
            // RESTORE_LOG_TYPE has a single member, so a new request already asks for
            // RESTORE_LOG_TYPE_LATEST.
            request.addParam(prefix, @namespace, "type", get_restore_log_historyRequest.type);
            return Call<get_restore_log_historyResponse>(request);
        }

        public get_backup_log_historyResponse get_backup_log_history(get_backup_log_historyRequest get_backup_log_historyRequest)
        {
            SoapRequest request = Request("get_backup_log_history");
            // A new request defaults to BACKUP_LOG_TYPE_LATEST_IN_DEV, the first member.
            // BACKUP_LOG_TYPE_LATEST_OUT_DEV has to be set explicitly.
            request.addParam(prefix, @namespace, "type", get_backup_log_historyRequest.type);
            return Call<get_backup_log_historyResponse>(request);
        }

        public get_one_touch_key_countResponse get_one_touch_key_count(get_one_touch_key_countRequest get_one_touch_key_countRequest)
        {
            // The argument is not read; the operation goes out with no parameters.
            return Call<get_one_touch_key_countResponse>(Request("get_one_touch_key_count"));
        }

        public get_individual_address_one_touch_key_countResponse get_individual_address_one_touch_key_count(get_individual_address_one_touch_key_countRequest get_individual_address_one_touch_key_countRequest)
        {
            SoapRequest request = Request("get_individual_address_one_touch_key_count");
            request.addParam(prefix, @namespace, "individual_id", get_individual_address_one_touch_key_countRequest.individual_id);
            return Call<get_individual_address_one_touch_key_countResponse>(request);
        }

        public create_individual_address_one_touch_key_enumerationResponse create_individual_address_one_touch_key_enumeration(create_individual_address_one_touch_key_enumerationRequest create_individual_address_one_touch_key_enumerationRequest)
        {
            SoapRequest request = Request("create_individual_address_one_touch_key_enumeration");
            request.addParam(prefix, @namespace, "number", create_individual_address_one_touch_key_enumerationRequest.number);
            request.addParam(prefix, @namespace, "individual_id", create_individual_address_one_touch_key_enumerationRequest.individual_id);
            return Call<create_individual_address_one_touch_key_enumerationResponse>(request);
        }

        public get_individual_address_one_touch_key_listResponse get_individual_address_one_touch_key_list(get_individual_address_one_touch_key_listRequest get_individual_address_one_touch_key_listRequest)
        {
            SoapRequest request = Request("get_individual_address_one_touch_key_list");
            request.addParam(prefix, @namespace, "enumeration", get_individual_address_one_touch_key_listRequest.enumeration);
            return Call<get_individual_address_one_touch_key_listResponse>(request);
        }

        public destroy_individual_address_one_touch_key_enumerationResponse destroy_individual_address_one_touch_key_enumeration(destroy_individual_address_one_touch_key_enumerationRequest destroy_individual_address_one_touch_key_enumerationRequest)
        {
            SoapRequest request = Request("destroy_individual_address_one_touch_key_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_individual_address_one_touch_key_enumerationRequest.enumeration);
            return Call<destroy_individual_address_one_touch_key_enumerationResponse>(request);
        }

        public individual_address_one_touch_keyResponse add_individual_address_one_touch_key(ONE_TOUCH_KEY_ENTRY[] entries, int individual_id)
        {
            // add and update both go through OneTouchKeys, so they send identical parameter
            // layouts and differ only in the operation name.
            return OneTouchKeys("add_individual_address_one_touch_key", entries, individual_id);
        }

        public individual_address_one_touch_keyResponse update_individual_address_one_touch_key(ONE_TOUCH_KEY_ENTRY[] entries, int individual_id)
        {
            return OneTouchKeys("update_individual_address_one_touch_key", entries, individual_id);
        }

        public individual_address_one_touch_keyResponse delete_individual_address_one_touch_key(int[] ids, int individual_id)
        {
            SoapRequest request = Request("delete_individual_address_one_touch_key");
            // Each id becomes its own id parameter in array order, and individual_id follows. For
            // example, ids {3, 7} with individual_id 5 add id 3, id 7, then individual_id 5. An
            // empty array sends only individual_id. A null array makes foreach throw
            // NullReferenceException before anything is sent.
            foreach (int id in ids)
                request.addParam(prefix, @namespace, "id", id);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<individual_address_one_touch_keyResponse>(request);
        }

        private individual_address_one_touch_keyResponse OneTouchKeys(string operation, ONE_TOUCH_KEY_ENTRY[] entries, int individual_id)
        {
            SoapRequest request = Request(operation);
            // Every entry is added as a repeated information parameter in array order, before
            // individual_id. An empty array sends only individual_id; a null one throws
            // NullReferenceException in the foreach.
            foreach (ONE_TOUCH_KEY_ENTRY entry in entries)
                request.addParam(prefix, @namespace, "information", entry);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<individual_address_one_touch_keyResponse>(request);
        }
    }

    /// <summary>
    /// This is not the device_setting RESULT_CODE_TYPE. RESULT_OK is 0 and therefore the value of
    /// an unset result.
    /// </summary>
    public enum RESULT_CODE_TYPE { RESULT_OK, RESULT_OK_LAST, RESULT_BUSY, RESULT_CODE_CS, RESULT_ERROR }

    /// <summary>
    /// SETTING_OFF is the first member, so every unset switch in BACKUP_TYPES_ENTRY reads as off.
    /// </summary>
    public enum ON_OFF_TYPE { SETTING_OFF, SETTING_ON }

    /// <summary>
    /// BACKUP_DATA_STATUS_OK is a second name for OK with the same value 0, so a status compares
    /// equal to both. Enum.ToString on that value may print either name.
    /// </summary>
    public enum BACKUP_DATA_STATUS_TYPE { OK, INVALID, UNKNOWN, BROKEN, INCOMPATIBLE, OVERSIZE, BACKUP_DATA_STATUS_OK = OK }

    public enum BACKUP_DEVICE_TYPE { UNKNOWN, USB, SMB }

    public enum BACKUP_EXECUTION_TYPE { MANUAL, AUTO, MAX }

    public enum RESTORE_RESULT_TYPE { ACTIVE, SUCCESS, ERROR, ERROR_DATA, ERROR_IO, ERROR_JOB, MAX }

    public enum BACKUP_RESULT_TYPE { RESERVED, ACTIVE, SUCCESS, EXPIRED, CONFLICT, CANCEL, ABORT, ERROR, ERROR_COMP, ERROR_ENC, ERROR_IO, ERROR_DISK_FULL, ERROR_JOB, MAX }

    public enum RESTORE_LOG_TYPE { RESTORE_LOG_TYPE_LATEST }

    public enum BACKUP_LOG_TYPE { BACKUP_LOG_TYPE_LATEST_IN_DEV, BACKUP_LOG_TYPE_LATEST_OUT_DEV }

    /// <summary>
    /// A time arrives split into six plain ints, and nothing here checks their ranges.
    /// </summary>
    public class DATE_TIME_ENTRY
    {
        public int second { get; set; }
        public int minute { get; set; }
        public int hour { get; set; }
        public int day { get; set; }
        public int month { get; set; }
        public int year { get; set; }
    }

    /// <summary>What a backup holds, one switch a kind of data (XxxSpecified: the switch is sent).</summary>
    public class BACKUP_TYPES_ENTRY
    {
        public ON_OFF_TYPE device { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool deviceSpecified { get; set; }
        public ON_OFF_TYPE network { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool networkSpecified { get; set; }
        public ON_OFF_TYPE user_information_and_box { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool user_information_and_boxSpecified { get; set; }
        public ON_OFF_TYPE custom_box { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool custom_boxSpecified { get; set; }
        public ON_OFF_TYPE custom_box_doc { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool custom_box_docSpecified { get; set; }
        public ON_OFF_TYPE fax_box_doc { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool fax_box_docSpecified { get; set; }
        public ON_OFF_TYPE device_addr_book { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool device_addr_bookSpecified { get; set; }
        public ON_OFF_TYPE fax_rx_data { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool fax_rx_dataSpecified { get; set; }
        public ON_OFF_TYPE media_catalog { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool media_catalogSpecified { get; set; }
        public ON_OFF_TYPE job_account_and_user_auth { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool job_account_and_user_authSpecified { get; set; }
        public ON_OFF_TYPE other_doc { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool other_docSpecified { get; set; }
    }

    /// <summary>A backup the device can restore.</summary>
    public class BACKUP_LIST_ENTRY
    {
        /// <summary>
        /// These three members are what execute_restore_data sends back as its information
        /// parameter.
        /// </summary>
        public string serial_no { get; set; }
        public BACKUP_DATA_STATUS_TYPE backup_data_status { get; set; }
        public BACKUP_TYPES_ENTRY backup_data { get; set; }
    }

    public class RESTORE_LOG_ENTRY
    {
        public DATE_TIME_ENTRY start_time { get; set; }
        public DATE_TIME_ENTRY end_time { get; set; }
        public RESTORE_RESULT_TYPE result { get; set; }
        public BACKUP_DEVICE_TYPE in_dev { get; set; }
        public string name { get; set; }
    }

    public class BACKUP_LOG_ENTRY
    {
        public DATE_TIME_ENTRY start_time { get; set; }
        public DATE_TIME_ENTRY end_time { get; set; }
        public BACKUP_RESULT_TYPE result { get; set; }
        public BACKUP_EXECUTION_TYPE exec_type { get; set; }
        public BACKUP_DEVICE_TYPE out_device { get; set; }
        public long remain_size { get; set; }
    }

    public class create_restore_target_enumerationRequest { public int number { get; set; } }
    public class create_restore_target_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }
    public class get_restore_target_listRequest { public int enumeration { get; set; } }
    public class get_restore_target_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// Each backup arrives as its own information element directly under the response and is
        /// read into this array in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("information")]
        public BACKUP_LIST_ENTRY[] information { get; set; }
    }
    public class execute_restore_dataRequest
    {
        public BACKUP_LIST_ENTRY information { get; set; }
        /// <summary>
        /// The password travels in the SOAP body as its own parameter, beside the chosen entry.
        /// </summary>
        public string password { get; set; }
    }
    public class execute_restore_dataResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class execute_backup_dataRequest { }
    public class execute_backup_dataResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class cancel_backup_dataRequest { }
    public class cancel_backup_dataResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class get_restore_log_historyRequest { public RESTORE_LOG_TYPE type { get; set; } }
    public class get_restore_log_historyResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// The response carries a single log entry, not a list; get_backup_log_history below does
        /// the same.
        /// </summary>
        public RESTORE_LOG_ENTRY information { get; set; }
    }
    public class get_backup_log_historyRequest { public BACKUP_LOG_TYPE type { get; set; } }
    public class get_backup_log_historyResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public BACKUP_LOG_ENTRY information { get; set; }
    }
}
