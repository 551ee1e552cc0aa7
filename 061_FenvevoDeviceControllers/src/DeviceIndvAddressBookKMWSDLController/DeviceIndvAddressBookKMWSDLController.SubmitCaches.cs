/*
 * Drains three pending-add caches (individual address books, and the personal and group entries of
 * book INDV_ID) to the device through SOAP calls, one batch at a time. Each method seeds a running
 * count of entries already present, then loops until its cache is empty or _cancelSubmit is set. A
 * batch is sized by the remaining capacity and the per-batch limit, then moved out of the cache.
 * Its items get free indexes for negative ids, are converted, recorded in a shared added list
 * under a lock, and sent after Relogin. Device errors are mapped back onto per-item results, which
 * are published once per batch through OnResultCompleted.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    
    public partial class DeviceIndvAddressBookKMWSDLController
    {
        /// <summary>
        /// Processes cache of added addresses
        /// </summary>
        protected void SubmitCasheAddIndv()
        {
            // Returns when the cache is empty or a cancel is seen. Failures inside a batch become
            // results rather than exceptions, and only failures outside the per-batch try escape,
            // after ConvertException.
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): casheAddIndv.Count = {0}, maxAddIndvAtATime = {1}",
                _casheAddIndv.Count, maxAddIndvAtATime);
            try
            {
                // The running count starts at the length of the locally held individual book array
                // and grows after each batch from the device's answer, so later batches shrink as
                // capacity is used up.
                int currentIndvCount = _indivAddBook.Length;
                // The condition is rechecked after every pass; a pass either clears the cache
                // (limit reached) or moves a batch out of it.
                while (_casheAddIndv.Count > 0)
                {
                    // Cancellation is checked only between batches: a batch already sent is still
                    // reported, and items still in the cache stay there.
                    if (_cancelSubmit)
                    {
                        Log.Debug(
                            "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): Cancelled");
                        break;
                    }
                    // Collects the outcome of every item taken into this pass; it is published
                    // once at the bottom of the loop.
                    GroupOperationResultDescription groupResult =
                        new GroupOperationResultDescription(
                            OperationType.AddIndv);
                    // Maps the device index of each submitted item to its result, so error entries
                    // returned by the device, which carry that index, can be tied back to the
                    // item.
                    Dictionary<int, OperationResultDescription> results =
                        new Dictionary<int, OperationResultDescription>(
                            maxAddIndvAtATime);
                    try
                    {
                        // Equality test only. When the count has reached the maximum, every cached
                        // item fails with the formatted limit message.
                        if (_model.MaxIndivAddress == currentIndvCount)
                        {
                            Log.Info("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): model.MaxIndivAddress = currentIndvCount");
                            foreach (IndvAddressValue item in _casheAddIndv)
                            {
                                OperationResultDescription result = new OperationResultDescription(
                                    item.IdOld,
                                    OperationResult.Error,
                                    string.Format(ResourceService.GetString("IABMaxAddressBooksReach"), _model.MaxIndivAddress));
                                groupResult.Results.Add(result);
                            }
                            // The limit results are published here and the cache is cleared, so
                            // the continue skips the publish at the bottom and the while condition
                            // then ends the loop.
                            OnResultCompleted(groupResult);
                            _casheAddIndv.Clear();
                            continue;
                        }

                        // Example: MaxIndivAddress 20, currentIndvCount 17 and maxAddIndvAtATime
                        // 10 give a batch of 3.
                        int countToLoad = Math.Min(
                            _model.MaxIndivAddress - currentIndvCount, maxAddIndvAtATime);

                        List<IndvAddressValue> items = new List<IndvAddressValue>(countToLoad);
                        // Moves up to countToLoad items out of the cache. From here on they belong
                        // to this batch, and nothing below puts them back if it fails.
                        MoveFromListToListItemsWithLock<IndvAddressValue>(
                            _casheAddIndv, items, countToLoad);

                        List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY> entries =
                            new List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>();
                        foreach (IndvAddressValue item in items)
                        {
                            // An item without a device index (negative IndvID) takes the next
                            // entry of _unusedIndvIndexes. The cursor is only incremented here,
                            // and running past the array throws into the catch below.
                            if (item.IndvID < 0)
                            {
                                item.IndvID = _unusedIndvIndexes[_curentUnusedIndvIndex++];
                            }

                            INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY entry = GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(
                                item, false);
                            // A negative id in the converted entry is sent to the device as 0.
                            if (entry.name_information.id < 0)
                            {
                                entry.name_information.id = 0;
                            }
                            entries.Add(entry);

                            // Each result starts as OK and is keyed for the caller by item.IdOld.
                            // Device errors or exceptions later mark it through SetException.
                            OperationResultDescription result = new OperationResultDescription(
                                item.IdOld,
                                OperationResult.OK, "");
                            groupResult.Results.Add(result);
                            // Keyed by the assigned IndvID rather than the entry's id. Two items
                            // with the same IndvID make Add throw, which sends the batch to the
                            // catch below.
                            results.Add(item.IndvID, result);
                        }

                        // Entries join the shared added list before the service call, so they are
                        // recorded there whether or not the device accepts them. The lock guards
                        // the list against concurrent use.
                        lock (_addedAddressBooks)
                        {
                            _addedAddressBooks.AddRange(entries);
                        }

                        // Relogin runs before every batch, and the token is copied onto the
                        // service proxy after it, so the call carries whatever token is current at
                        // that point.
                        this.Relogin();
                        _service.UserToken = _userToken;
                        add_individual_address_book_account_informationResponse res =
                            _service.add_individual_address_book_account_information(entries.ToArray());
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): res.result = {0}", res.result);
                        // A non-OK overall result comes either with per-entry errors, handled one
                        // by one, or with none, in which case ex fails the whole batch.
                        if (res.result != RESULT_CODE_TYPE.OK)
                        {
                            // The batch-wide message is "busy" when the device reports exclusive
                            // operation mode, and an internal error otherwise.
                            Exception ex = new IndvAddressBookControllerException(
                                (res.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE) ?
                                ResourceService.GetString("ab_system_is_busy") :
                                ResourceService.GetString("ab_internal"));

                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                // Counts every error entry as a failed item, then adds one back
                                // for each error that matches no submitted index. Example: 5
                                // entries and 2 errors, one matching, give 17 + 3, then +1, for
                                // 21.
                                currentIndvCount += entries.Count - res.error_information.Length;
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY entry in res.error_information)
                                {
                                    OperationResultDescription result;
                                    // Only errors whose id matches an item of this batch change a
                                    // result. Items with no matching error keep their OK result.
                                    if (results.TryGetValue(entry.name_information.id, out result))
                                    {
                                        string exmessage;
                                        // The per-entry code chooses the message: limit reached
                                        // (with the maximum), set-command failure (with the
                                        // index), busy, or internal for any other code.
                                        if (entry.result == RESULT_CODE_TYPE.INDIVIDUAL_ADDRESS_BOOK_MAX_ENTRY)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("IABMaxAddressBooksReach"),
                                                _model.MaxIndivAddress);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.INDIVIDUAL_ADDRESS_BOOK_SET_COMMANDS_FAIL)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("iab_cannot_add_iab"),
                                                entry.name_information.id);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE)
                                        {
                                            exmessage = ResourceService.GetString("ab_system_is_busy");
                                        }
                                        else
                                        {
                                            exmessage = ResourceService.GetString("ab_internal");
                                        }

                                        result.SetException(
                                            new IndvAddressBookControllerException(exmessage));
                                    }
                                    else
                                    {
                                        // An error that matches no submitted item is not counted
                                        // as a failure, which undoes its subtraction above.
                                        currentIndvCount++;
                                    }
                                }
                            }
                            else
                            {
                                // Caught by the catch below, which converts it and marks every
                                // result of the batch with it.
                                throw ex;
                            }
                        }
                        else
                        {
                            // Full success adds the whole batch to the running count.
                            currentIndvCount += entries.Count;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the batch, from index assignment to the service call,
                        // lands here. The running count is left unchanged, so the next batch is
                        // sized as if none of these items were added.
                        Log.Error(
                            "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndv(): Exception caught:", ex);
                        // The converted exception is set on every result collected so far, and the
                        // loop continues with the next batch.
                        Exception exConverted = this.ConvertException(ex);
                        foreach (OperationResultDescription result in groupResult.Results)
                        {
                            result.SetException(exConverted);
                        }
                    }
                    // Published once per pass, after full success, partial failure or the catch
                    // above.
                    OnResultCompleted(groupResult);
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-batch try reach here, such as reading the local
                // book array or an exception thrown by OnResultCompleted. They end the submit and
                // are rethrown converted.
                Log.Error(
                    "DeviceAddressBookKMWSDLController.SubmitCasheAddPersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }
        
        /// <summary>
        /// Processes cache of added IndvPersons
        /// </summary>
        protected void SubmitCasheAddIndvPersons()
        {
            // Follows the same batching as SubmitCasheAddIndv, for the personal entries of book
            // INDV_ID, bounded by _model.MaxPersons and maxAddContactsAtATime.
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvPersons(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvPersons(): casheAddIndvPersons.Count = {0}, maxAddContactsAtATime = {1}",
                _casheAddIndvPersons.Count, maxAddContactsAtATime);
            try
            {
                // Starts from the model's personal count, but uses the local copy of book INDV_ID
                // when one is found. A book whose personal_address is null counts as 0.
                int currentIndvPersonCount = _model.CountPersonalAddress;
                INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY indivEntry = GetIndividualAddressEntryFromLocal(INDV_ID);
                if (indivEntry != null)
                {
                    currentIndvPersonCount = (indivEntry.personal_address == null) ? 0 : indivEntry.personal_address.Length;
                }
                // The loop ends when the cache is empty, a cancel is seen, or the limit branch
                // clears the cache.
                while (_casheAddIndvPersons.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug(
                            "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvPersons(): Cancelled");
                        break;
                    }
                    GroupOperationResultDescription groupResult =
                        new GroupOperationResultDescription(
                            OperationType.AddIndvContact);
                    Dictionary<int, OperationResultDescription> results =
                        new Dictionary<int, OperationResultDescription>(
                            maxAddContactsAtATime);
                    try
                    {
                        // Equality test only. At the limit, every cached person fails with the
                        // user-limit message and the cache is cleared.
                        if (_model.MaxPersons == currentIndvPersonCount)
                        {
                            Log.Info("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvPersons(): model.MaxGroups = currentGroupCount");
                            foreach (IndvPersonalAddressValue item in _casheAddIndvPersons)
                            {
                                OperationResultDescription result =
                                    new OperationResultDescription(
                                        item.IdOld,
                                        OperationResult.Error,
                                        string.Format(
                                            ResourceService.GetString("AbMaxUsersReach"),
                                            _model.MaxPersons));
                                groupResult.Results.Add(result);
                            }
                            OnResultCompleted(groupResult);
                            _casheAddIndvPersons.Clear();
                            continue;
                        }

                        // Example: MaxPersons 100, current count 95 and maxAddContactsAtATime 50
                        // give a batch of 5.
                        int countToLoad = Math.Min(
                            _model.MaxPersons - currentIndvPersonCount,
                            maxAddContactsAtATime);

                        List<IndvPersonalAddressValue> items = new List<IndvPersonalAddressValue>(countToLoad);
                        // Items moved here have left the cache and are not returned on failure.
                        MoveFromListToListItemsWithLock<IndvPersonalAddressValue>(
                            _casheAddIndvPersons, items, countToLoad);

                        List<PERSONAL_ADDRESS_ENTRY> entries = new List<PERSONAL_ADDRESS_ENTRY>();
                        foreach (IndvPersonalAddressValue item in items)
                        {
                            // Negative ids draw from _unusedIndexes through _curentUnusedIndex.
                            // SubmitCasheAddIndvGroups advances the same pool, not the
                            // individual-book pool.
                            if (item.Id < 0)
                            {
                                item.Id = _unusedIndexes[_curentUnusedIndex++];
                            }

                            PERSONAL_ADDRESS_ENTRY entry =
                                GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(item, false);
                            // A negative id in the converted entry is sent as 0.
                            if (entry.name_information.id < 0)
                            {
                                entry.name_information.id = 0;
                            }
                            entries.Add(entry);

                            OperationResultDescription result =
                                new OperationResultDescription(
                                    item.IdOld,
                                    OperationResult.OK, "");
                            groupResult.Results.Add(result);
                            // Unlike the book method, results are keyed by the entry's id after
                            // the negative-to-0 step, and device errors are matched on that id. A
                            // repeated id makes Add throw into the catch below.
                            results.Add(entry.name_information.id, result);
                        }

                        // Recorded in the shared added list before the call, so entries stay there
                        // even if the device rejects them.
                        lock (_addedIndvPersons)
                        {
                            _addedIndvPersons.AddRange(entries);
                        }

                        // Relogin and the token copy come before every batch. INDV_ID is passed
                        // along with the entries.
                        this.Relogin();
                        _service.UserToken = _userToken;
                        add_individual_personal_addressResponse res =
                            _service.add_individual_personal_address(
                                entries.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddPersons(): res.result = {0}", res.result);
                        // A non-OK result either carries per-entry errors, applied item by item,
                        // or fails the whole batch through ex.
                        if (res.result != RESULT_CODE_TYPE.OK)
                        {
                            Exception ex =
                                new IndvAddressBookControllerException(
                                    res.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE ?
                                        ResourceService.GetString("ab_system_is_busy") :
                                        ResourceService.GetString("ab_internal"));

                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                // Counts the same way as for books. Example: 4 entries and 3
                                // errors, 2 of them matching, give +1, then +1 for the unmatched
                                // error, so 2 count as added.
                                currentIndvPersonCount += entries.Count - res.error_information.Length;
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY entry in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (results.TryGetValue(entry.name_information.id, out result))
                                    {
                                        string exmessage;
                                        // Codes specific to personal entries choose the limit and
                                        // set-command messages. Busy and internal are handled as
                                        // for books.
                                        if (entry.result == RESULT_CODE_TYPE.PERSONAL_ADDRESS_BOOK_MAX_ENTRY)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("AbMaxUsersReach"),
                                                _model.MaxPersons);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.PERSONAL_ADDRESS_BOOK_SET_COMMANDS_FAIL)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("ab_cannot_add_person"),
                                                entry.name_information.id);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE)
                                        {
                                            exmessage = ResourceService.GetString("ab_system_is_busy");
                                        }
                                        else
                                        {
                                            exmessage = ResourceService.GetString("ab_internal");
                                        }

                                        result.SetException(
                                            new IndvAddressBookControllerException(exmessage));
                                    }
                                    else
                                    {
                                        // An unmatched error restores the count it was charged
                                        // above.
                                        currentIndvPersonCount++;
                                    }
                                }
                            }
                            else
                            {
                                // Converted by the catch below and set on every result of the
                                // batch.
                                throw ex;
                            }
                        }
                        else
                        {
                            // Full success adds the whole batch to the running count.
                            currentIndvPersonCount += entries.Count;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The count stays unchanged and every result collected so far gets the
                        // converted exception. The next pass then proceeds.
                        Log.Error(
                            "DeviceAddressBookKMWSDLController.SubmitCasheAddPersons(): Exception caught:", ex);
                        Exception exConverted = this.ConvertException(ex);
                        foreach (OperationResultDescription result in groupResult.Results)
                        {
                            result.SetException(exConverted);
                        }
                    }
                    // One publish per pass, whatever the batch outcome.
                    OnResultCompleted(groupResult);
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures outside a batch's inner try, such as in the local
                // lookup or in OnResultCompleted.
                Log.Error(
                    "DeviceAddressBookKMWSDLController.SubmitCasheAddPersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Processes cache of added IndvGroups
        /// </summary>
        protected void SubmitCasheAddIndvGroups()
        {
            // Follows the same flow for the group entries of book INDV_ID, bounded by MaxGroups
            // and maxAddGroupsAtATime. One case is added: an item that fails conversion is
            // reported on its own and left out of the batch.
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): casheAddGroups.Count = {0}, maxAddGroupsAtATime = {1}",
                _casheAddIndvGroups.Count, maxAddGroupsAtATime);
            try
            {
                // Starts from the model's group count, but uses the local copy of book INDV_ID
                // when present. A null group_address counts as 0.
                int currentIndvGroupCount = _model.CountGroupAddress;
                INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY indivEntry = GetIndividualAddressEntryFromLocal(INDV_ID);
                if (indivEntry != null)
                {
                    currentIndvGroupCount = (indivEntry.group_address == null) ? 0 : indivEntry.group_address.Length;
                }
                while (_casheAddIndvGroups.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug(
                            "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): Cancelled");
                        break;
                    }
                    GroupOperationResultDescription groupResult =
                        new GroupOperationResultDescription(
                            OperationType.AddIndvGroup);
                    Dictionary<int, OperationResultDescription> results =
                        new Dictionary<int, OperationResultDescription>(
                            maxAddGroupsAtATime);
                    try
                    {
                        // Equality test only. At the limit, every cached group fails with the
                        // group-limit message and the cache is cleared.
                        if (_model.MaxGroups == currentIndvGroupCount)
                        {
                            Log.Info("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): model.MaxGroups = currentGroupCount");
                            foreach (IndvGroupAddressValue item in _casheAddIndvGroups)
                            {
                                OperationResultDescription result =
                                    new OperationResultDescription(
                                        item.IdOld,
                                        OperationResult.Error,
                                        string.Format(
                                            ResourceService.GetString("AbMaxGroupsReach"),
                                            _model.MaxGroups));
                                groupResult.Results.Add(result);
                            }
                            OnResultCompleted(groupResult);
                            _casheAddIndvGroups.Clear();
                            continue;
                        }

                        // Example: MaxGroups 50, current count 48 and maxAddGroupsAtATime 10 give
                        // a batch of 2.
                        int countToLoad = Math.Min(
                            _model.MaxGroups - currentIndvGroupCount,
                            maxAddGroupsAtATime);

                        List<IndvGroupAddressValue> items = new List<IndvGroupAddressValue>(countToLoad);
                        // The moved items have left the cache, and no path below restores them.
                        MoveFromListToListItemsWithLock<IndvGroupAddressValue>(
                            _casheAddIndvGroups, items, countToLoad);

                        List<GROUP_ADDRESS_ENTRY> entries =
                            new List<GROUP_ADDRESS_ENTRY>();
                        foreach (IndvGroupAddressValue item in items)
                        {
                            // Draws from the same _unusedIndexes pool and cursor as the
                            // personal-entry method.
                            if (item.Id < 0)
                            {
                                item.Id = _unusedIndexes[_curentUnusedIndex++];
                            }

                            GROUP_ADDRESS_ENTRY entry;
                            // A conversion failure affects only this item. Its result is published
                            // at once in its own GroupOperationResultDescription, it is not added
                            // to groupResult or sent, and the index taken above stays consumed.
                            try
                            {
                                entry = GetGROUP_ADDRESS_ENTRYByGroupAddressValue(
                                   item);
                            }
                            catch (Exception ex)
                            {
                                Log.Error(
                                    "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): Exception caught:", ex);
                                OperationResultDescription result =
                                    new OperationResultDescription(
                                        item.IdOld,
                                        OperationResult.Error,
                                        "");
                                result.SetException(ex);
                                OnResultCompleted(
                                    new GroupOperationResultDescription(
                                        OperationType.AddIndvGroup,
                                        result));
                                continue;
                            }
                            // A negative id in the converted entry is sent as 0.
                            if (entry.name_information.id < 0)
                            {
                                entry.name_information.id = 0;
                            }
                            entries.Add(entry);

                            OperationResultDescription item_result =
                                new OperationResultDescription(
                                    item.IdOld,
                                    OperationResult.OK, "");
                            groupResult.Results.Add(item_result);
                            // Keyed by the entry's id after the negative-to-0 step. A repeated id
                            // makes Add throw into the outer batch catch.
                            results.Add(entry.name_information.id, item_result);
                        }

                        // Only converted groups are recorded, and this happens before the device
                        // call.
                        lock (_addedIndvGroups)
                        {
                            _addedIndvGroups.AddRange(entries);
                        }

                        // The token is refreshed and copied before every batch, as in the other
                        // methods.
                        this.Relogin();
                        _service.UserToken = _userToken;
                        add_individual_group_addressResponse res =
                            _service.add_individual_group_address(
                                entries.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): res.result = {0}", res.result);
                        // A non-OK result either carries per-entry errors or fails the whole batch
                        // through ex.
                        if (res.result != RESULT_CODE_TYPE.OK)
                        {
                            Exception ex =
                                new IndvAddressBookControllerException(
                                    res.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE ?
                                        ResourceService.GetString("ab_system_is_busy") :
                                        ResourceService.GetString("ab_internal"));

                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                // Example: 3 entries and 1 matching error give +2, with nothing
                                // added back, so 2 count as added.
                                currentIndvGroupCount += entries.Count - res.error_information.Length;
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY entry in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (results.TryGetValue(entry.name_information.id, out result))
                                    {
                                        string exmessage;
                                        if (entry.result == RESULT_CODE_TYPE.GROUP_ADDRESS_BOOK_MAX_ENTRY)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("AbMaxGroupsReach"),
                                                _model.MaxGroups);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.GROUP_ADDRESS_BOOK_SET_COMMANDS_FAIL)
                                        {
                                            exmessage = string.Format(
                                                ResourceService.GetString("ab_cannot_add_group"),
                                                entry.name_information.id);
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.IN_EXCLUSIVE_OWN_OPERATION_MODE)
                                        {
                                            exmessage = ResourceService.GetString("ab_system_is_busy");
                                        }
                                        else if (entry.result == RESULT_CODE_TYPE.GROUP_ADDRESS_BOOK_SET_PARAM_ERR)
                                        {
                                            exmessage = ResourceService.GetString("ab_error_add_group");
                                        }
                                        else
                                        {
                                            exmessage = ResourceService.GetString("ab_internal");
                                        }

                                        result.SetException(
                                            new IndvAddressBookControllerException(exmessage));
                                    }
                                    else
                                    {
                                        // An unmatched error restores the count it was charged
                                        // above.
                                        currentIndvGroupCount++;
                                    }
                                }
                            }
                            else
                            {
                                // Converted by the catch below and applied to every result of the
                                // batch.
                                throw ex;
                            }
                        }
                        else
                        {
                            // Full success adds every sent group to the count. Groups skipped for
                            // conversion errors are not counted.
                            currentIndvGroupCount += entries.Count;
                        }
                    }
                    catch (Exception ex)
                    {

                        // The count stays unchanged and the converted exception is set on the
                        // results gathered so far, excluding items already reported for conversion
                        // failures.
                        Log.Error(
                            "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): Exception caught:", ex);
                        Exception exConverted = this.ConvertException(ex);
                        foreach (OperationResultDescription result in groupResult.Results)
                        {
                            result.SetException(exConverted);
                        }
                    }
                    // Publishes the batch's group result once per pass.
                    OnResultCompleted(groupResult);
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-batch try, such as in the local lookup or in
                // OnResultCompleted, end the submit here, rethrown converted.
                Log.Error(
                    "DeviceIndvAddressBookKMWSDLController.SubmitCasheAddIndvGroups(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }
    }
}
