/*
 * Implements the clear, edit, lookup, count and capability-query members of the individual address
 * book controller over KMWS SOAP address-book entries. Edit calls only append value objects to
 * lock-guarded cache lists. ClearAddressBook queues a removal for each entry in the loaded
 * individual, contact and group arrays, calls Submit, empties the caches and reports the outcome
 * through OnResultCompleted. Record lookups search the loaded arrays, then the lists of added
 * entries, then the pending-add caches, and convert a match into a value object. Counts and
 * free-number searches combine the loaded arrays with those same added lists and pending caches.
 */
using System;
using System.Collections.Generic;
using log4net;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers.DeviceController;
using ADDRESS_LIST_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY;
using GROUP_ADDRESS_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.GROUP_ADDRESS_ENTRY;
using PERSONAL_ADDRESS_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.PERSONAL_ADDRESS_ENTRY;
namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    /// <summary>
    /// Device Address Book controller, which uses KMWS AddressBookOperation class. 
    /// </summary>
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region IDeviceIndvAddressBookController Members
        /// <summary>
        /// Removes every loaded individual, contact and group entry in one batch. The outcome goes
        /// to listeners as a GroupOperationResultDescription of type Clear, while the return value
        /// is true on every path, including after an exception.
        /// </summary>
        public bool ClearAddressBook()
        {          
            Log.Debug("DeviceIndvAddressBookKMWSDLController.ClearAddressBook(): Started");
            // The result starts as OK and changes only if the error flag is set during the batch
            // or an exception is caught.
            OperationResultDescription operationResult = new OperationResultDescription(0, OperationResult.OK, "");
            // The error flag and first message are reset before the batch, so an error from an
            // earlier batch cannot leak into this result.
            _firstMessage = null;
            _wasAnyError = false;
            // Event firing is switched off while the removals are queued and submitted. The
            // finally block switches it back on even when an exception escapes.
            _enableFireEvent = false;
            try
            {
                foreach (ADDRESS_LIST_ENTRY entry in _indivAddBook)
                {
                    RemoveIndividualRecord(entry.name_information.id);
                }

                foreach (PERSONAL_ADDRESS_ENTRY entry in _contacts)
                {
                    RemovePersonalRecord(entry.name_information.id);
                }
                foreach (GROUP_ADDRESS_ENTRY entry in _groups)
                {
                    RemoveGroupRecord(entry.name_information.id);
                }
                // Submit runs only after all three loops, so the whole set of removals is handed
                // over in one call.
                Submit();
                
                // Caches are emptied only after Submit returns normally. If an exception is thrown
                // earlier, they are not cleared.
                CleanAllChaches();
                CleanAllOneTouchKeyCaches();
                // The flag and message are read here, after Submit. The message reported is the
                // one held in _firstMessage, not a combined list of errors.
                if (_wasAnyError)
                {
                    operationResult.Message = _firstMessage;
                    operationResult.Result = OperationResult.Error;
                }
                
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.ClearAddressBook(): Exception caught:", ex);
                // The converted exception is stored in the result rather than rethrown, so
                // listeners are still notified below.
                operationResult.SetException( ConvertException(ex));
            }
            finally
            {
                _enableFireEvent = true;
            }

            Log.Debug("DeviceAddressBookKMWSDLController.ClearAddressBook(): Finished");
            // Listeners are notified after events are re-enabled, and this happens on both the
            // success path and the exception path.
            OnResultCompleted(new GroupOperationResultDescription(OperationType.Clear, operationResult));
            return true;
        }      

        /// <summary>
        /// Queues a group edit by appending it to _casheEditGroups under that list's lock. Nothing
        /// is sent to the device here. Editing the same group twice appends two entries.
        /// </summary>
        public void EditGroupRecord(IndvGroupAddressValue group)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.EditGroupRecord(): Started");
            
            lock (_casheEditGroups)
            {
                _casheEditGroups.Add(group);
            }

            Log.Debug("DeviceAddressBookKMWSDLController.EditGroupRecord(): Finished");
        }

        /// <summary>
        /// Same pattern as EditGroupRecord, but for personal records in _casheEditPersons.
        /// </summary>
        public void EditPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.EditPersonalRecord(): Started");

            lock (_casheEditPersons)
            {
                _casheEditPersons.Add(person);
            }

            Log.Debug("DeviceAddressBookKMWSDLController.EditPersonalRecord(): Finished");
        }

        /// <summary>
        /// Same pattern again, appending to _casheEditIndvAddbooks.
        /// </summary>
        public void EditIndvRecord(IndvAddressValue indvaddbook)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.EditIndvRecord(): Started");

            lock (_casheEditIndvAddbooks)
            {
                _casheEditIndvAddbooks.Add(indvaddbook);
            }

            Log.Debug("DeviceAddressBookKMWSDLController.EditIndvRecord(): Finished");
        }

        public void EditIndvPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditIndvPersonalRecord(): Started");
            // INDV_ID is assigned outside the lock and overwritten on every call, so after several
            // calls it holds the IndvID of the most recent person queued.
            INDV_ID = person.IndvID;
            lock (_casheEditIndvPersons)
            {
                _casheEditIndvPersons.Add(person);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditIndvPersonalRecord(): Finished");
        }

        public void EditIndvGroupRecord(IndvGroupAddressValue group)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditIndvGroupRecord(): Started");
            // As in EditIndvPersonalRecord, the last group queued decides INDV_ID.
            INDV_ID = group.IndvID;
            lock (_casheEditIndvGroups)
            {
                _casheEditIndvGroups.Add(group);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditIndvGroupRecord(): Finished");
        }

        /// <summary>
        /// Returns the group with this id from local data, or null if neither the loaded and added
        /// entries nor the pending-add cache holds it.
        /// </summary>
        public IndvGroupAddressValue GetGroupRecord(int id)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetGroupRecord(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetGroupRecord(): id = {0}", id);
            try
            {
                IndvGroupAddressValue group = null;
                GROUP_ADDRESS_ENTRY entry = GetGroupAddressEntryFromLocal(id);

                if (entry == null)
                {
                    // This fallback covers groups that are queued for adding but are not yet in
                    // _groups or _addedGroups. It returns the queued value object itself, not a
                    // converted copy.
                    foreach (var item in _casheAddGroups)
                    {
                        if (item.Id == id)
                        {
                            group = item;
                            break;
                        }
                    }
                }
                else
                {
                    group = GetGroupAddressValueByGROUP_ADDRESS_ENTRY(entry, false);
                }

                return group;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.GetGroupRecord(): Exception caught", ex);
                // Exceptions are logged and rethrown after passing through ConvertException, so
                // callers see the converted type.
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Scans _groups, then _addedGroups, and returns the last match. If id 7 is in both, the
        /// _addedGroups entry wins because the second loop overwrites entry. The method returns
        /// null when neither holds the id.
        /// </summary>
        private GROUP_ADDRESS_ENTRY GetGroupAddressEntryFromLocal(int id)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetGroupAddressEntryFromLocal(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetGroupAddressEntryFromLocal(): id = {0}", id);
            GROUP_ADDRESS_ENTRY entry = null;

            foreach (GROUP_ADDRESS_ENTRY item in _groups)
            {
                if (item.name_information.id == id)
                {
                    entry = item;
                    break;
                }
            }
                        
            foreach (GROUP_ADDRESS_ENTRY addedEntry in _addedGroups)
            {
                if (addedEntry.name_information.id == id)
                {
                    entry = addedEntry;
                    break;
                }
            }

            Log.DebugFormat("DeviceAddressBookKMWSDLController.GetGroupAddressEntryFromLocal(): Finished. Was found = {0}",
                            entry != null);
            return entry;
        }

        public int GetIndvGroupRecordsCount()
        {
            // The count is loaded groups plus pending adds minus pending removes. For example, 5
            // loaded, 2 queued adds and 1 queued remove give 5 + 2 - 1 = 6. The count is computed
            // before logging and without taking the cache locks.
            int count = _indivGroupAddBook.Length + _casheAddIndvGroups.Count - _casheRemoveIndvGroups.Count;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetGroupTOCRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetGroupTOCRecord(): groups.Length = {0}, casheAddGroups.Count = {1}, casheRemoveGroups.Count = {2}, GetIndvGroupRecordsCount() = {3}", _indivGroupAddBook.Length, _casheAddIndvGroups.Count, _casheRemoveIndvGroups.Count, count);
            return count;
        }

        public int GetIndvGroupRecordsCountbyID(int indvID)
        {
            // Computes the same total as GetIndvGroupRecordsCount, from the same three sources.
            int count = _indivGroupAddBook.Length + _casheAddIndvGroups.Count - _casheRemoveIndvGroups.Count;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetGroupTOCRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetGroupTOCRecord(): groups.Length = {0}, casheAddGroups.Count = {1}, casheRemoveGroups.Count = {2}, GetIndvGroupRecordsCount() = {3}", _indivGroupAddBook.Length, _casheAddIndvGroups.Count, _casheRemoveIndvGroups.Count, count);
            return count;
        }

        /// <summary>
        /// Asks the device through _addressBookOp instead of using the local arrays and caches, so
        /// pending adds and removes are not reflected.
        /// </summary>
        public int GetGroupRecordsCountFromDevice()
        {
            return _addressBookOp.GetGroupRecordsCount();
        }

        public List<IndvGroupAddressValue> GetGroupTOC()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The index is 1-based. Index 1 reads _groups[0], and index 0 or a value above the length
        /// throws, which is logged and rethrown after ConvertException. Only loaded groups are
        /// reachable, not pending adds.
        /// </summary>
        public IndvGroupAddressValue GetGroupTOCRecord(int index)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetGroupTOCRecord(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetGroupTOCRecord(): index = {0}", index);
            try
            {
                GROUP_ADDRESS_ENTRY entry = _groups[index - 1];
                return GetGroupAddressValueByGROUP_ADDRESS_ENTRY(entry, true);
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.GetGroupTOCRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Reads the "address" key from _parameters and returns an empty string when the key is
        /// absent.
        /// </summary>
        public string GetIPAddress()
        {
            string address = string.Empty;

            if (_parameters.ContainsKey("address"))
            {
                address = _parameters["address"].ToString();
            }
            return address;
        }

        /// <summary>
        /// Returns the lowest id of 1 or more that lies just past the first gap in the ids held in
        /// the contact and group arrays, the added lists and the pending-add caches. The iablist
        /// argument is not read.
        /// </summary>
        public int GetMinimumUnusedNumber(List<int> iablist)
        {
            List<int> allnumbers = new List<int>(_contacts.Length + _groups.Length + _casheAddPersons.Count + _casheAddGroups.Count);
            foreach (PERSONAL_ADDRESS_ENTRY person in _contacts)
            {
                allnumbers.Add(person.name_information.id);
            }
            foreach (GROUP_ADDRESS_ENTRY group in _groups)
            {
                allnumbers.Add(group.name_information.id);
            }
            // The added lists and pending caches are read under their own locks, one at a time.
            // The loaded arrays are read without locking.
            lock (_addedContacts)
            {
                foreach (PERSONAL_ADDRESS_ENTRY person in _addedContacts)
                {
                    allnumbers.Add(person.name_information.id);
                }
            }
            lock (_addedGroups)
            {
                foreach (GROUP_ADDRESS_ENTRY group in _addedGroups)
                {
                    allnumbers.Add(group.name_information.id);
                }
            }
            lock (_casheAddPersons)
            {
                foreach (IndvPersonalAddressValue person in _casheAddPersons)
                {
                    allnumbers.Add(person.Id);
                }
            }
            lock (_casheAddGroups)
            {
                foreach (IndvGroupAddressValue group in _casheAddGroups)
                {
                    allnumbers.Add(group.Id);
                }
            }

            // After sorting, the first gap is the answer. For {2, 3} the first id is above 1, so 1
            // is returned. For {1, 2, 4} the step from 2 to 4 returns 3. For {1, 2, 3} there is no
            // gap, so 3 + 1 = 4 is returned.
            allnumbers.Sort();

            // An empty list returns 1. If the smallest id is 0 or negative, this check passes and
            // the loop below looks for the gap.
            if (allnumbers.Count == 0 || allnumbers[0] > 1)
            {
                return 1;
            }
            for (int i = 1; i < allnumbers.Count; i++)
            {
                // Duplicate ids differ by 0, so they never count as a gap. For {1, 1, 2} the loop
                // finds nothing and the result is 3.
                if (allnumbers[i] - allnumbers[i - 1] > 1)
                {
                    return allnumbers[i - 1] + 1;
                }
            }
            return allnumbers[allnumbers.Count - 1] + 1;
        }     

        /// <summary>
        /// Returns the model field held by the controller. No copy is made here.
        /// </summary>
        public AddressBookModel GetModel()
        {
            return _model;
        }

        public IndividualAddressModel GetIndvModel()
        {
            return _indvModel;
        }

        /// <summary>
        /// Looks up a shared-book contact by its raw id. If no loaded or added entry matches, it
        /// falls back to a pending-add value. It returns null when nothing matches.
        /// </summary>
        public IndvPersonalAddressValue GetPersonalRecord(int id)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalRecord(): id = {0}", id);
            try
            {
                IndvPersonalAddressValue person = null;
                PERSONAL_ADDRESS_ENTRY entry = GetPersonalAddressEntryFromLocal(id);

                // The fallback scans the shared queue _casheAddPersons, not
                // _casheAddIndvPersons.
                if (entry == null)
                {
                    foreach (var item in _casheAddPersons)
                    {
                        if (item.Id == id)
                        {
                            person = item;
                            break;
                        }
                    }
                }
                else
                {
                    // A local entry is converted into a value object, with false passed as the
                    // second argument, unlike the TOC readers that pass true.
                    person = GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(entry, false);
                }

                return person;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetPersonalRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Same flow as GetPersonalRecord, but on the individual book for the given indvID. The
        /// local search compares converted ids.
        /// </summary>
        public IndvPersonalAddressValue GetIndvPersonalRecord(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalRecord(): id = {0}", id);
            try
            {
                IndvPersonalAddressValue person = null;
                PERSONAL_ADDRESS_ENTRY entry = GetIndvPersonalAddressEntryFromLocal(id, indvID);

                if (entry == null)
                {
                    // The pending-cache fallback matches item.Id against the raw id, not against
                    // ConvertID(indvID, id) as the local search does.
                    foreach (var item in _casheAddIndvPersons)
                    {
                        if (item.Id == id)
                        {
                            person = item;
                            break;
                        }
                    }
                }
                else
                {
                    // indvID is passed on to the conversion so the value object is built for that
                    // individual book.
                    person = GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(entry, false, indvID);
                }

                return person;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Group counterpart of GetIndvPersonalRecord. It searches _indivGroupAddBook and
        /// _addedIndvGroups by converted id, then _casheAddIndvGroups by raw id.
        /// </summary>
        public IndvGroupAddressValue GetIndvGroupRecord(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvGroupRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvGroupRecord(): id = {0}", id);
            try
            {
                IndvGroupAddressValue group = null;
                GROUP_ADDRESS_ENTRY entry = GetIndvGroupAddressEntryFromLocal(id, indvID);

                if (entry == null)
                {
                    foreach (var item in _casheAddIndvGroups)
                    {
                        if (item.Id == id)
                        {
                            group = item;
                            break;
                        }
                    }
                }
                else
                {
                    group = GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(entry, false, indvID);
                }

                return group;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetIndvGroupRecord(): Exception caught", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Stored entries hold ids produced by ConvertID, so each entry is compared with
        /// ConvertID(indvID, id). The call is re-evaluated for every element. As in the other local
        /// searches, a match in the added list overrides one in the loaded array.
        /// </summary>
        private PERSONAL_ADDRESS_ENTRY GetIndvPersonalAddressEntryFromLocal(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressEntryFromLocal(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressEntryFromLocal(): id = {0}", id);
            PERSONAL_ADDRESS_ENTRY entry = null;

            // Search contact record.
            foreach (PERSONAL_ADDRESS_ENTRY item in _indivPersonalAddBook)
            {
                if (item.name_information.id == ConvertID(indvID, id))
                {
                    entry = item;
                    break;
                }
            }

            // search record in _addedIndvPersons list.
            foreach (PERSONAL_ADDRESS_ENTRY addedEntry in _addedIndvPersons)
            {
                if (addedEntry.name_information.id == ConvertID(indvID, id))
                {
                    entry = addedEntry;
                    break;
                }
            }
            Log.DebugFormat("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressEntryFromLocal(): Finished. Was found = {0}",
                            entry != null);
            return entry;
        }

        /// <summary>
        /// Same search as GetIndvPersonalAddressEntryFromLocal, over the loaded individual group
        /// array and then _addedIndvGroups.
        /// </summary>
        private GROUP_ADDRESS_ENTRY GetIndvGroupAddressEntryFromLocal(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressEntryFromLocal(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressEntryFromLocal(): id = {0}", id);
            GROUP_ADDRESS_ENTRY entry = null;

            foreach (GROUP_ADDRESS_ENTRY item in _indivGroupAddBook)
            {
                if (item.name_information.id == ConvertID(indvID, id))
                {
                    entry = item;
                    break;
                }
            }
            
            foreach (GROUP_ADDRESS_ENTRY addedEntry in _addedIndvGroups)
            {
                if (addedEntry.name_information.id == ConvertID(indvID, id))
                {
                    entry = addedEntry;
                    break;
                }
            }

            Log.DebugFormat("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressEntryFromLocal(): Finished. Was found = {0}", entry != null);
            return entry;
        }

        /// <summary>
        /// Shared-book contact search by raw id, with no ConvertID step. A match in _addedContacts
        /// replaces one found in _contacts.
        /// </summary>
        private PERSONAL_ADDRESS_ENTRY GetPersonalAddressEntryFromLocal(int id)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalAddressEntryFromLocal(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalAddressEntryFromLocal(): id = {0}", id);
            PERSONAL_ADDRESS_ENTRY entry = null;

            // Search contact record.
            foreach (PERSONAL_ADDRESS_ENTRY item in _contacts)
            {
                if (item.name_information.id == id)
                {
                    entry = item;
                    break;
                }
            }
            
            // search record in _addedContacts list.
            foreach (PERSONAL_ADDRESS_ENTRY addedEntry in _addedContacts)
            {
                if (addedEntry.name_information.id == id)
                {
                    entry = addedEntry;
                    break;
                }
            }

            Log.DebugFormat("DeviceAddressBookKMWSDLController.GetGroupAddressEntryFromLocal(): Finished. Was found = {0}",
                            entry != null);
            return entry;
        }

        /// <summary>
        /// This counts the shared contact book and its queues, which the log line also reports.
        /// </summary>
        public int GetPersonalRecordsCount()
        {
            // Contacts total: loaded length plus queued adds minus queued removes. For example, 10
            // + 1 - 3 = 8.
            int count = _contacts.Length + _casheAddPersons.Count - _casheRemovePersons.Count;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCount(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCount(): contacts.Length = {0}, casheAddPersons.Count = {1}, casheRemovePersons.Count = {2}, GetPersonalRecordsCount() = {3}", _contacts.Length, _casheAddPersons.Count, _casheRemovePersons.Count, count);
            return count;
        }

        public int GetIndvPersonalRecordsCount()
        {
            // The individual personal total comes from the individual array and the individual
            // caches. The log line that follows prints the shared contact figures instead.
            int count = _indivPersonalAddBook.Length + _casheAddIndvPersons.Count - _casheRemoveIndvPersons.Count;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCount(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCount(): contacts.Length = {0}, casheAddPersons.Count = {1}, casheRemovePersons.Count = {2}, GetPersonalRecordsCount() = {3}", _contacts.Length, _casheAddPersons.Count, _casheRemovePersons.Count, count);
            return count;
        }
        public int GetIndvPersonalRecordsCountbyID(int indvID)
        {
            // Computes the same total as GetIndvPersonalRecordsCount.
            int count = _indivPersonalAddBook.Length + _casheAddIndvPersons.Count - _casheRemoveIndvPersons.Count;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCountbyID(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalRecordsCount(): contacts.Length = {0}, casheAddPersons.Count = {1}, casheRemovePersons.Count = {2}, GetPersonalRecordsCount() = {3}", _contacts.Length, _casheAddPersons.Count, _casheRemovePersons.Count, count);
            return count;
        }

        public int GetPersonalRecordsCountFromDevice()
        {
            // Queries the device directly, passing minTimeOut. Unlike GetPersonalRecordsCount,
            // this excludes pending adds and removes.
            return _addressBookOp.GetPersonRecordsCount(minTimeOut);
        }

        public List<IndvPersonalAddressValue> GetPersonalTOC()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 1-based index into the loaded contact array. Index 1 maps to _contacts[0], and an
        /// out-of-range index throws a converted exception.
        /// </summary>
        public IndvPersonalAddressValue GetPersonalTOCRecord(int index)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPersonalTOCRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPersonalTOCRecord(): index = {0}", index);
            try
            {
                PERSONAL_ADDRESS_ENTRY entry = _contacts[index - 1];
                return GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(entry, true);
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.GetPersonalTOCRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        public IndvPersonalAddressValue GetIndvPersonalTOCRecord(int index, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalTOCRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalTOCRecord(): index = {0}", index);
            try
            {
                // 1-based index into the loaded individual personal array. The indvID argument is
                // used only for the conversion, not to pick the array.
                PERSONAL_ADDRESS_ENTRY entry = _indivPersonalAddBook[index - 1];
                return GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(entry, true, indvID);
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalTOCRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        public IndvGroupAddressValue GetIndvGroupTOCRecord(int index, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvGroupTOCRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvGroupTOCRecord(): index = {0}", index);
            try
            {
                // Same 1-based mapping over the loaded individual group array.
                GROUP_ADDRESS_ENTRY entry = _indivGroupAddBook[index - 1];
                return GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(entry, true, indvID);
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetIndvGroupTOCRecord(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// This and the other simple Is...Supported and Is...Installed methods return cached flags
        /// without contacting the device.
        /// </summary>
        public bool IsFaxSupported()
        {
            return isFaxSupported;
        }

        /// <summary>
        /// The device is queried only when the model's personal settings have SmimeCertificate
        /// equal to 1. Otherwise the cached flag is returned unchanged.
        /// </summary>
        public bool IsSmimeCertificateSupported()
        {
            if (_model.PersonalModel.SmimeCertificate == 1)
            {
                try
                {
                    IDeviceController DeviceController = Fenvevo.Device.Controllers.DeviceController.DeviceController.GetController(_basedModelName, _adaptorParams);
                    // The property result counts only when it is non-null, not an error, and its
                    // StringValue equals "On" exactly. Only then is the flag set to true, and this
                    // method never sets it back to false.
                    RequestResult result = (RequestResult)DeviceController.GetProperty(60268);
                    if (result != null && !result.isError())
                    {
                        if (result.StringValue != null && result.StringValue.Equals("On"))
                        {
                            isSmimeCertificateSupported = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while checking is logged and swallowed, so the method returns
                    // whatever the flag already held.
                    Log.Error("DeviceAddressBookKMWSDLController.IsSupportSmimeCertificate(): Cannot check KMWS_S_MIME. Exception caught:", ex);
                }
            }

            return isSmimeCertificateSupported;
        }

        public bool IsFaxInstalled()
        {
            return isFaxInstalled;
        }

        public bool IsIFaxSupported()
        {
            return isIFaxSupported;
        }

        public bool IsKeisyouSupported()
        {
            return isKeisyouSupported;
        }

        public bool IsFaxEncriptionVisible()
        {
            return isFaxEncriptionVisible;
        }

        /// <summary>
        /// Checks whether any of the six sources used by GetMinimumUnusedNumber already holds this
        /// number. It returns true at the first match, and each list lock is released as its block
        /// exits.
        /// </summary>
        public bool IsRecordNumberUsed(int number)
        {
            foreach (PERSONAL_ADDRESS_ENTRY person in _contacts)
            {
                if (person.name_information.id == number)
                {
                    return true;
                }
            }
            foreach (GROUP_ADDRESS_ENTRY group in _groups)
            {
                if (group.name_information.id == number)
                {
                    return true;
                }
            }
            lock (_addedContacts)
            {
                foreach (PERSONAL_ADDRESS_ENTRY person in _addedContacts)
                {
                    if (person.name_information.id == number)
                    {
                        return true;
                    }
                }
            }
            lock (_addedGroups)
            {

                foreach (GROUP_ADDRESS_ENTRY group in _addedGroups)
                {
                    if (group.name_information.id == number)
                    {
                        return true;
                    }
                }
            }
            lock (_casheAddPersons)
            {
                foreach (var person in _casheAddPersons)
                {
                    if (person.Id == number)
                    {
                        return true;
                    }
                }
            }
            lock (_casheAddGroups)
            {
                foreach (var group in _casheAddGroups)
                {
                    if (group.Id == number)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Locking security here consists of logging out through Logout after writing the start log
        /// line.
        /// </summary>
        public void LockSecurity()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.LockSecurity(): Started");
            Logout();
        }
       
        #endregion       
    }  
}
