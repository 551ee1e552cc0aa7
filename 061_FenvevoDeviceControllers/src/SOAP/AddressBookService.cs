/*
 * Sends address book operations to a device over SOAP. Every public method builds a request for
 * one named operation through Request, which adds the ns1 prefix, the service namespace and the
 * current login token. The method then appends its values as parameters and hands the request to
 * Call, which invokes it and casts the result to that operation's response type. Lists are read in
 * three steps: a create_*_enumeration call with a number, get_*_list calls with the enumeration,
 * then destroy_*_enumeration with it. Batch calls send one repeated element per entry, and the
 * individual_* variants add individual_id after the entries.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook
{
    /// <summary>
    /// Client of the device's address_book web service (/ws/km-wsdl/setting/address_book): the
    /// machine's personal and group addresses and the individual address books (each with its own
    /// personal and group addresses), read through enumerations, added, updated and deleted in
    /// batches, and the S/MIME certificates of a contact. The login token goes in the SOAP header.
    /// </summary>
    public class AddressBookService : SoapClientService
    {
        /// <summary>
        /// The prefix given to every request and, with the namespace below, to every parameter
        /// element.
        /// </summary>
        private const string prefix = "ns1";
        /// <summary>
        /// Written as a verbatim identifier because namespace is a C# keyword. Every operation and
        /// parameter element is qualified with this value.
        /// </summary>
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/address_book";

        /// <summary>
        /// The endpoint address is handed to the base class once; this class sets no other address
        /// anywhere.
        /// </summary>
        public AddressBookService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/address_book")
        {
        }

        /// <summary>
        /// Read each time a request is built, so setting it once after login applies to every later
        /// call. While it is null, requests go out with a null token.
        /// </summary>
        public USERTOKEN_ENTRY UserToken { get; set; }

        /// <summary>The chain id get_service_information gave.</summary>
        public string ChainId { get; set; }

        /// <summary>
        /// The token is taken at the moment the request is created, so a request built before
        /// UserToken is set carries no token even if the property is set before the call is sent.
        /// </summary>
        private SoapRequest Request(string operation)
        {
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        /// <summary>
        /// Invoke is told the expected type and returns an object, which is cast here. A result of
        /// another type throws InvalidCastException, and a null result comes back as null.
        /// </summary>
        private T Call<T>(SoapRequest request)
        {
            return (T)Invoke(request, typeof(T));
        }

        /// <summary>
        /// Sends the operation with no body parameters.
        /// </summary>
        public get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest)
        {
            SoapRequest request = Request("get_service_information");
            return Call<get_service_informationResponse>(request);
        }

        /// <summary>
        /// Opens the sequence for the machine's personal addresses. The number from the request is
        /// sent as the "number" element, unchanged.
        /// </summary>
        public create_personal_address_enumerationResponse create_personal_address_enumeration(create_personal_address_enumerationRequest create_personal_address_enumerationRequest)
        {
            SoapRequest request = Request("create_personal_address_enumeration");
            request.addParam(prefix, @namespace, "number", create_personal_address_enumerationRequest.number);
            return Call<create_personal_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Sends only the enumeration taken from the request, so every read goes through one
        /// enumeration created earlier.
        /// </summary>
        public get_personal_address_listResponse get_personal_address_list(get_personal_address_listRequest get_personal_address_listRequest)
        {
            SoapRequest request = Request("get_personal_address_list");
            request.addParam(prefix, @namespace, "enumeration", get_personal_address_listRequest.enumeration);
            return Call<get_personal_address_listResponse>(request);
        }

        /// <summary>
        /// Sends the enumeration to be destroyed; pair each create call with one of these once
        /// reading is done.
        /// </summary>
        public destroy_personal_address_enumerationResponse destroy_personal_address_enumeration(destroy_personal_address_enumerationRequest destroy_personal_address_enumerationRequest)
        {
            SoapRequest request = Request("destroy_personal_address_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_personal_address_enumerationRequest.enumeration);
            return Call<destroy_personal_address_enumerationResponse>(request);
        }

        /// <summary>
        /// The same three-step sequence as for personal addresses, applied to the machine's group
        /// addresses.
        /// </summary>
        public create_group_address_enumerationResponse create_group_address_enumeration(create_group_address_enumerationRequest create_group_address_enumerationRequest)
        {
            SoapRequest request = Request("create_group_address_enumeration");
            request.addParam(prefix, @namespace, "number", create_group_address_enumerationRequest.number);
            return Call<create_group_address_enumerationResponse>(request);
        }

        public get_group_address_listResponse get_group_address_list(get_group_address_listRequest get_group_address_listRequest)
        {
            SoapRequest request = Request("get_group_address_list");
            request.addParam(prefix, @namespace, "enumeration", get_group_address_listRequest.enumeration);
            return Call<get_group_address_listResponse>(request);
        }

        public destroy_group_address_enumerationResponse destroy_group_address_enumeration(destroy_group_address_enumerationRequest destroy_group_address_enumerationRequest)
        {
            SoapRequest request = Request("destroy_group_address_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_group_address_enumerationRequest.enumeration);
            return Call<destroy_group_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Adds one "personal_address" element per entry, in array order. An empty array sends the
        /// operation with no entries, and a null array throws NullReferenceException before
        /// anything is sent.
        /// </summary>
        public add_personal_addressResponse add_personal_address(PERSONAL_ADDRESS_ENTRY[] entries)
        {
            SoapRequest request = Request("add_personal_address");
            foreach (PERSONAL_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "personal_address", item);
            return Call<add_personal_addressResponse>(request);
        }

        /// <summary>
        /// Built the same way as add_personal_address but under the update operation; each entry is
        /// sent whole.
        /// </summary>
        public update_personal_addressResponse update_personal_address(PERSONAL_ADDRESS_ENTRY[] entries)
        {
            SoapRequest request = Request("update_personal_address");
            foreach (PERSONAL_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "personal_address", item);
            return Call<update_personal_addressResponse>(request);
        }

        /// <summary>
        /// Sends the ids as repeated "id" elements in array order; a null array throws before the
        /// call is made.
        /// </summary>
        public delete_personal_addressResponse delete_personal_address(int[] ids)
        {
            SoapRequest request = Request("delete_personal_address");
            foreach (int item in ids)
                request.addParam(prefix, @namespace, "id", item);
            return Call<delete_personal_addressResponse>(request);
        }

        /// <summary>
        /// Group entries go as "group_address" elements; otherwise this works like
        /// add_personal_address, including on empty or null arrays.
        /// </summary>
        public add_group_addressResponse add_group_address(GROUP_ADDRESS_ENTRY[] entries)
        {
            SoapRequest request = Request("add_group_address");
            foreach (GROUP_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "group_address", item);
            return Call<add_group_addressResponse>(request);
        }

        /// <summary>
        /// Built like add_group_address under the update operation; entries are sent whole, in
        /// array order.
        /// </summary>
        public update_group_addressResponse update_group_address(GROUP_ADDRESS_ENTRY[] entries)
        {
            SoapRequest request = Request("update_group_address");
            foreach (GROUP_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "group_address", item);
            return Call<update_group_addressResponse>(request);
        }

        /// <summary>
        /// Sends group ids as repeated "id" elements, the same way delete_personal_address sends
        /// personal ones.
        /// </summary>
        public delete_group_addressResponse delete_group_address(int[] ids)
        {
            SoapRequest request = Request("delete_group_address");
            foreach (int item in ids)
                request.addParam(prefix, @namespace, "id", item);
            return Call<delete_group_addressResponse>(request);
        }

        /// <summary>
        /// Opens the sequence over the individual address book accounts, sending only the number.
        /// </summary>
        public create_individual_address_book_account_information_enumerationResponse create_individual_address_book_account_information_enumeration(create_individual_address_book_account_information_enumerationRequest create_individual_address_book_account_information_enumerationRequest)
        {
            SoapRequest request = Request("create_individual_address_book_account_information_enumeration");
            request.addParam(prefix, @namespace, "number", create_individual_address_book_account_information_enumerationRequest.number);
            return Call<create_individual_address_book_account_information_enumerationResponse>(request);
        }

        public get_individual_address_book_account_information_listResponse get_individual_address_book_account_information_list(get_individual_address_book_account_information_listRequest get_individual_address_book_account_information_listRequest)
        {
            SoapRequest request = Request("get_individual_address_book_account_information_list");
            request.addParam(prefix, @namespace, "enumeration", get_individual_address_book_account_information_listRequest.enumeration);
            return Call<get_individual_address_book_account_information_listResponse>(request);
        }

        public destroy_individual_address_book_account_information_enumerationResponse destroy_individual_address_book_account_information_enumeration(destroy_individual_address_book_account_information_enumerationRequest destroy_individual_address_book_account_information_enumerationRequest)
        {
            SoapRequest request = Request("destroy_individual_address_book_account_information_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_individual_address_book_account_information_enumerationRequest.enumeration);
            return Call<destroy_individual_address_book_account_information_enumerationResponse>(request);
        }

        /// <summary>
        /// Each account is sent as one "individual_address_book_account_information" element, in
        /// array order.
        /// </summary>
        public add_individual_address_book_account_informationResponse add_individual_address_book_account_information(INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] entries)
        {
            SoapRequest request = Request("add_individual_address_book_account_information");
            foreach (INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY item in entries)
                request.addParam(prefix, @namespace, "individual_address_book_account_information", item);
            return Call<add_individual_address_book_account_informationResponse>(request);
        }

        public update_individual_address_book_account_informationResponse update_individual_address_book_account_information(INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] entries)
        {
            SoapRequest request = Request("update_individual_address_book_account_information");
            foreach (INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY item in entries)
                request.addParam(prefix, @namespace, "individual_address_book_account_information", item);
            return Call<update_individual_address_book_account_informationResponse>(request);
        }

        /// <summary>
        /// Account ids go as repeated "id" elements, like the other delete calls.
        /// </summary>
        public delete_individual_address_book_account_informationResponse delete_individual_address_book_account_information(int[] ids)
        {
            SoapRequest request = Request("delete_individual_address_book_account_information");
            foreach (int item in ids)
                request.addParam(prefix, @namespace, "id", item);
            return Call<delete_individual_address_book_account_informationResponse>(request);
        }

        /// <summary>
        /// Unlike the machine-wide enumerations, this one sends individual_id after number, so the
        /// listing is tied to one account from the start.
        /// </summary>
        public create_individual_personal_address_enumerationResponse create_individual_personal_address_enumeration(create_individual_personal_address_enumerationRequest create_individual_personal_address_enumerationRequest)
        {
            SoapRequest request = Request("create_individual_personal_address_enumeration");
            request.addParam(prefix, @namespace, "number", create_individual_personal_address_enumerationRequest.number);
            request.addParam(prefix, @namespace, "individual_id", create_individual_personal_address_enumerationRequest.individual_id);
            return Call<create_individual_personal_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Only the enumeration is sent; the account was fixed when the enumeration was created.
        /// </summary>
        public get_individual_personal_address_listResponse get_individual_personal_address_list(get_individual_personal_address_listRequest get_individual_personal_address_listRequest)
        {
            SoapRequest request = Request("get_individual_personal_address_list");
            request.addParam(prefix, @namespace, "enumeration", get_individual_personal_address_listRequest.enumeration);
            return Call<get_individual_personal_address_listResponse>(request);
        }

        public destroy_individual_personal_address_enumerationResponse destroy_individual_personal_address_enumeration(destroy_individual_personal_address_enumerationRequest destroy_individual_personal_address_enumerationRequest)
        {
            SoapRequest request = Request("destroy_individual_personal_address_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_individual_personal_address_enumerationRequest.enumeration);
            return Call<destroy_individual_personal_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Entries come first and individual_id is appended last, so one call sends one batch for a
        /// single account; entries for two accounts need two calls.
        /// </summary>
        public add_individual_personal_addressResponse add_individual_personal_address(PERSONAL_ADDRESS_ENTRY[] entries, int individual_id)
        {
            SoapRequest request = Request("add_individual_personal_address");
            foreach (PERSONAL_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "personal_address", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<add_individual_personal_addressResponse>(request);
        }

        /// <summary>
        /// Same order as the add call: every entry first, then the one individual_id.
        /// </summary>
        public update_individual_personal_addressResponse update_individual_personal_address(PERSONAL_ADDRESS_ENTRY[] entries, int individual_id)
        {
            SoapRequest request = Request("update_individual_personal_address");
            foreach (PERSONAL_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "personal_address", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<update_individual_personal_addressResponse>(request);
        }

        /// <summary>
        /// Ids first, then the account; a null ids array throws before anything is sent.
        /// </summary>
        public delete_individual_personal_addressResponse delete_individual_personal_address(int[] ids, int individual_id)
        {
            SoapRequest request = Request("delete_individual_personal_address");
            foreach (int item in ids)
                request.addParam(prefix, @namespace, "id", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<delete_individual_personal_addressResponse>(request);
        }

        /// <summary>
        /// The group counterpart of create_individual_personal_address_enumeration, again sending
        /// individual_id after number.
        /// </summary>
        public create_individual_group_address_enumerationResponse create_individual_group_address_enumeration(create_individual_group_address_enumerationRequest create_individual_group_address_enumerationRequest)
        {
            SoapRequest request = Request("create_individual_group_address_enumeration");
            request.addParam(prefix, @namespace, "number", create_individual_group_address_enumerationRequest.number);
            request.addParam(prefix, @namespace, "individual_id", create_individual_group_address_enumerationRequest.individual_id);
            return Call<create_individual_group_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Only the enumeration is sent, as with the individual personal address list.
        /// </summary>
        public get_individual_group_address_listResponse get_individual_group_address_list(get_individual_group_address_listRequest get_individual_group_address_listRequest)
        {
            SoapRequest request = Request("get_individual_group_address_list");
            request.addParam(prefix, @namespace, "enumeration", get_individual_group_address_listRequest.enumeration);
            return Call<get_individual_group_address_listResponse>(request);
        }

        public destroy_individual_group_address_enumerationResponse destroy_individual_group_address_enumeration(destroy_individual_group_address_enumerationRequest destroy_individual_group_address_enumerationRequest)
        {
            SoapRequest request = Request("destroy_individual_group_address_enumeration");
            request.addParam(prefix, @namespace, "enumeration", destroy_individual_group_address_enumerationRequest.enumeration);
            return Call<destroy_individual_group_address_enumerationResponse>(request);
        }

        /// <summary>
        /// Group entries first, then individual_id, mirroring add_individual_personal_address.
        /// </summary>
        public add_individual_group_addressResponse add_individual_group_address(GROUP_ADDRESS_ENTRY[] entries, int individual_id)
        {
            SoapRequest request = Request("add_individual_group_address");
            foreach (GROUP_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "group_address", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<add_individual_group_addressResponse>(request);
        }

        public update_individual_group_addressResponse update_individual_group_address(GROUP_ADDRESS_ENTRY[] entries, int individual_id)
        {
            SoapRequest request = Request("update_individual_group_address");
            foreach (GROUP_ADDRESS_ENTRY item in entries)
                request.addParam(prefix, @namespace, "group_address", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<update_individual_group_addressResponse>(request);
        }

        /// <summary>
        /// Group ids first, then the account they belong to.
        /// </summary>
        public delete_individual_group_addressResponse delete_individual_group_address(int[] ids, int individual_id)
        {
            SoapRequest request = Request("delete_individual_group_address");
            foreach (int item in ids)
                request.addParam(prefix, @namespace, "id", item);
            request.addParam(prefix, @namespace, "individual_id", individual_id);
            return Call<delete_individual_group_addressResponse>(request);
        }

        /// <summary>
        /// Sends the contact id and then the installation area, both read from the request object.
        /// </summary>
        public get_certificate_informationResponse get_certificate_information(get_certificate_informationRequest get_certificate_informationRequest)
        {
            SoapRequest request = Request("get_certificate_information");
            request.addParam(prefix, @namespace, "id", get_certificate_informationRequest.id);
            request.addParam(prefix, @namespace, "installation_area", get_certificate_informationRequest.installation_area);
            return Call<get_certificate_informationResponse>(request);
        }

        /// <summary>
        /// A null information array is treated as empty, so the call still goes out with just the
        /// id, unlike the batch calls above, which throw on null. Each entry becomes one
        /// "information" element after the id.
        /// </summary>
        public update_certificate_informationResponse update_certificate_information(update_certificate_informationRequest update_certificate_informationRequest)
        {
            SoapRequest request = Request("update_certificate_information");
            request.addParam(prefix, @namespace, "id", update_certificate_informationRequest.id);
            foreach (CERTIFICATE_INFORMATION_ENTRY item in update_certificate_informationRequest.information ?? new CERTIFICATE_INFORMATION_ENTRY[0])
                request.addParam(prefix, @namespace, "information", item);
            return Call<update_certificate_informationResponse>(request);
        }
    }
}
