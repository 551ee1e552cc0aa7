/*
 * Reads the device's personal and group address lists page by page, and sends cached new contacts
 * and groups to the device in capped batches. Each read opens a device enumeration, polls it until
 * END, and then destroys it. Progress goes out through the callback or OnResultCompleted as
 * GroupOperationResultDescription batches. The submit methods start their capacity count from
 * _contacts or _groups, so those arrays should already hold the device's records, as the read
 * methods leave them. Any loop stops at its next pass once _cancelSubmit is set.
 */
namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    using Core.Services.Soap.AuthenticationAuthorization;
    using Core.Services.Soap.DeviceSettingManagement.AddressBook;
    using Device.Controllers.DeviceAddressBookIndividualController;
    using Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using log4net;
    using ICSharpCode.Core;
    using Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
    using Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
    using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
    using Fenvevo.Core.Services;

    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region AddressBookDeviceFunctions
        #region core functions
        #region Communication functions
        #region Read
        /// <summary>
        /// Fills _contacts with every personal entry on the device. It creates an enumeration,
        /// polls get_personal_address_list until END, and reports each non-empty page to callBack.
        /// It then destroys the enumeration. Failures are logged and rethrown through
        /// ConvertException.
        /// </summary>
        protected void ReadAllPersonalRecordsFromDevice(OperationResultDelegate callBack)
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): Started");
            try
            {
                // Reset first so that if anything below fails, _contacts is empty or partial
                // rather than left over from an earlier read.
                _contacts = new PERSONAL_ADDRESS_ENTRY[0];
                Relogin();

                // Set after Relogin so the service calls carry whatever _userToken holds once
                // Relogin has run.
                _service.UserToken = _userToken;

                create_personal_address_enumerationRequest enumerationRequest = new create_personal_address_enumerationRequest();
                // The enumeration is created with maxReadContactsAtATime as its number; the device
                // then hands out entries over as many get calls as it needs.
                enumerationRequest.number = maxReadContactsAtATime;
                create_personal_address_enumerationResponse enumerationResponse = _service.create_personal_address_enumeration(enumerationRequest);

                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): enumerationResponse.result = {0}",
                    enumerationResponse.result);
                // A failed create throws here, before any list call, so no destroy is attempted
                // for an enumeration that was never returned.
                if (enumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                List<PERSONAL_ADDRESS_ENTRY> contactList = new List<PERSONAL_ADDRESS_ENTRY>();

                while (true)
                {
                    // Checked before each poll; breaking still runs the destroy below, and
                    // _contacts keeps only the pages read before cancellation.
                    if (_cancelSubmit) break;

                    get_personal_address_listRequest getListRequest = new get_personal_address_listRequest();
                    getListRequest.enumeration = enumerationResponse.enumeration;

                    get_personal_address_listResponse getListResponse = _service.get_personal_address_list(getListRequest);

                    Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): getListResponse.result = {0}",
                        getListResponse.result);

                    // WAIT means the page is not ready: the thread sleeps waitForAWhileConst and
                    // asks again with the same enumeration, with no retry limit in this loop.
                    if (getListResponse.result == RESULT_CODE_TYPE.WAIT)
                    {
                        Log.Info("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): Go to sleep for a while");
                        Thread.Sleep(waitForAWhileConst);
                        continue;
                    }

                    // Any result other than SUCCESS, END or WAIT throws, which skips the destroy
                    // call and goes straight to the catch.
                    if (getListResponse.result != RESULT_CODE_TYPE.SUCCESS
                        && getListResponse.result != RESULT_CODE_TYPE.END)
                    {
                        throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }
                    // A page may come back with no entries; it is skipped, but an END result still
                    // ends the loop below.
                    if (getListResponse.personal_address != null)
                    {
                        contactList.AddRange(getListResponse.personal_address);
                        // Refreshed after every page, so an exception on a later page leaves
                        // _contacts holding all entries read up to then.
                        _contacts = contactList.ToArray();

                        if (callBack != null)
                        {
                            // One Loading batch per page, with one PersonalAddress result per
                            // entry of that page only, not the running total.
                            var categoryResults = new GroupOperationResultDescription(OperationType.Loading);
                            foreach (var entry in getListResponse.personal_address)
                            {
                                var result = new OperationResultDescription(GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(entry, false), OperationResult.PersonalAddress);
                                categoryResults.Results.Add(result);
                            }
                            callBack.Invoke(this, categoryResults);
                        }

                    }
                    // END is tested after the page is processed, so entries that arrive with END
                    // are kept.
                    if (getListResponse.result == RESULT_CODE_TYPE.END) break;
                }

                _contacts = contactList.ToArray();
                // The enumeration is destroyed after the loop ends normally or by cancellation; a
                // failed destroy throws even though _contacts is already filled.
                destroy_personal_address_enumerationRequest destroyEnumerationRequest = new destroy_personal_address_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;
                destroy_personal_address_enumerationResponse destroyEnumerationResponse = _service.destroy_personal_address_enumeration(destroyEnumerationRequest);

                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): destroyEnumerationResponse.result = {0}",
                    destroyEnumerationResponse.result);
                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                if (_contacts == null) _contacts = new PERSONAL_ADDRESS_ENTRY[0];
                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): GetPersonalRecordsCount = {0}", _contacts.Length);
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.ReadAllPersonalRecordsFromDevice(): Exception caught:", e);
                // The exception thrown is the converted one, not the original; the original is
                // only logged.
                throw ConvertException(e);
            }
        }

        /// <summary>
        /// Same page-by-page flow as the personal read, but for groups: it uses the group
        /// enumeration calls and maxReadGroupsAtATime, fills _groups, reports GrpupAddress results,
        /// and uses the ab_internal message for unexpected results.
        /// </summary>
        protected void ReadAllGroupRecordsFromDevice(OperationResultDelegate callBack)
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): Started");
            try
            {
                // Cleared first, so a failure leaves _groups empty or partial, never stale.
                _groups = new GROUP_ADDRESS_ENTRY[0];
                Relogin();

                _service.UserToken = _userToken;

                create_group_address_enumerationRequest enumerationRequest = new create_group_address_enumerationRequest();
                enumerationRequest.number = maxReadGroupsAtATime;
                create_group_address_enumerationResponse enumerationResponse = _service.create_group_address_enumeration(enumerationRequest);

                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): enumerationResponse.result = {0}",
                    enumerationResponse.result);
                if (enumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                List<GROUP_ADDRESS_ENTRY> groupList = new List<GROUP_ADDRESS_ENTRY>();

                while (true)
                {
                    // Cancellation leaves _groups with the pages read so far and still destroys
                    // the enumeration.
                    if (_cancelSubmit) break;

                    get_group_address_listRequest getListRequest = new get_group_address_listRequest();
                    getListRequest.enumeration = enumerationResponse.enumeration;

                    get_group_address_listResponse getListResponse = _service.get_group_address_list(getListRequest);

                    Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): getListResponse.result = {0}",
                        getListResponse.result);

                    // WAIT sleeps and polls the same enumeration again, consuming no page.
                    if (getListResponse.result == RESULT_CODE_TYPE.WAIT)
                    {
                        Log.Info("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): Go to sleep for a while");
                        Thread.Sleep(waitForAWhileConst);
                        continue;
                    }

                    if (getListResponse.result != RESULT_CODE_TYPE.SUCCESS
                        && getListResponse.result != RESULT_CODE_TYPE.END)
                    {
                        throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                    }
                    if (getListResponse.group_address != null)
                    {

                        groupList.AddRange(getListResponse.group_address);
                        // Updated per page, so _groups reflects partial progress if a later call
                        // throws.
                        _groups = groupList.ToArray();
                        if (callBack != null)
                        {
                            var categoryResults = new GroupOperationResultDescription(OperationType.Loading);
                            foreach (var entry in getListResponse.group_address)
                            {
                                var result = new OperationResultDescription(GetGroupAddressValueByGROUP_ADDRESS_ENTRY(entry, false), OperationResult.GrpupAddress);
                                categoryResults.Results.Add(result);
                            }
                            callBack.Invoke(this, categoryResults);
                        }
                    }
                    // Entries delivered with END are processed before the loop exits.
                    if (getListResponse.result == RESULT_CODE_TYPE.END) break;
                }

                _groups = groupList.ToArray();
                // Destroy runs after normal end or cancel; a throw inside the loop skips it.
                destroy_group_address_enumerationRequest destroyEnumerationRequest = new destroy_group_address_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;
                destroy_group_address_enumerationResponse destroyEnumerationResponse = _service.destroy_group_address_enumeration(destroyEnumerationRequest);

                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): destroyEnumerationResponse.result = {0}",
                    destroyEnumerationResponse.result);
                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                if (_groups == null) _groups = new GROUP_ADDRESS_ENTRY[0];
                Log.InfoFormat("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): GetGroupRecordsCount = {0}", _groups.Length);
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.ReadAllGroupRecordsFromDevice(): Exception caught:", e);
                throw ConvertException(e);
            }
        }
        #endregion
        #region Write
        /// <summary>
        /// Moves up to count items from the front of src to the end of dest, keeping their order.
        /// Example: src of 7 and count 5 moves items 0..4 and leaves 2 in src; src of 3 and count 5
        /// moves all 3. The count must not be negative, or GetRange throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void MoveFromListToListItemsWithLock<T>(List<T> src, List<T> dest, int count)
        {
            // Only src is locked, so the check and the removal happen as one step for anyone else
            // locking the same list; dest gets no lock.
            lock (src)
            {
                // Fewer items than requested: everything moves and src is emptied. When the counts
                // are equal, the else branch also takes everything.
                if (src.Count < count)
                {
                    dest.AddRange(src);
                    src.Clear();
                }
                else
                {
                    dest.AddRange(src.GetRange(0, count));
                    src.RemoveRange(0, count);
                }
            }
        }

        /// <summary>
        /// Sends _casheAddGroups to the device in batches, each limited by free device capacity and
        /// maxAddGroupsAtATime. Each batch is reported with one OnResultCompleted holding a result
        /// per converted group. Conversion failures are reported one by one, and device-side errors
        /// are mapped onto the matching results. Exceptions outside a batch are converted and
        /// rethrown.
        /// </summary>
        protected void SubmitCasheAddGroups()
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): Started");

            Log.InfoFormat("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): casheAddGroups.Count = {0}, maxAddGroupsAtATime = {1}",
                _casheAddGroups.Count, maxAddGroupsAtATime);

            try
            {
                // Capacity tracking starts from the groups last read into _groups and is advanced
                // after each batch by how many the device accepted.
                int currentGroupCount = _groups.Length;

                // The loop ends when the cache is drained or emptied by the capacity check, or on
                // cancellation with items still cached.
                while (_casheAddGroups.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): Cancelled");
                        break;
                    }

                    GroupOperationResultDescription addGroupResult = new GroupOperationResultDescription(OperationType.AddIndvGroup);
                    // Maps a group's device Id to its OK result, so per-entry errors returned by
                    // the device can be attached to the right result.
                    Dictionary<int, OperationResultDescription> localResults = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Device full: every remaining cached group gets a max-reached error in
                        // one batch and the cache is cleared. The continue then ends the loop,
                        // because Count is now 0, and skips the OnResultCompleted call at the
                        // bottom.
                        if (_model.MaxGroups == currentGroupCount)
                        {
                            Log.Info("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): model.MaxGroups = currentGroupCount");
                            foreach (var grop in _casheAddGroups)
                            {
                                OperationResultDescription errRes = new OperationResultDescription(
                                    grop.IdOld,
                                    OperationResult.Error,
                                     String.Format(ResourceService.GetString("AbMaxGroupsReach"), _model.MaxGroups));
                                addGroupResult.Results.Add(errRes);
                            }
                            OnResultCompleted(addGroupResult);
                            _casheAddGroups.Clear();
                            continue;
                        }

                        // Example: MaxGroups 100, 95 already present and maxAddGroupsAtATime 20
                        // give a batch of min(5, 20) = 5 groups.
                        int count = Math.Min(_model.MaxGroups - currentGroupCount, maxAddGroupsAtATime);

                        var Groups = new List<IndvGroupAddressValue>(count);
                        // The batch leaves the cache here, so its groups are not retried on a
                        // later pass even if this batch fails.
                        MoveFromListToListItemsWithLock<IndvGroupAddressValue>(_casheAddGroups, Groups, count);

                        List<GROUP_ADDRESS_ENTRY> groupEntries = new List<GROUP_ADDRESS_ENTRY>();
                        foreach (var grp in Groups)
                        {
                            // A negative Id means no device index yet; the next entry of
                            // _unusedIndexes is taken and _curentUnusedIndex advances, even if
                            // conversion then fails.
                            if (grp.Id < 0)
                            {
                                grp.Id = _unusedIndexes[_curentUnusedIndex++];
                            }

                            GROUP_ADDRESS_ENTRY entry;
                            try
                            {
                                 // A group that cannot be converted gets its own error result at
                                 // once. It is left out of the batch and of addGroupResult, and it
                                 // is already removed from the cache.
                                 entry = GetGROUP_ADDRESS_ENTRYByGroupAddressValue(grp);
                            }
                            catch (Exception e)
                            {
                                Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): Exception caught:", e);
                                OperationResultDescription exResult = new OperationResultDescription(
                                    grp.IdOld,
                                    OperationResult.Error,
                                    "");
                                exResult.SetException(e);
                                OnResultCompleted(new GroupOperationResultDescription(OperationType.AddIndvGroup, exResult));
                                continue;
                            }
                            // A negative id in the converted entry is sent as 0.
                            if (entry.name_information.id < 0)
                            {
                                entry.name_information.id = 0;
                            }
                            groupEntries.Add(entry);
                            var result = new OperationResultDescription(
                                grp.IdOld,
                                OperationResult.OK, 
                                "");

                            addGroupResult.Results.Add(result);
                            // Two groups with the same Id make Add throw, and the inner catch then
                            // fails the whole batch before anything is sent.
                            localResults.Add(grp.Id, result);
                        }

                        lock (_addedGroups)
                        {
                            // Entries are recorded under a lock before the device call, so
                            // _addedGroups also holds entries the device later rejects.
                            _addedGroups.AddRange(groupEntries);
                        }

                        // Login is renewed before every batch, and the token is set again
                        // afterwards.
                        Relogin();

                        _service.UserToken = _userToken;

                        add_group_addressResponse res = _service.add_group_address(groupEntries.ToArray());

                        Log.InfoFormat("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): res.result = {0}",
                            res.result);

                        // On a non-success result with per-entry error details, only the listed
                        // entries fail and the rest keep their OK result. Without details, the
                        // whole batch fails through baseEx.
                        if (res.result != RESULT_CODE_TYPE.SUCCESS)
                        {
                            // NOW_BUSY gets the busy message; every other overall failure gets the
                            // generic internal message.
                            Exception baseEx = new IndvAddressBookControllerException(
                                res.result == RESULT_CODE_TYPE.NOW_BUSY
                                ? ResourceService.GetString("ab_system_is_busy")
                                : ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length != 0)
                            {
                                // Assumes every entry not listed in error_information was added.
                                // Example: 10 sent and 3 errors gives +7; each error whose id
                                // matches no local result adds 1 more below.
                                currentGroupCount += groupEntries.Count - res.error_information.Length;

                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY info in res.error_information)
                                {
                                    OperationResultDescription localResult;
                                    // Errors are matched by device id, which is why localResults
                                    // is keyed by grp.Id after index assignment rather than by
                                    // IdOld.
                                    if (localResults.TryGetValue(info.name_information.id, out localResult))
                                    {
                                        string msg;
                                        // MAX_REACH, PARAMETER_ERROR, NOW_BUSY and MEMORY_FULL
                                        // each get their own message; any other code falls back to
                                        // the internal message.
                                        if (info.result == RESULT_CODE_TYPE.MAX_REACH)
                                        {
                                            msg = String.Format(ResourceService.GetString("AbMaxGroupsReach"),_model.MaxGroups);
                                        }
                                        else if (info.result == RESULT_CODE_TYPE.PARAMETER_ERROR)
                                        {
                                            msg = string.Format(ResourceService.GetString("ab_cannot_add_group"), info.name_information.id);
                                        }
                                        else if (info.result == RESULT_CODE_TYPE.NOW_BUSY)
                                        {
                                             msg = ResourceService.GetString("ab_system_is_busy");
                                        }
                                        else if (info.result == RESULT_CODE_TYPE.MEMORY_FULL)
                                        {
                                            msg = ResourceService.GetString("ab_error_add_group");
                                        }
                                        else
                                        {
                                            msg = ResourceService.GetString("ab_internal");
                                        }
                                        localResult.SetException(new IndvAddressBookControllerException(msg));
                                    }
                                    else
                                    {
                                        // An error for an id outside this batch does not count
                                        // against it, so the capacity count is raised by one.
                                        currentGroupCount++;
                                    }
                                }
                            }
                            else
                            {
                                // Thrown into the inner catch below, which puts the converted
                                // exception on every result of this batch.
                                throw baseEx;
                            }
                        }
                        else
                        {
                            // Full success: every sent entry counts toward capacity for the next
                            // pass.
                            currentGroupCount += groupEntries.Count;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): Exception caught:", e);

                        // One converted exception is shared by all results of the batch, including
                        // those that had been OK. Groups that already failed conversion were
                        // reported separately and are not included.
                        Exception exToSend = ConvertException(e);
                        foreach (var result in addGroupResult.Results)
                        {
                            result.SetException(exToSend);
                        }
                    }

                    // Exactly one report per batch, made after any device errors or exceptions
                    // have been set on its results.
                    OnResultCompleted(addGroupResult);
                }
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddGroups(): Exception caught:", e);
                // Reached only by exceptions outside the per-batch try, such as reading
                // _groups.Length or a throw from the final OnResultCompleted; the submit loop
                // stops there.
                throw ConvertException(e);
            }
        }

        /// <summary>
        /// Submits _casheAddPersons the same way groups are submitted: capacity from _contacts and
        /// _model.MaxPersons, batches of at most maxAddContactsAtATime, and one OnResultCompleted
        /// per batch. Device errors are matched back by id.
        /// </summary>
        protected void SubmitCasheAddPersons()
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): Started");

            Log.InfoFormat("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): casheAddPersons.Count = {0}, maxAddContactsAtATime = {1}",
                _casheAddPersons.Count, maxAddContactsAtATime);

            try
            {
                // Starts from the contacts last read into _contacts, so the read should run first
                // for the MaxPersons check to be accurate.
                int currentPersonalCount = _contacts.Length;

                while (_casheAddPersons.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): Cancelled");
                        break;
                    }

                    GroupOperationResultDescription addPersonResult = new GroupOperationResultDescription(OperationType.AddIndvContact);
                    Dictionary<int, OperationResultDescription> localResults = new Dictionary<int, OperationResultDescription>(maxAddContactsAtATime);
                    try
                    {
                        // Device full: every remaining cached contact gets a max-users error in
                        // one batch and the cache is cleared, which ends the loop.
                        if (_model.MaxPersons == currentPersonalCount)
                        {
                            Log.Info("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): model.MaxGroups = currentGroupCount");
                            foreach (var person in _casheAddPersons)
                            {


                                OperationResultDescription errRes = new OperationResultDescription(
                                    person.IdOld,
                                    OperationResult.Error,
                                     String.Format(ResourceService.GetString("AbMaxUsersReach"), _model.MaxPersons));
                                addPersonResult.Results.Add(errRes);
                            }
                            OnResultCompleted(addPersonResult);
                            _casheAddPersons.Clear();
                            continue;
                        }

                        // Example: MaxPersons 500, 480 present and maxAddContactsAtATime 50 give a
                        // batch of 20.
                        int count = Math.Min(_model.MaxPersons - currentPersonalCount, maxAddContactsAtATime);

                        var Persons = new List<IndvPersonalAddressValue>(count);
                        MoveFromListToListItemsWithLock<IndvPersonalAddressValue>(_casheAddPersons, Persons, count);

                        List<PERSONAL_ADDRESS_ENTRY> PersonalEntries = new List<PERSONAL_ADDRESS_ENTRY>();
                        foreach (var pers in Persons)
                        {
                            // Contacts without a device index take the next unused index, and the
                            // index stays consumed even if conversion fails.
                            if (pers.Id < 0)
                            {
                                pers.Id = _unusedIndexes[_curentUnusedIndex++];
                            }

                            PERSONAL_ADDRESS_ENTRY entry;
                            try
                            {
                                // A contact that cannot be converted gets its own error result
                                // right away and is left out of the batch and of addPersonResult.
                                entry = GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(pers, false);
                            }
                            catch (Exception e)
                            {
                                Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): Exception caught:", e);
                                OperationResultDescription exResult = new OperationResultDescription(
                                    pers.IdOld,
                                    OperationResult.Error,
                                    "");
                                exResult.SetException(e);
                                OnResultCompleted(new GroupOperationResultDescription(OperationType.AddIndvContact, exResult));
                                continue;
                            }

                            // A negative id in the converted entry is sent as 0.
                            if (entry.name_information.id < 0)
                            {
                                entry.name_information.id = 0;
                            }
                            PersonalEntries.Add(entry);
                            var result = new OperationResultDescription(
                                pers.IdOld,
                                OperationResult.OK,
                                 "");

                            addPersonResult.Results.Add(result);
                            localResults.Add(pers.Id, result);
                        }

                        lock (_addedContacts)
                        {
                            // Recorded before the device call, so rejected contacts are also
                            // present in _addedContacts.
                            _addedContacts.AddRange(PersonalEntries);
                        }

                        Relogin();

                        _service.UserToken = _userToken;

                        // One device call for the whole batch of converted contacts.
                        add_personal_addressResponse res = _service.add_personal_address(PersonalEntries.ToArray());

                        Log.InfoFormat("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): res.result = {0}",
                            res.result);

                        if (res.result != RESULT_CODE_TYPE.SUCCESS)
                        {
                            Exception baseEx = new IndvAddressBookControllerException(
                                res.result == RESULT_CODE_TYPE.NOW_BUSY
                                ? ResourceService.GetString("ab_system_is_busy")
                                : ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length != 0)
                            {
                                // Same accounting as for groups: sent minus listed errors, plus
                                // one for each error whose id is not in this batch.
                                currentPersonalCount += PersonalEntries.Count - res.error_information.Length;

                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY info in res.error_information)
                                {
                                    OperationResultDescription localResult;
                                    if (localResults.TryGetValue(info.name_information.id, out localResult))
                                    {
                                        string msg;
                                        // Unlike the group path, MEMORY_FULL has no branch here
                                        // and gets the internal message.
                                        if (info.result == RESULT_CODE_TYPE.MAX_REACH)
                                        {
                                            msg = String.Format(ResourceService.GetString("AbMaxUsersReach"), _model.MaxPersons);
                                        }
                                        else if (info.result == RESULT_CODE_TYPE.PARAMETER_ERROR)
                                        {
                                            msg = String.Format(ResourceService.GetString("ab_cannot_add_person"), info.name_information.id);
                                        }
                                        else if (info.result == RESULT_CODE_TYPE.NOW_BUSY)
                                        {
                                            msg = ResourceService.GetString("ab_system_is_busy");
                                        }
                                        else
                                        {
                                            msg = ResourceService.GetString("ab_internal");
                                        }
                                        localResult.SetException(new IndvAddressBookControllerException(msg));
                                    }
                                    else
                                    {
                                        // An error naming an id outside this batch is not charged
                                        // against it.
                                        currentPersonalCount++;
                                    }
                                }
                            }
                            else
                            {
                                // No per-entry detail: the inner catch fails every result of the
                                // batch with the converted exception.
                                throw baseEx;
                            }
                        }
                        else
                        {
                            currentPersonalCount += PersonalEntries.Count;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): Exception caught:", e);

                        // All results of the batch receive the same converted exception, including
                        // those set OK before the failure.
                        Exception exToSend = ConvertException(e);
                        foreach (var result in addPersonResult.Results)
                        {
                            result.SetException(exToSend);
                        }
                    }

                    // One report per batch; the capacity-full path skips this through its
                    // continue.
                    OnResultCompleted(addPersonResult);
                }
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.SubmitCasheAddPersons(): Exception caught:", e);
                // Exceptions outside the per-batch handling stop the whole submit and are rethrown
                // in converted form.
                throw ConvertException(e);
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
