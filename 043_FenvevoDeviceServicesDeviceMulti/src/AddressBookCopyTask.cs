/*
 * Copies one source address book to a single destination, either by saving it to a file or by
 * pushing contacts, groups and one-touch keys to a device controller. Run is the thread entry
 * point; it takes a manager that carries the progress sender, checks the login, reinitializes and
 * optionally clears the destination, then copies contacts first, so their new ids are in
 * contactRemap before groups and one-touch keys are rewritten to point at them. Result-event
 * handlers are attached around each phase; they report each item's outcome, collect contacts the
 * device refused, and set the shared hasError flag. Run ends by reporting the outcome to the
 * manager and signalling finishEvent on every exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Services.AddressBook;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using System.Threading;
using System.Collections;
using Fenvevo.Device.Services.MultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// One task per destination; its fields hold the state that Run shares with the result-event
    /// handlers it attaches to the destination controller.
    /// </summary>
    class AddressBookCopyTask
    {
        /// <summary>
        /// Created unsignalled in the constructor and set in Run's finally block, so a waiter can
        /// block until Run returns, including after an early return or an exception.
        /// </summary>
        private ManualResetEvent finishEvent;
        /// <summary>
        /// In file mode destinationDeviceId is the target passed to SaveToFile, not a device id.
        /// </summary>
        private string originFilePath, destinationDeviceId;
        private MultiSetAddressBookController source;
        /// <summary>
        /// Chooses between saving to a file and copying to a device, and is also passed to the
        /// manager's ThreadFinished.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// When true, the destination address book is cleared before copying, unless the progress
        /// sender is already canceled.
        /// </summary>
        private bool clear;

        /// <summary>
        /// Display names keyed by source id, filled as records are read, so the handlers can label
        /// results; if a key is missing, the index number is shown instead. A duplicate id makes
        /// Add throw inside the per-item try, which logs it as an error.
        /// </summary>
        private Dictionary<int, string> namesContacts = new Dictionary<int, string>();
        private Dictionary<int, string> namesGroups = new Dictionary<int, string>();
        private Dictionary<int, string> namesOneTouchKeys = new Dictionary<int, string>();
        /// <summary>
        /// Source contact ids whose add threw or whose reported result failed; groups are filtered
        /// against this list before they are copied.
        /// </summary>
        private List<int> contactsThatWasnotSet = new List<int>();

        /// <summary>
        /// Maps source ids to the ids returned by the destination, for contacts and then for
        /// groups. Example: source contact 5 added as 12 gives map[5] = 12, so a group member 5
        /// becomes 12.
        /// </summary>
        private Dictionary<int, int> contactRemap;

        /// <summary>
        /// Captured from the manager at the start of Run; until then, the handlers return without
        /// doing anything.
        /// </summary>
        private IProgressSender progSender = null;

        /// <summary>
        /// Reset at the start of Run and set by Run's catch blocks and by failed results in the
        /// handlers; combined with success to decide the reported outcome.
        /// </summary>
        private bool hasError = false;


        

        /// <summary>
        /// Only stores the arguments and creates the unsignalled finish event; no device work
        /// happens here.
        /// </summary>
        public AddressBookCopyTask(string destinationDeviceId, MultiSetAddressBookController source, bool clear, bool isDeviceFile, string originFilePath)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            this.originFilePath = originFilePath;
            this.finishEvent = new ManualResetEvent(false);
        }

        public ManualResetEvent FinishEvent
        {
            get { return finishEvent; }
            set { finishEvent = value; }
        }

        /// <summary>
        /// Two fixed steps (after connecting and after the clear stage) plus one per contact and
        /// per group, plus one per one-touch key when the source supports them. Example: 10
        /// contacts, 3 groups and 4 supported keys give 2 + 10 + 3 + 4 = 19.
        /// </summary>
        internal int GetProgressCount()
        {
            int count = 2 + source.GetPersonalRecordsCount() + source.GetGroupRecordsCount();
            if (source.IsSupportOneTouchKey)
                count += source.GetOneTouchKeysCount();
            return count;
        }

        /// <summary>
        /// Expects o to be the AddressBookCopyTaskManager, which supplies the progress sender and
        /// receives the result through ThreadFinished.
        /// </summary>
        internal void Run(object o)
        {
            try
            {
                AddressBookCopyTaskManager mgr = o as AddressBookCopyTaskManager;

                IProgressSender progSender = mgr.progSender;
                this.progSender = progSender;


                // In device mode success turns true only once the destination controller is
                // created, so it stays false when the login check or controller creation fails.
                bool success = false;
                hasError = false;
                bool canceled = false;

                // Runs on the source before either mode reads it.
                source.CheckGroupsContacts();
                

                if (isDeviceFile)
                {
                    try
                    {
                        // Set before the save, so a failed save is reported through hasError and a
                        // CopySettingsException stored as the progress result.
                        success = true;
                        int allCount = GetProgressCount();
                        source.SaveToFile(destinationDeviceId, progSender);
                        // File mode has no per-item steps, so the full count from GetProgressCount
                        // is added in one step after the save.
                        progSender.IncrementProgress(allCount);
                    }
                    catch (Exception)
                    {
                        progSender.Result = new CopySettingsException();
                        hasError = true;
                    }

                }
                else
                {
                    IDeviceAddressBookController dest;

                    try
                    {
                        // If the login check fails, the manager is told the copy did not succeed,
                        // with the current cancel state, and Run returns; the finally block still
                        // sets finishEvent.
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progSender, destinationDeviceId, LoginLevel.User, "AddressBook"))
                        {
                            mgr.ThreadFinished(destinationDeviceId,false, progSender.IsCanceled, isDeviceFile);
                            return;
                        }

                        // An exception here, or from any later step not caught by an inner catch,
                        // goes to the outer catch, which reports msConnectDestAB as failed.
                        dest = AddressBookService.CreateControllerNoProgress(destinationDeviceId, null);
                        success = true;
                        // First of the two fixed progress steps counted in GetProgressCount.
                        progSender.IncrementProgress();
                        if (!progSender.IsCanceled)
                        {
                            try
                            {
                                // A failure while reinitializing is reported and flagged, but
                                // copying still goes on.
                                dest.ReInitialize();
                                if (dest.IsSupportOneTouchKey)
                                {
                                    dest.ReInitializeOneTouchKey();
                                }
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestinationAB", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                // Only messages from AddressBookControllerException are shown to
                                // the user; any other error shows "UnknownError", and its full
                                // text goes to the log.
                                string msg = ex is AddressBookControllerException ? ((AddressBookControllerException)ex).Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestinationAB", "Failed", msg, ProgressSenderIconList.error, false);
                                string log = "Unable to initialize destination address book controller, deviceID {0}, error{1}";
                                log = string.Format(log, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(log, ex);
                                hasError = true;
                            }
                        }
                        if (!progSender.IsCanceled && clear)
                        {
                            // The clear handler is attached only while ClearAddressBook runs and
                            // detached right after, so clear results are never labelled as added
                            // items.
                            dest.OperationResultEvent += this.OperationResultFunctionClearAB;
                            try
                            {
                                dest.ClearAddressBook();
                            }
                            catch (Exception ex)
                            {
                                string log = "Unable to clear address book, deviceID {0}, error{1}";
                                log = string.Format(log, destinationDeviceId, ex.Message);
                                // A thrown clear is logged and fails the copy, as a failed result
                                // reported through the event does.
                                CoperUtilites.WriteLog(log, ex);
                                hasError = true;
                            }
                            dest.OperationResultEvent -= this.OperationResultFunctionClearAB;
                        }

                        // Second fixed progress step; it is taken whether or not the clear ran.
                        progSender.IncrementProgress();

                        this.contactRemap = new Dictionary<int, int>();


                        // This handler stays attached through both the contact and the group
                        // Submit and uses the OperationType of each result to tell them apart.
                        dest.OperationResultEvent += this.OperationResultFunctionAddItem;
                        // Source records are indexed from 1, and the count is read again on each
                        // pass.
                        for (int i = 1; i <= source.GetPersonalRecordsCount(); i++)
                        {
                            if (progSender.IsCanceled)
                            {
                                // Cancellation in any of the three loops is recorded in canceled.
                                canceled = true;
                                break;
                            }

                            string resultTextKey = "msContactCopy";
                            resultTextKey = LocalizeManager.GetLocalized(resultTextKey);
                            PersonalAddressValue val = null;
                            try
                            {
                                // The table-of-contents entry supplies the id, and the full record
                                // is then fetched by that id.
                                val = source.GetPersonalTOCRecord(i);
                                val = source.GetPersonalRecord(val.Id);

                                resultTextKey = string.Format(resultTextKey, val.Id, val.DisplayName);

                                this.namesContacts.Add(val.Id, val.DisplayName);
                                // The source id is kept in IdOld on the value handed to the
                                // destination.
                                val.IdOld = val.Id;
                                int oldId = val.Id;
                                // An empty kana name is filled with the display name before the
                                // add.
                                if (string.IsNullOrEmpty(val.DisplayNameKana))
                                    val.DisplayNameKana = val.DisplayName;
                                // Contacts whose add throws get no map entry; they are listed in
                                // contactsThatWasnotSet, so groups drop them, and one-touch keys
                                // pointing at them get -1.
                                contactRemap[oldId] = dest.AddPersonalRecord(val);
                            }
                            catch (Exception ex)
                            {
                                string log = "Unable to add address book contact, deviceID {0}, contact index {1}, error{2}";
                                log = string.Format(log, destinationDeviceId, i, ex.Message);
                                CoperUtilites.WriteLog(log, ex);
                                hasError = true;
                                // If reading the table-of-contents entry threw, val is null and no
                                // id can be recorded.
                                if (val != null) this.contactsThatWasnotSet.Add(val.Id);
                            }

                            progSender.IncrementProgress();
                        }

                        try
                        {
                            // Contacts are submitted before the group loop; result events raised
                            // during this submit add refused contacts to contactsThatWasnotSet, so
                            // they are known before groups are filtered.
                            dest.Submit();
                        }
                        catch (Exception ex)
                        {
                            string log = "Unable to submit address book contacts, deviceID {0}, error {1}";
                            log = string.Format(log, destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(log, ex);
                            hasError = true;
                        }

                        for (int i = 1; i <= source.GetGroupRecordsCount(); i++)
                        {
                            if (progSender.IsCanceled)
                            {
                                canceled = true;
                                break;
                            }

                            string resultTextKey = "msGroupCopy";
                            resultTextKey = LocalizeManager.GetLocalized(resultTextKey);
                            try
                            {
                                GroupAddressValue val = source.GetGroupTOCRecord(i);
                                resultTextKey = string.Format(resultTextKey, val.Id, val.DisplayName);
                                // The name is recorded under the table-of-contents id before the
                                // full group record is fetched.
                                this.namesGroups.Add(val.Id, val.DisplayName);

                                val = source.GetGroupRecord(val.Id);

                                val.IdOld = val.Id;
                                int oldId = val.Id;
                                // Failed contacts are removed while members still hold source ids,
                                // and only then are the ids remapped; in the other order,
                                // destination ids would be checked against a list of source ids.
                                // Example: FAX members {5, 7}, contact 7 failed, map[5] = 12: {5,
                                // 7} becomes {5}, then {12}.
                                RemoveContactsThatNotSetFromGroup(val);
                                RemapGroup(val, this.contactRemap);

                                if (string.IsNullOrEmpty(val.DisplayNameKana))
                                    val.DisplayNameKana = val.DisplayName;
                                // The new group id goes into the same map, so a one-touch key that
                                // points at a group is also remapped.
                                contactRemap[oldId] = dest.AddGroupRecord(val);
                            }
                            catch (Exception ex)
                            {
                                string log = "Unable to add address book group, deviceID {0}, contact index {1}, error{2}";
                                log = string.Format(log, destinationDeviceId, i, ex.Message);
                                CoperUtilites.WriteLog(log, ex);
                                hasError = true;
                            }

                            progSender.IncrementProgress();
                        }

                        try
                        {
                            dest.Submit();
                        }
                        catch (Exception ex)
                        {
                            string log = "Unable to submit address book groups, deviceID {0}, error {1}";
                            log = string.Format(log, destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(log, ex);
                            hasError = true;
                        }

                        // Detached before the one-touch key phase, so key results reach only the
                        // one-touch key handler.
                        dest.OperationResultEvent -= this.OperationResultFunctionAddItem ;

                        if (dest.IsSupportOneTouchKey)
                        {
                            // Support flags are read once, before the loop, and decide which keys
                            // are skipped.
                            bool isIFaxSupported = dest.IsIFaxSupported();
                            bool isFaxSupported = dest.IsFaxSupported();

                            dest.OperationResultEvent += OperationResultFunctionAddOneTouchKeyItem;
                            for (int i = 1; i <= source.GetOneTouchKeysCount(); i++)
                            {
                                if (progSender.IsCanceled)
                                {
                                    canceled = true;
                                    break;
                                }

                                string resultTextKey = "msOneTouchKeyCopy";
                                resultTextKey = LocalizeManager.GetLocalized(resultTextKey);
                                try
                                {
                                    OneTouchKeyValue val = source.GetOneTouchKeyRecordByIndex(i);
                                    // FAX and IFAX keys are skipped when the destination does not
                                    // support them; a skipped key records no name and is not
                                    // added.
                                    if(val.AddressType == OneTouchAddressType.FAX && !isFaxSupported)
                                        continue;
                                    if(val.AddressType == OneTouchAddressType.IFAX && !isIFaxSupported)
                                        continue;

                                    resultTextKey = string.Format(resultTextKey, val.Id, val.DisplayName);
                                    this.namesOneTouchKeys.Add(val.Id, val.DisplayName);
                                    val.OldId = val.Id;
                                    // The key's AddressId is rewritten to the destination id, or
                                    // to -1 when it has no usable mapping.
                                    RemapOneTouchKey(val, this.contactRemap);

                                    dest.AddOneTouchKeyRecord(val);
                                }
                                catch (Exception ex)
                                {
                                    string log = "Unable to add one touch key, deviceID {0}, one touch key index {1}, error{2}";
                                    log = string.Format(log, destinationDeviceId, i, ex.Message);
                                    CoperUtilites.WriteLog(log, ex);
                                }
                            }

                            try
                            {
                                // Result events raised during this submit go to
                                // OperationResultFunctionAddOneTouchKeyItem, which reports each
                                // key and counts its progress.
                                dest.SubmitOneTouchKeys();
                            }
                            catch (Exception ex)
                            {
                                string log = "Unable to submit one touch keys, deviceID {0}, error {1}";
                                log = string.Format(log, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(log, ex);
                                hasError = true;
                            }

                            dest.OperationResultEvent -= OperationResultFunctionAddOneTouchKeyItem;

                        }

                    }
                    catch (Exception ex)
                    {
                        string msg = ex is AddressBookControllerException ? ((AddressBookControllerException)ex).Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msConnectDestAB", "Failed", msg, ProgressSenderIconList.error, false);
                        string log = "Unable to create address book controller, deviceID {0}, error{1}";
                        log = string.Format(log, destinationDeviceId, ex.Message);
                        CoperUtilites.WriteLog(log, ex);
                        hasError = true;
                    }
                }

                // Reported as a success only if the destination was reached and nothing set
                // hasError; cancellation is passed on separately.
                mgr.ThreadFinished(destinationDeviceId, success && !hasError , canceled, isDeviceFile);
            }
            finally
            {
                // Runs on every exit, including the early return after a failed login, so waiters
                // on finishEvent are always released.
                finishEvent.Set();
            }
        }

        /// <summary>
        /// Raised by the destination controller with a batch of results. When canceled, it asks the
        /// controller to cancel the submit but still reports the batch it was given; each result
        /// entry advances progress once.
        /// </summary>
        void OperationResultFunctionAddItem(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (this.progSender == null)
                return;

            if (this.progSender.IsCanceled)
                sender.CancelSubmit();

            // The localized text is formatted with the result index and the matching name.
            string resultTextKey = result.OperationType == OperationType.EditPersonalAddress ? "msContactCopy" : "msGroupCopy";
            resultTextKey = LocalizeManager.GetLocalized(resultTextKey);

            foreach (OperationResultDescription res in result.Results)
            {
                string name = "";
                if (result.OperationType == OperationType.EditPersonalAddress)
                {
                    // res.Index is used as the source contact id, the same key namesContacts uses.
                    if (res.Result != OperationResult.Success)
                        contactsThatWasnotSet.Add(res.Index);
                    if (!this.namesContacts.TryGetValue(res.Index, out name))
                        name = res.Index.ToString();
                }
                else
                {
                    if (!this.namesGroups.TryGetValue(res.Index, out name))
                        name = res.Index.ToString();
                }

                string result_type_text = string.Format(resultTextKey, res.Index, name);
                if (res.Result != OperationResult.Success)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, result_type_text, "Failed", res.Message, ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, result_type_text, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                }

                this.progSender.IncrementProgress();
            }
        }

        /// <summary>
        /// Reports only the first result entry, because both branches break. Example: a batch of
        /// three results gives one msClearAb message, taken from the first.
        /// </summary>
        void OperationResultFunctionClearAB(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (this.progSender == null)
                return;

            if (this.progSender.IsCanceled)
                sender.CancelSubmit();

            foreach (OperationResultDescription res in result.Results)
            {


                if (res.Result != OperationResult.Success)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, "msClearAb", "Failed", res.Message, ProgressSenderIconList.error, false);
                    break;
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, "msClearAb", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    break;
                }


            }
        }

        /// <summary>
        /// Writes the mapped ids back into the arrays taken from the five member properties; ids
        /// that have no map entry stay unchanged.
        /// </summary>
        static void RemapGroup(GroupAddressValue group, IDictionary<int, int> map)
        {
            int[][] jsArr = new int[5][] { group.IdFAX, group.IdFTP, group.IdIFax, group.IdMail, group.IdSMB };
            foreach (int[] arr in jsArr)
                for (int i = 0; i < arr.Length; i++)
                    if (map.ContainsKey(arr[i]))
                        arr[i] = map[arr[i]];
        }

        /// <summary>
        /// Copies each member array into a list, removes the failed contact ids, and assigns new
        /// arrays back to the group.
        /// </summary>
        private void RemoveContactsThatNotSetFromGroup(GroupAddressValue group)
        {
            List<int>[] jsArr = new List<int>[5] { new List<int>(group.IdFAX), 
                                                   new List<int>(group.IdFTP), 
                                                   new List<int>(group.IdIFax), 
                                                   new List<int>(group.IdMail), 
                                                   new List<int>(group.IdSMB) 
                                                 };
            foreach (List<int> arr in jsArr)
                for (int i = arr.Count - 1; i >= 0; i--)
                    if (contactsThatWasnotSet.Contains(arr[i]))
                        arr.RemoveAt(i);
            group.IdFAX = jsArr[0].ToArray();
            group.IdFTP = jsArr[1].ToArray();
            group.IdIFax = jsArr[2].ToArray();
            group.IdMail = jsArr[3].ToArray();
            group.IdSMB = jsArr[4].ToArray();
        }

        /// <summary>
        /// Walks the group table of contents and then the personal one, removing the record found
        /// at each index i.
        /// </summary>
        static void ClearAll(IDeviceAddressBookController controller)
        {
            for (int i = 1; i <= controller.GetGroupRecordsCount(); i++)
            {
                GroupAddressValue val = controller.GetGroupTOCRecord(i);
                controller.RemoveGroupRecord(val.Id);
            }
            for (int i = 1; i <= controller.GetPersonalRecordsCount(); i++)
            {
                PersonalAddressValue val = controller.GetPersonalTOCRecord(i);
                controller.RemovePersonalRecord(val.Id);
            }
        }

        /// <summary>
        /// Same flow as the item handler, but names are looked up only for EditOneTouchKey results;
        /// any other result is formatted with an empty name.
        /// </summary>
        void OperationResultFunctionAddOneTouchKeyItem(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSender == null)
                return;

            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }

            string resultTextKey = "msOneTouchKeyCopy";
            resultTextKey = LocalizeManager.GetLocalized(resultTextKey);

            foreach (OperationResultDescription res in result.Results)
            {
                string name = "";
                if (result.OperationType == OperationType.EditOneTouchKey)
                {
                    if (!namesOneTouchKeys.TryGetValue(res.Index, out name))
                    {
                        name = res.Index.ToString();
                    }
                }

                string result_type_text = string.Format(resultTextKey, res.Index, name);
                if (res.Result != OperationResult.Success)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, result_type_text, "Failed", res.Message, ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, result_type_text, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                }

                this.progSender.IncrementProgress();
            }
        }

        /// <summary>
        /// Example: an AddressId of 5 with map[5] = 12 becomes 12; an AddressId with no entry, such
        /// as a contact whose add threw, or one mapped to -1, becomes -1.
        /// </summary>
        void RemapOneTouchKey(OneTouchKeyValue oneTouchKey, System.Collections.Generic.Dictionary<int, int> map)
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
        /// Same pattern as the address book clear handler, reporting msClearOTK from the first
        /// result entry only.
        /// </summary>
        void OperationResultFunctionClearOTK(IDeviceAddressBookController sender, GroupOperationResultDescription result)
        {
            if (this.progSender == null)
                return;

            if (this.progSender.IsCanceled)
                sender.CancelSubmit();

            foreach (OperationResultDescription res in result.Results)
            {

                if (res.Result != OperationResult.Success)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, "msClearOTK", "Failed", res.Message, ProgressSenderIconList.error, false);
                    break;
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(this.progSender, destinationDeviceId, "msClearOTK", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    break;
                }


            }
        }
    }
}
