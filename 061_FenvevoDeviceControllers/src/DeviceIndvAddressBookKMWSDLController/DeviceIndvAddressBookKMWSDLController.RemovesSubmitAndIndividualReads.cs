/*
 * Keeps an individual address book on a device through SOAP calls, and the personal and group
 * entries that belong to each individual. Remove calls only queue ids in lock-guarded caches.
 * Submit later computes pools of free indexes and then flushes the add, edit and remove caches in
 * a fixed order. Reading walks a server-side enumeration page by page, rebuilds the local copy and
 * reports each page through a callback; the shared _cancelSubmit flag lets CancelSubmit end that
 * loop between pages. The ConvertID overloads translate between an individual's local indexes and
 * device-wide ids using the model's limits, and the mappers convert between device entries and
 * IndvAddressValue objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Logging;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Device;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.RESULT_CODE_TYPE;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region IControllerInterface

        /// <summary>
        /// Queues the group id for deletion without contacting the device; the removal only reaches
        /// the device when Submit processes the remove caches.
        /// </summary>
        public void RemoveGroupRecord(int id)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.RemoveGroupRecord(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.RemoveGroupRecord(): id = {0}", id);

            // The lock guards the cache against other threads that add to it while it is read or
            // changed.
            lock (_casheRemoveGroups)
            {
                _casheRemoveGroups.Add(id);
            }
            Log.Debug("DeviceAddressBookKMWSDLController.RemoveGroupRecord(): Finished");
        }

        /// <summary>
        /// Queues a personal record id in its own remove cache, under that cache's lock; nothing is
        /// sent until Submit.
        /// </summary>
        public void RemovePersonalRecord(int id)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.RemovePersonalRecord(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.RemovePersonalRecord(): id = {0}", id);

            lock (_casheRemovePersons)
            {
                _casheRemovePersons.Add(id);
            }
            Log.Debug("DeviceAddressBookKMWSDLController.RemovePersonalRecord(): Finished");
        }

        /// <summary>
        /// Queues an individual address book id for deletion; SubmitCasheRemoveIndv in Submit
        /// consumes this cache.
        /// </summary>
        public void RemoveIndividualRecord(int id)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndividualRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.RemoveIndividualRecord(): id = {0}", id);

            lock (_casheRemoveIndv)
            {
                _casheRemoveIndv.Add(id);
            }
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndividualRecord(): Finished");
        }

        /// <summary>
        /// Stores the device-wide id, not the local one. For example, with MaxCommonAddbooks 1000
        /// and MaxPersons plus MaxGroups 150, local id 5 of individual 2 is queued as 5 + 1000 +
        /// 150 = 1155.
        /// </summary>
        public void RemoveIndvPersonalRecord(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndvPersonalRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.RemoveIndvPersonalRecord(): id = {0}", id);
            // INDV_ID is shared state; Submit later passes it to GetUnusedPerGroupIndexes, so the
            // last individual set here decides which book's free indexes are computed.
            INDV_ID = indvID;
            lock (_casheRemoveIndvPersons)
            {
                _casheRemoveIndvPersons.Add(ConvertID(indvID, id));
            }
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndvPersonalRecord(): Finished");
        }

        /// <summary>
        /// Queues a group entry of an individual under its device-wide id. Unlike
        /// RemoveIndvPersonalRecord, it leaves INDV_ID unchanged.
        /// </summary>
        public void RemoveIndvGroupRecord(int id, int indvID)

        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndvGroupRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.RemoveIndvGroupRecord(): id = {0}", id);

            lock (_casheRemoveIndvGroups)
            {
                _casheRemoveIndvGroups.Add(ConvertID(indvID, id));
            }
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveIndvGroupRecord(): Finished");
        }

        /// <summary>
        /// Only writes a debug log entry; nothing is sent to the device.
        /// </summary>
        public void UnlockSecurity()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.UnlockSecurity(): Started");
        }

        /// <summary>
        /// Returns the field's own list, so a caller that changes it changes the controller's list
        /// too.
        /// </summary>
        public List<int> GetAvailableEncryptionKeys()
        {
            return _availableEncryptionKeys;
        }

        /// <summary>
        /// Flushes every pending change to the device. The caches are submitted in a fixed order:
        /// all adds, then all edits, then all removes, each for individuals, their persons and
        /// their groups.
        /// </summary>
        public void Submit()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.Submit(): Started");

            // Clears any earlier cancel request so that a previous CancelSubmit does not affect
            // this run.
            _cancelSubmit = false;

            // The free-index pools are computed once, before any cache is flushed, and both
            // cursors start at zero. INDV_ID selects which individual's book the per-group pool is
            // computed for.
            _unusedIndvIndexes = GetUnusedIndvIndexes(true);
            _unusedIndexes = GetUnusedPerGroupIndexes(true, true, INDV_ID);
            _curentUnusedIndvIndex = 0;
            _curentUnusedIndex = 0;

            SubmitCasheAddIndv();
            SubmitCasheAddIndvPersons();
            SubmitCasheAddIndvGroups();
            SubmitCasheEditIndv();
            SubmitCasheEditIndvPersons();
            SubmitCasheEditIndvGroups();
            SubmitCasheRemoveIndv();
            SubmitCasheRemoveIndvPersons();
            SubmitCasheRemoveIndvGroups();

            Log.Debug("DeviceIndvAddressBookKMWSDLController.Submit(): Finished");
        }

        /// <summary>
        /// Only sets the shared flag. The read loop checks it before each page, so a running read
        /// stops at the next page boundary and not in the middle of a call.
        /// </summary>
        public void CancelSubmit()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.CancelSubmit(): Started");

            _cancelSubmit = true;
        }

        /// <summary>
        /// Lists indexes from 1 to MaxGroups + MaxPersons that no loaded contact or group uses. For
        /// example, with 10 groups and 20 persons allowed and ids 2 and 7 in use, the result is
        /// 1..30 without 2 and 7. When toAdd is false, the result is an empty list.
        /// </summary>
        public List<int> GetUnusedIndexes(bool isGroup, bool toAdd)
        {
            if (toAdd)
            {
                int unusedMaxContacts = _model.MaxGroups + _model.MaxPersons;
                List<int> unusedIndexes = new List<int>(unusedMaxContacts);

                for (int i = 1; i <= unusedMaxContacts; i++)
                {
                    unusedIndexes.Add(i);
                }
                // List.Remove drops only the first match and ignores ids outside the range, so
                // stray ids do not cause an exception.
                foreach (PERSONAL_ADDRESS_ENTRY entry in _contacts)
                {
                    unusedIndexes.Remove(entry.name_information.id);
                }
                foreach (GROUP_ADDRESS_ENTRY entry in _groups)
                {
                    unusedIndexes.Remove(entry.name_information.id);
                }

                return unusedIndexes;
            }
            else
                return new List<int>();
        }

        /// <summary>
        /// Works like GetUnusedIndexes, but for one individual's personal and group entries. Their
        /// device-wide ids are first turned back into local indexes with ConvertID, so the result
        /// uses the same 1-based local numbering. It also sets INDV_ID as a side effect.
        /// </summary>
        public List<int> GetUnusedPerGroupIndexes(bool isGroup, bool toAdd, int _indvID)
        {
            INDV_ID = _indvID;
            if (toAdd)
            {

                int unusedMaxContacts = _model.MaxGroups + _model.MaxPersons;
                List<int> unusedIndexes = new List<int>(unusedMaxContacts);

                for (int i = 1; i <= unusedMaxContacts; i++)
                {
                    unusedIndexes.Add(i);
                }
                // ConvertID here subtracts the offsets. With MaxCommonAddbooks 1000 and a book
                // size of 150, entry id 1305 of individual 3 becomes 1305 - 1000 - 300 = 5, and 5
                // is removed from the free list.
                foreach (PERSONAL_ADDRESS_ENTRY entry in _indivPersonalAddBook)
                {
                    unusedIndexes.Remove(ConvertID(_indvID, entry));
                }
                foreach (GROUP_ADDRESS_ENTRY entry in _indivGroupAddBook)
                {
                    unusedIndexes.Remove(ConvertID(_indvID, entry));
                }
                return unusedIndexes;
            }
            else
                return new List<int>();
        }

        /// <summary>
        /// Custom accessors forward subscriptions to the private delegate field
        /// operationResultEvent.
        /// </summary>
        public event OperationResultDelegate OperationResultEvent
        {
            add { operationResultEvent += value; }
            remove { operationResultEvent -= value; }
        }


        /// <summary>
        /// Resets the cancel flag and loads the personal records, handing each loaded batch to
        /// callBack through ReadAllPersonalRecordsFromDevice.
        /// </summary>
        public void LoadDataViaCallBack(OperationResultDelegate callBack)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoadDataViaCallBack(): Started");

            _cancelSubmit = false;

            if (_cancelSubmit) return;

            ReadAllPersonalRecordsFromDevice(callBack);

            if (_cancelSubmit) return;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoadDataViaCallBack(): Finished");
        }

        /// <summary>
        /// Turns a personal entry's device-wide id into a local index for individual ID. The offset
        /// skips the common address books and then the books of individuals 1 to ID-1, each
        /// MaxPersons + MaxGroups long. The ID == 1 branch gives the same value as the general
        /// formula, because ID-1 is zero there. The result is also stored in the convertedID field.
        /// </summary>
        private int ConvertID(int ID, PERSONAL_ADDRESS_ENTRY pae)
        {
            int MaxCommonAddbooks = _model.MaxCommonAddbooks;
            int AddBookpp = _model.MaxPersons + _model.MaxGroups;

            if (ID == 1)
            {
                return convertedID = (pae.name_information.id - MaxCommonAddbooks);
            }
            else
            {
                return convertedID = (pae.name_information.id - MaxCommonAddbooks - AddBookpp * (ID - 1));
            }
        }

        /// <summary>
        /// The same reverse mapping as the personal overload, applied to a group entry's
        /// name_information.id.
        /// </summary>
        private int ConvertID(int ID, GROUP_ADDRESS_ENTRY gae)
        {
            int MaxCommonAddbooks = _model.MaxCommonAddbooks;
            int AddBookpp = _model.MaxPersons + _model.MaxGroups;

            if (ID == 1)
            {
                return convertedID = (gae.name_information.id - MaxCommonAddbooks);
            }
            else
            {
                return convertedID = (gae.name_information.id - MaxCommonAddbooks - AddBookpp * (ID - 1));
            }
        }

        /// <summary>
        /// The same reverse mapping, but it reads the id from the one-touch key's
        /// address.address_id.
        /// </summary>
        private int ConvertID(int ID, ONE_TOUCH_KEY_ENTRY otee)
        {
            int MaxCommonAddbooks = _model.MaxCommonAddbooks;
            int AddBookpp = _model.MaxPersons +_model.MaxGroups;

            if (ID == 1)
            {
                return convertedID = (otee.address.address_id - MaxCommonAddbooks);
            }
            else
            {
                return convertedID = (otee.address.address_id - MaxCommonAddbooks - AddBookpp * (ID - 1));
            }
        }

        /// <summary>
        /// Forward mapping from a local index to a device-wide id; it is the inverse of the other
        /// overloads. For example, with MaxCommonAddbooks 1000 and 150 slots per book, individual 3
        /// and local index 5 give 5 + 1000 + 150 * 2 = 1305.
        /// </summary>
        private int ConvertID(int indvID, int IDtoconvert)
        {
            int MaxCommonAddbooks = _model.MaxCommonAddbooks;
            int AddBookpp = _model.MaxPersons + _model.MaxGroups;

            if (indvID == 1)
            {
                return convertedID = (IDtoconvert + MaxCommonAddbooks);
            }
            else
            {
                return convertedID = (IDtoconvert + MaxCommonAddbooks + AddBookpp * (indvID - 1));
            }
        }

        /// <summary>
        /// Full reload of the individual address book. It clears the local caches first, so any
        /// queued edits are dropped before the device copy replaces the local one.
        /// </summary>
        public void LoadIndividualDataViaCallBack(OperationResultDelegate callBack)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.LoadIndividualDataViaCallBack(): Started");

            _cancelSubmit = false;
            CleanAllChaches();

            if (_cancelSubmit) return;

            ReadAllIndividualRecordsFromDevice(callBack);

            if (_cancelSubmit) return;

            Log.Debug("DeviceAddressBookKMWSDLController.LoadIndividualDataViaCallBack(): Finished");
        }

        /// <summary>
        /// Reads every individual account entry from the device in three steps: create an
        /// enumeration, fetch pages until the device reports LAST, then destroy the enumeration.
        /// Any exception, including one thrown for an unexpected result code, is logged and
        /// rethrown after ConvertException. If that happens inside the loop, the destroy step is
        /// not reached.
        /// </summary>
        protected void ReadAllIndividualRecordsFromDevice(OperationResultDelegate callBack)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): Started");

            try
            {
                // Starts from an empty array, so callers never see entries from an earlier read
                // while this one runs.
                _indivAddBook = new INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[0];



                // The session is renewed before the token is copied to the service, so the calls
                // below use the current token.
                Relogin();

                _service.UserToken= _userToken;

                create_individual_address_book_account_information_enumerationRequest enumerationRequest = new create_individual_address_book_account_information_enumerationRequest();
                // maxReadContactsAtATime sets the page size the device uses for each get-list
                // response.
                enumerationRequest.number = maxReadContactsAtATime;

                create_individual_address_book_account_information_enumerationResponse enumerationResponse =
                    _service.create_individual_address_book_account_information_enumeration(enumerationRequest);
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): enumerationResponse.result = {0}",
                    enumerationResponse.result);

                if (enumerationResponse.result != RESULT_CODE_TYPE.NORMAL)
                {
                    throw new DeviceAddressBookIndividualController.IndvExceptions.IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY> indvAddValList = new List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>();
                // The loop ends only on LAST, on a cancel request or on an exception. A device
                // that keeps answering BUSY keeps this thread sleeping and retrying.
                while (true)
                {
                    if (_cancelSubmit)
                    {
                        break;
                    }

                    get_individual_address_book_account_information_listRequest getListRequest =
                        new get_individual_address_book_account_information_listRequest();
                    getListRequest.enumeration = enumerationResponse.enumeration;

                    get_individual_address_book_account_information_listResponse getListResponse =
                        _service.get_individual_address_book_account_information_list(getListRequest);
                    Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): getListResponse.result = {0}",
                        getListResponse.result);

                    // BUSY means "try again": the thread waits waitForAWhileConst and then asks
                    // for the same enumeration again, without keeping any data from this response.
                    if (getListResponse.result == RESULT_CODE_TYPE.BUSY)
                    {
                        Log.Info("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): Go to sleep for a while");
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                    }

                    else
                    {
                        // Results other than NORMAL and LAST are treated as failures. NORMAL means
                        // more pages follow, and LAST marks the final page, whose entries are
                        // still added below.
                        if (getListResponse.result != RESULT_CODE_TYPE.NORMAL && getListResponse.result != RESULT_CODE_TYPE.LAST)
                        {
                            throw new DeviceAddressBookIndividualController.IndvExceptions.IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                        }
                        if (getListResponse.individual_address_book_account_information != null)
                        {
                            // The local array and the model count are updated after every page, so
                            // readers during the load already see the partial result.
                            indvAddValList.AddRange(getListResponse.individual_address_book_account_information);
                            _indivAddBook = indvAddValList.ToArray();
                            _model.CountIndivAddress = indvAddValList.Count;
                            // The callback gets only this page's entries, wrapped as one Loading
                            // group result, and not the whole list built so far.
                            if (callBack != null)
                            {
                                GroupOperationResultDescription result =
                                    new GroupOperationResultDescription(OperationType.Loading);
                                foreach (INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY iae in getListResponse.individual_address_book_account_information)
                                {
                                    IndvAddressValue pav = GetIndividualAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(iae, false);
                                    OperationResultDescription operationResult =
                                        new OperationResultDescription(pav,
                                            OperationResult.IndvAddress);
                                    result.Results.Add(operationResult);
                                 }
                                callBack.Invoke(this, result);
                            }
                        }

                        if (getListResponse.result == RESULT_CODE_TYPE.LAST)
                        {
                            break;
                        }
                    }
                }
                // Set again after the loop so that a cancelled read still leaves whatever pages
                // had already arrived.
                _indivAddBook = indvAddValList.ToArray();

                // The enumeration is destroyed even after a cancel, because the break only leaves
                // the loop.
                destroy_individual_address_book_account_information_enumerationRequest destroyEnumerationRequest =
                    new destroy_individual_address_book_account_information_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;

                destroy_individual_address_book_account_information_enumerationResponse destroyEnumerationResponse =
                   _service.destroy_individual_address_book_account_information_enumeration(destroyEnumerationRequest);
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): destroyEnumerationResponse.result = {0}",
                   destroyEnumerationResponse.result);

                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.NORMAL)
                {
                    throw new DeviceAddressBookIndividualController.IndvExceptions.IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                if (_indivAddBook == null)
                {
                    _indivAddBook = new INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[0];
                }
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): GetPersonalRecordsCount = {0}", _indivAddBook.Length);
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.ReadAllIndividualRecordsFromDevice(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Looks the id up first among the entries read from the device and the locally added ones,
        /// and then among the pending adds in _casheAddIndv. It returns null when neither has the
        /// id.
        /// </summary>
        public IndvAddressValue GetIndvMainRecord(int id)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvMainRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvMainRecord(): id = {0}",
                id);

            try
            {
                IndvAddressValue indvAddressValue = null;

                INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY pae = GetIndividualAddressEntryFromLocal(id);

                if (pae != null)
                {
                    indvAddressValue = GetIndividualAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(pae, false);
                }
                else
                {
                    // A match in the add cache is returned as the queued object itself, not as a
                    // copy.
                    foreach(IndvAddressValue entry in _casheAddIndv)
                    {
                        if(entry.IndvID == id)
                        {
                            indvAddressValue = entry;
                            break;
                        }
                    }
                }
                
                return indvAddressValue;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.GetIndvMainRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Searches the device-read entries first and then _addedAddressBooks. The break ends only
        /// the inner loop, so the second collection is still scanned, and a match there replaces
        /// one from the first. It returns null if the id is in neither.
        /// </summary>
        private INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY GetIndividualAddressEntryFromLocal(int id)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetIndividualAddressEntryFromLocal(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetIndividualAddressEntryFromLocal(): id = {0}", id);

            INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY iabEntry = null;

            foreach (var indvInfoArray in new IEnumerable<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>[] { _indivAddBook, _addedAddressBooks })
            {
                foreach (INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY iae in indvInfoArray)
                {
                    if (iae.name_information.id == id)
                    {
                        iabEntry = iae;
                        break;
                    }
                }
            }

            Log.DebugFormat("DeviceAddressBookKMWSDLController.GetIndividualAddressEntryFromLocal(): Finished. Was found = {0}", (iabEntry != null));

            return iabEntry;
        }

        /// <summary>
        /// Maps a device entry to the view object: id, display name, sharing mode, accounts and
        /// users. Null names become strings through ConvertToNotNullString.
        /// </summary>
        public IndvAddressValue GetIndividualAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(
            INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY iab,
            bool isTOC)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(): Started");
            Log.InfoFormat(
                "DeviceIndvAddressBookKMWSDLController.GetPersonalAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(): isTOC = {0}",
                isTOC);

            IndividualInfoObject("DeviceIndvAddressBookKMWSDLController.GetPersonalAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(): (1) iab:",
                                 iab);

            IndvAddressValue pav = new IndvAddressValue();

            pav.IndvID = iab.name_information.id;
            pav.DisplayName = ConvertToNotNullString(iab.name_information.name);
            pav.Sharing = ConvertSHAREDSETTINGTYPEToSharing(iab.shared_setting);

            #region account and user
            // When the device sends no account array, IndvAccountList keeps whatever
            // IndvAddressValue sets it to by default.
            if (!(iab.account is null))
            {
                List<ACCOUNT_INFORMATION_ENTRY> accountslist = iab.account.ToList();
                List<IndvAddressValue.AccountContent> list_account = new List<IndvAddressValue.AccountContent>();
                foreach(ACCOUNT_INFORMATION_ENTRY account in accountslist)
                {
                    // Accounts are kept only when both the code and the name are non-empty; other
                    // accounts are dropped without a message.
                    if (!string.IsNullOrEmpty(account.account_code) && !string.IsNullOrEmpty(account.account_name))
                    {
                        IndvAddressValue.AccountContent accountContent = new IndvAddressValue.AccountContent
                        {
                            IndvID = pav.IndvID,
                            AccountId = account.account_code,
                            AccountName = account.account_name,
                        };
                        list_account.Add(accountContent);
                    }
                }
                pav.IndvAccountList = list_account;
            }
            if (!(iab.user is null))
                {
                // Every user is copied and tagged with the owning individual's id; nothing is
                // filtered here.
                foreach (USER_INFORMATION_ENTRY user in iab.user)
                {
                    pav.UserList.Users.Add(new UsersValue
                    {
                        IndvID = pav.IndvID,
                        UserID = user.id,
                        UserLogin = ConvertToNotNullString(user.login_user_name),
                        UserName = ConvertToNotNullString(user.user_name),
                    });
                }
            }
            #endregion

            LogExtensions.InfoObject(Log, "DeviceAddressBookKMWSDLController.GetIndividualAddressValueByINDIVIDUAL_ADDRESS_ACCOUNT_ENTRY(): (2) pav:", pav);

            return (pav);
        }

        /// <summary>
        /// Builds the device entry from a view object, the reverse of the mapper above. The account
        /// and user arrays are always set, and are empty rather than null when there is nothing to
        /// send.
        /// </summary>
        public INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(IndvAddressValue iav, bool isTOC)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(): isTOC = {0}", isTOC);

            LogExtensions.InfoObject(Log, "DeviceIndvAddressBookKMWSDLController.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(): (1) pav: ", iav);

            INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY iae = new INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY();
            iae.name_information = new NAME_INFORMATION_ENTRY();
            iae.name_information.id = iav.IndvID;
            // The *Specified flags tell the XML serializer to write the id and shared_setting;
            // without them those values would be left out of the request.
            iae.name_information.idSpecified = true;
            iae.name_information.name = iav.DisplayName;
            iae.shared_setting = ConvertSharingToSHAREDSETTINGTYPE(iav.Sharing);
            iae.shared_settingSpecified = true;

            List<ACCOUNT_INFORMATION_ENTRY> account_list = new List<ACCOUNT_INFORMATION_ENTRY>();
            if (iav.IndvAccountList.Any()) {
                foreach (IndvAddressValue.AccountContent account in iav.IndvAccountList)
                {
                    // Accounts are kept only when AccountId parses as an Int32. "0042" is kept and
                    // sent as the original string "0042", while "A12" is dropped. The parsed
                    // number itself is not used.
                    if(Int32.TryParse(account.AccountId, out int accountId))
                    {
                        ACCOUNT_INFORMATION_ENTRY acc = new ACCOUNT_INFORMATION_ENTRY
                        {
                            account_name = account.AccountName,
                            account_code = account.AccountId,
                        };
                        account_list.Add(acc);
                    }
                    
                }
            }
            iae.account = account_list.ToArray();

            List<USER_INFORMATION_ENTRY> udList = new List<USER_INFORMATION_ENTRY>();
            // Users are copied in list order, with idSpecified set so that each user id is
            // serialized.
            if (iav.UserList.Users.Count > 0)
            {
                for (int i = 0; i < iav.UserList.Users.Count; i++)
                {
                    USER_INFORMATION_ENTRY user_list = new USER_INFORMATION_ENTRY
                    {
                        id = iav.UserList.Users[i].UserID,
                        idSpecified = true,
                        user_name = iav.UserList.Users[i].UserName,
                        login_user_name = iav.UserList.Users[i].UserLogin,
                    };
                    udList.Add(user_list);
                }
            }

            iae.user = udList.ToArray();

            InfoObject("DeviceIndvAddressBookKMWSDLController.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue() iae:", iae);
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(): Finished");

            return iae;
        }




        /// <summary>
        /// Lists individual ids from 0 to MaxIndivAddress inclusive that no device-read individual
        /// uses. For example, MaxIndivAddress 3 with ids 1 and 3 in use gives [0, 2]. Entries in
        /// _addedAddressBooks are not removed here. When toAdd is false, the result is an empty
        /// list.
        /// </summary>
        public List<int> GetUnusedIndvIndexes(bool toAdd)
        {
            if (toAdd)
            {
                int unusedMaxContacts = _model.MaxIndivAddress;
                List<int> unusedIndexes = new List<int>(unusedMaxContacts);

                for (int i = 0; i <= unusedMaxContacts; i++)
                {
                    unusedIndexes.Add(i);
                }
                foreach (INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY entry in _indivAddBook)
                {
                    unusedIndexes.Remove(entry.name_information.id);
                }

                return unusedIndexes;
            }
            else
                return new List<int>();
        }


        #endregion

    }
}
