/*
 * Copies one source individual address book either into a file or onto one destination device,
 * running as a thread-pool work item that the manager starts. In file mode the whole book is saved
 * in one call and progress jumps by the full count. In device mode the destination controller is
 * reinitialized and optionally cleared, then filled in stages: top-level records first, then, for
 * each record that survived, its contacts, groups and one-touch keys, each stage closed by a
 * Submit. Batch results come back through OperationResultEvent handlers, each attached only around
 * the stage it serves; they post per-item messages, advance progress, set hasError and prune the
 * ID lists that later stages read. Run ends by calling the manager's ThreadFinished and, in a
 * finally block, setting finishEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using  Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// One instance per destination. The fields hold per-run state shared between Run and the
    /// result handlers that the destination controller raises for batches of operation results.
    /// </summary>
    class IndvAddressBookCopyTask
    {
        /// <summary>
        /// Chooses the branch in Run: true saves to a file, with destinationDeviceId passed to
        /// SaveToFile as the target; false copies onto the device.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// Source contact IDs whose add failed in the current record's contact batch; reset for
        /// each record ID and read when that record's groups are built.
        /// </summary>
        private List<int> contactsThatWasnotSet = new List<int>();
        private bool clear;
        /// <summary>
        /// Maps each source IndvID to the value AddIndividualRecord returned for it on the
        /// destination.
        /// </summary>
        private Dictionary<int, int> IABRemap;
        private Dictionary<int, int> contactRemap;
        private string destinationDeviceId;
        private ManualResetEvent finishEvent;
        private bool hasError;
        /// <summary>
        /// These maps hold ID to display name so the result handlers can name items in their
        /// messages, falling back to the number itself.
        /// </summary>
        private Dictionary<int, string> namesIAB = new Dictionary<int, string>();
        private Dictionary<int, string> namesContacts = new Dictionary<int, string>();
        private Dictionary<int, string> namesGroups = new Dictionary<int, string>();
        private Dictionary<int, string> namesOneTouchKeys = new Dictionary<int, string>();
        private string originFilePath;
        private IProgressSender progSender;
        private MultiSetIndvAddressBookController source;
        /// <summary>
        /// Source IndvIDs of queued top-level records. The add handler removes failed ones, and the
        /// list then drives the per-record contact, group and key stages.
        /// </summary>
        private List<int> INDV_IDs = new List<int>();

        #region constructor

        /// <summary>
        /// finishEvent starts unsignaled; the manager's Copy replaces it with its own event before
        /// queuing Run.
        /// </summary>
        public IndvAddressBookCopyTask(string destinationDeviceId, MultiSetIndvAddressBookController source, bool clear, bool isDeviceFile, string originFilePath)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            this.originFilePath = originFilePath;
            finishEvent = new ManualResetEvent(false);
        }

        #endregion //constructor

        #region public

        public ManualResetEvent FinishEvent
        {
            get { return finishEvent; }
            set { finishEvent = value; }
        }

        #endregion
        #region internal

        /// <summary>
        /// Total progress steps for one copy: 2 fixed steps plus every top-level record, contact
        /// and group, plus one-touch keys when supported, counted with -1 where the per-record loop
        /// passes a record ID. Example: 3 records, 10 contacts, 2 groups and 4 keys give 2 + 3 + 10
        /// + 2 + 4 = 21.
        /// </summary>
        internal int GetProgressCount()
        {
            int count = 2 +
                        source.GetIndvRecordsCount() +
                        source.GetIndvPersonalRecordsCount() +
                        source.GetIndvGroupRecordsCount();
            if (source.IsSupportOneTouchKey)
            {
                count += source.GetOneTouchKeysCount(-1);
            }
            return count;
        }

        /// <summary>
        /// o must be the IndvAddressBookCopyTaskManager passed as ThreadPool state. Its progress
        /// sender is cached in a field because the event handlers read it from there.
        /// </summary>
        internal void Run(object o)
        {
            try
            {
                IndvAddressBookCopyTaskManager manager = o as IndvAddressBookCopyTaskManager;
                IProgressSender progSender = manager.progSender;
                this.progSender = progSender;
                bool success = false;
                hasError = false;
                bool isCanceled = false;
                source.CheckGroupsContacts();
                bool allowToCopy = true;
                //Do to save departmental addres book in the folder
                if (isDeviceFile)
                {
                    try
                    {
                        // success is set before the save, so when the save throws it stays true,
                        // and hasError is what turns the final report into a failure.
                        success = true;
                        int count = GetProgressCount();
                        source.SaveToFile(destinationDeviceId, progSender);    
                        // The file path advances progress by the whole GetProgressCount sum in one
                        // step after the save returns.
                        progSender.IncrementProgress(count);
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        hasError = true;
                        progSender.Result = new CopySettingsException();
                        progSender.Result = new CopySettingsException();

                    }
                    catch (Exception)
                    {
                        progSender.Result = new CopySettingsException();
                        hasError = true;
                    }
                }
                //Do to save departmental addres book in the device
                else
                {
                    try
                    {
                        // Requires an admin-level login on the destination. On refusal the task
                        // reports failure to the manager itself and returns; the finally block
                        // still signals finishEvent.
                        allowToCopy = CoperUtilites.CheckLoginWithStandardDeviceColumns(progSender, destinationDeviceId, GuiCheckLogin.LoginLevel.Admin, "IndividualAddressBook");

                        if (allowToCopy == false)
                        {
                            //signal finishEvent (that all operations are done)
                            manager.ThreadFinished(destinationDeviceId, false, progSender.IsCanceled, isDeviceFile);
                            return;
                        }
                        // Any exception from here on that the inner try blocks do not catch lands
                        // in the outer catch, which posts a connection failure and sets hasError.
                        Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController destionationController = IndvAddressBookService.CreateControllerNoProgress(destinationDeviceId, null);
                        success = true;
                        progSender.IncrementProgress();
                        // Initialization is skipped once the user has canceled. If it fails,
                        // hasError is set but the copy still goes on.
                        if (!progSender.IsCanceled)
                        {
                            try
                            {
                                destionationController.ReInitialize();

                                if (destionationController.IsSupportOneTouchKey)
                                {
                                    destionationController.ReInitializeOneTouchKey();
                                }
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestIAB", "Success", String.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                string message = ex is IndvAddressBookControllerException ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msInitializeDestIAB", "Failed", message, ProgressSenderIconList.error, false);
                                CoperUtilites.WriteLog(String.Format("Unable to initialize destination departmental address book controller, deviceID {0}, error{1}", destinationDeviceId, ex.Message), ex);
                                hasError = true;
                            }
                        }
                        //here we remove all IAB from the device
                        if (!progSender.IsCanceled && clear)
                        {
                            // The clear handler is attached only for ClearAddressBook and detached
                            // afterwards, so its messages never mix with the add handlers'
                            // results. A thrown clear is only logged.
                            destionationController.OperationResultEvent += OperationResultFunctionClearAB;
                            try
                            {
                                destionationController.ClearAddressBook();
                            }
                            catch (Exception ex)
                            {
                                CoperUtilites.WriteLog(String.Format("Unable to clear departmental address book, deviceID {0}, error{1}", destinationDeviceId, ex.Message), ex);
                            }
                            destionationController.OperationResultEvent -= OperationResultFunctionClearAB;
                        }
                        progSender.IncrementProgress();
                        // The remap maps and the ID list are rebuilt on every run so that no IDs
                        // carry over from an earlier run.
                        IABRemap = new Dictionary<int, int>();
                        contactRemap = new Dictionary<int, int>();
                        INDV_IDs = new List<int>();
                        destionationController.OperationResultEvent += OperationResultFunctionAddIAB;
                        //In the first cycle, depart.AB (main fields: name, e-mail) (from source) are added in tasks
                        for (int i = 1; i <= source.GetIndvRecordsCount(); i++)
                        {
                            if (progSender.IsCanceled)
                            {
                                isCanceled = true;
                                break;
                            }
                            string msg = "msIABCopy";
                            msg = LocalizeManager.GetLocalized(msg);
                            try
                            {
                                IndvAddressValue currentRecord = source.GetIndvTOCRecord(i);
                                currentRecord = source.GetIndvMainRecord(currentRecord.IndvID);
                                msg = String.Format(msg, currentRecord.IndvID, currentRecord.DisplayName);
                                // Dictionary.Add throws on a repeated IndvID; the catch then skips
                                // that record, so it never reaches INDV_IDs.
                                this.namesIAB.Add(currentRecord.IndvID, currentRecord.DisplayName);
                                currentRecord.IdOld = currentRecord.IndvID;
                                int oldIndvID = currentRecord.IndvID;
                                INDV_IDs.Add(currentRecord.IndvID);
                                //depart.AB (main fields: name, e-mail) (from source) are being set into copy in device (getting id)
                                IABRemap[oldIndvID] = destionationController.AddIndividualRecord(currentRecord);
                            }
                            catch (Exception ex)
                            {
                                CoperUtilites.WriteLog(String.Format("Unable to add departmental address book, deviceID {0}, contact index {1}, error{2}", destinationDeviceId, i, ex.Message), ex);
                            }
                            progSender.IncrementProgress();
                        }
                        //End of Cycle, departmental book are added in the device
                        try
                        {
                            // A throw from Submit is only logged. The per-record outcome comes
                            // through OperationResultFunctionAddIAB, which is detached right
                            // after.
                            destionationController.Submit();
                        }
                        catch (Exception ex)
                        {
                            CoperUtilites.WriteLog(String.Format("Unable to submit departmental address books, deviceID {0}, error {1}", destinationDeviceId, ex.Message), ex);
                        }
                        destionationController.OperationResultEvent -= OperationResultFunctionAddIAB;

                        if (INDV_IDs != null)
                        {
                            // Each record gets its own contact, group and key stages. The failure
                            // list and name maps are reset for each ID, so a contact that failed
                            // in one record does not strip group members from another.
                            foreach (int indv_ID in INDV_IDs)
                            {
                                contactsThatWasnotSet = new System.Collections.Generic.List<int>();
                                namesContacts = new Dictionary<int, string>();
                                namesOneTouchKeys = new Dictionary<int, string>();
                                // Contacts and groups share one handler, which tells their batches
                                // apart by OperationType.
                                destionationController.OperationResultEvent += OperationResultFunctionAddItem;
                                //Contacts, Groups, OTK are being added in the current record
                                for (int i = 1; i <= source.GetIndvPersonalRecordsCountbyID(indv_ID); i++)
                                {
                                    if (progSender.IsCanceled)
                                    {
                                        isCanceled = true;
                                        break;
                                    }
                                    try
                                    {
                                        IndvPersonalAddressValue currentRecord = source.GetIndvPersonalTOCRecord(i, indv_ID);
                                        currentRecord = source.GetIndvPersonalRecord(currentRecord.Id, indv_ID);
                                        namesContacts.Add(currentRecord.Id, currentRecord.DisplayName);
                                        currentRecord.IdOld = currentRecord.Id;
                                        int id = currentRecord.Id;
                                        // An empty DisplayNameKana is filled from DisplayName
                                        // before the add; the same applies to groups below.
                                        if (String.IsNullOrEmpty(currentRecord.DisplayNameKana))
                                        {
                                            currentRecord.DisplayNameKana = currentRecord.DisplayName;
                                        }

                                        destionationController.AddIndvPersonalRecord(currentRecord);
                                    }
                                    catch (Exception ex)
                                    {
                                        CoperUtilites.WriteLog(String.Format("Unable to add {3} departmental address book contact, deviceID {0}, contact index {1}, error{2}", destinationDeviceId, i, ex.Message, indv_ID), ex);
                                    }
                                    progSender.IncrementProgress();

                                }
                                // This Submit has to finish before the group loop starts, because
                                // its failures fill contactsThatWasnotSet, which the loop reads.
                                try
                                {
                                    destionationController.Submit();
                                }
                                catch (Exception ex)
                                {
                                    string message = String.Format("Unable to submit departmental address book contacts in {2}, deviceID {0}, error {1}", destinationDeviceId, ex.Message, indv_ID);
                                    CoperUtilites.WriteLog(message, ex);
                                }
                                //фикс, чтобы контакты, которые не были загружены в устройство, не попали в группы
                                //был глюк - IAB создавались без почтового ящика и потом обламывалась группа
                                for (int i = 1; i <= source.GetIndvGroupRecordsCountbyID(indv_ID); i++)
                                {
                                    if (progSender.IsCanceled)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        IndvGroupAddressValue currentRecord = source.GetIndvGroupTOCRecord(i, indv_ID);
                                        currentRecord = source.GetIndvGroupRecord(currentRecord.Id, indv_ID);
                                        currentRecord.IdOld = currentRecord.Id;
                                        int id = currentRecord.Id;
                                        // Drops contact IDs that failed in this record's contact
                                        // batch from all five member lists before the group is
                                        // added.
                                        RemoveContactsThatNotSetFromGroup(currentRecord);

                                        if (String.IsNullOrEmpty(currentRecord.DisplayNameKana))
                                        {
                                            currentRecord.DisplayNameKana = currentRecord.DisplayName;
                                        }

                                        destionationController.AddIndvGroupRecord(currentRecord);
                                    }
                                    catch (Exception ex)
                                    {
                                        CoperUtilites.WriteLog(String.Format("Unable to add {3} departmental address book group, deviceID {0}, contact index {1}, error{2}", destinationDeviceId, i, ex.Message, indv_ID), ex);
                                    }
                                    progSender.IncrementProgress();
                                }
                                try
                                {
                                    destionationController.Submit();
                                }
                                catch (Exception ex)
                                {
                                    string message = String.Format("Unable to submit departmental address book groups in {2}, deviceID {0}, error {1}", destinationDeviceId, ex.Message, indv_ID);
                                    CoperUtilites.WriteLog(message, ex);
                                }
                                destionationController.OperationResultEvent -= OperationResultFunctionAddItem;
                                if (destionationController.IsSupportOneTouchKey)
                                {
                                    bool fax = destionationController.IsIFaxSupported();
                                    bool ifax = destionationController.IsFaxSupported();
                                    destionationController.OperationResultEvent += OperationResultFunctionAddOneTouchKeyItem;
                                    // Keys are read by 1-based index for this record. A key of
                                    // type IFAX or FAX is skipped when the destination does not
                                    // support that type. This loop does not advance progress
                                    // itself; the key handler does so for each result.
                                    for (int i = 1; i <= source.GetOneTouchKeysCount(indv_ID); i++)
                                    {
                                        if (progSender.IsCanceled)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            IndvOneTouchKeyValue currentRecord = source.GetOneTouchKeyRecordByIndex(i, indv_ID);
                                            if (currentRecord.AddressType == OneTouchAddressType.IFAX && !fax)
                                                continue;
                                            if (currentRecord.AddressType == OneTouchAddressType.FAX && !ifax)
                                                continue;

                                            // A repeated key Id makes Dictionary.Add throw; the
                                            // catch logs it and the key is not added.
                                            namesOneTouchKeys.Add(currentRecord.Id, currentRecord.DisplayName);
                                            currentRecord.OldId = currentRecord.Id;
                                            destionationController.AddOneTouchKeyRecord(currentRecord);

                                        }
                                        catch (Exception ex)
                                        {
                                            CoperUtilites.WriteLog(String.Format("Unable to add one touch key, deviceID {0}, one touch key index {1}, error{2}", destinationDeviceId, i, ex.Message), ex);
                                        }

                                    }
                                    try
                                    {
                                        destionationController.SubmitOneTouchKeys();
                                    }
                                    catch (Exception ex)
                                    {
                                        CoperUtilites.WriteLog(String.Format("Unable to submit one touch keys, deviceID {0}, error {1}", destinationDeviceId, ex.Message), ex);
                                    }
                                    destionationController.OperationResultEvent -= OperationResultFunctionAddOneTouchKeyItem;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = ex is IndvAddressBookControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msConnectDestAB", "Failed", message, ProgressSenderIconList.error, false);
                        CoperUtilites.WriteLog(String.Format("Unable to create departmental address book controller, deviceID {0}, error{1}", destinationDeviceId, ex.Message), ex);
                        hasError = true;
                    }
                }
                //signal finishEvent (that all operations are done)
                manager.ThreadFinished(destinationDeviceId, success && !hasError, isCanceled, isDeviceFile);
            }
            finally
            {
                // Set in finally so that the manager's wait for all events is released even when
                // Run throws.
                finishEvent.Set();
            }
        }

        #endregion
        #region remap

        /// <summary>
        /// Rewrites each of the group's five member arrays in place; IDs missing from the map stay
        /// as they are. Example: IdMail {4, 7} with map {4→12} becomes {12, 7}.
        /// </summary>
        static void RemapGroup(IndvGroupAddressValue group, IDictionary<int, int> map)
        {
            int[][] listForMapping = new int[][] { group.IdFAX, group.IdFTP, group.IdIFax, group.IdMail, group.IdSMB };

            foreach (int[] sourceIds in listForMapping)
            {
                for (int j = 0; j < sourceIds.Length; j++)
                {
                    if (map.ContainsKey(sourceIds[j]))
                    {
                        sourceIds[j] = map[sourceIds[j]];
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Handles results of the top-level record Submit. If the user has canceled, it asks the
        /// controller to cancel the submit but still reports this batch. For other operation types
        /// operStr stays empty, so the formatted message text is empty.
        /// </summary>
        void OperationResultFunctionAddIAB(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            string operStr = "";
            if (progSender == null)
                return;
            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }
            if (result.OperationType == OperationType.AddIndv)//ininitial str, depends on operation, if on AddIAB, result - for IAB
            {
                operStr = "msIABCopy";
                operStr = LocalizeManager.GetLocalized(operStr);
            }
            //for each element in group of results
            foreach (OperationResultDescription r in result.Results)
            {
                string name = "";
                //name for AddIAB, index if there is no name
                if (result.OperationType == OperationType.AddIndv)
                {
                    // r.Index is looked up as a source IndvID in namesIAB; if it is absent, the
                    // number itself is shown.
                    if (!namesIAB.TryGetValue(r.Index, out name))
                    {
                        name = r.Index.ToString();
                    }
                }
                string str = string.Format(operStr, r.Index, name);
                if (r.Result != OperationResult.OK)
                {
                    hasError = true;
                    // A failed record is removed from INDV_IDs, so its contacts, groups and keys
                    // are never attempted.
                    INDV_IDs.Remove(r.Index);
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, str, "Failed", r.Message, ProgressSenderIconList.error, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, str, "Success", String.Empty, ProgressSenderIconList.successfully, false);
                }
                // Progress advances once per result, on top of the once-per-index step in the
                // record loop.
                progSender.IncrementProgress();
            }
        }
        /// <summary>
        /// Handles contact and group batch results. Only failures get a message; successes only
        /// advance progress.
        /// </summary>
        void OperationResultFunctionAddItem(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSender == null)
                return;
            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }
            string operStr = result.OperationType == OperationType.AddIndvContact ? "msContactCopy" : "msGroupCopy";
            operStr = LocalizeManager.GetLocalized(operStr);
            foreach (OperationResultDescription r in result.Results)
            {
                string name = "";
                if (result.OperationType == OperationType.AddIndvContact)
                {
                    if (r.Result != OperationResult.OK)
                    {
                        // Failed contact indexes are recorded so RemoveContactsThatNotSetFromGroup
                        // drops them from this record's groups.
                        contactsThatWasnotSet.Add(r.Index);
                    }
                    if (!namesContacts.TryGetValue(r.Index, out name))
                    {
                        name = r.Index.ToString();
                    }
                }
                else
                {
                    // Group names fall back to the index when namesGroups has no entry.
                    if (!namesGroups.TryGetValue(r.Index, out name))
                    {
                        name = r.Index.ToString();
                    }
                }
                string str = string.Format(operStr, r.Index, name);
                if (r.Result != OperationResult.OK)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, str, "Failed", r.Message, ProgressSenderIconList.error, false);
                }
                progSender.IncrementProgress();
            }
        }
        /// <summary>
        /// Handles one-touch key batch results. Names are looked up only for AddIndvOneTouchKey
        /// results; otherwise name stays empty. Only failures get a message, and every result
        /// advances progress.
        /// </summary>
        void OperationResultFunctionAddOneTouchKeyItem(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSender == null)
                return;
            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }
            string operStr = "msOneTouchKeyCopy";

            operStr = LocalizeManager.GetLocalized(operStr);
            foreach (OperationResultDescription r in result.Results)
            {
                string name = "";
                if (result.OperationType == OperationType.AddIndvOneTouchKey)
                {
                    if (!namesOneTouchKeys.TryGetValue(r.Index, out name))
                    {
                        name = r.Index.ToString();
                    }
                }
                string str = string.Format(operStr, r.Index, name);
                if (r.Result != OperationResult.OK)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, str, "Failed", r.Message, ProgressSenderIconList.error, false);
                }
                progSender.IncrementProgress();
            }
        }
        /// <summary>
        /// Reports only the first result of the batch: both branches break, so each batch gives
        /// exactly one Success or Failed message, and an empty batch gives none.
        /// </summary>
        void OperationResultFunctionClearAB(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSender == null)
                return;
            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }
            foreach (OperationResultDescription r in result.Results)
            {
                if (r.Result != OperationResult.OK)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msClearIAB", "Failed", r.Message, ProgressSenderIconList.error, false);
                    break;
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msClearIAB", "Success", String.Empty, ProgressSenderIconList.successfully, false);
                    break;
                }
            }
        }
        /// <summary>
        /// Same first-result-only reporting as the clear handler, for one-touch key clearing, under
        /// the msClearOTK key.
        /// </summary>
        void OperationResultFunctionClearOTK(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSender == null)
                return;
            if (progSender.IsCanceled)
            {
                sender.CancelSubmit();
            }
            foreach (OperationResultDescription r in result.Results)
            {
                if (r.Result != OperationResult.OK)
                {
                    hasError = true;
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msClearOTK", "Failed", r.Message, ProgressSenderIconList.error, false);
                    break;
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId, "msClearOTK", "Success", String.Empty, ProgressSenderIconList.successfully, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces AddressId with its mapped value, or with -1 when it is unmapped or mapped to
        /// -1. Example: AddressId 5 with map {5→9} becomes 9; with {5→-1} or no entry it becomes
        /// -1.
        /// </summary>
        private void RemapOneTouchKey(IndvOneTouchKeyValue oneTouchKey, Dictionary<int, int> map)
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
        /// Copies each member array into a list, removes failed contact IDs walking backwards so
        /// that RemoveAt does not shift unvisited items, and writes new arrays back in the same
        /// order. Example: IdFAX {3, 5, 8} with failed {5} becomes {3, 8}.
        /// </summary>
        private void RemoveContactsThatNotSetFromGroup(IndvGroupAddressValue group)
        {
            List<int>[] groupContactsIndexWithNumbers = new List<int>[] { new List<int>(group.IdFAX), new List<int>(group.IdFTP), new List<int>(group.IdIFax), new List<int>(group.IdMail), new List<int>(group.IdSMB) };
            foreach (List<int> contacts in groupContactsIndexWithNumbers)
            {
                for (int i = contacts.Count - 1; i >= 0; i--)
                {
                    if (contactsThatWasnotSet.Contains(contacts[i]))
                    {
                        contacts.RemoveAt(i);
                    }
                }
            }
            group.IdFAX = groupContactsIndexWithNumbers[0].ToArray();
            group.IdFTP = groupContactsIndexWithNumbers[1].ToArray();
            group.IdIFax = groupContactsIndexWithNumbers[2].ToArray();
            group.IdMail = groupContactsIndexWithNumbers[3].ToArray();
            group.IdSMB = groupContactsIndexWithNumbers[4].ToArray();
        }

    }
}
