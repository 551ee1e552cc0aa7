/*
 * Keeps a local copy of a device's contacts, groups and one-touch keys, and changes them over two
 * SOAP services. Reads replace the local lists wholesale inside a logged-in session. Changes are
 * only queued as actions; Submit or SubmitOneTouchKeys runs the queue in a single session, reads
 * the lists again and raises OperationResultEvent with one result per operation. Record getters
 * answer from the local lists and hand out copies, so callers cannot alter the cached entries. The
 * constructor already loads the book, so creating an instance needs a reachable device and a
 * working login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.RESULT_CODE_TYPE;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
using ICSharpCode.Core;
using log4net;
using Panel = Fenvevo.Device.Controllers.SOAP.PanelSettings;
using Otk = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;

namespace Fenvevo.Device.Controllers.DeviceAddressBookKMWSDLController
{
    /// <summary>
    /// The shared address book over the device's address_book web service: each call logs in
    /// (the connection's login), reads or sends, and logs out. LoadAll reads the contacts and the
    /// groups through enumerations; Add/Edit/Remove queue changes that Submit sends in batches of
    /// the model's sizes, then reads the book again. The one-touch keys go the same way over the
    /// panel_setting web service (016's proxy with 015's enumeration calls).
    /// </summary>
    public class DeviceAddressBookKMWSDLController : IDeviceAddressBookController
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Lower bound, in milliseconds, for both services' timeouts. A configured SOAP timeout of
        /// 10000 becomes 30000, while 60000 stays 60000.
        /// </summary>
        private const int minTimeOut = 30000;

        private readonly AddressBookModel model;
        private readonly string address;
        private readonly ILoginController loginController;
        /// <summary>
        /// Both proxies carry the token of the current session, which Session sets before each
        /// action; the address book proxy's token is cleared afterwards.
        /// </summary>
        private readonly AddressBookService service = new AddressBookService();
        private readonly Panel.PanelSettingService panelService = new Panel.PanelSettingService();

        /// <summary>
        /// Local copies, sorted by Id after each read. FirstFree appends placeholders to them, so
        /// numbers handed out before Submit are not handed out again.
        /// </summary>
        private List<PersonalAddressValue> personals = new List<PersonalAddressValue>();
        private List<GroupAddressValue> groups = new List<GroupAddressValue>();
        /// <summary>
        /// Queued changes. Each action makes its service call and adds one result to the
        /// description it is given. Access is guarded by locking the list itself.
        /// </summary>
        private readonly List<Action<GroupOperationResultDescription>> pending = new List<Action<GroupOperationResultDescription>>();
        /// <summary>
        /// Set by CancelSubmit, possibly from another thread, and read between operations in
        /// RunQueued, hence volatile.
        /// </summary>
        private volatile bool cancel;

        public event OperationResultDelegate OperationResultEvent;

        public DeviceAddressBookKMWSDLController(AdaptorParams adaptorParams, AddressBookModel model, string address)
        {
            this.model = model;
            this.address = address;
            // The login controller is chosen from the adaptor parameters and the model's base
            // name. It supplies the token for every session.
            loginController = LoginController.LoginController.GetLoginController(adaptorParams, model.BasedModelName, string.Empty);
            // Keeps the proxy's service path but replaces its built-in host part with the
            // adaptor's SOAP URI; the panel proxy below is pointed at the same device the same
            // way.
            service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            service.Timeout = Math.Max(adaptorParams.AdaptorSoapParams.SoapTimeout, minTimeOut);
            panelService.Url = panelService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            panelService.Timeout = service.Timeout;
            // Reads the whole book already here, so a failing login or call throws
            // AddressBookControllerException from the constructor.
            LoadAll();
        }

        public AddressBookModel GetModel() { return model; }

        public string GetIPAddress() { return address; }

        #region Reading

        public void LoadAll()
        {
            // Both lists are read in one session. ToList forces the lazy readers to run while the
            // session's token is set.
            Session(() =>
            {
                // If the group read then fails, personals has already been replaced and groups
                // keeps its old content.
                personals = ReadPersonals().OrderBy(p => p.Id).ToList();
                groups = ReadGroups().OrderBy(g => g.Id).ToList();
            });
        }

        /// <summary>
        /// Lazy: the enumeration is created on the first MoveNext, and pages are fetched until the
        /// device reports E_NO_MORE_OBJECT or returns an empty page. The finally destroys the
        /// enumeration when iteration ends, throws or is disposed. It must be enumerated inside
        /// Session, because the calls need the session's token.
        /// </summary>
        private IEnumerable<PersonalAddressValue> ReadPersonals()
        {
            // The page size comes from the model; see Batch.
            int enumeration = service.create_personal_address_enumeration(new create_personal_address_enumerationRequest { number = Batch(m => m.ReadContacts) }).enumeration;
            try
            {
                get_personal_address_listResponse page;
                do
                {
                    page = service.get_personal_address_list(new get_personal_address_listRequest { enumeration = enumeration });
                    // Any code other than SUCCESS or E_NO_MORE_OBJECT throws here, and the finally
                    // still releases the enumeration.
                    CheckResult(page.result);
                    foreach (PERSONAL_ADDRESS_ENTRY entry in page.personal_address ?? new PERSONAL_ADDRESS_ENTRY[0])
                        yield return ToValue(entry);
                } while (page.result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT && page.personal_address != null && page.personal_address.Length > 0);
            }
            finally
            {
                service.destroy_personal_address_enumeration(new destroy_personal_address_enumerationRequest { enumeration = enumeration });
            }
        }

        /// <summary>
        /// Pages through the group enumeration the same way ReadPersonals does with contacts.
        /// </summary>
        private IEnumerable<GroupAddressValue> ReadGroups()
        {
            int enumeration = service.create_group_address_enumeration(new create_group_address_enumerationRequest { number = Batch(m => m.ReadGroups) }).enumeration;
            try
            {
                get_group_address_listResponse page;
                do
                {
                    page = service.get_group_address_list(new get_group_address_listRequest { enumeration = enumeration });
                    CheckResult(page.result);
                    foreach (GROUP_ADDRESS_ENTRY entry in page.group_address ?? new GROUP_ADDRESS_ENTRY[0])
                        yield return ToValue(entry);
                } while (page.result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT && page.group_address != null && page.group_address.Length > 0);
            }
            finally
            {
                service.destroy_group_address_enumeration(new destroy_group_address_enumerationRequest { enumeration = enumeration });
            }
        }

        public int GetPersonalRecordsCount() { return personals.Count; }

        public int GetGroupRecordsCount() { return groups.Count; }

        /// <summary>
        /// Reloads both lists, not only the contacts; GetGroupRecordsCountFromDevice does the same.
        /// </summary>
        public int GetPersonalRecordsCountFromDevice()
        {
            LoadAll();
            return personals.Count;
        }

        public int GetGroupRecordsCountFromDevice()
        {
            LoadAll();
            return groups.Count;
        }

        /// <summary>
        /// The index is 1-based over the Id-sorted list, so index 1 gives the lowest Id. Zero, a
        /// negative index or one past the end returns null instead of throwing.
        /// </summary>
        public PersonalAddressValue GetPersonalTOCRecord(int index)
        {
            return index > 0 && index <= personals.Count ? (PersonalAddressValue)personals[index - 1].Clone() : null;
        }

        public GroupAddressValue GetGroupTOCRecord(int index)
        {
            return index > 0 && index <= groups.Count ? (GroupAddressValue)groups[index - 1].Clone() : null;
        }

        /// <summary>
        /// Looks a record up by its Id, not by position, and returns a clone, so the caller cannot
        /// change the cache.
        /// </summary>
        public PersonalAddressValue GetPersonalRecord(int number)
        {
            PersonalAddressValue value = personals.FirstOrDefault(p => p.Id == number);
            return value == null ? null : (PersonalAddressValue)value.Clone();
        }

        public GroupAddressValue GetGroupRecord(int number)
        {
            GroupAddressValue value = groups.FirstOrDefault(g => g.Id == number);
            return value == null ? null : (GroupAddressValue)value.Clone();
        }

        /// <summary>
        /// Returns the numbers 1 to max that the cached list does not hold, with -1 first when
        /// withAuto is set. For example, MaxPersons 5 with contacts 1 and 3 and withAuto true gives
        /// -1, 2, 4, 5. Placeholders added by FirstFree count as taken.
        /// </summary>
        public List<int> GetUnusedIndexes(bool group, bool withAuto)
        {
            HashSet<int> used = new HashSet<int>(group ? groups.Select(g => g.Id) : personals.Select(p => p.Id));
            int max = group ? model.MaxGroups : model.MaxPersons;
            List<int> result = new List<int>();
            if (withAuto)
                result.Add(-1);
            for (int i = 1; i <= max; i++)
                if (!used.Contains(i))
                    result.Add(i);
            return result;
        }

        /// <summary>The web service keeps no lock of the book between calls.</summary>
        public void LockSecurity() { }

        public void UnlockSecurity() { }

        #endregion

        #region Changes

        /// <summary>
        /// The number is fixed now, using the first free one when Id is not positive, and is
        /// returned at once. The device call waits in the queue until Submit.
        /// </summary>
        public int AddPersonalRecord(PersonalAddressValue value)
        {
            PersonalAddressValue sent = Numbered(value, false);
            Queue(value, results => Report(results, value, service.add_personal_address(new[] { ToEntry(sent) }).result));
            return sent.Id;
        }

        public void EditPersonalRecord(PersonalAddressValue value)
        {
            // Sends the value's own Id as given; the local lists are not consulted or changed.
            Queue(value, results => Report(results, value, service.update_personal_address(new[] { ToEntry(value) }).result));
        }

        public void RemovePersonalRecord(int number)
        {
            // Deletes by number, and the device's answer becomes the result for that number.
            Queue(number, results => Report(results, number, service.delete_personal_address(new[] { number }).result));
        }

        public int AddGroupRecord(GroupAddressValue value)
        {
            GroupAddressValue sent = (GroupAddressValue)value.Clone();
            // A non-positive Id means a number is picked: with groups 1 and 2 taken, the new group
            // gets 3.
            if (sent.Id <= 0)
                sent.Id = FirstFree(true);
            Queue(value, results => Report(results, value, service.add_group_address(new[] { ToEntry(sent) }).result));
            return sent.Id;
        }

        public void EditGroupRecord(GroupAddressValue value)
        {
            Queue(value, results => Report(results, value, service.update_group_address(new[] { ToEntry(value) }).result));
        }

        public void RemoveGroupRecord(int number)
        {
            Queue(number, results => Report(results, number, service.delete_group_address(new[] { number }).result));
        }

        public void Submit()
        {
            RunQueued(pending, new GroupOperationResultDescription(), () =>
            {
                // Reading the lists again after the queue also drops the placeholders that
                // FirstFree added.
                personals = ReadPersonals().OrderBy(p => p.Id).ToList();
                groups = ReadGroups().OrderBy(g => g.Id).ToList();
            });
        }

        /// <summary>Sends the queued operations in one session (until cancelled), then reads again; the results go to OperationResultEvent.</summary>
        private void RunQueued(List<Action<GroupOperationResultDescription>> queue, GroupOperationResultDescription results, Action readAgain)
        {
            // Reset at the start, so a CancelSubmit made before this call has no effect on it.
            cancel = false;
            List<Action<GroupOperationResultDescription>> operations;
            // The queue is copied and emptied under its lock, so actions queued while the batch
            // runs wait for the next submit.
            lock (queue)
            {
                operations = new List<Action<GroupOperationResultDescription>>(queue);
                queue.Clear();
            }
            try
            {
                Session(() =>
                {
                    foreach (Action<GroupOperationResultDescription> operation in operations)
                    {
                        // Cancelling stops before the next operation. The operation already
                        // running finishes, and the book is still read again.
                        if (cancel)
                            break;
                        // An exception from an action leaves the loop and skips the re-read;
                        // Session turns it into AddressBookControllerException.
                        operation(results);
                    }
                    readAgain();
                });
            }
            finally
            {
                // Raised in finally, so listeners get the results gathered so far even when the
                // session failed.
                OperationResultEvent?.Invoke(this, results);
            }
        }

        public void CancelSubmit()
        {
            // Checked only between queued operations, so it does not interrupt a read or the call
            // that is running.
            cancel = true;
        }

        public void ReInitialize()
        {
            LoadAll();
        }

        public void ClearAddressBook()
        {
            // Groups are queued before contacts, so they are deleted first in the submit. ToList
            // takes a copy of each list before queuing.
            foreach (GroupAddressValue group in groups.ToList())
                RemoveGroupRecord(group.Id);
            foreach (PersonalAddressValue personal in personals.ToList())
                RemovePersonalRecord(personal.Id);
            Submit();
        }


        private void Queue(object param, Action<GroupOperationResultDescription> operation)
        {
            // Locking lets another thread queue changes without disturbing RunQueued's copy of the
            // list.
            lock (pending)
                pending.Add(operation);
        }

        private static void Report(GroupOperationResultDescription results, object param, RESULT_CODE_TYPE result)
        {
            // SUCCESS and E_NO_MORE_OBJECT count as success with an empty message. Any other code
            // is an error whose message is the code's name.
            bool ok = result == RESULT_CODE_TYPE.SUCCESS || result == RESULT_CODE_TYPE.E_NO_MORE_OBJECT;
            results.Results.Add(new OperationResultDescription(param, ok ? OperationResult.Success : OperationResult.Error, ok ? string.Empty : result.ToString()));
        }

        private PersonalAddressValue Numbered(PersonalAddressValue value, bool group)
        {
            // Only the clone gets the new number; the caller's value keeps its own Id.
            PersonalAddressValue sent = (PersonalAddressValue)value.Clone();
            if (sent.Id <= 0)
                sent.Id = FirstFree(group);
            return sent;
        }

        /// <summary>The first number neither the book read nor a contact added since holds.</summary>
        private int FirstFree(bool group)
        {
            // Takes the lowest free number and records a bare placeholder with it, so the next
            // call gets the next number. With contacts 1 and 2 read, two adds in a row get 3 and
            // then 4. When no number is free, it throws the model's maximum-reached message.
            List<int> free = GetUnusedIndexes(group, false);
            if (free.Count == 0)
                throw new AddressBookControllerException(ResourceService.GetString(group ? "ab_max_groups" : "ab_max_persons"));
            if (group)
                groups.Add(new GroupAddressValue { Id = free[0] });
            else
                personals.Add(new PersonalAddressValue { Id = free[0] });
            return free[0];
        }

        #endregion

        #region One-touch keys (the panel_setting web service)

        /// <summary>
        /// Cached keys, sorted by Id after each read. A successful queued add appends to it, so
        /// later adds in the same submit skip that number.
        /// </summary>
        private List<OneTouchKeyValue> oneTouchKeys = new List<OneTouchKeyValue>();
        /// <summary>
        /// Key changes waiting for SubmitOneTouchKeys, kept apart from the address book queue and
        /// guarded by locking the list itself.
        /// </summary>
        private readonly List<Action<GroupOperationResultDescription>> pendingKeys = new List<Action<GroupOperationResultDescription>>();

        public void LoadDataViaCallBack(OperationResultDelegate callback)
        {
            LoadAll();
            if (callback == null)
                return;
            // After reloading, the callback is called twice: first with every contact, then with
            // every group, each marked Success. A null callback still reloads.
            foreach (IEnumerable<object> records in new[] { personals.Cast<object>(), groups.Cast<object>() })
            {
                GroupOperationResultDescription results = new GroupOperationResultDescription();
                results.Results.AddRange(records.Select(r => new OperationResultDescription(r, OperationResult.Success, string.Empty)));
                callback(this, results);
            }
        }

        /// <summary>
        /// False when the model has no KmwsdlModel.
        /// </summary>
        public bool IsSupportOneTouchKey { get { return model.KmwsdlModel != null && model.KmwsdlModel.IsSupportOneTouchKey; } }

        public void ReInitializeOneTouchKey()
        {
            // Replaces the cached keys with a fresh read made inside a session.
            Session(() => oneTouchKeys = ReadOneTouchKeys().OrderBy(k => k.Id).ToList());
        }

        private IEnumerable<OneTouchKeyValue> ReadOneTouchKeys()
        {
            // Pages continue only while the result is RESULT_OK and the page is not empty.
            // RESULT_OK_LAST passes the check but ends the loop, and the finally releases the
            // enumeration in every case.
            int enumeration = panelService.create_one_touch_key_enumeration(new Panel.create_one_touch_key_enumerationRequest { number = Batch(m => m.ReadOneTouchKeys) }).enumeration;
            try
            {
                Panel.get_one_touch_key_listResponse page;
                do
                {
                    page = panelService.get_one_touch_key_list(new Panel.get_one_touch_key_listRequest { enumeration = enumeration });
                    CheckPanelResult(page.result);
                    foreach (Otk.ONE_TOUCH_KEY_ENTRY entry in page.information ?? new Otk.ONE_TOUCH_KEY_ENTRY[0])
                        yield return ToValue(entry);
                } while (page.result == Panel.RESULT_CODE_TYPE.RESULT_OK && page.information != null && page.information.Length > 0);
            }
            finally
            {
                panelService.destroy_one_touch_key_enumeration(new Panel.destroy_one_touch_key_enumerationRequest { enumeration = enumeration });
            }
        }

        public int GetOneTouchKeysCount() { return oneTouchKeys.Count; }

        /// <summary>
        /// Asks the device for its count and leaves the cached keys as they are, so the answer can
        /// differ from GetOneTouchKeysCount until the keys are read again.
        /// </summary>
        public int GetOneTouchKeysCountFromDevice()
        {
            int count = 0;
            Session(() =>
            {
                Panel.get_one_touch_key_countResponse response = panelService.get_one_touch_key_count(new Panel.get_one_touch_key_countRequest());
                CheckPanelResult(response.result);
                count = response.count;
            });
            return count;
        }

        public OneTouchKeyValue GetOneTouchKeyRecordByIndex(int index)
        {
            // The index is 1-based like the contact and group getters, but an out-of-range index
            // throws instead of returning null.
            if (index <= 0 || index > oneTouchKeys.Count)
                throw new ArgumentOutOfRangeException("index");
            return Copy(oneTouchKeys[index - 1]);
        }

        public void LoadOneTouchKeyDataViaCallback(OperationResultDelegate callback)
        {
            ReInitializeOneTouchKey();
            // Always reads from the device first. The callback must not be null, since it is
            // called without a check.
            GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.GetOneTouchKey);
            results.Results.AddRange(oneTouchKeys.Select(k => new OperationResultDescription(Copy(k), OperationResult.Success, string.Empty)));
            callback(this, results);
        }

        public List<int> GetUnusedNumbersForOneTouchKey()
        {
            HashSet<int> used = new HashSet<int>(oneTouchKeys.Select(k => k.Id));
            // Returns the numbers 1 to MaxOneTouchKeys not held by the cache. Math.Max keeps a
            // negative maximum from reaching Enumerable.Range, which rejects a negative count. For
            // example, maximum 4 with key 2 in use gives 1, 3, 4.
            return Enumerable.Range(1, Math.Max(0, model.MaxOneTouchKeys)).Where(i => !used.Contains(i)).ToList();
        }

        public bool IsUsedDestination(int addressId, OneTouchAddressType type)
        {
            return oneTouchKeys.Any(k => k.AddressId == addressId && k.AddressType == type);
        }

        public List<OneTouchAddressType> GetUsedDestinations(int addressId)
        {
            return oneTouchKeys.Where(k => k.AddressId == addressId).Select(k => k.AddressType).Distinct().ToList();
        }

        public bool IsAlredyExistOneTouchKey(OneTouchKeyValue value)
        {
            // The key's own Id is excluded, so an edited key does not match itself; only another
            // key with the same address id and type does.
            return oneTouchKeys.Any(k => k.Id != value.Id && k.AddressId == value.AddressId && k.AddressType == value.AddressType);
        }

        public void AddOneTouchKeyRecord(OneTouchKeyValue value)
        {
            OneTouchKeyValue sent = Copy(value);
            // The number is chosen when the queued action runs, not when it is queued, so it takes
            // account of keys added earlier in the same submit.
            QueueKey(results =>
            {
                if (sent.Id <= 0)
                {
                    List<int> free = GetUnusedNumbersForOneTouchKey();
                    // Thrown inside the session, it stops the rest of the queue and the re-read,
                    // while the results so far still reach OperationResultEvent.
                    if (free.Count == 0)
                        throw new AddressBookControllerException(string.Format(ResourceService.GetString("otk_maxotkreach"), model.MaxOneTouchKeys));
                    sent.Id = free[0];
                }
                // Only a successful add enters the cache, which keeps its number taken for later
                // adds.
                if (ReportKey(results, sent, panelService.add_one_touch_key(new[] { ToEntry(sent) }).result))
                    oneTouchKeys.Add(sent);
            });
        }

        public void EditOneTouchKeyRecord(OneTouchKeyValue value)
        {
            OneTouchKeyValue sent = Copy(value);
            QueueKey(results => ReportKey(results, sent, panelService.update_one_touch_key(new[] { ToEntry(sent) }).result));
        }

        public void RemoveOneTouchKeyRecord(int number)
        {
            QueueKey(results => ReportKey(results, number, panelService.delete_one_touch_key(new[] { number }).result));
        }

        /// <summary>Sends the queued keys, one call a key, then reads the keys again; the results go to OperationResultEvent.</summary>
        public void SubmitOneTouchKeys()
        {
            RunQueued(pendingKeys, new GroupOperationResultDescription(OperationType.EditOneTouchKey), () => oneTouchKeys = ReadOneTouchKeys().OrderBy(k => k.Id).ToList());
        }

        /// <summary>
        /// Locking lets keys be queued from another thread without disturbing RunQueued's copy of
        /// the list.
        /// </summary>
        private void QueueKey(Action<GroupOperationResultDescription> operation)
        {
            lock (pendingKeys)
                pendingKeys.Add(operation);
        }

        private static bool ReportKey(GroupOperationResultDescription results, object param, Panel.RESULT_CODE_TYPE result)
        {
            // RESULT_OK and SUCCESS count as success. The returned flag lets an add update the
            // cache.
            bool ok = result == Panel.RESULT_CODE_TYPE.RESULT_OK || result == Panel.RESULT_CODE_TYPE.SUCCESS;
            results.Results.Add(new OperationResultDescription(param, ok ? OperationResult.Success : OperationResult.Error, ok ? string.Empty : result.ToString()));
            return ok;
        }

        private static void CheckPanelResult(Panel.RESULT_CODE_TYPE result)
        {
            // RESULT_OK_LAST is accepted here as a valid final page.
            if (result != Panel.RESULT_CODE_TYPE.RESULT_OK && result != Panel.RESULT_CODE_TYPE.RESULT_OK_LAST && result != Panel.RESULT_CODE_TYPE.SUCCESS)
                throw new AddressBookControllerException(result.ToString());
        }

        private static OneTouchKeyValue Copy(OneTouchKeyValue key)
        {
            // Builds a new object from the six listed fields, so cached keys and callers' keys
            // never share an instance.
            return new OneTouchKeyValue { Id = key.Id, OldId = key.OldId, DisplayName = key.DisplayName, AddressId = key.AddressId, AddressType = key.AddressType, Detail = key.Detail };
        }

        /// <summary>The key's address type on the device (none for a group: the service names a group by its id alone).</summary>
        private static readonly Dictionary<OneTouchAddressType, Otk.ADDRESS_TYPE> KeyTypes = new Dictionary<OneTouchAddressType, Otk.ADDRESS_TYPE>
        {
            { OneTouchAddressType.EMAIL, Otk.ADDRESS_TYPE.EMAIL },
            { OneTouchAddressType.FAX, Otk.ADDRESS_TYPE.FACSIMILE },
            { OneTouchAddressType.FTP, Otk.ADDRESS_TYPE.FTP_AND_FTPS },
            { OneTouchAddressType.IFAX, Otk.ADDRESS_TYPE.IF_FAX },
            { OneTouchAddressType.SMB, Otk.ADDRESS_TYPE.NETWORK_FOLDER },
        };

        private static Otk.ONE_TOUCH_KEY_ENTRY ToEntry(OneTouchKeyValue key)
        {
            Otk.ADDRESS_TYPE type;
            // A type with no entry in KeyTypes, such as GROUP, is sent with address_typeSpecified
            // false, so no type goes out.
            bool typed = KeyTypes.TryGetValue(key.AddressType, out type);
            return new Otk.ONE_TOUCH_KEY_ENTRY
            {
                id = key.Id,
                idSpecified = true,
                name = key.DisplayName,
                address = new Otk.ONE_TOUCH_KEY_ADDRESS_ENTRY { address_id = key.AddressId, address_type = type, address_typeSpecified = typed },
            };
        }

        private static OneTouchKeyValue ToValue(Otk.ONE_TOUCH_KEY_ENTRY entry)
        {
            // Starts as GROUP and keeps it when the entry has no address or no specified type;
            // otherwise the device's type is mapped back through KeyTypes.
            OneTouchKeyValue key = new OneTouchKeyValue { Id = entry.id, DisplayName = entry.name ?? string.Empty, AddressType = OneTouchAddressType.GROUP };
            if (entry.address != null)
            {
                key.AddressId = entry.address.address_id;
                if (entry.address.address_typeSpecified)
                    key.AddressType = KeyTypes.First(t => t.Value == entry.address.address_type).Key;
            }
            return key;
        }

        public bool IsFaxSupported() { return false; }

        public bool IsIFaxSupported() { return false; }

        /// <summary>The contact's certificates (the general installation area) from get_certificate_information.</summary>
        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            List<IndvX509SmimeCertificateWrapper> certificates = new List<IndvX509SmimeCertificateWrapper>();
            Session(() =>
            {
                get_certificate_informationResponse response = service.get_certificate_information(
                    new get_certificate_informationRequest { id = id, installation_area = CERTIFICATE_INSTALLATION_AREA_TYPE.GENERAL });
                // Accepts OK and OK_ABNORMAL_ENTRY_EXISTS. Any other result throws the generic
                // unexpected-response message.
                if (response.result != RESULT_CODE_TYPE.OK && response.result != RESULT_CODE_TYPE.OK_ABNORMAL_ENTRY_EXISTS)
                    throw new AddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                foreach (CERTIFICATE_INFORMATION_ENTRY entry in response.information ?? new CERTIFICATE_INFORMATION_ENTRY[0])
                {
                    // Each entry's bytes yield both the X.509 certificate and its encoded text for
                    // the wrapper.
                    X509SmimeCertificateHelper helper = new X509SmimeCertificateHelper(entry.data.Value);
                    certificates.Add(new IndvX509SmimeCertificateWrapper(entry.installation_area) { Certificate = helper.GetX509Certificate(), Content = helper.X64EncodedString });
                }
            });
            return certificates;
        }

        /// <summary>Sends the contact's whole certificate list with update_certificate_information.</summary>
        public RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> certificates)
        {
            // NG is only a start value: if the session throws, the exception leaves the method and
            // no result is returned.
            RESULT_CODE_TYPE result = RESULT_CODE_TYPE.NG;
            Session(() =>
            {
                // A null list sends an empty array, and a wrapper without a certificate sends null
                // data.
                CERTIFICATE_INFORMATION_ENTRY[] entries = (certificates ?? new List<IndvX509SmimeCertificateWrapper>()).Select(c => new CERTIFICATE_INFORMATION_ENTRY
                {
                    data = new BINARY_DATA_TYPE { Value = c.Certificate == null ? null : c.Certificate.RawData },
                    installation_area = c.InstallationArea,
                    installation_areaSpecified = true,
                }).ToArray();
                result = service.update_certificate_information(new update_certificate_informationRequest { id = id, information = entries }).result;
            });
            return result;
        }

        #endregion

        #region Session and conversions

        private void Session(Action action)
        {
            // Every action runs with a fresh login, and the finally logs out again.
            LoginResult login = loginController.Login(false);
            if (login.ResultCode != LoginResult.LoginResultCodeType.Success)
                Log.ErrorFormat("DeviceAddressBookKMWSDLController: the login to {0} ended with {1}", address, login.ResultCode);
            // An authentication failure gets its own message. Every other non-success gets the
            // generic one, and both are logged first.
            if (login.ResultCode == LoginResult.LoginResultCodeType.AuthenticationError)
                throw new AddressBookControllerException(ResourceService.GetString("ab_auth_fail"));
            if (login.ResultCode != LoginResult.LoginResultCodeType.Success)
                throw new AddressBookControllerException(ResourceService.GetString("ab_unknown"));
            service.UserToken = login.UserToken;
            // The panel proxy needs its own token type, built from the same token string.
            panelService.UserToken = new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY { token = login.UserToken.token };
            try
            {
                action();
            }
            catch (AddressBookControllerException)
            {
                // Controller exceptions pass unchanged so their messages stay. Anything else is
                // logged and wrapped with its message.
                throw;
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookKMWSDLController: the address_book call failed", e);
                throw new AddressBookControllerException(e.Message, e);
            }
            finally
            {
                // A failed logout is only logged at debug level, so it never replaces the action's
                // outcome.
                try { loginController.Logout(service.UserToken); }
                catch (Exception e) { Log.Debug("DeviceAddressBookKMWSDLController: logout failed", e); }
                service.UserToken = null;
            }
        }

        private static void CheckResult(RESULT_CODE_TYPE result)
        {
            // Only SUCCESS and E_NO_MORE_OBJECT pass; the exception message is the code's name.
            if (result != RESULT_CODE_TYPE.SUCCESS && result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT)
                throw new AddressBookControllerException(result.ToString());
        }

        private int Batch(Func<Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.KMWSDLModel, int> size)
        {
            // Sets the enumeration page size: 10 without a KmwsdlModel, else the model's value
            // raised to at least 1, so 0 becomes 1.
            return model.KmwsdlModel == null ? 10 : Math.Max(1, size(model.KmwsdlModel));
        }

        /// <summary>
        /// A missing section leaves its fields at the value's defaults. Null strings in a present
        /// section become empty, and ports are set only when marked specified.
        /// </summary>
        private static PersonalAddressValue ToValue(PERSONAL_ADDRESS_ENTRY entry)
        {
            PersonalAddressValue value = new PersonalAddressValue();
            if (entry.name_information != null)
            {
                value.Id = entry.name_information.id;
                value.DisplayName = entry.name_information.name ?? "";
                value.DisplayNameKana = entry.name_information.furigana ?? "";
            }
            if (entry.email_information != null)
                value.MailAddress = entry.email_information.address ?? "";
            if (entry.fax_information != null)
            {
                value.FaxNumber = entry.fax_information.fax_number ?? "";
                value.SendAddrName = entry.fax_information.destination ?? "";
                value.SendCorpName = entry.fax_information.company ?? "";
                value.SendPostName = entry.fax_information.department ?? "";
            }
            if (entry.ifax_information != null)
                value.InetFAXAddr = entry.ifax_information.address ?? "";
            if (entry.ftp_information != null)
            {
                value.FtpHostName = entry.ftp_information.server_name ?? "";
                value.FtpPath = entry.ftp_information.file_path ?? "";
                value.FtpLoginName = entry.ftp_information.login_name ?? "";
                value.FtpLoginPasswd = entry.ftp_information.login_password ?? "";
                if (entry.ftp_information.port_numberSpecified)
                    value.FtpPort = entry.ftp_information.port_number;
            }
            if (entry.smb_information != null)
            {
                value.SmbHostName = entry.smb_information.server_name ?? "";
                value.SmbPath = entry.smb_information.file_path ?? "";
                value.SmbLoginName = entry.smb_information.login_name ?? "";
                value.SmbLoginPasswd = entry.smb_information.login_password ?? "";
                if (entry.smb_information.port_numberSpecified)
                    value.SmbPort = entry.smb_information.port_number;
            }
            return value;
        }

        private static PERSONAL_ADDRESS_ENTRY ToEntry(PersonalAddressValue value)
        {
            // Every section is always sent, with both ports marked specified, so a port of 0 goes
            // out as 0.
            return new PERSONAL_ADDRESS_ENTRY
            {
                name_information = Name(value.Id, value.DisplayName, value.DisplayNameKana),
                email_information = new EMAIL_INFORMATION_ENTRY { address = value.MailAddress },
                fax_information = new FAX_INFORMATION_ENTRY { fax_number = value.FaxNumber, destination = value.SendAddrName, company = value.SendCorpName, department = value.SendPostName },
                ifax_information = new IFAX_INFORMATION_ENTRY { address = value.InetFAXAddr },
                ftp_information = new FTP_INFORMATION_ENTRY { server_name = value.FtpHostName, file_path = value.FtpPath, login_name = value.FtpLoginName, login_password = value.FtpLoginPasswd, port_number = value.FtpPort, port_numberSpecified = true },
                smb_information = new SMB_INFORMATION_ENTRY { server_name = value.SmbHostName, file_path = value.SmbPath, login_name = value.SmbLoginName, login_password = value.SmbLoginPasswd, port_number = value.SmbPort, port_numberSpecified = true },
            };
        }

        private static NAME_INFORMATION_ENTRY Name(int id, string name, string furigana)
        {
            // idSpecified is always true, so the id is sent even when it is 0.
            return new NAME_INFORMATION_ENTRY { id = id, idSpecified = true, name = name, furigana = furigana };
        }

        /// <summary>
        /// The order in which ToEntry lists a group's members.
        /// </summary>
        private static readonly ADDRESS_TYPE[] MemberTypes = { ADDRESS_TYPE.Mail, ADDRESS_TYPE.Ftp, ADDRESS_TYPE.Smb, ADDRESS_TYPE.Fax, ADDRESS_TYPE.IFax };

        private static int[] Members(GroupAddressValue value, ADDRESS_TYPE type)
        {
            switch (type)
            {
                case ADDRESS_TYPE.Mail: return value.IdMail;
                case ADDRESS_TYPE.Ftp: return value.IdFTP;
                case ADDRESS_TYPE.Smb: return value.IdSMB;
                case ADDRESS_TYPE.Fax: return value.IdFAX;
                // Any type other than the first four gives the IFax ids.
                default: return value.IdIFax;
            }
        }

        private static GroupAddressValue ToValue(GROUP_ADDRESS_ENTRY entry)
        {
            GroupAddressValue value = new GroupAddressValue();
            if (entry.name_information != null)
            {
                value.Id = entry.name_information.id;
                value.DisplayName = entry.name_information.name ?? "";
                value.DisplayNameKana = entry.name_information.furigana ?? "";
            }
            GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[] members = entry.group_address_registration_information ?? new GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[0];
            // Members are split by type. Entries with no personal address or no name information
            // are dropped.
            Func<ADDRESS_TYPE, int[]> ids = type => members.Where(m => m.type == type && m.personal_address != null && m.personal_address.name_information != null)
                .Select(m => m.personal_address.name_information.id).ToArray();
            value.IdMail = ids(ADDRESS_TYPE.Mail);
            value.IdFTP = ids(ADDRESS_TYPE.Ftp);
            value.IdSMB = ids(ADDRESS_TYPE.Smb);
            value.IdFAX = ids(ADDRESS_TYPE.Fax);
            value.IdIFax = ids(ADDRESS_TYPE.IFax);
            return value;
        }

        private static GROUP_ADDRESS_ENTRY ToEntry(GroupAddressValue value)
        {
            // Flattens the member arrays in MemberTypes order, each member referenced by id only.
            // For example, IdMail {2, 5} and IdFAX {7} give Mail 2, Mail 5, Fax 7 and an
            // address_number of 3.
            List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY> members = new List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY>();
            foreach (ADDRESS_TYPE type in MemberTypes)
                foreach (int id in Members(value, type))
                    members.Add(new GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY { type = type, personal_address = new PERSONAL_ADDRESS_ENTRY { name_information = Name(id, null, null) } });
            return new GROUP_ADDRESS_ENTRY
            {
                name_information = Name(value.Id, value.DisplayName, value.DisplayNameKana),
                address_number = members.Count,
                group_address_registration_information = members.ToArray(),
            };
        }

        #endregion
    }
}
