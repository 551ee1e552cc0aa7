/*
 * Pushes queued address-book changes to the device in batches through a SOAP service, and queues
 * new records for a later push. Each submit pass takes a batch from its cache, pre-fills one OK
 * result per item, and logs in again before each request. It then marks the items the device
 * reports as failed, or marks the whole batch when the call throws, and passes the batch to
 * OnResultCompleted. OnResultCompleted keeps the first error message and raises
 * operationResultEvent. The Add methods check the record number against model limits, then either
 * report a one-item error batch at once or append the record under a lock to its cache. The Clean
 * methods and ReInitialize reset the in-memory caches and device snapshots and then reload them
 * from the device.
 */
using System;
using System.Collections.Generic;
using log4net;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        /// <summary>
        /// Runs until the edit-group cache is empty or _cancelSubmit is set. It sends at most
        /// maxEditGroupsAtATime groups per update_group_address call and fires one result batch per
        /// call. For example, 25 queued groups with a limit of 10 give three calls of 10, 10 and 5
        /// items. A batch that fails does not stop the loop, so later batches are still sent.
        /// </summary>
        protected void SubmitCasheEditGroups()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): casheEditGroups.Count = {0}, maxEditGroupsAtATime = {1}",
                _casheEditGroups.Count, maxEditGroupsAtATime);

            try
            {
                // The loop ends only when the cache count reaches zero, so it relies on the move
                // call below removing the items it takes.
                while (_casheEditGroups.Count > 0)
                {
                    // Cancel is checked only between batches. A batch already sent is completed
                    // and reported, and the items not yet taken stay in the cache.
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): Cancelled");
                        break;
                    }

                    // A new result batch is created for each pass, so each OnResultCompleted call
                    // reports only the items of that one request.
                    GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.EditIndvGroup);

                    // Maps a record id to its result, so that per-item errors from the device can
                    // be matched back by id.
                    Dictionary<int, OperationResultDescription> resID2Result =
                        new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);

                    try
                    {
                        List<IndvGroupAddressValue> editGroups = new List<IndvGroupAddressValue>(
                            maxEditGroupsAtATime);

                        // Takes up to maxEditGroupsAtATime items from the shared cache into this
                        // local batch. The request is built only from the local list.
                        MoveFromListToListItemsWithLock(_casheEditGroups, editGroups, maxEditGroupsAtATime);

                        // Every item starts as OK. The device response only turns items into
                        // errors, so an item the device does not mention counts as done.
                        foreach (IndvGroupAddressValue editGroup in editGroups)
                        {
                            OperationResultDescription r = new OperationResultDescription(editGroup.Id,
                                OperationResult.OK, "");

                            results.Results.Add(r);
                        }

                        List<GROUP_ADDRESS_ENTRY> groups = new List<GROUP_ADDRESS_ENTRY>();
                        // Results were added in the same order as editGroups, so index i here
                        // points to the result of the same group.
                        for (int i = 0; i < editGroups.Count; i++)
                        {
                            IndvGroupAddressValue editGroup = editGroups[i];
                            GROUP_ADDRESS_ENTRY g = GetGROUP_ADDRESS_ENTRYByGroupAddressValue(editGroup);
                            groups.Add(g);

                            // If one batch holds the same id twice, Dictionary.Add throws
                            // ArgumentException. The catch below then marks every result in the
                            // batch as failed, and no request is sent.
                            resID2Result.Add(editGroup.Id, results.Results[i]);
                        }

                        // The session is refreshed and the token copied onto the service before
                        // every batch, so each request carries the current login.
                        Relogin();
                        _service.UserToken = _userToken;

                        update_group_addressResponse res = _service.update_group_address(groups.ToArray());

                        Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): res.result = {0}", res.result);

                        // Any result other than success marks items as failed, even when the
                        // device also returns error details.
                        if (res.result != RESULT_CODE_TYPE.RESULT_CODE_SUCCESS)
                        {
                            // Only the system-busy code gets its own message. Every other failure
                            // code maps to the generic internal message.
                            Exception result = new IndvAddressBookControllerException(res.result == RESULT_CODE_TYPE.RESULT_CODE_SYSTEM_BUSY ?
                                ResourceService.GetString("ab_system_is_busy") : ResourceService.GetString("ab_internal"));

                            // When the device names failed entries, only those results get the
                            // exception, and the rest stay OK. For example, if the batch holds ids
                            // 3, 7 and 9 and only 7 is reported, then 3 and 9 remain OK.
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY addInfo in res.error_information)
                                {
                                    // Reported ids that are not in this batch are ignored.
                                    if (resID2Result.TryGetValue(addInfo.name_information.id, out OperationResultDescription r))
                                    {
                                        r.SetException(result);
                                    }
                                }
                            }
                            else
                            {
                                // Without details the device does not say which items failed, so
                                // the throw sends control to the catch below, which fails the
                                // whole batch.
                                throw result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): Exception caught:", ex);
                        // The exception is converted once, and the same instance is then given to
                        // every result, including any already marked with a device error.
                        Exception resEx = ConvertException(ex);
                        foreach (OperationResultDescription r in results.Results)
                        {
                            r.SetException(resEx);
                        }
                    }

                    // Runs for both successful and failed batches, so listeners get one
                    // notification for every batch taken from the cache.
                    OnResultCompleted(results);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised outside the per-batch try reach this point, for example
                // from OnResultCompleted or an event handler. Such an exception ends the whole
                // pass, and the unsent items stay queued.
                Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheEditGroups(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }


        /// <summary>
        /// Same batching pattern as the group edit pass, applied to _casheEditPersons with at most
        /// maxEditContactsAtATime contacts per update_personal_address call. Each batch is reported
        /// as an EditIndvContact result batch.
        /// </summary>
        protected void SubmitCasheEditPersons()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): casheEditPersons.Count = {0}, maxEditContactsAtATime = {1}",
                _casheEditPersons.Count, maxEditContactsAtATime);

            try
            {
                while (_casheEditPersons.Count > 0)
                {
                    // A cancel leaves any unsent contacts in _casheEditPersons for a later pass.
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): Cancelled");
                        break;
                    }

                    GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.EditIndvContact);

                    Dictionary<int, OperationResultDescription> resID2Result =
                        new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);

                    try
                    {
                        List<IndvPersonalAddressValue> editPersons = new List<IndvPersonalAddressValue>(maxEditContactsAtATime);

                        // The batch size for contacts comes from maxEditContactsAtATime, which is
                        // separate from the group limits.
                        MoveFromListToListItemsWithLock(_casheEditPersons, editPersons, maxEditContactsAtATime);

                        foreach (IndvPersonalAddressValue editPerson in editPersons)
                        {
                            OperationResultDescription r = new OperationResultDescription(editPerson.Id, OperationResult.OK, "");

                            results.Results.Add(r);
                        }

                        List<PERSONAL_ADDRESS_ENTRY> persons = new List<PERSONAL_ADDRESS_ENTRY>();
                        for (int i = 0; i < editPersons.Count; i++)
                        {
                            IndvPersonalAddressValue editPerson = editPersons[i];
                            // Each contact value is turned into the SOAP entry type before
                            // sending. The false argument is passed as it stands, and its effect
                            // is decided inside the converter.
                            PERSONAL_ADDRESS_ENTRY p = GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(editPerson, false);
                            persons.Add(p);

                            // This relies on editPersons and results.Results sharing the same
                            // order. A repeated contact id in one batch throws here and fails the
                            // whole batch.
                            resID2Result.Add(editPerson.Id, results.Results[i]);
                        }

                        Relogin();
                        _service.UserToken = _userToken;

                        // The whole batch goes to the device in one call, so one transport failure
                        // marks every contact in it as failed.
                        update_personal_addressResponse res = _service.update_personal_address(persons.ToArray());

                        Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): res.result = {0}", res.result);

                        if (res.result != RESULT_CODE_TYPE.RESULT_CODE_SUCCESS)
                        {
                            Exception result = new IndvAddressBookControllerException(res.result == RESULT_CODE_TYPE.RESULT_CODE_SYSTEM_BUSY ?
                                ResourceService.GetString("ab_system_is_busy") : ResourceService.GetString("ab_internal"));

                            // The same partial-failure rule applies: only the ids listed by the
                            // device get the exception.
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY addInfo in res.error_information)
                                {
                                    if (resID2Result.TryGetValue(addInfo.name_information.id, out OperationResultDescription r))
                                    {
                                        r.SetException(result);
                                    }
                                }
                            }
                            else
                            {
                                throw result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): Exception caught:", ex);
                        // The converted exception is what listeners receive in each contact
                        // result.
                        Exception resEx = ConvertException(ex);
                        foreach (OperationResultDescription r in results.Results)
                        {
                            r.SetException(resEx);
                        }
                    }

                    OnResultCompleted(results);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheEditPersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }


        /// <summary>
        /// Deletes queued group ids in batches of at most maxRemoveGroupsAtATime through
        /// delete_group_address, reporting DeleteIndvGroup batches. The cache holds plain ids, so
        /// no conversion to SOAP entries is needed.
        /// </summary>
        protected void SubmitCasheRemoveGroups()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): casheRemoveGroups.Count = {0}, maxRemoveGroupsAtATime = {1}",
                _casheRemoveGroups.Count, maxRemoveGroupsAtATime);

            try
            {
                while (_casheRemoveGroups.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): Cancelled");
                        break;
                    }

                    GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.DeleteIndvGroup);

                    Dictionary<int, OperationResultDescription> resID2Result =
                        new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);

                    try
                    {
                        // The ids taken from the cache go straight into the request array, so the
                        // request contains exactly the ids in the cache, in cache order.
                        List<int> editGroups = new List<int>(maxRemoveGroupsAtATime);

                        MoveFromListToListItemsWithLock(_casheRemoveGroups, editGroups, maxRemoveGroupsAtATime);

                        foreach (int editGroup in editGroups)
                        {
                            OperationResultDescription r = new OperationResultDescription(editGroup, OperationResult.OK, "");

                            results.Results.Add(r);
                        }

                        // The ids are the result keys, so a repeated id in one batch throws here
                        // before any request is sent.
                        for (int i = 0; i < editGroups.Count; i++)
                        {
                            resID2Result.Add(editGroups[i], results.Results[i]);
                        }

                        Relogin();
                        _service.UserToken = _userToken;

                        // The delete is sent after the relogin above. The response uses the same
                        // result code and error information shape as the update calls.
                        delete_group_addressResponse res = _service.delete_group_address(editGroups.ToArray());

                        Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): res.result = {0}", res.result);

                        if (res.result != RESULT_CODE_TYPE.RESULT_CODE_SUCCESS)
                        {
                            Exception result = new IndvAddressBookControllerException(res.result == RESULT_CODE_TYPE.RESULT_CODE_SYSTEM_BUSY ?
                                ResourceService.GetString("ab_system_is_busy") : ResourceService.GetString("ab_internal"));

                            // The ids reported as failed deletions are matched to results, and any
                            // other ids in the batch stay OK.
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY addInfo in res.error_information)
                                {
                                    if (resID2Result.TryGetValue(addInfo.name_information.id, out OperationResultDescription r))
                                    {
                                        r.SetException(result);
                                    }
                                }
                            }
                            else
                            {
                                throw result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): Exception caught:", ex);
                        // On a thrown error every id in this batch is reported as not deleted, and
                        // the batch is not queued again.
                        Exception resEx = ConvertException(ex);
                        foreach (OperationResultDescription r in results.Results)
                        {
                            r.SetException(resEx);
                        }
                    }

                    OnResultCompleted(results);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheRemoveGroups(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }


        /// <summary>
        /// Deletes queued contact ids in batches of at most maxRemoveContactsAtATime through
        /// delete_personal_address, reporting DeleteIndvContact batches. Cancel, partial-failure
        /// and whole-batch failure handling match the other submit passes.
        /// </summary>
        protected void SubmitCasheRemovePersons()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): casheRemovePersons.Count = {0}, maxRemoveContactsAtATime = {1}",
                _casheRemovePersons.Count, maxRemoveContactsAtATime);

            try
            {
                while (_casheRemovePersons.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): Cancelled");
                        break;
                    }

                    GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.DeleteIndvContact);

                    Dictionary<int, OperationResultDescription> resID2Result =
                        new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);

                    try
                    {
                        List<int> editPersons = new List<int>(maxRemoveContactsAtATime);

                        // The ids moved here leave the cache, so if the request fails they are
                        // reported as errors rather than retried.
                        MoveFromListToListItemsWithLock(_casheRemovePersons, editPersons, maxRemoveContactsAtATime);

                        foreach (int editPerson in editPersons)
                        {
                            OperationResultDescription r = new OperationResultDescription(editPerson, OperationResult.OK, "");

                            results.Results.Add(r);
                        }

                        for (int i = 0; i < editPersons.Count; i++)
                        {
                            resID2Result.Add(editPersons[i], results.Results[i]);
                        }

                        Relogin();
                        _service.UserToken = _userToken;

                        // Contact ids are sent as they are, with no conversion step.
                        delete_personal_addressResponse res = _service.delete_personal_address(editPersons.ToArray());

                        Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): res.result = {0}", res.result);

                        if (res.result != RESULT_CODE_TYPE.RESULT_CODE_SUCCESS)
                        {
                            Exception result = new IndvAddressBookControllerException(res.result == RESULT_CODE_TYPE.RESULT_CODE_SYSTEM_BUSY ?
                                ResourceService.GetString("ab_system_is_busy") : ResourceService.GetString("ab_internal"));

                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY addInfo in res.error_information)
                                {
                                    // Device error entries are matched by name_information.id
                                    // against the contact ids of this batch.
                                    if (resID2Result.TryGetValue(addInfo.name_information.id, out OperationResultDescription r))
                                    {
                                        r.SetException(result);
                                    }
                                }
                            }
                            else
                            {
                                throw result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): Exception caught:", ex);
                        Exception resEx = ConvertException(ex);
                        foreach (OperationResultDescription r in results.Results)
                        {
                            r.SetException(resEx);
                        }
                    }

                    // Each contact batch reaches OnResultCompleted once, after its results are
                    // final.
                    OnResultCompleted(results);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheRemovePersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Clears every individual address-book cache: the added lists and the pending add, edit
        /// and remove queues at account, contact and group level. It also resets the three device
        /// snapshots.
        /// </summary>
        protected void CleanAllChaches()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.CleanAllChaches(): Started");

            _addedAddressBooks.Clear();
            _addedIndvPersons.Clear();
            _addedIndvGroups.Clear();

            _casheAddIndv.Clear();
            _casheAddIndvPersons.Clear();
            _casheAddIndvGroups.Clear();

            _casheEditIndvAddbooks.Clear();
            _casheEditIndvPersons.Clear();
            _casheEditIndvGroups.Clear();

            _casheRemoveIndv.Clear();
            _casheRemoveIndvPersons.Clear();
            _casheRemoveIndvGroups.Clear();

            // The snapshots become empty arrays rather than null, so a foreach over them, such as
            // the one in ReInitialize, runs zero times instead of failing.
            _indivAddBook = new INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[0];
            _indivPersonalAddBook = new PERSONAL_ADDRESS_ENTRY[0];
            _indivGroupAddBook = new GROUP_ADDRESS_ENTRY[0];

            Log.Debug("DeviceIndvAddressBookKMWSDLController.CleanAllChaches(): Finished");
        }

        /// <summary>
        /// Clears only the contact and group parts. The account-level lists, queues and the
        /// _indivAddBook snapshot are kept, so the list of individual books stays known.
        /// </summary>
        protected void CleanIndvChaches()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.CleanIndvChaches(): Started");

            _addedIndvPersons.Clear();
            _addedIndvGroups.Clear();
            _casheAddIndvPersons.Clear();
            _casheAddIndvGroups.Clear();
            _casheEditIndvPersons.Clear();
            _casheEditIndvGroups.Clear();
            _casheRemoveIndvPersons.Clear();
            _casheRemoveIndvGroups.Clear();

            _indivPersonalAddBook = new PERSONAL_ADDRESS_ENTRY[0];
            _indivGroupAddBook = new GROUP_ADDRESS_ENTRY[0];

            Log.Debug("DeviceIndvAddressBookKMWSDLController.CleanIndvChaches(): Finished");
        }

        /// <summary>
        /// Gathers the error state across every batch and then raises the result event. Results may
        /// be null: the scan is skipped, but the event can still fire with null.
        /// </summary>
        private void OnResultCompleted(GroupOperationResultDescription results)
        {
            if (results != null)
            {
                foreach (OperationResultDescription desc in results.Results)
                {
                    // Every result that is not OK sets _wasAnyError, but _firstMessage is taken
                    // only while the flag is still false. For example, a batch with results OK,
                    // Error("a") and Error("b"), seen with the flag clear, leaves _firstMessage as
                    // "a". Later errors do not replace it until the flag is reset elsewhere.
                    if (desc.Result != OperationResult.OK)
                    {
                        if (!_wasAnyError)
                        {
                            _firstMessage = desc.Message;
                        }

                        _wasAnyError = true;
                    }
                }
            }

            // The event fires only when a handler is attached and _enableFireEvent is set. The
            // error flags above are updated either way.
            if (operationResultEvent != null && _enableFireEvent)
            {
                operationResultEvent(this, results);
            }
        }

        /// <summary>
        /// Rebuilds the in-memory copy from the device. The caches are cleared first, then the
        /// individual book list is read, then each book's contacts and groups. That order matters,
        /// because the per-book reads need the ids that the first read loads.
        /// </summary>
        public void ReInitialize()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.ReInitialize(): Started");

            CleanAllChaches();

            ReadAllIndividualRecordsFromDevice(null);

            // If the first read leaves _indivAddBook empty, no contact or group reads happen.
            foreach (var indvAddBook in _indivAddBook)
            {
                ReadAllIndvPersonalRecordsFromDevice(null, indvAddBook.name_information.id, false);
                ReadAllIndvGroupRecordsFromDevice(null, indvAddBook.name_information.id, false);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.ReInitialize(): Finished");
        }

        #region IDeviceAddressBookController Members

        /// <summary>
        /// Checks the group number against MaxGroups + MaxPersons and returns group.Id in every
        /// case. A caller cannot tell from the return value whether the record was queued or
        /// rejected.
        /// </summary>
        public int AddGroupRecord(IndvGroupAddressValue group)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.AddGroupRecord(): Started");

            // Only an upper bound is checked, and ids equal to the sum are accepted. For example,
            // with MaxGroups 50 and MaxPersons 1000, id 1050 is queued and id 1051 is rejected.
            // Zero or negative ids are queued.
            if (group.Id > _model.MaxGroups + _model.MaxPersons)
            {
                Log.InfoFormat("DeviceAddressBookKMWSDLController.AddGroupRecord(): Group number is '{0}', but maximum is '{1}'",
                    group.Id, _model.MaxGroups + _model.MaxPersons);

                // A rejection is reported at once as a one-item AddIndvGroup batch through
                // OnResultCompleted. It therefore sets the same error flags as a failure reported
                // by the device.
                GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.AddIndvGroup);

                OperationResultDescription result = new OperationResultDescription(group.Id, OperationResult.Error,
                    string.Format(ResourceService.GetString("AbGroupNumberInvalid"), _model.MaxGroups + _model.MaxPersons));

                results.Results.Add(result);
                OnResultCompleted(results);

                return group.Id;
            }

            // The lock on the list instance keeps concurrent callers from adding to the queue at
            // the same moment.
            lock (_casheAddGroups)
            {
                _casheAddGroups.Add(group);
            }

            Log.Debug("DeviceAddressBookKMWSDLController.AddGroupRecord(): Finished");

            return group.Id;
        }

        /// <summary>
        /// Follows the same rule as AddGroupRecord for contacts. It uses the AbContactNumberInvalid
        /// message and queues to _casheAddPersons.
        /// </summary>
        public int AddPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.AddPersonalRecord(): Started");

            // Contacts use the same combined limit as groups, MaxGroups + MaxPersons, not
            // MaxPersons alone.
            if (person.Id > _model.MaxGroups + _model.MaxPersons)
            {
                Log.InfoFormat("DeviceAddressBookKMWSDLController.AddPersonalRecord(): Personal number is '{0}', but maximum is '{1}'",
                    person.Id, _model.MaxGroups + _model.MaxPersons);

                GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.AddIndvContact);

                OperationResultDescription result = new OperationResultDescription(person.Id, OperationResult.Error,
                    string.Format(ResourceService.GetString("AbContactNumberInvalid"),
                    _model.MaxGroups + _model.MaxPersons));

                results.Results.Add(result);
                OnResultCompleted(results);

                return person.Id;
            }

            lock (_casheAddPersons)
            {
                _casheAddPersons.Add(person);
            }

            Log.Debug("DeviceAddressBookKMWSDLController.AddPersonalRecord(): Finished");

            return person.Id;
        }

        #endregion

        #region IDeviceIndvAddressBookController Members

        /// <summary>
        /// Checks the individual book number against MaxIndivAddress. It then either reports an
        /// AddIndv error batch or queues the value to _casheAddIndv, and returns IndvID in both
        /// cases.
        /// </summary>
        public int AddIndividualRecord(IndvAddressValue indv)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndividualRecord(): Started");

            // Ids equal to MaxIndivAddress are accepted. Only larger values are rejected.
            if (indv.IndvID > _model.MaxIndivAddress)
            {
                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.AddIndividualRecord(): Individual number is '{0}', but maximum is '{1}'",
                    indv.IndvID, _model.MaxIndivAddress);

                GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.AddIndv);

                OperationResultDescription result = new OperationResultDescription(indv.IndvID, OperationResult.Error,
                    string.Format(ResourceService.GetString("IABNumberInvalid"),
                    _model.MaxIndivAddress));

                results.Results.Add(result);
                OnResultCompleted(results);

                return indv.IndvID;
            }

            lock (_casheAddIndv)
            {
                _casheAddIndv.Add(indv);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndividualRecord(): Finished");

            return indv.IndvID;
        }


        /// <summary>
        /// Queues a contact that belongs to an individual book.
        /// </summary>
        public int AddIndvPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndvPersonalRecord(): Started");

            // INDV_ID is set before validation, so even a rejected contact changes which
            // individual book INDV_ID holds.
            INDV_ID = person.IndvID;

            // The limit and message match the non-individual contact add. The difference is the
            // queue used, _casheAddIndvPersons.
            if (person.Id > _model.MaxGroups + _model.MaxPersons)
            {
                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.AddIndvPersonalRecord(): Personal number is '{0}', but maximum is '{1}'",
                    person.Id, _model.MaxGroups + _model.MaxPersons);

                GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.AddIndvContact);

                OperationResultDescription result = new OperationResultDescription(person.Id, OperationResult.Error,
                    string.Format(ResourceService.GetString("AbContactNumberInvalid"),
                    _model.MaxGroups + _model.MaxPersons));

                results.Results.Add(result);
                OnResultCompleted(results);

                return person.Id;
            }

            // The lock is taken on the individual contact queue, which is a different list from
            // the one AddPersonalRecord locks.
            lock (_casheAddIndvPersons)
            {
                _casheAddIndvPersons.Add(person);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndvPersonalRecord(): Finished");

            return person.Id;
        }


        /// <summary>
        /// Queues a group that belongs to an individual book.
        /// </summary>
        public int AddIndvGroupRecord(IndvGroupAddressValue group)
        {
            // As with individual contacts, INDV_ID is updated before the range check, whether or
            // not the group is later accepted.
            INDV_ID = group.IndvID;

            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndvGroupRecord(): Started");

            // The combined limit MaxGroups + MaxPersons applies here too. Failing ids are reported
            // as an AddIndvGroup error batch.
            if (group.Id > _model.MaxGroups + _model.MaxPersons)
            {
                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.AddIndvGroupRecord(): Group number is '{0}', but maximum is '{1}'",
                    group.Id, _model.MaxGroups + _model.MaxPersons);

                GroupOperationResultDescription results = new GroupOperationResultDescription(OperationType.AddIndvGroup);

                OperationResultDescription result = new OperationResultDescription(group.Id, OperationResult.Error,
                    string.Format(ResourceService.GetString("AbGroupNumberInvalid"), _model.MaxGroups + _model.MaxPersons));

                results.Results.Add(result);
                OnResultCompleted(results);

                return group.Id;
            }

            // Accepted groups go to _casheAddIndvGroups, which CleanIndvChaches and
            // CleanAllChaches empty.
            lock (_casheAddIndvGroups)
            {
                _casheAddIndvGroups.Add(group);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.AddIndvGroupRecord(): Finished");

            return group.Id;
        }

        #endregion
    }
}
