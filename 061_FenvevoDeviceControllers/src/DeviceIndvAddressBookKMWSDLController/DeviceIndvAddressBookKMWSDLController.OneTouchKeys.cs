/*
 * Queues one-touch-key edits and deletions for an individual address book, sends queued add, edit
 * and remove requests to the device's one-touch-key SOAP service in batches, and reads the
 * device's keys into the cached `_oneTouchKeys` array. `EditOneTouchKeyRecord` and
 * `RemoveOneTouchKeyRecord` only append to shared lists under a lock. The private SubmitCache
 * methods drain those lists chunk by chunk through `MoveFromListToListItemsWithLock`, call
 * `Relogin`, call the service and report per-item results through `OnResultCompleted`.
 * `ReadAllOneTouchKeysFromDevice` pages through a device enumeration and rebuilds `_oneTouchKeys`,
 * which the index and destination lookups then read. The `_cancelSubmit` flag stops every loop
 * here between batches or pages, and the read method resets it to false before it starts.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using log4net;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ONE_TOUCH_KEY_RESULT_TYPE;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using System.Threading;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region Indv OneTouchKeys

        #region Submit Cache OneTouchKeys
        /// <summary>
        /// Drains `_casheAddIndvOneTouchKeys` in batches of up to `maxAddOneTouchKeysAtATime` and
        /// sends each batch in one add call. `createdIdsList` lives for the whole call and is
        /// handed to `GetMinimumUnusedNumberForOneTouchKey` for every key in every batch that needs
        /// a number.
        /// </summary>
        private void SubmitCasheAddOneTouchKeys()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys (0) was invoked");

            List<int> createdIdsList = new List<int>();

            try
            {
                // The loop ends when the queue is empty or on cancel. It can only end by emptying
                // if each move below takes items out of the queue. On cancel, keys not yet moved
                // stay queued.
                while (_casheAddIndvOneTouchKeys.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys(): Cancelled");
                        break;
                    }

                    // Each batch gets one group result. Keys that fail conversion are reported on
                    // their own, not in this group.
                    var result = new GroupOperationResultDescription(OperationType.AddIndvOneTouchKey);
                    // Maps each key's device Id to its result so that `error_information` entries
                    // from the service can be matched back to the key. A duplicate Id in one batch
                    // makes `Add` throw, and the inner catch then marks every result collected so
                    // far as failed.
                    var dictAddedOneTouchKeys =
                        new Dictionary<int, OperationResultDescription>(maxAddOneTouchKeysAtATime);

                    try
                    {
                        var oneTouchKeys = new List<IndvOneTouchKeyValue>(maxAddOneTouchKeysAtATime);
                        // Items moved here no longer sit in the queue, so a batch that fails later
                        // is reported through the results and not sent again by this loop.
                        MoveFromListToListItemsWithLock(_casheAddIndvOneTouchKeys, oneTouchKeys, maxAddOneTouchKeysAtATime);

                        var oneTouchKeyEntriesList = new List<ONE_TOUCH_KEY_ENTRY>();

                        foreach (var oneTouchKey in oneTouchKeys)
                        {
                            // A negative Id means the key has no device number yet. It gets the
                            // lowest number that `GetMinimumUnusedNumberForOneTouchKey` returns
                            // before the entry is built, so the dictionary and the service both
                            // see the assigned number.
                            if (oneTouchKey.Id < 0)
                            {
                                oneTouchKey.Id = GetMinimumUnusedNumberForOneTouchKey(createdIdsList);
                            }

                            ONE_TOUCH_KEY_ENTRY entry;

                            // Conversion throws for an address id of 0 or less, or for FAX or IFAX
                            // when the device lacks that support. Such a key is reported at once
                            // as a single-item group and skipped, and the rest of the batch is
                            // still sent.
                            try
                            {
                                entry = GetOneTouchKeyEntryFromValue(oneTouchKey);
                            }
                            catch (Exception ex)
                            {

                                Log.Error("DeviceAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys(): Exception caught:", ex);

                                // Results carry `OldId`, not the Id that may just have been
                                // assigned above.
                                var r = new OperationResultDescription(oneTouchKey.OldId, OperationResult.Error, "");
                                r.SetException(ex);

                                OnResultCompleted(new GroupOperationResultDescription(OperationType.AddIndvOneTouchKey, r));

                                continue;
                            }

                            oneTouchKeyEntriesList.Add(entry);

                            var res = new OperationResultDescription(oneTouchKey.OldId, OperationResult.OK, "");
                            result.Results.Add(res);

                            dictAddedOneTouchKeys.Add(oneTouchKey.Id, res);
                        }

                        // Converted entries are recorded in `_addedIndvOneTouchKeys`, under a lock
                        // on that list, before the service call, so they are recorded whatever the
                        // call returns.
                        lock (_addedIndvOneTouchKeys)
                        {
                            _addedIndvOneTouchKeys.AddRange(oneTouchKeyEntriesList);
                        }

                        // `Relogin` runs before the token is copied, so the service call uses
                        // whatever `_userToken` holds after it. The edit, remove and read paths
                        // keep the same order.
                        Relogin();
                        _oneTouchService.UserToken = _userToken;
                        // If every key in the batch failed conversion, an empty array is still
                        // sent.
                        var response =
                            _oneTouchService.add_individual_address_one_touch_key(oneTouchKeyEntriesList.ToArray(), INDV_ID);

                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys(): res.result = {0}",
                                       response.result);

                        // When the response has per-entry errors, each matched result gets a
                        // message chosen by that entry's own code, and `exxx` is not used.
                        // Otherwise `exxx` is thrown and the catch below fails the whole batch.
                        // Example: Ids 3, 4 and 5 are sent and `error_information` lists 4 with
                        // `OVER_ITEM_NUMBER`; result 4 gets the limit message with
                        // `_model.MaxOneTouchKeys`, while 3 and 5 stay OK.
                        if (response.result != RESULT_CODE_TYPE.OK)
                        {
                            Exception exxx;

                            if (response.result == RESULT_CODE_TYPE.SYSTEM_BUSY)
                                exxx = new IndvAddressBookControllerException(ResourceService.GetString("ab_system_is_busy"));
                            else
                                exxx = new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));

                            if (response.error_information != null && response.error_information.Length > 0)
                            {
                                foreach (var entry in response.error_information)
                                {
                                    OperationResultDescription r;
                                    // Ids that are not in this batch's dictionary, such as keys
                                    // skipped at conversion, are ignored.
                                    if (dictAddedOneTouchKeys.TryGetValue(entry.information.id, out r))
                                    {
                                        string exText;
                                        if (entry.result == RESULT_CODE_TYPE.OVER_ITEM_NUMBER)
                                            exText = string.Format(ResourceService.GetString("otk_maxotkreach"),
                                                                   _model.MaxOneTouchKeys);

                                        else if (entry.result == RESULT_CODE_TYPE.REGIST)
                                            exText = string.Format(ResourceService.GetString("otk_cannot_add_otk"),
                                                                   entry.information.id);

                                        else if (entry.result == RESULT_CODE_TYPE.SYSTEM_BUSY)
                                            exText = ResourceService.GetString("ab_system_is_busy");
                                        else
                                            exText = ResourceService.GetString("ab_internal");

                                        r.SetException(new IndvAddressBookControllerException(exText));
                                    }
                                }
                            }
                            else
                                throw exxx;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any failure inside the batch, whether thrown or from the service, ends
                        // here. It marks every result in this group with the converted exception.
                        // Results already reported one by one are not in `result.Results` and are
                        // not touched.
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys(): Exception caught:",
                                  exc);

                        var exx = ConvertException(exc);
                        foreach (OperationResultDescription r in result.Results)
                        {
                            r.SetException(exx);
                        }
                    }

                    // `OnResultCompleted` is raised once per batch, also when the whole batch
                    // failed or the group is empty.
                    OnResultCompleted(result);
                }

            }
            catch (Exception ex)
            {
                // Only exceptions raised outside the inner try reach this point, for example from
                // `OnResultCompleted`. They stop all remaining batches and are rethrown in
                // converted form.
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheAddOneTouchKeys(): Exception caught:", ex);

                throw ConvertException(ex);
            }
        }
        #endregion

        #region Edit
        /// <summary>
        /// Edits personal one touch key record
        /// </summary>
        /// <param name="oneTouchKey">IndvOneTouchKeyValue</param>
        public void EditOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditOneTouchKeyRecord(): Started");

            // Only queues the value under a lock on the queue itself. Nothing reaches the device
            // until `SubmitCacheEditOneTouchKeys` drains the queue.
            lock (_casheEditIndvOneTouchKeys)
            {
                _casheEditIndvOneTouchKeys.Add(oneTouchKey);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.EditOneTouchKeyRecord(): Finished");
        }

        /// <summary>
        /// Batches like the add path, but Ids are used as given and results are keyed by Id.
        /// Conversion errors are not caught per key, so one bad key throws into the inner catch and
        /// fails its whole batch, with none of it sent.
        /// </summary>
        private void SubmitCacheEditOneTouchKeys()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheEditOneTouchKeys(): Started");

            try
            {
                while (_casheEditIndvOneTouchKeys.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheEditOneTouchKeys(): Cancelled");
                        break;
                    }

                    var result = new GroupOperationResultDescription(OperationType.EditIndvOneTouchKey);
                    var dictEditedOneTouchKeys = new Dictionary<int, OperationResultDescription>(maxEditOneTouchKeysAtATime);

                    try
                    {
                       var oneTouchKeys = new List<IndvOneTouchKeyValue>(maxEditOneTouchKeysAtATime);
                        MoveFromListToListItemsWithLock(_casheEditIndvOneTouchKeys, oneTouchKeys, maxEditOneTouchKeysAtATime);

                        var oneTouchKeyEntriesList = new List<ONE_TOUCH_KEY_ENTRY>();

                        foreach (var oneTouchKey in oneTouchKeys)
                        {
                            // Throws for a bad address id or an unsupported FAX or IFAX type.
                            // Results already added for earlier keys in the batch are then marked
                            // failed by the catch below.
                            var entry = GetOneTouchKeyEntryFromValue(oneTouchKey);
                            oneTouchKeyEntriesList.Add(entry);

                            var res = new OperationResultDescription(oneTouchKey.Id, OperationResult.OK, String.Empty);
                            result.Results.Add(res);

                            dictEditedOneTouchKeys.Add(oneTouchKey.Id, res);
                        }

                        Relogin();
                        _oneTouchService.UserToken = _userToken;
                        var response = _oneTouchService.update_individual_address_one_touch_key(oneTouchKeyEntriesList.ToArray(), INDV_ID);

                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCacheEditOneTouchKeys(): res.result = {0}", response.result);
                        if (response.result != RESULT_CODE_TYPE.OK)
                        {
                            Exception exxx;

                            if (response.result == RESULT_CODE_TYPE.SYSTEM_BUSY)
                                exxx = new IndvAddressBookControllerException(ResourceService.GetString("ab_system_is_busy"));
                            else
                                exxx = new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));

                            if (response.error_information != null && response.error_information.Length > 0)
                            {
                                foreach (var entry in response.error_information)
                                {
                                    OperationResultDescription r;
                                    // Every matched entry gets the same `exxx`, chosen from the
                                    // overall result code. Unlike the add path, the entry's own
                                    // code is not consulted.
                                    if (dictEditedOneTouchKeys.TryGetValue(entry.information.id, out r))
                                        r.SetException(exxx);
                                }
                            }
                            else
                                throw exxx;
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheEditOneTouchKeys(): Exception caught:", exc);

                        var exx = ConvertException(exc);
                        foreach (var r in result.Results)
                        {
                            r.SetException(exx);
                        }
                    }

                    OnResultCompleted(result);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheEditOneTouchKeys(): Exception caught:", ex);

                throw ConvertException(ex);
            }
        }
        #endregion

        #region Remove

		/// <summary>
		/// Queues only the key id under a lock on the queue. `SubmitCacheRemoveOneTouchKeys` sends
		/// it later.
		/// </summary>
		public void RemoveOneTouchKeyRecord(int id, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveOneTouchKeyRecord(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.RemoveOneTouchKeyRecord(): id = {0}", id);


            lock (_casheRemoveIndvOneTouchKeys)
            {
                _casheRemoveIndvOneTouchKeys.Add(id);
            }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.RemoveOneTouchKeyRecord(): Finished");
        }

        /// <summary>
        /// Sends queued ids in batches of up to `maxRemoveOneTouchKeysAtATime`. Results are keyed
        /// by the raw id, and per-entry errors all receive the one message picked from the overall
        /// result. An id queued twice in one batch makes `Dictionary.Add` throw, which fails that
        /// batch.
        /// </summary>
        private void SubmitCacheRemoveOneTouchKeys()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheRemoveOneTouchKeys(): Started");

            try
            {
                while (_casheRemoveIndvOneTouchKeys.Count > 0)
                {
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCacheRemoveOneTouchKeys(): Cancelled");
                        break;
                    }

                    var result = new GroupOperationResultDescription(OperationType.DeleteIndvOneTouchKey);
                    var dictRemovedOneTouchKeys =
                        new Dictionary<int, OperationResultDescription>(maxRemoveOneTouchKeysAtATime);

                    try
                    {
                        var oneTouchKeys = new List<int>(maxRemoveOneTouchKeysAtATime);
                        MoveFromListToListItemsWithLock(_casheRemoveIndvOneTouchKeys, oneTouchKeys,
                                                        maxRemoveOneTouchKeysAtATime);

                        foreach (var oneTouchKey in oneTouchKeys)
                        {
                            var res = new OperationResultDescription(oneTouchKey, OperationResult.OK, string.Empty);
                            result.Results.Add(res);

                            dictRemovedOneTouchKeys.Add(oneTouchKey, res);
                        }

                        Relogin();
                        _oneTouchService.UserToken = _userToken;
                        // The ids go to the service unchanged, with no `ConvertID` step.
                        var response = _oneTouchService.delete_individual_address_one_touch_key(oneTouchKeys.ToArray(), INDV_ID);

                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCacheRemoveOneTouchKeys(): res.result = {0}",
                                       response.result);

                        if (response.result != RESULT_CODE_TYPE.OK)
                        {
                            Exception exxx;

                            if (response.result == RESULT_CODE_TYPE.SYSTEM_BUSY)
                                exxx =
                                    new IndvAddressBookControllerException(
                                        ResourceService.GetString("ab_system_is_busy"));
                            else
                                exxx = new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));

                            if (response.error_information != null && response.error_information.Length > 0)
                            {
                                foreach (var entry in response.error_information)
                                {
                                    OperationResultDescription r;
                                    if (dictRemovedOneTouchKeys.TryGetValue(entry.information.id, out r))
                                        r.SetException(exxx);
                                }
                            }
                            else
                                throw exxx;
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheRemoveOneTouchKeys(): Exception caught:", exc);

                        var exx = ConvertException(exc);
                        foreach (var r in result.Results)
                        {
                            r.SetException(exx);
                        }
                    }

                    OnResultCompleted(result);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCacheRemoveOneTouchKeys(): Exception caught:", ex);

                throw ConvertException(ex);
            }
        }
        #endregion

        #region Read Operation
        /// <summary>
        /// Resets `_cancelSubmit` so that a cancel from an earlier submit does not stop this read.
        /// It also empties `_oneTouchKeys` first, so if a later step throws, the cache holds only
        /// the pages read so far.
        /// </summary>
        public void ReadAllOneTouchKeysFromDevice(OperationResultDelegate callback, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): Started");

            _cancelSubmit = false;
            try
            {
                _oneTouchKeys = new ONE_TOUCH_KEY_ENTRY[0];

                Relogin();
                _oneTouchService.UserToken = _userToken;

                var enumRequest = new create_individual_address_one_touch_key_enumerationRequest();
                // `number` is the page size requested from the device for each list call.
                enumRequest.number = maxReadOneTouchKeysAtATime;
                enumRequest.individual_id = indvID;
                var enumerationResponse = _oneTouchService.create_individual_address_one_touch_key_enumeration(enumRequest);
                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): enumerationResponse.result = {0}",
                               enumerationResponse.result);
                if (enumerationResponse.result != RESULT_CODE_TYPE.OK)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                var tmpOneTouchKeysList = new List<ONE_TOUCH_KEY_ENTRY>();

                // `WAIT` sleeps and asks again with the same enumeration. `OK` adds the page and
                // continues. `RECORD_NOT_FOUND` adds any page it carries, then stops. Any other
                // code throws. Example: `OK` with 20 keys, `OK` with 20, then `RECORD_NOT_FOUND`
                // with none gives 40 cached keys after three list calls. A cancel breaks out, but
                // the enumeration is still destroyed below.
                while (true)
                {
                    if (_cancelSubmit)
                    {
                        break;
                    }

					var getListRequest = new get_individual_address_one_touch_key_listRequest();
                    getListRequest.enumeration = enumerationResponse.enumeration;
                    var getListResponse = _oneTouchService.get_individual_address_one_touch_key_list(getListRequest);
                    Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): getListResponse.result = {0}", getListResponse.result);

                    if (getListResponse.result == RESULT_CODE_TYPE.WAIT)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): Go to sleep for a while");
                        // There is no limit on how many `WAIT` replies are accepted, so the loop
                        // only leaves through cancel, `RECORD_NOT_FOUND` or an error.
                        Thread.Sleep(waitForAWhileConst);
                        continue;
                    }
                    else if (getListResponse.result != RESULT_CODE_TYPE.OK && getListResponse.result != RESULT_CODE_TYPE.RECORD_NOT_FOUND)
                    {
                        throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                    }

                    if (getListResponse.information != null)
                    {
                        tmpOneTouchKeysList.AddRange(getListResponse.information);

                        // The cache is refreshed after every page, so callbacks and lookups made
                        // during the read see all keys read so far.
                        _oneTouchKeys = tmpOneTouchKeysList.ToArray();
                        if (callback != null)
                        {

                            // The callback receives only this page's keys. Each is converted with
                            // the `indvID` argument and wrapped as a `Loading` result.
                            var groupResult = new GroupOperationResultDescription(OperationType.Loading);

                            foreach (var gr in getListResponse.information)
                            {
                                var r = new OperationResultDescription(GetOneTouchKeyValueFromEntry(gr, indvID),
                                    OperationResult.PersonalAddress);
                                groupResult.Results.Add(r);
                            }

                            callback(this, groupResult);
                        }
                    }

                    if (getListResponse.result == RESULT_CODE_TYPE.RECORD_NOT_FOUND)
                    {
                        break;
                    }
                }


                // The final cache is set before the enumeration is destroyed. A failed destroy
                // therefore still throws, but the read keys stay cached.
                _oneTouchKeys = tmpOneTouchKeysList.ToArray();

                var destroyEnumerationRequest = new destroy_individual_address_one_touch_key_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;
                var destroyEnumerationResponse = _oneTouchService.destroy_individual_address_one_touch_key_enumeration(destroyEnumerationRequest);
                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): destroyEnumerationResponse.result = {0}",
                               destroyEnumerationResponse.result);

                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.OK)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                if (_oneTouchKeys == null)
                {
                    _oneTouchKeys = new ONE_TOUCH_KEY_ENTRY[0];
                }

                Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): GetIndvOneTouchKeysCount = {0}", tmpOneTouchKeysList.Count);
            }
            catch (Exception exc)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.ReadAllOneTouchKeysFromDevice(): Exception caught:", exc);
                // Failures at any step, including enumeration creation and non-OK codes turned
                // into exceptions above, are logged and rethrown through `ConvertException`.
                throw ConvertException(exc);
            }
        }
		 #endregion

        /// <summary>
        /// The index is one-based into the array built by the last read, so index 1 returns
        /// `_oneTouchKeys[0]`. An index of 0 or beyond the count throws `IndexOutOfRangeException`,
        /// which the catch converts.
        /// </summary>
        public IndvOneTouchKeyValue GetOneTouchKeyRecordByIndex(int index, int indvID)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetOneTouchKeyByIndex(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetOneTouchKeyByIndex(): index = {0}", index);

            try
            {
                var otk = _oneTouchKeys[index - 1];

                return GetOneTouchKeyValueFromEntry(otk, INDV_ID);
            }
            catch (Exception exc)
            {
                Log.Error("DeviceAddressBookKMWSDLController.GetOneTouchKeyByIndex(): Exception caught:", exc);

                throw ConvertException(exc);
            }
        }

        /// <summary>
        /// Returns Indv one touch key Address Types
        /// </summary>
        /// <param name="addressId">addressId</param>
        /// <returns>ValueObjects.OneTouchAddressType List.</returns>
        public List<OneTouchAddressType> GetUsedDestinations(int addressId, int indvID)
        {
            // Collects the address type of each cached key whose stored address id equals
            // `ConvertID(indvID, addressId)`, in cache order, and duplicates are kept. A matching
            // key with no specified type counts as `GROUP` and ends the search at once. Example:
            // matching keys FAX, FAX, then a group key give FAX, FAX, GROUP.
            var result = new List<OneTouchAddressType>();

            foreach (var oneTouchKey in _oneTouchKeys)
            {
                if (oneTouchKey.address.address_id == ConvertID(indvID, addressId))
                {
                    if (oneTouchKey.address.address_typeSpecified == false)
                    {
                        result.Add(OneTouchAddressType.GROUP);
                        break;
                    }
                    else
                    {
                        OneTouchAddressType at = ConvertEntryAddressTypeToValueAddressType(oneTouchKey.address.address_type);
                        result.Add(at);
                    }
                }
            }

            return result;
        }

        public bool IsUsedDestination(int addressId, OneTouchAddressType addressType)
        {
            // A `GROUP` request matches any cached key that points at the address, whatever that
            // key's type. Other types match only keys whose type is specified and equal.
            bool isGroup = (addressType == OneTouchAddressType.GROUP);
            // Converted even for `GROUP`, but in that case `isGroup` decides the match on its own.
            ADDRESS_TYPE a = ConvertValueAddressTypeToEntryAddressType(addressType);

            foreach (var oneTouchKey in _oneTouchKeys)
            {
                // Stored address ids are in converted form, so addressId is converted with INDV_ID first.
                if (oneTouchKey.address.address_id == ConvertID(INDV_ID, addressId))
                {
                    if (((oneTouchKey.address.address_typeSpecified && oneTouchKey.address.address_type == a) ||
                        isGroup))
                    {
                        // Returns at the first match. An empty cache, for example before any read,
                        // always gives false.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Create instance of type “ONE_TOUCH_KEY_ENTRY” from IndvOneTouchKeyValue class.
        /// </summary>
        /// <param name="oneTouchKey">IndvOneTouchKeyValue</param>
        /// <returns>ONE_TOUCH_KEY_ENTRY</returns>
        private ONE_TOUCH_KEY_ENTRY GetOneTouchKeyEntryFromValue(IndvOneTouchKeyValue oneTouchKey)
        {
            // Checks run before any field is set: an address id of 0 or less, FAX without
            // `isFaxSupported`, or IFAX without `isIFaxSupported` each throw an
            // `IndvAddressBookControllerException` with a localized message.
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetOneTouchKeyEntryFromValue(): Started");

            var entry = new ONE_TOUCH_KEY_ENTRY();
            entry.address = new ONE_TOUCH_KEY_ADDRESS_ENTRY();

            int indvID = oneTouchKey.IndvID;
            int addressId = oneTouchKey.AddressId;

            if (oneTouchKey.AddressId <= 0)
            {

                Log.Warn("DeviceIndvAddressBookKMWSDLController.GetOneTouchKeyEntryFromValue(): Incorrect address id (oneTouchKey.AddressId <= 0)");

                throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
            }

            if (oneTouchKey.AddressType == OneTouchAddressType.FAX && !isFaxSupported)
            {

                Log.Warn("DeviceIndvAddressBookKMWSDLController.GetOneTouchKeyEntryFromValue(): destination device does not support Fax");

                throw new IndvAddressBookControllerException(ResourceService.GetString("faxNotSupported"));
            }

            if (oneTouchKey.AddressType == OneTouchAddressType.IFAX && !isIFaxSupported)
            {

                Log.Warn("DeviceAddressBookKMWSDLController.GetOneTouchKeyEntryFromValue(): destination device does not support IFax");

                throw new IndvAddressBookControllerException(ResourceService.GetString("iFaxNotSupported"));
            }

            // The address id is stored in the form produced by `ConvertID` from the key's `IndvID`
            // and `AddressId`. The lookups above compare against this same converted form.
            entry.address.address_id = ConvertID(indvID, addressId);
            // A `GROUP` key is sent with no address type. The read-side converter and the lookups
            // above treat an unspecified type as `GROUP`.
            entry.address.address_typeSpecified = false;
            if (oneTouchKey.AddressType != OneTouchAddressType.GROUP)
            {
                entry.address.address_type = ConvertValueAddressTypeToEntryAddressType(oneTouchKey.AddressType);
                entry.address.address_typeSpecified = true;
            }

            // `idSpecified` must be true, or the service treats the id as absent.
            entry.idSpecified = true;
            entry.id = oneTouchKey.Id;

            entry.name = oneTouchKey.DisplayName;

            return entry;
        }

        /// <summary>
        /// Create IndvOneTouchKeyValue instance from instance of type
        /// “ONE_TOUCH_KEY_ENTRY”
        /// </summary>
        /// <param name="entry">ONE_TOUCH_KEY_ENTRY</param>
        /// <returns>IndvOneTouchKeyValue</returns>
        private IndvOneTouchKeyValue GetOneTouchKeyValueFromEntry(ONE_TOUCH_KEY_ENTRY entry, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetOneTouchKeyValueFromEntry(): Started");

            var tempOneTouchKey = new IndvOneTouchKeyValue();

            // `IndvID` comes from the caller, not from the entry. `ConvertID(indvID, entry)` then
            // derives the address id from both.
            tempOneTouchKey.IndvID = indvID;

            tempOneTouchKey.Id = entry.id;
            // A missing name becomes an empty string, so callers never see a null `DisplayName`.
            tempOneTouchKey.DisplayName = entry.name ?? string.Empty;

            // This mirrors the entry builder: no specified address type means a group key, and
            // otherwise the device type is mapped back to a `OneTouchAddressType`.
            if (entry.address.address_typeSpecified)
            {
                tempOneTouchKey.AddressType = ConvertEntryAddressTypeToValueAddressType(entry.address.address_type);
            }
            else
            {
                tempOneTouchKey.AddressType = OneTouchAddressType.GROUP;
            }

            tempOneTouchKey.AddressId = ConvertID(indvID, entry);

            return tempOneTouchKey;
        }

        #endregion
    }
}
