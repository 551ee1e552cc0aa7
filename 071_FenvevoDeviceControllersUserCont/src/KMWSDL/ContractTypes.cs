// The device web service user_list's contract types that User_List_KMWSDL.cs and the UserController
// call and nothing declares, written from their use (only the members called). The enumerations hold
// the texts the user dialog shows for them.
namespace Fenvevo.Device.Controllers.UserController.KMWSDL {
    using System.Xml.Serialization;

    public enum RESULT_CODE_TYPE { SUCCESS, E_NO_MORE_OBJECT, NOT_SUPPORTED, INTERNAL_ERROR, TIMEOUT, ERROR }
    public enum PERMIT_PROHIBIT_TYPE_ { PERMIT, PROHIBIT }
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE { OFF, PERMIT_DUPLEX_ONLY }
    public enum COMBINE_PERMIT_PROHIBIT_TYPE { OFF, PERMIT_4IN1_ONLY }
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE { OFF, PERMIT_ECOPRINT_ONLY }
    public enum DISPLAY_LANGUAGE_TYPE { ENGLISH }
    public enum DEFAULT_SCREEN_TYPE { COPY, SEND, FAX }
    public enum SEND_DEFAULT_SCREEN_TYPE { DESTINATION, ADDRESS_BOOK }
    public enum DEFAULT_ADDRESS_BOOK_TYPE { MACHINE_ADDRESS_BOOK, EXTERNAL_ADDRESS_BOOK }
    public enum DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE { NONE }
    public enum SYSTEM_SETTING_TYPE { SYSTEM, USER }
    public enum ACCESS_LEVEL_TYPE_ { USER, ADMINISTRATOR, MACHINE_ADMINISTRATOR }

    /// <summary>One user of the device's user list; the login user name (first) identifies it.</summary>
    [XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class USER_INFORMATION_ENTRY {
        [XmlElement(Order = 0)] public string login_user_name;
        [XmlElement(Order = 1)] public string user_name;
        [XmlElement(Order = 2)] public string furigana;
        [XmlElement(Order = 3)] public string login_password;
        [XmlElement(Order = 4)] public string e_mail_address;
        [XmlElement(Order = 5)] public string account_id;
        [XmlElement(Order = 6)] public ACCESS_LEVEL_TYPE_ access_level;
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class create_user_information_enumerationResponse {
        public RESULT_CODE_TYPE result;
        public string enumeration;
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class get_user_information_listResponse {
        public RESULT_CODE_TYPE result;
        [XmlElement("user_information")] public USER_INFORMATION_ENTRY[] user_information;
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    /// <summary>The answer of add_, update_ and delete_user_information: the result only.</summary>
    public partial class user_informationResponse {
        public RESULT_CODE_TYPE result;
    }
}
