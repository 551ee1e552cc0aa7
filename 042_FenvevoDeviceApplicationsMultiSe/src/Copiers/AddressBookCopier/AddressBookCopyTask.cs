/*
 * Copies one source address book, held in a MultiSetAddressBookController, to one destination:
 * either it saves the book to a file or it pushes it to a device through an
 * IDeviceAddressBookController. Run drives the whole copy. It checks admin login, connects to and
 * re-initializes the destination, and clears it if asked. It then adds contacts, then groups, then
 * one-touch keys, and submits after each kind. Added contacts and groups record an old-to-new id
 * pair in contactRemap, so groups and one-touch keys added later point at destination ids.
 * Failures raised as exceptions and failures reported through the OperationResultEvent handlers
 * all set hasError, and the outcome goes back through the manager's ThreadFinished.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
    class AddressBookCopyTask
    {
        #region Private methods

        /// <summary>
        /// Identifies the destination device. When isDeviceFile is true, the value is passed to
        /// source.SaveToFile instead of being used to connect to a device.
        /// </summary>
        string destinationDeviceId;
        MultiSetAddressBookController source;

        public readonly bool isDeviceFile;

        /// <summary>
        /// When true, Run empties the destination address book before adding any records.
        /// </summary>
        bool clear;
        /// <summary>
        /// Maps each source contact or group Id to the id that the destination's Add call returned.
        /// Group member lists and one-touch key targets are rewritten through it, and Run creates a
        /// fresh map for each device copy.
        /// </summary>
        Dictionary<int, int> contactRemap;
        /// <summary>
        /// Copied from the manager in Run so the result handlers can report progress and check for
        /// cancellation. Each handler returns at once while this is still null.
        /// </summary>
        IProgressSender progSender;

        /// <summary>
        /// Display names keyed by source Id, filled as items are copied, so the handlers can label
        /// their results. An Id with no entry here is labelled with the number itself.
        /// </summary>
        Dictionary<int, string> namesContacts = new Dictionary<int, string>();
        Dictionary<int, string> namesGroups = new Dictionary<int, string>();
        Dictionary<int, string> namesOneTouchKeys = new Dictionary<int, string>();

        /// <summary>
        /// Source contact Ids that failed to copy, either because the Add call threw or because a
        /// LOAD_PERSONAL result failed. These Ids are removed from groups before the groups are
        /// copied.
        /// </summary>
        List<int> contactsThatWasnotSet = new List<int>();

        /// <summary>
        /// Set by Run and by each result handler on any failure, then combined with success to give
        /// the final outcome.
        /// </summary>
        bool hasError = false;

        public AddressBookCopyTask(string destinationDeviceId, MultiSetAddressBookController source, bool clear, bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
        }

        /// <summary>
        /// Total number of progress steps: one for connecting, one for the clear step, one per
        /// contact and group, and one per one-touch key when the source supports them. For example,
        /// 10 contacts, 3 groups and no one-touch keys give 2 + 10 + 3 = 15.
        /// </summary>
        internal int GetProgressCount()
        {
            int retVal = 2 + this.source.GetPersonalRecordsCount() + this.source.GetGroupRecordsCount();
            if (this.source.IsSupportOneTouchKey)
            {
                retVal += this.source.GetOneTouchKeysCount();
            }
            return retVal;
        }

        /// <summary>
        /// o must be the AddressBookCopyTaskManager that owns this task. Its progSender is used for
        /// all reporting, and its ThreadFinished receives the device id, the overall success, the
        /// cancellation flag and the file flag before Run returns.
        /// </summary>
        internal void Run(object o)
        {
            AddressBookCopyTaskManager caller = o as AddressBookCopyTaskManager;

            IProgressSender progSender = caller.progSender;
            this.progSender = progSender;
            bool success = false;
            hasError = false;
            bool isCanceled = false;

            this.source.CheckGroupsContacts();

            // File target: success is set before the save, so a SaveToFile exception counts as
            // failure only through hasError.
            if (this.isDeviceFile)
            {
                try
                {
                    success = true;
                    this.source.SaveToFile(this.destinationDeviceId, progSender);
                }
                catch (Exception) { hasError = true; }
            }
            else
            {
                IDeviceAddressBookController destinationController;
                string respMsg;
                Exception ex;

                // Any exception in the device branch that no inner catch handles ends up in the
                // outer catch, where it is reported as msConnectDestAB.
                try
                {
                    // If admin login to the destination fails, the task reports failure at once
                    // and writes nothing.
                    if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progSender, this.destinationDeviceId,
                                GuiCheckLogin.LoginLevel.Admin))
                    {
                        caller.ThreadFinished(this.destinationDeviceId, false, progSender.IsCanceled, isDeviceFile);
                        return;
                    }
                    
                    destinationController = AddressBookCopier.CreateControllerNoProgress(
                        this.destinationDeviceId, null);

                    CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                     "connectingToDevice", "Success", String.Empty,
                    ProgressSenderIconList.successfully, false);

                    // success only records that the destination was reached; failures of single
                    // items are carried by hasError.
                    success = true;
                    progSender.IncrementProgress();


                    if (!progSender.IsCanceled)
                    {
                        // A failed re-initialization is reported and logged, but the copy still
                        // goes on.
                        try
                        {
                            destinationController.ReInitialize();
                            if (destinationController.IsSupportOneTouchKey)
                            {
                                destinationController.ReInitializeOneTouchKey();
                            }
                            CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                                "msInitializeDestinationAB", "Success", String.Empty,
                                ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception exc)
                        {
                            ex = exc;
                            respMsg = exc is AddressBookControllerException ? exc.Message : "UnknownError";

                            CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                                "msInitializeDestinationAB", "Failed", respMsg,
                                ProgressSenderIconList.error, false);

                            respMsg = "Unable to initialize destination address book controller, deviceID {0}, error{1}";
                            respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(respMsg, ex);
                            hasError = true;
                        }
                    }

                    // The clear handler is attached only around the ClearAddressBook call.
                    // Removing it with a newly created delegate works because delegates compare
                    // equal by target and method.
                    if (!progSender.IsCanceled && this.clear)
                    {
                        destinationController.OperationResultEvent +=
                            new OperationResultDelegate(OperationResultFunctionClearAB);
                        try
                        {
                            destinationController.ClearAddressBook();
                        }
                        catch (Exception exc)
                        {
                            ex = exc;
                            hasError = true;
                            respMsg = "Unable to clear address book, deviceID {0}, error{1}";
                            respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(respMsg, ex);
                        }
                         destinationController.OperationResultEvent -=
                             new OperationResultDelegate(OperationResultFunctionClearAB);
                    }
                    // Counts the clear step whether or not clearing was asked for, which matches
                    // the two fixed steps in GetProgressCount.
                    progSender.IncrementProgress();

                    this.contactRemap = new Dictionary<int, int>();

                    // One handler serves both contact and group results and tells them apart by
                    // OperationType.
                    destinationController.OperationResultEvent +=
                        new OperationResultDelegate(OperationResultFunctionAddItem);

                    // Records are read by 1-based table-of-contents index, and
                    // GetPersonalRecordsCount is read again on every pass.
                    for (int i = 1; !(i > this.source.GetPersonalRecordsCount()); i++)
                    {
                        if (progSender.IsCanceled)
                        {
                            isCanceled = true;
                            break;
                        }
                        respMsg = "msContactCopy";
                        respMsg = LocalizeManager.GetLocalized(respMsg);

                        PersonalAddressValue contact = null;
                        try
                        {
                            // The table-of-contents entry only supplies the Id; the full record is
                            // then loaded by that Id.
                            contact = this.source.GetPersonalTOCRecord(i);
                            contact = this.source.GetPersonalRecord(contact.Id);
                            respMsg = String.Format(respMsg, contact.Id, contact.DisplayName);
                            // Dictionary.Add throws on a repeated Id, so a second contact with the
                            // same Id is treated as a failed copy.
                            this.namesContacts.Add(contact.Id, contact.DisplayName);
                            contact.IdOld = contact.Id;
                            int oldId = contact.Id;
                            // An empty kana name falls back to the display name.
                            if (String.IsNullOrEmpty(contact.DisplayNameKana)) contact.DisplayNameKana = contact.DisplayName;
                            // The returned id becomes the remap target. For example, source
                            // contact 5 added as 12 stores 5 -> 12.
                            this.contactRemap[oldId] = destinationController.AddPersonalRecord(contact);
                        }
                        catch (Exception exc)
                        {
                            ex = exc;
                            hasError = true;
                            // contact stays null only when the table-of-contents read threw. In
                            // every other case its Id is recorded so that it is left out of later
                            // groups.
                            if (contact != null) this.contactsThatWasnotSet.Add(contact.Id);
                            CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                                respMsg, "Failed", exc is AddressBookControllerException ? exc.Message : "UnknownError",
                                ProgressSenderIconList.error, false);
                            // A failed item still advances progress, so the total from
                            // GetProgressCount can be reached.
                            progSender.IncrementProgress();
                            respMsg = "Unable to add address book contact, deviceID {0}, contact index {1}, error{2}";
                            respMsg = String.Format(respMsg, this.destinationDeviceId, i, ex.Message);
                            CoperUtilites.WriteLog(respMsg, ex);
                        }
                    }

                    // Contacts are submitted as a batch before the group loop, which depends on
                    // contactRemap and on the failed-contact list.
                    try
                    {
                        destinationController.Submit();
                    }
                    catch (Exception exc)
                    {
                        ex = exc;
                        hasError = true;
                        respMsg = "Unable to submit address book contacts, deviceID {0}, error {1}";
                        respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                        CoperUtilites.WriteLog(respMsg, ex);
                    }

                    for (int i = 1; !(i > this.source.GetGroupRecordsCount()); i++)
                    {
                        if (progSender.IsCanceled)
                        {
                            isCanceled = true;
                            break;
                        }
                        respMsg = "msGroupCopy";
                        respMsg = LocalizeManager.GetLocalized(respMsg);

                        try
                        {
                            GroupAddressValue group = this.source.GetGroupTOCRecord(i);
                            respMsg = String.Format(respMsg, group.Id, group.DisplayName);
                            // The name is recorded from the table-of-contents entry before the
                            // full group record is loaded.
                            this.namesGroups.Add(group.Id, group.DisplayName);
                            group = this.source.GetGroupRecord(group.Id);
                            group.IdOld = group.Id;
                            int oldId = group.Id;

                            // The order matters here. Failed contacts are removed while the member
                            // lists still hold source Ids, and only then are the remaining Ids
                            // translated to destination ids.
                            this.RemoveContactsThatNotSetFromGroup(group);
                            RemapGroup(group, this.contactRemap);
                            if (String.IsNullOrEmpty(group.DisplayNameKana)) group.DisplayNameKana = group.DisplayName;
                            // Groups go into the same map as contacts, so a one-touch key that
                            // points at a group is remapped as well.
                            this.contactRemap[oldId] = destinationController.AddGroupRecord(group);
                        }
                        catch (Exception exc)
                        {
                            ex = exc;
                            hasError = true;
                            CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                                respMsg, "Failed", exc is AddressBookControllerException ? exc.Message : "UnknownError",
                                ProgressSenderIconList.error, false);
                            progSender.IncrementProgress();
                            respMsg = "Unable to add address book group, deviceID {0}, contact index {1}, error{2}";
                            respMsg = String.Format(respMsg, this.destinationDeviceId, i, ex.Message);
                            CoperUtilites.WriteLog(respMsg, ex);
                        }
                    }

                    try
                    {
                        destinationController.Submit();
                    }
                    catch (Exception exc)
                    {
                        ex = exc;
                        hasError = true;
                        respMsg = "Unable to submit address book groups, deviceID {0}, error {1}";
                        respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                        CoperUtilites.WriteLog(respMsg, ex);
                    }

                    // The contact and group handler is detached before one-touch keys are added,
                    // so one-touch key results reach only their own handler.
                    destinationController.OperationResultEvent -=
                        new OperationResultDelegate(OperationResultFunctionAddItem);

                    // One-touch keys are copied only when the destination supports them.
                    if (destinationController.IsSupportOneTouchKey)
                    {
                        destinationController.OperationResultEvent +=
                            new OperationResultDelegate(OperationResultFunctionAddOneTouchKeyItem);

                        for (int i = 1; !(i > this.source.GetOneTouchKeysCount()); i++)
                        {
                            if (progSender.IsCanceled)
                            {
                                isCanceled = true;
                                break;
                            }
                            respMsg = "msOneTouchKeyCopy";
                            respMsg = LocalizeManager.GetLocalized(respMsg);
                            try
                            {
                                // Keys are fetched directly by 1-based index, with no separate
                                // table-of-contents step.
                                OneTouchKeyValue oneTouchKey = this.source.GetOneTouchKeyRecordByIndex(i);
                                respMsg = String.Format(respMsg, oneTouchKey.Id, oneTouchKey.DisplayName);
                                this.namesOneTouchKeys.Add(oneTouchKey.Id, oneTouchKey.DisplayName);

                                oneTouchKey.OldId = oneTouchKey.Id;

                                // AddressId becomes the destination id of the copied contact or
                                // group, or -1 when that target was not copied.
                                this.RemapOneTouchKey(oneTouchKey, this.contactRemap);

                                destinationController.AddOneTouchKeyRecord(oneTouchKey);
                            }
                            catch (Exception exc)
                            {
                                // A key that fails here is logged and the loop moves on to the
                                // next key.
                                ex = exc;
                                respMsg = "Unable to add one touch key, deviceID {0}, one touch key index {1}, error{2}";
                                respMsg = String.Format(respMsg, this.destinationDeviceId, i, ex.Message);
                                CoperUtilites.WriteLog(respMsg, ex);
                            }
                        }

                        try
                        {
                            destinationController.SubmitOneTouchKeys();
                        }
                        catch (Exception exc)
                        {
                            ex = exc;
                            hasError = true;
                            respMsg = "Unable to submit one touch keys, deviceID {0}, error {1}";
                            respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(respMsg, ex);
                        }

                        destinationController.OperationResultEvent -=
                            new OperationResultDelegate(OperationResultFunctionAddOneTouchKeyItem);
                    }
                }
                catch (Exception exc)
                {
                    // Reached when login checking, controller creation or any step that no inner
                    // catch handles throws.
                    ex = exc;
                    hasError = true;
                    respMsg = ex is AddressBookControllerException ? exc.Message : "UnknownError";

                    CoperUtilites.AddExtendedMessage(progSender, this.destinationDeviceId,
                        "msConnectDestAB", "Failed", respMsg,
                        ProgressSenderIconList.error, false);

                    respMsg = "Unable to create address book controller, deviceID {0}, error{1}";
                    respMsg = String.Format(respMsg, this.destinationDeviceId, ex.Message);
                    CoperUtilites.WriteLog(respMsg, ex);
                }

            }

            // The result is true only when the destination was reached and no error occurred
            // anywhere. For example, a device that connected but rejected one contact reports
            // false.
            caller.ThreadFinished(this.destinationDeviceId, success && (!hasError), isCanceled, isDeviceFile);
        }

        /// <summary>
        /// Handles batch results for contacts and groups. Each result produces one message and one
        /// progress step, and each failed contact result is also added to contactsThatWasnotSet. If
        /// the user has canceled, the pending submit is canceled first, but the results already
        /// received are still reported.
        /// </summary>
        private void OperationResultFunctionAddItem(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (this.progSender == null) return;
            if (this.progSender.IsCanceled)
                sender.CancelSubmit();

            // The localized format takes the result index and the object name as its two
            // arguments.
            string messageFormat = result.OperationType == OperationType.LOAD_PERSONAL ?
                "msContactCopy" : "msGroupCopy";
            messageFormat = LocalizeManager.GetLocalized(messageFormat);

            string objName;
            string text;

            foreach (OperationResultDescription results in result.Results)
            {
                objName = String.Empty;
                
                if (result.OperationType == OperationType.LOAD_PERSONAL)
                {
                    if (results.Result != OperationResult.SUCCESS)
                        this.contactsThatWasnotSet.Add(results.Index);

                    // Falls back to the index itself when no name was recorded; for example, index
                    // 42 is labelled "42".
                    if (!this.namesContacts.TryGetValue(results.Index, out objName))
                        objName = results.Index.ToString();
                }
                else
                {
                    if (!this.namesGroups.TryGetValue(results.Index, out objName))
                        objName = results.Index.ToString();
                }

                text = String.Format(messageFormat, results.Index, objName);

                if (results.Result != OperationResult.SUCCESS)
                {
                    hasError = true;

                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       text, "Failed", results.Message,
                       ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       text, "Success", String.Empty,
                       ProgressSenderIconList.successfully, false);
                }

                this.progSender.IncrementProgress();
            }
        }

        /// <summary>
        /// Reports the clear outcome from the first entry of the batch only; the break stops the
        /// loop after one message.
        /// </summary>
        private void OperationResultFunctionClearAB(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (this.progSender == null) return;
            if (this.progSender.IsCanceled) 
                sender.CancelSubmit();   

            foreach (OperationResultDescription results in result.Results)
            {
                if (results.Result != OperationResult.SUCCESS)
                {
                    hasError = true;

                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       "msClearAb", "Failed", results.Message,
                       ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       "msClearAb", "Success", String.Empty,
                       ProgressSenderIconList.successfully, false);
                }
                break;
            }

        }

        /// <summary>
        /// Rewrites each of the five member-id arrays in place, leaving any id with no entry in map
        /// unchanged. For example, IdMail {3, 9} with map {3: 21} becomes {21, 9}.
        /// </summary>
        private static void RemapGroup(GroupAddressValue group, IDictionary<int, int> map)
        {
            int[][] lists = new int[][] { group.IdFAX, group.IdFTP, group.IdIFax, group.IdMail, group.IdSMB };
            int[] list;
            int j;
            foreach (int[] ii in lists)
            {
                list = ii;
                for (j = 0; j < list.Length; j++)
                {
                    if (map.ContainsKey(list[j]))
                        list[j] = map[list[j]];
                }
            }

        }
        /// <summary>
        /// Copies the five member lists, drops every Id found in contactsThatWasnotSet, and assigns
        /// new arrays back to the group.
        /// </summary>
        private void RemoveContactsThatNotSetFromGroup(GroupAddressValue group)
        {
            List<int>[] lists = new List<int>[] { new List<int>(group.IdFAX),
                new List<int>(group.IdFTP), 
                new List<int>(group.IdIFax), 
                new List<int>(group.IdMail), 
                new List<int>(group.IdSMB) }; 

            List<int> list;

            int i;

            foreach (List<int> ii in lists)
            {
                list = ii;
                // Walks backwards so that RemoveAt does not shift entries that are still to be
                // checked. For example, {4, 7, 4} with 4 not set becomes {7}.
                for (i = list.Count - 1; !(i < 0); i--)
                {
                    if (this.contactsThatWasnotSet.Contains(list[i]))
                        list.RemoveAt(i);
                }

            }

            group.IdFAX = lists[0].ToArray();
            group.IdFTP = lists[1].ToArray();
            group.IdIFax = lists[2].ToArray();
            group.IdMail = lists[3].ToArray();
            group.IdSMB = lists[4].ToArray();
        }

        /// <summary>
        /// Walks groups first and then contacts by table-of-contents index, removing by Id each
        /// entry it reads.
        /// </summary>
        private static void ClearAll(IDeviceAddressBookController controller)
        {
            for (int i = 1; !(i > controller.GetGroupRecordsCount()); i++)
            {
                GroupAddressValue group = controller.GetGroupTOCRecord(i);
                controller.RemoveGroupRecord(group.Id);
            }

            for (int i = 1; !(i > controller.GetPersonalRecordsCount()); i++)
            {
                PersonalAddressValue contact = controller.GetPersonalTOCRecord(i);
                controller.RemovePersonalRecord(contact.Id);
            }
        }

        /// <summary>
        /// Reports each one-touch key result with its name, one progress step per result, and
        /// cancels the pending submit if the user has canceled.
        /// </summary>
        private void OperationResultFunctionAddOneTouchKeyItem(IDeviceAddressBookController sender,
            GroupOperationResultDescription result)
        {
            if (this.progSender == null) return;
            if (this.progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }

            string messageFormat = "msOneTouchKeyCopy";
            messageFormat = LocalizeManager.GetLocalized(messageFormat);

            string objName;
            string text;

            foreach (OperationResultDescription results in result.Results)
            {
                objName = String.Empty;

                // Names are looked up only for LOAD_ONE_TOUCH_KEY results; results of any other
                // kind get an empty name.
                if (result.OperationType == OperationType.LOAD_ONE_TOUCH_KEY)
                {
                    if (!this.namesOneTouchKeys.TryGetValue(results.Index, out objName))
                    {
                        objName = results.Index.ToString();
                    }
                }

                text = String.Format(messageFormat, results.Index, objName);

                if (results.Result != OperationResult.SUCCESS)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       text, "Failed", results.Message,
                       ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                       text, "Success", String.Empty,
                       ProgressSenderIconList.successfully, false);
                }

                this.progSender.IncrementProgress();
            }
        }


        /// <summary>
        /// A key whose AddressId has no entry in the map, or maps to -1, gets -1. For example, with
        /// {5: 12}, AddressId 5 becomes 12 and AddressId 7 becomes -1.
        /// </summary>
        private void RemapOneTouchKey(OneTouchKeyValue oneTouchKey, Dictionary<int, int> map)
        {
            if (map.ContainsKey(oneTouchKey.AddressId) && map[oneTouchKey.AddressId] != -1)
            {
                oneTouchKey.AddressId = map[oneTouchKey.AddressId];
            }
            else
            {
                oneTouchKey.AddressId = -1;
            }

        }

        /// <summary>
        /// Works like OperationResultFunctionClearAB but reports under msClearOTK, again using only
        /// the first result.
        /// </summary>
        private void OperationResultFunctionClearOTK(IDeviceAddressBookController sender,
            GroupOperationResultDescription result)
        {
            if (this.progSender == null) return;
            if (this.progSender.IsCanceled)
                sender.CancelSubmit();

            foreach (OperationResultDescription results in result.Results)
            {
                if (results.Result != OperationResult.SUCCESS)
                {
                    this.hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                      "msClearOTK", "Failed", results.Message,
                      ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, this.destinationDeviceId,
                      "msClearOTK", "Success", String.Empty,
                     ProgressSenderIconList.successfully, false);
                }

                break;
            }

        }

        #endregion
    }
}
