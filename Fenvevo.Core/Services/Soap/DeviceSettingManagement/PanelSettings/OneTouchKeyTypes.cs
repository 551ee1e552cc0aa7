// The panel_setting one-touch-key contract types that 061's individual address-book controller
// calls and nothing declares, written from its use: only the members called.
using System.Xml.Serialization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings
{
    /// <summary>
    /// The result of the one-touch-key calls under the names 061 tests for: the service's RESULT_OK
    /// is OK (success), its last page RESULT_OK_LAST is RECORD_NOT_FOUND, RESULT_BUSY is SYSTEM_BUSY.
    /// </summary>
    public enum ONE_TOUCH_KEY_RESULT_TYPE
    {
        OK, RECORD_NOT_FOUND, SYSTEM_BUSY, WAIT, OVER_ITEM_NUMBER, REGIST,
        success = OK, RESULT_OK = OK, RESULT_OK_LAST = RECORD_NOT_FOUND, RESULT_BUSY = SYSTEM_BUSY,
    }

    public enum ADDRESS_TYPE { EMAIL, FACSIMILE, FTP_AND_FTPS, IF_FAX, NETWORK_FOLDER }

    public class ONE_TOUCH_KEY_ADDRESS_ENTRY
    {
        public int address_id { get; set; }
        public ADDRESS_TYPE address_type { get; set; }
        [XmlIgnore]
        public bool address_typeSpecified { get; set; }
    }

    /// <summary>A one-touch key: its number, name and the address it sends to.</summary>
    public class ONE_TOUCH_KEY_ENTRY
    {
        public int id { get; set; }
        [XmlIgnore]
        public bool idSpecified { get; set; }
        public string name { get; set; }
        public ONE_TOUCH_KEY_ADDRESS_ENTRY address { get; set; }
    }

    public class INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY
    {
    }

    public class ONE_TOUCH_KEY_ERROR_INFORMATION_ENTRY
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        public ONE_TOUCH_KEY_ENTRY information { get; set; }
    }

    public class get_one_touch_key_countRequest { }
    public class get_one_touch_key_countResponse
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        public int count { get; set; }
        [XmlIgnore]
        public bool countSpecified { get; set; }
    }

    public class get_individual_address_one_touch_key_countRequest { public int individual_id { get; set; } }
    public class get_individual_address_one_touch_key_countResponse
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        public int count { get; set; }
        [XmlIgnore]
        public bool countSpecified { get; set; }
    }

    public class create_individual_address_one_touch_key_enumerationRequest
    {
        public int number { get; set; }
        public int individual_id { get; set; }
    }
    public class create_individual_address_one_touch_key_enumerationResponse
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        public int enumeration { get; set; }
    }

    public class get_individual_address_one_touch_key_listRequest { public int enumeration { get; set; } }
    public class get_individual_address_one_touch_key_listResponse
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        [XmlElement("information")]
        public ONE_TOUCH_KEY_ENTRY[] information { get; set; }
    }

    public class destroy_individual_address_one_touch_key_enumerationRequest { public int enumeration { get; set; } }
    public class destroy_individual_address_one_touch_key_enumerationResponse { public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; } }

    /// <summary>The answer to an add, update or delete of one-touch keys: the keys refused, each with its result.</summary>
    public class individual_address_one_touch_keyResponse
    {
        public ONE_TOUCH_KEY_RESULT_TYPE result { get; set; }
        [XmlElement("error_information")]
        public ONE_TOUCH_KEY_ERROR_INFORMATION_ENTRY[] error_information { get; set; }
    }
}
