// The address_book and user_list web-service contract types that the individual address-book
// controller calls and nothing declares, written from their use: only the members called. Result
// codes: the device answers SUCCESS and, on a list's last page, E_NO_MORE_OBJECT; the other
// spellings the controller's files test for are the same values under their names.
using System.Xml.Serialization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook
{
    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// Members take consecutive values from 0 in declaration order, except where a name is set
        /// equal to another. SUCCESS is 0, so a result property that is never assigned reads as
        /// SUCCESS.
        /// </summary>
        SUCCESS,
        /// <summary>
        /// Every name on this line has the same value as SUCCESS, so a test against any one of them
        /// matches a successful answer. ToString on such a value may give any of the names that
        /// share it.
        /// </summary>
        OK = SUCCESS, NORMAL = SUCCESS, Success = SUCCESS, code_ok = SUCCESS, RESULT_CODE_SUCCESS = SUCCESS,
        /// <summary>
        /// E_NO_MORE_OBJECT is 1. The aliases on the line above take no new number, so it directly
        /// follows SUCCESS.
        /// </summary>
        E_NO_MORE_OBJECT,
        /// <summary>
        /// These three names equal E_NO_MORE_OBJECT, so a check for OK_ABNORMAL_ENTRY_EXISTS is
        /// also true on a list's last page.
        /// </summary>
        LAST = E_NO_MORE_OBJECT, END = E_NO_MORE_OBJECT, OK_ABNORMAL_ENTRY_EXISTS = E_NO_MORE_OBJECT,
        /// <summary>
        /// WAIT is 2 and has no other name.
        /// </summary>
        WAIT,
        /// <summary>
        /// BUSY is 3. The four other spellings are the same value, so each of them matches a busy
        /// answer.
        /// </summary>
        BUSY, SYSTEM_BUSY = BUSY, NOW_BUSY = BUSY, code_busy = BUSY, RESULT_CODE_SYSTEM_BUSY = BUSY,
        IN_EXCLUSIVE_OWN_OPERATION_MODE,
        NO_DATA,
        NG,
        /// <summary>
        /// code_invalid_number equals PARAMETER_ERROR. BAD_PARAMETER further down is a separate
        /// value and matches neither.
        /// </summary>
        PARAMETER_ERROR, code_invalid_number = PARAMETER_ERROR,
        MAX_REACH,
        MEMORY_FULL,
        /// <summary>
        /// The INDIVIDUAL, PERSONAL and GROUP forms of the entry-limit and set-command failures are
        /// all distinct values, so testing for one of them does not match the others.
        /// </summary>
        INDIVIDUAL_ADDRESS_BOOK_MAX_ENTRY,
        INDIVIDUAL_ADDRESS_BOOK_SET_COMMANDS_FAIL,
        PERSONAL_ADDRESS_BOOK_MAX_ENTRY,
        PERSONAL_ADDRESS_BOOK_SET_COMMANDS_FAIL,
        GROUP_ADDRESS_BOOK_MAX_ENTRY,
        GROUP_ADDRESS_BOOK_SET_COMMANDS_FAIL,
        GROUP_ADDRESS_BOOK_SET_PARAM_ERR,
        /// <summary>
        /// BAD_PARAMETER and MAXIMUM_CERTIFICATE_ERROR each get a new value after
        /// GROUP_ADDRESS_BOOK_SET_PARAM_ERR, and neither aliases an earlier name.
        /// </summary>
        BAD_PARAMETER, MAXIMUM_CERTIFICATE_ERROR,
    }

    /// <summary>
    /// Unlike most enums here, all eight names are distinct values, 0 to 7: all_users,
    /// specified_users and off do not alias PERMANENT, TEMPORARY or ADMISSION.
    /// </summary>
    public enum SHARED_SETTING_TYPE { PERMANENT, TEMPORARY, ADMISSION, TEMP_FAV, ADMISSION_FAV, all_users, specified_users, off }

    /// <summary>
    /// The lower-case names alias the capitalised ones, so ADDRESS_TYPE.fax == ADDRESS_TYPE.Fax.
    /// Smb is 0, the value an unset member holds.
    /// </summary>
    public enum ADDRESS_TYPE { Smb, Ftp, Mail, Fax, IFax, smb = Smb, ftp = Ftp, mail = Mail, fax = Fax, ifax = IFax }

    /// <summary>
    /// Off is 0, so an ON_OFF_TYPE field that is never set reads as Off.
    /// </summary>
    public enum ON_OFF_TYPE { Off, On }

    /// <summary>1 and 2 are the honorifics the application numbers 1 and 2.</summary>
    public enum HONORIFIC_TYPE { DearSir = 1, Madam = 2, honorific_corresponder = DearSir, honorific_none = Madam }

    /// <summary>
    /// Simple is 0 and is what an unset mode holds. The same default-to-first rule applies to the
    /// small enums below.
    /// </summary>
    public enum FAX_MODE_TYPE { Simple, Full }

    public enum SENDING_MODE_TYPE { Ifax, DirectSmtp }

    public enum SCAN_RESOLUTION_TYPE { Res200x100, Res200x200, Res200x400, Res400x400, Res600x600 }

    public enum SENDING_SIZE_TYPE { INVOICE, LETTER, LETTER_B4, LETTER_B4_FAX300X450, B4, B4_FAX300X450, FAX300X450 }

    public enum IFAX_IMAGE_FILE_FORMAT_TYPE { MH, MR, MMR, JBIG_for_1bit }

    /// <summary>
    /// UNSPECIFIED is the same value as CHECKSUMATARI (6), so once a field holds it the two names
    /// cannot be told apart.
    /// </summary>
    public enum CERTIFICATE_INSTALLATION_AREA_TYPE { GENERAL, USER, ROOT, INTERMEDIATE1, INTERMEDIATE2, OTHER, CHECKSUMATARI, UNSPECIFIED = CHECKSUMATARI }

    public enum AUTHENTICATION_INFORMATION_TYPE { LOCAL, NETWORK }

    /// <summary>An entry's number (its id) and name.</summary>
    public class NAME_INFORMATION_ENTRY
    {
        /// <summary>
        /// id is a value type and cannot be null. XmlSerializer pairs it by name with idSpecified
        /// below: it writes the id element only when idSpecified is true, and sets idSpecified when
        /// it reads one.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Every ...Specified property in these
        /// types works the same way for the member whose name it extends.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified { get; set; }
        /// <summary>
        /// A null string is left out of the XML, so string members need no Specified flag.
        /// </summary>
        public string name { get; set; }
        public string furigana { get; set; }
    }

    /// <summary>An individual address book: its number and name, sharing, the accounts and users it belongs to, and its addresses.</summary>
    public class INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY
    {
        public NAME_INFORMATION_ENTRY name_information { get; set; }
        /// <summary>
        /// shared_setting defaults to PERMANENT (0) and is written only when
        /// shared_settingSpecified is true.
        /// </summary>
        public SHARED_SETTING_TYPE shared_setting { get; set; }
        [XmlIgnore]
        public bool shared_settingSpecified { get; set; }
        /// <summary>
        /// XmlElement on an array writes each item as a repeated sibling element with the given
        /// name, with no wrapping element, and a null array writes nothing. Every array marked this
        /// way below behaves the same.
        /// </summary>
        [XmlElement("account")]
        public ACCOUNT_INFORMATION_ENTRY[] account { get; set; }
        [XmlElement("user")]
        public USER_INFORMATION_ENTRY[] user { get; set; }
        [XmlElement("personal_address")]
        public PERSONAL_ADDRESS_ENTRY[] personal_address { get; set; }
        [XmlElement("group_address")]
        public GROUP_ADDRESS_ENTRY[] group_address { get; set; }
    }

    public class ACCOUNT_INFORMATION_ENTRY
    {
        public string account_code { get; set; }
        public string account_name { get; set; }
    }

    public class USER_INFORMATION_ENTRY
    {
        public int id { get; set; }
        [XmlIgnore]
        public bool idSpecified { get; set; }
        public string login_user_name { get; set; }
        public string login_user_password { get; set; }
        public string user_name { get; set; }
        public string furigana { get; set; }
        public string email_address { get; set; }
        public string domain_name { get; set; }
        /// <summary>
        /// authentication_information, group_id and ldap_full_name have no Specified flag, so they
        /// are always written: as LOCAL and 0 when unset.
        /// </summary>
        public AUTHENTICATION_INFORMATION_TYPE authentication_information { get; set; }
        public int group_id { get; set; }
        public int ldap_full_name { get; set; }
    }

    /// <summary>A contact and its destinations.</summary>
    public class PERSONAL_ADDRESS_ENTRY
    {
        /// <summary>
        /// Each destination part is a separate reference, and a null one is left out of the XML. A
        /// contact can therefore carry any subset of e-mail, fax, i-fax, FTP and SMB.
        /// </summary>
        public NAME_INFORMATION_ENTRY name_information { get; set; }
        public EMAIL_INFORMATION_ENTRY email_information { get; set; }
        public FAX_INFORMATION_ENTRY fax_information { get; set; }
        public IFAX_INFORMATION_ENTRY ifax_information { get; set; }
        public FTP_INFORMATION_ENTRY ftp_information { get; set; }
        public SMB_INFORMATION_ENTRY smb_information { get; set; }
    }

    /// <summary>A group: its number, name and members (address_number: how many).</summary>
    public class GROUP_ADDRESS_ENTRY
    {
        public NAME_INFORMATION_ENTRY name_information { get; set; }
        /// <summary>
        /// address_number is a plain field, not computed from the array below. It is always
        /// written, as 0 when unset.
        /// </summary>
        public int address_number { get; set; }
        [XmlElement("group_address_registration_information")]
        public GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[] group_address_registration_information { get; set; }
    }

    /// <summary>A group member: a contact's destination of the given type.</summary>
    public class GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY
    {
        /// <summary>
        /// type has no Specified flag, so it is always written, as Smb when unset. personal_address
        /// holds the contact whose destination of that type is the member.
        /// </summary>
        public ADDRESS_TYPE type { get; set; }
        public PERSONAL_ADDRESS_ENTRY personal_address { get; set; }
    }

    public class EMAIL_INFORMATION_ENTRY
    {
        public string address { get; set; }
    }

    public class FAX_INFORMATION_ENTRY
    {
        public string fax_number { get; set; }
        public string destination { get; set; }
        public string company { get; set; }
        public string department { get; set; }
        /// <summary>
        /// HONORIFIC_TYPE starts at 1, so an unset honorific holds 0, which names no member.
        /// Leaving honorificSpecified false keeps that 0 out of the XML.
        /// </summary>
        public HONORIFIC_TYPE honorific { get; set; }
        [XmlIgnore]
        public bool honorificSpecified { get; set; }
        public string fcode_sub_address { get; set; }
        public string fcode_password { get; set; }
        /// <summary>
        /// The speed is passed through as given. It is written only when its Specified flag is
        /// true, as are the other value-type fax settings below.
        /// </summary>
        public int connection_begining_speed { get; set; }
        [XmlIgnore]
        public bool connection_begining_speedSpecified { get; set; }
        public ON_OFF_TYPE ecm { get; set; }
        [XmlIgnore]
        public bool ecmSpecified { get; set; }
        public ON_OFF_TYPE code_send_setting { get; set; }
        [XmlIgnore]
        public bool code_send_settingSpecified { get; set; }
        public int code_key_id { get; set; }
        [XmlIgnore]
        public bool code_key_idSpecified { get; set; }
        public ON_OFF_TYPE code_box_setting { get; set; }
        [XmlIgnore]
        public bool code_box_settingSpecified { get; set; }
        public int code_box_number { get; set; }
        [XmlIgnore]
        public bool code_box_numberSpecified { get; set; }
    }

    public class IFAX_INFORMATION_ENTRY
    {
        public string address { get; set; }
        public FAX_MODE_TYPE mode { get; set; }
        [XmlIgnore]
        public bool modeSpecified { get; set; }
        public IFAX_IMAGE_FILE_FORMAT_TYPE file_format { get; set; }
        [XmlIgnore]
        public bool file_formatSpecified { get; set; }
        public SENDING_SIZE_TYPE file_size { get; set; }
        [XmlIgnore]
        public bool file_sizeSpecified { get; set; }
        /// <summary>
        /// Several resolutions can be listed, each written as its own send_resolution element.
        /// </summary>
        [XmlElement("send_resolution")]
        public SCAN_RESOLUTION_TYPE[] send_resolution { get; set; }
        public SENDING_MODE_TYPE sending_mode { get; set; }
        [XmlIgnore]
        public bool sending_modeSpecified { get; set; }
    }

    public class FTP_INFORMATION_ENTRY
    {
        public string server_name { get; set; }
        public string file_path { get; set; }
        public string login_name { get; set; }
        public string login_password { get; set; }
        /// <summary>
        /// port_number is written only when port_numberSpecified is true, so an unset port is not
        /// sent as 0.
        /// </summary>
        public int port_number { get; set; }
        [XmlIgnore]
        public bool port_numberSpecified { get; set; }
    }

    public class SMB_INFORMATION_ENTRY
    {
        public string server_name { get; set; }
        public string file_path { get; set; }
        public string login_name { get; set; }
        public string login_password { get; set; }
        /// <summary>
        /// As for FTP, the SMB port is sent only when port_numberSpecified is set.
        /// </summary>
        public int port_number { get; set; }
        [XmlIgnore]
        public bool port_numberSpecified { get; set; }
    }

    /// <summary>An entry the device refused, with its result.</summary>
    public class ADDRESS_ERROR_INFORMATION_ENTRY
    {
        /// <summary>
        /// result reuses RESULT_CODE_TYPE, so the aliased spellings above apply to a refused
        /// entry's result too. name_information identifies which entry it was.
        /// </summary>
        public RESULT_CODE_TYPE result { get; set; }
        public NAME_INFORMATION_ENTRY name_information { get; set; }
    }

    public class CERTIFICATE_INFORMATION_ENTRY
    {
        public CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
        [XmlIgnore]
        public bool installation_areaSpecified { get; set; }
        public BINARY_DATA_TYPE data { get; set; }
    }

    public class BINARY_DATA_TYPE
    {
        /// <summary>
        /// XmlText on a byte array makes the bytes the element's text content, which XmlSerializer
        /// writes and reads as base64.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }

    public class create_group_address_enumerationRequest
    {
        /// <summary>
        /// number is the only field of an enumeration's creation. The enumeration value in the
        /// matching response is what the get and destroy requests for that list carry.
        /// </summary>
        public int number { get; set; }
    }

    public class create_individual_address_book_account_information_enumerationRequest
    {
        public int number { get; set; }
    }

    public class create_individual_group_address_enumerationRequest
    {
        public int number { get; set; }
        /// <summary>
        /// individual_id is sent with number and ties this enumeration to one individual address
        /// book.
        /// </summary>
        public int individual_id { get; set; }
    }

    public class create_individual_personal_address_enumerationRequest
    {
        public int number { get; set; }
        /// <summary>
        /// As with the group enumeration, individual_id picks the individual address book whose
        /// contacts are enumerated.
        /// </summary>
        public int individual_id { get; set; }
    }

    public class create_personal_address_enumerationRequest
    {
        public int number { get; set; }
    }

    public class destroy_group_address_enumerationRequest
    {
        /// <summary>
        /// enumeration is the value returned by create_group_address_enumeration, and this request
        /// releases it. The other destroy requests below take their own create response's value the
        /// same way.
        /// </summary>
        public int enumeration { get; set; }
    }

    public class destroy_individual_address_book_account_information_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class destroy_individual_group_address_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class destroy_individual_personal_address_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class destroy_personal_address_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class get_certificate_informationRequest
    {
        /// <summary>
        /// id and installation_area are plain values with no Specified flag; installation_area
        /// defaults to GENERAL (0).
        /// </summary>
        public int id { get; set; }
        public CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
    }

    public class get_group_address_listRequest
    {
        /// <summary>
        /// Each get_*_list request sends back the enumeration from its create response and receives
        /// one page of entries with a result.
        /// </summary>
        public int enumeration { get; set; }
    }

    public class get_individual_address_book_account_information_listRequest
    {
        public int enumeration { get; set; }
    }

    public class get_individual_group_address_listRequest
    {
        public int enumeration { get; set; }
    }

    public class get_individual_personal_address_listRequest
    {
        public int enumeration { get; set; }
    }

    public class get_personal_address_listRequest
    {
        public int enumeration { get; set; }
    }

    /// <summary>
    /// Carries no fields.
    /// </summary>
    public class get_service_informationRequest
    {
    }

    public class update_certificate_informationRequest
    {
        public int id { get; set; }
        public CERTIFICATE_INFORMATION_ENTRY[] information { get; set; }
    }

    public class add_group_addressResponse
    {
        /// <summary>
        /// Each item pairs a refused entry's name and number with its own result, apart from the
        /// overall result below. The other add, delete and update responses have the same shape.
        /// </summary>
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class add_individual_address_book_account_informationResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class add_individual_group_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class add_individual_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class add_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class create_group_address_enumerationResponse
    {
        /// <summary>
        /// enumeration is the value that later get and destroy requests for this list send back.
        /// The other create responses below have the same shape.
        /// </summary>
        public int enumeration { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class create_individual_address_book_account_information_enumerationResponse
    {
        public int enumeration { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class create_individual_group_address_enumerationResponse
    {
        public int enumeration { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class create_individual_personal_address_enumerationResponse
    {
        public int enumeration { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class create_personal_address_enumerationResponse
    {
        public int enumeration { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_group_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_individual_address_book_account_informationResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_individual_group_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_individual_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class delete_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>
    /// A destroy response carries only the result, and the same holds for the other destroy
    /// responses below.
    /// </summary>
    public class destroy_group_address_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class destroy_individual_address_book_account_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class destroy_individual_group_address_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class destroy_individual_personal_address_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class destroy_personal_address_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_certificate_informationResponse
    {
        [XmlElement("information")]
        public CERTIFICATE_INFORMATION_ENTRY[] information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_group_address_listResponse
    {
        [XmlElement("group_address")]
        public GROUP_ADDRESS_ENTRY[] group_address { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_individual_address_book_account_information_listResponse
    {
        [XmlElement("individual_address_book_account_information")]
        public INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] individual_address_book_account_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_individual_group_address_listResponse
    {
        [XmlElement("group_address")]
        public GROUP_ADDRESS_ENTRY[] group_address { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_individual_personal_address_listResponse
    {
        [XmlElement("personal_address")]
        public PERSONAL_ADDRESS_ENTRY[] personal_address { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_personal_address_listResponse
    {
        [XmlElement("personal_address")]
        public PERSONAL_ADDRESS_ENTRY[] personal_address { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_service_informationResponse
    {
        /// <summary>
        /// chain_id is the only payload besides result and is passed through as the device sends
        /// it.
        /// </summary>
        public string chain_id { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_certificate_informationResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_group_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_individual_address_book_account_informationResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_individual_group_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_individual_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class update_personal_addressResponse
    {
        [XmlElement("error_information")]
        public ADDRESS_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

}

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.UserList
{
    using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
    using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;

    /// <summary>The device answers SUCCESS and, on the list's last page, E_NO_MORE_OBJECT.</summary>
    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// Here SUCCESS is 0, E_NO_MORE_OBJECT 1 and NO_DATA 2, whereas the address-book enum gives
        /// NO_DATA 5, so converting between the two enums by number does not keep the names.
        /// </summary>
        SUCCESS, OK = SUCCESS,
        E_NO_MORE_OBJECT, OK_ABNORMAL_ENTRY_EXISTS = E_NO_MORE_OBJECT,
        NO_DATA,
    }

    public class create_user_information_enumerationRequest
    {
        public int number { get; set; }
    }

    public class create_user_information_enumerationResponse
    {
        /// <summary>
        /// This enum is declared in this namespace, so it takes precedence over the address-book
        /// enum of the same name that the using directive imports. The user_list responses
        /// therefore use it.
        /// </summary>
        public RESULT_CODE_TYPE result { get; set; }
        public int enumeration { get; set; }
    }

    public class get_user_information_listRequest
    {
        public int enumeration { get; set; }
    }

    public class get_user_information_listResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// The entries reuse USER_INFORMATION_ENTRY, reached through the address-book using
        /// directive.
        /// </summary>
        [XmlElement("user_information")]
        public USER_INFORMATION_ENTRY[] user_information { get; set; }
    }

    public class destroy_user_information_enumerationRequest
    {
        public int enumeration { get; set; }
    }

    public class destroy_user_information_enumerationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class get_user_information_countRequest
    {
    }

    public class get_user_information_countResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// countSpecified tells whether the response carried a count. When it did not, count stays
        /// 0.
        /// </summary>
        public int count { get; set; }
        [XmlIgnore]
        public bool countSpecified { get; set; }
    }
}

namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization
{
    /// <summary>
    /// Three distinct values, 0 to 2, so ADMIN_AUTH_NORMAL is the default.
    /// </summary>
    public enum AUTHENTICATION_STATUS_TYPE { ADMIN_AUTH_NORMAL, ADMIN_AUTH_NO_SETTING, UNKNOWN_AUTH_SETTING_NORMAL }
}
