/*
 * Pushes queued edits and removals of individual address-book accounts, their personal contacts
 * and their groups to the device through the SOAP service, in batches. Each of the six submit
 * methods drains its own cache field in a loop: take a batch, create one result per item that
 * starts as OK, log in again, call the matching update or delete operation, then mark the failed
 * entries from the response. Every batch is reported through OnResultCompleted. The shared
 * _cancelSubmit flag is read before each batch. LoadIndvPersonalDataViaCallBack clears that flag,
 * optionally clears the caches, and then reads personal records followed by group records for one
 * individual.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Remoting.Messaging;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using log4net;
using log4net.Util;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using IndvExceptions = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using ValueObjects = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        /// <summary>
        /// Drains _casheEditIndvAddbooks in batches of at most maxEditContactsAtATime and sends
        /// each batch as account updates. When the cache is already empty it returns without
        /// calling the service or reporting anything, and when cancelled it leaves the unsent items
        /// queued.
        /// </summary>
        protected void SubmitCasheEditIndv()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.SubmitCasheEditIndv(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.SubmitCasheEditIndv(): casheEditIndvAddbooks.Count = {0}, maxEditContactsAtATime = {1}", _casheEditIndvAddbooks.Count, maxEditContactsAtATime);
            // The outer try catches what the per-batch handling lets through, such as a failure
            // inside OnResultCompleted or inside the inner catch itself. It logs the exception and
            // rethrows it converted, which ends the loop with any remaining items still queued.
            try
            {
                // The condition depends on the move at the start of each pass shrinking the cache.
                // If that move takes up to the limit each time, 25 queued items with a limit of 10
                // go out as batches of 10, 10 and 5, giving three OnResultCompleted calls.
                while (_casheEditIndvAddbooks.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndv(): Cancelled");
                        // The flag is read only between batches, so a cancel set while a batch is
                        // in flight lets that batch finish and report. Leaving through break
                        // raises no error, and no result is reported for the pass that was
                        // skipped.
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.EditIndv);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    // Failures inside this try belong to the current batch only. They are logged,
                    // converted and attached to its results, and the loop then moves on to the
                    // next batch.
                    try
                    {
                        // Get parameter values to submit
                        List<ValueObjects.IndvAddressValue> parameters = new List<ValueObjects.IndvAddressValue>(maxEditContactsAtATime);
                        // Items leave the shared cache before the service is called, so a batch
                        // that fails is reported as failed but is not queued again for another
                        // attempt.
                        MoveFromListToListItemsWithLock(_casheEditIndvAddbooks, parameters, maxEditContactsAtATime);
                        // Copy tested parameter values to device structures
                        List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY> data = new List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>();
                        // Each item gets a result that starts as OK and changes only when the
                        // response or an exception points at it, so entries nobody names are
                        // reported as succeeded.
                        foreach (ValueObjects.IndvAddressValue param in parameters)
                        {
                            // The converted entry is what the device receives, while the result
                            // and the table key below both use the value's IndvID.
                            INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY entry = this.GetINDIVIDUAL_ADDRESS_ACCOUNT_ENTRYByIndividualAddressValue(param, false);
                            data.Add(entry);
                            OperationResultDescription resultDescription = new OperationResultDescription(param.IndvID, OperationResult.OK, "");
                            groupResults.Results.Add(resultDescription);
                            // The table maps the id that error entries will carry back to its
                            // result object, so a reported id can be marked in place.
                            // Dictionary.Add throws on a repeated IndvID within one batch. The
                            // catch below then marks only the results added so far, and the items
                            // already moved are not retried.
                            conversionTable.Add(param.IndvID, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        // The token is set after Relogin, so the call carries whatever token that
                        // step leaves in _userToken. Every batch logs in again before its call.
                        _service.UserToken = _userToken;
                        // One call submits the whole batch as an array. The response holds an
                        // overall result code and optional per-entry error details.
                        update_individual_address_book_account_informationResponse res = _service.update_individual_address_book_account_information(data.ToArray());
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndv(): res.result = {0}", res.result);
                        // A result of zero means the batch was accepted, and every result keeps
                        // its OK state.
                        if (res.result != 0)
                        {
                            // BUSY maps to the busy message and any other nonzero code to the
                            // generic internal message. One exception object is shared by every
                            // entry it marks.
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            // With per-entry details, only the listed entries fail. For ids 5, 7
                            // and 9 with one error naming 7, entry 7 gets the exception while 5
                            // and 9 stay OK.
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    // An error naming an id that is not in this batch's table is
                                    // skipped silently.
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // Without details the failure cannot be pinned to single entries.
                                // Throwing hands it to the catch below, which marks every entry in
                                // the batch.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndv(): Exception caught:", ex);
                        // The exception is converted once and shared by all results of the batch,
                        // so every entry reports the same error object.
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    // Runs after every batch that was started, whether it succeeded, partly failed
                    // or failed entirely, and before the next batch is taken.
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookKMWSDLController.SubmitCasheEditIndv(): Exception caught:", ex);
                // Callers receive the converted form, the same form that the per-batch results
                // carry.
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Same batch flow as the account edit submit, applied to _casheEditIndvPersons. The
        /// entries become personal address records and are sent together with INDV_ID.
        /// </summary>
        protected void SubmitCasheEditIndvPersons()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvPersons(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvPersons(): casheEditIndvPersons.Count = {0}, maxEditContactsAtATime = {1}", _casheEditIndvPersons.Count, maxEditContactsAtATime);
            try
            {
                
                // The loop ends when the cache is empty, on cancel, or when something escapes the
                // inner catch.
                while (_casheEditIndvPersons.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvPersons(): Cancelled");
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.EditIndvContact);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Get parameter values to submit
                        List<ValueObjects.IndvPersonalAddressValue> parameters = new List<ValueObjects.IndvPersonalAddressValue>(maxEditContactsAtATime);
                        // The limit is maxEditContactsAtATime, the same limit the account edit
                        // submit uses.
                        MoveFromListToListItemsWithLock(_casheEditIndvPersons, parameters, maxEditContactsAtATime);
                        // Copy tested parameter values to device structures
                        List<PERSONAL_ADDRESS_ENTRY> data = new List<PERSONAL_ADDRESS_ENTRY>();
                        foreach (ValueObjects.IndvPersonalAddressValue param in parameters)
                        {
                            // The converted record supplies the id that later error matching
                            // relies on.
                            PERSONAL_ADDRESS_ENTRY entry = this.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(param, false);
                            data.Add(entry);
                            // The result carries param.Id, while the table below is keyed by the
                            // converted record's name_information.id, the field that error entries
                            // are matched on.
                            OperationResultDescription resultDescription = new OperationResultDescription(param.Id, OperationResult.OK, "");
                            groupResults.Results.Add(resultDescription);
                            // A repeated name_information.id in one batch makes Add throw. The
                            // catch then marks the results added up to that point.
                            conversionTable.Add(entry.name_information.id, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        _service.UserToken = _userToken;
                        // INDV_ID is sent with every batch, so all queued contacts are updated
                        // under the one individual id the controller holds at call time.
                        update_individual_personal_addressResponse res = _service.update_individual_personal_address(data.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditindvPersons(): res.result = {0}", res.result);
                        if (res.result != 0)
                        {
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    // The lookup uses the converted record's id, so an error is
                                    // found only if the device reports the same
                                    // name_information.id it was sent.
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // With a nonzero code and no details, the whole batch is failed
                                // through the catch below.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvPersons(): Exception caught:", ex);
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    // Each batch is reported on its own, so a listener can receive several partial
                    // results for one submit.
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvPersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Same flow applied to _casheEditIndvGroups, limited by maxEditGroupsAtATime and sent as
        /// group records under INDV_ID.
        /// </summary>
        protected void SubmitCasheEditIndvGroups()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvGroups(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditindvGroups(): casheEditIndvGroups.Count = {0}, maxEditGroupsAtATime = {1}", _casheEditIndvGroups.Count, maxEditGroupsAtATime);
            try
            {
                
                while (_casheEditIndvGroups.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvGroups(): Cancelled");
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.EditIndvGroup);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Get parameter values to submit
                        List<ValueObjects.IndvGroupAddressValue> parameters = new List<ValueObjects.IndvGroupAddressValue>(maxEditGroupsAtATime);
                        // Group edits use their own batch limit, which sets both the list capacity
                        // and the number of items taken.
                        MoveFromListToListItemsWithLock(_casheEditIndvGroups, parameters, maxEditGroupsAtATime);

                        // Copy tested parameter values to device structures
                        List<GROUP_ADDRESS_ENTRY> data = new List<GROUP_ADDRESS_ENTRY>();
                        foreach (ValueObjects.IndvGroupAddressValue param in parameters)
                        {
                            // This conversion takes only the value, with no second argument as the
                            // account and contact conversions have.
                            GROUP_ADDRESS_ENTRY entry = this.GetGROUP_ADDRESS_ENTRYByGroupAddressValue(param);
                            data.Add(entry);
                            OperationResultDescription resultDescription = new OperationResultDescription(param.Id, OperationResult.OK, "");
                            groupResults.Results.Add(resultDescription);
                            // Keyed by the converted record's name_information.id, like the
                            // contact edit, while the result keeps param.Id.
                            conversionTable.Add(entry.name_information.id, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        _service.UserToken = _userToken;
                        // Both the whole batch and INDV_ID go in one update call. The response's
                        // code and error list are then read exactly as in the other submits.
                        update_individual_group_addressResponse res = _service.update_individual_group_address(data.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvGroups(): res.result = {0}", res.result);
                        if (res.result != 0)
                        {
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // When no details come back, every group in the batch is marked
                                // failed.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvGroups(): Exception caught:", ex);
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    // A partial failure is reported here with only the named groups carrying
                    // exceptions.
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheEditIndvGroups(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Deletes queued account ids from _casheRemoveIndv in batches of up to
        /// maxRemoveIndvAtATime. The ids are sent unchanged, so there is no conversion step.
        /// </summary>
        protected void SubmitCasheRemoveIndv()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): casheRemoveIndv.Count = {0}, maxRemoveIndvAtATime = {1}", _casheRemoveIndv.Count, maxRemoveIndvAtATime);
            try
            {
                while (_casheRemoveIndv.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): Cancelled");
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.DeleteIndv);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Get parameter values to submit
                        List<int> parameters = new List<int>(maxRemoveIndvAtATime);
                        // The cache holds plain ints, and each one becomes both a request element
                        // and a result id.
                        MoveFromListToListItemsWithLock(_casheRemoveIndv, parameters, maxRemoveIndvAtATime);

                        // Copy tested parameter values to group structures
                        foreach (int param in parameters)
                        {
                            // The id itself is the result id and also the table key, so an error
                            // entry naming that id marks exactly this result.
                            OperationResultDescription resultDescription = new OperationResultDescription(param, OperationResult.OK, string.Empty);
                            groupResults.Results.Add(resultDescription);
                            // A repeated id in one batch makes Add throw before the service is
                            // called, and the results already added are marked failed.
                            conversionTable.Add(param, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        _service.UserToken = _userToken;
                        // The batch's id list goes out directly as the request array.
                        delete_individual_address_book_account_informationResponse res = _service.delete_individual_address_book_account_information(parameters.ToArray());
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): res.result = {0}", res.result);
                        if (res.result != 0)
                        {
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // A nonzero code with no details fails every id in the batch.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): Exception caught:", ex);
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndv(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }

        /// <summary>
        /// Deletes queued contact ids from _casheRemoveIndvPersons in batches of up to
        /// maxRemoveContactsAtATime, sending each batch under INDV_ID.
        /// </summary>
        protected void SubmitCasheRemoveIndvPersons()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): casheRemoveIndvPersons.Count = {0}, maxRemoveContactsAtATime = {1}", _casheRemoveIndvPersons.Count, maxRemoveContactsAtATime);
            try
            {
                while (_casheRemoveIndvPersons.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): Cancelled");
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.DeleteIndvContact);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Get parameter values to submit
                        List<int> parameters = new List<int>(maxRemoveContactsAtATime);
                        // Ids leave the cache here, so a failed delete batch is reported but not
                        // queued again.
                        MoveFromListToListItemsWithLock(_casheRemoveIndvPersons, parameters, maxRemoveContactsAtATime);

                        // Copy tested parameter values to group structures
                        foreach (int param in parameters)
                        {
                            // Each id starts as OK and changes only if the response names it or
                            // the batch throws.
                            OperationResultDescription resultDescription = new OperationResultDescription(param, OperationResult.OK, string.Empty);
                            groupResults.Results.Add(resultDescription);
                            conversionTable.Add(param, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        _service.UserToken = _userToken;
                        // The delete is scoped by INDV_ID, the same id the contact edit submit
                        // uses.
                        delete_individual_personal_addressResponse res = _service.delete_individual_personal_address(parameters.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): res.result = {0}", res.result);
                        if (res.result != 0)
                        {
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // Throwing lets the shared catch apply one error to every contact
                                // in this batch.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): Exception caught:", ex);
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvPersons(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }
        /// <summary>
        /// Deletes queued group ids from _casheRemoveIndvGroups in batches of up to
        /// maxRemoveGroupsAtATime, sent under INDV_ID. This is the last of the six submit loops.
        /// </summary>
        protected void SubmitCasheRemoveIndvGroups()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): casheRemoveIndvGroups.Count = {0}, maxRemoveGroupsAtATime = {1}", _casheRemoveIndvGroups.Count, maxRemoveGroupsAtATime);
            try
            {
                while (_casheRemoveIndvGroups.Count > 0)
                {
                    // Cancel check
                    if (_cancelSubmit)
                    {
                        Log.Debug("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): Cancelled");
                        break;
                    }
                    // Create group results
                    GroupOperationResultDescription groupResults = new GroupOperationResultDescription(OperationType.DeleteIndvGroup);
                    // Create conversion table
                    Dictionary<int, OperationResultDescription> conversionTable = new Dictionary<int, OperationResultDescription>(maxAddGroupsAtATime);
                    try
                    {
                        // Get parameter values to submit
                        List<int> parameters = new List<int>(maxRemoveGroupsAtATime);
                        // Group removal has its own limit, separate from the contact and account
                        // removal limits.
                        MoveFromListToListItemsWithLock(_casheRemoveIndvGroups, parameters, maxRemoveGroupsAtATime);

                        // Copy tested parameter values to group structures
                        foreach (int param in parameters)
                        {
                            OperationResultDescription resultDescription = new OperationResultDescription(param, OperationResult.OK, "");
                            groupResults.Results.Add(resultDescription);
                            // The table is keyed by the raw id, matching the ids that error
                            // entries report back.
                            conversionTable.Add(param, resultDescription);
                        }

                        // Ask service for selected records
                        Relogin();
                        _service.UserToken = _userToken;
                        // Sends the group ids together with INDV_ID. A zero result leaves every
                        // group reported as OK.
                        delete_individual_group_addressResponse res = _service.delete_individual_group_address(parameters.ToArray(), INDV_ID);
                        Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): res.result = {0}", res.result);
                        if (res.result != 0)
                        {
                            Exception errorException = (res.result == RESULT_CODE_TYPE.BUSY) ? new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_system_is_busy")) : new IndvExceptions.IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                            if (res.error_information != null && res.error_information.Length > 0)
                            {
                                foreach (ADDRESS_ERROR_INFORMATION_ENTRY errorInfo in res.error_information)
                                {
                                    OperationResultDescription result;
                                    if (conversionTable.TryGetValue(errorInfo.name_information.id, out result))
                                    {
                                        result.SetException(errorException);
                                    }
                                }
                            }
                            else
                            {
                                // With no per-entry details, every group in the batch is failed.
                                throw errorException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): Exception caught:", ex);
                        Exception e = ConvertException(ex);
                        // Set all unset operation result exceptions
                        foreach (OperationResultDescription resultDescription in groupResults.Results)
                        {
                            resultDescription.SetException(e);
                        }
                    }
                    // Each removal batch is reported before the cancel flag is read again.
                    OnResultCompleted(groupResults);
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.SubmitCasheRemoveIndvGroups(): Exception caught:", ex);
                throw ConvertException(ex);
            }
        }
        
        /// <summary>
        /// Loads one individual's personal contacts and groups from the device, passing results to
        /// callBack, and clears the caches first when clr is true.
        /// </summary>
        public void LoadIndvPersonalDataViaCallBack(DeviceAddressBookIndividualController.OperationResultDelegate callBack,
                                                    int ID,
                                                    bool clr)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoadIndividualDataViaCallBack(): Started");
            // Cancel check
            _cancelSubmit = false;
            // The flag is reset just above, so a cancel left over from an earlier submit does not
            // stop this load. The clr flag decides whether the caches are cleared and is also
            // passed to both reads.
            if (clr)
                this.CleanIndvChaches();
            // A cancel raised while the caches were being cleared stops the load before any read.
            if (_cancelSubmit)
                return;
            // Read all records from device
            ReadAllIndvPersonalRecordsFromDevice(callBack, ID, clr);
            // Checked again between the two reads, so a cancel during the personal read skips the
            // group read.
            if (_cancelSubmit)
                return;
            // Groups are read after the personal records, with the same callBack, ID and clr.
            ReadAllIndvGroupRecordsFromDevice(callBack, ID, clr);
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoadIndvPersonalDataViaCallBack(): Finished");
        }
    }
}
