// The AddressBook contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.AddressBook {

    /// <summary>
    /// ADDRESS_TYPE declares no named values, so default(ADDRESS_TYPE) is 0 and any int can still
    /// be cast into it.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ADDRESS_TYPE {
    }

    [System.SerializableAttribute()]
    public class EMAIL_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FAX_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FTP_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IFAX_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMB_INFORMATION_ENTRY {
    }

    /// <summary>
    /// The response types here declare no members, so a caller gets nothing from an instance beyond
    /// its type.
    /// </summary>
    [System.SerializableAttribute()]
    public class add_group_addressResponse {
    }

    [System.SerializableAttribute()]
    public class add_personal_addressResponse {
    }

    [System.SerializableAttribute()]
    public class create_group_address_enumerationRequest {
        /// <summary>
        /// Unset, number keeps int's default of 0; the personal request at the next create type
        /// behaves the same.
        /// </summary>
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    public class create_group_address_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class create_personal_address_enumerationRequest {
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    public class create_personal_address_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class delete_group_addressResponse {
    }

    [System.SerializableAttribute()]
    public class delete_personal_addressResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_group_address_enumerationRequest {
        /// <summary>
        /// enumeration is a string that stays null until assigned; the destroy, get-list and
        /// matching personal requests each carry only this one member.
        /// </summary>
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class destroy_group_address_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_personal_address_enumerationRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class destroy_personal_address_enumerationResponse {
    }

    /// <summary>
    /// export_addressRequest declares no members, so every instance serializes the same way.
    /// </summary>
    [System.SerializableAttribute()]
    public class export_addressRequest {
    }

    [System.SerializableAttribute()]
    public class export_addressResponse {
    }

    [System.SerializableAttribute()]
    public class get_group_address_listRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_group_address_listResponse {
    }

    [System.SerializableAttribute()]
    public class get_personal_address_listRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_personal_address_listResponse {
    }

    [System.SerializableAttribute()]
    public class import_addressRequest {
        /// <summary>
        /// import_address is the only member of this request and is null unless set.
        /// </summary>
        public string import_address { get; set; }
    }

    [System.SerializableAttribute()]
    public class import_addressResponse {
    }

    [System.SerializableAttribute()]
    public class search_group_address_by_idRequest {
        /// <summary>
        /// The by-id searches take an int id that defaults to 0, and the by-name searches take a
        /// string name that defaults to null.
        /// </summary>
        public int id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_group_address_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class search_group_address_by_nameRequest {
        public string name { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_group_address_by_nameResponse {
    }

    [System.SerializableAttribute()]
    public class search_personal_address_by_idRequest {
        public int id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_personal_address_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class search_personal_address_by_nameRequest {
        public string name { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_personal_address_by_nameResponse {
    }

    [System.SerializableAttribute()]
    public class update_group_addressResponse {
    }

    [System.SerializableAttribute()]
    public class update_personal_addressResponse {
    }
}
