/*
 * Displays and edits the one-touch keys of one individual address book entry, chosen by the ID
 * given at construction, by driving the address book controller and pushing the results into a
 * view. Loading runs on a thread-pool thread, while add, edit and delete run with a progress
 * sender and parameters handed in by the caller. Each operation enters the shared sync object,
 * disables the toolbar and subscribes a result handler to the controller's OperationResultEvent
 * for as long as it runs. Afterwards it re-enables the toolbar and reloads the list. The handlers
 * report back through fields that the running operation sets and clears: the progress senders, the
 * counters and the result flag.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using System.Windows.Forms;
using System.Threading;
using log4net;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// implements the ui interface for one touchkeys
    /// </summary>
    public class OneTouchKeyUIController
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Progress sender of the add or edit that is running. It is set at the start and cleared
        /// in finally, so HandleEditOperationResult ignores results that arrive at any other time.
        /// </summary>
        IProgressSender progressEditItems = null;
        /// <summary>
        /// Outcome flag for add and edit. It is set true at the start and cleared by any non-OK
        /// result in HandleEditOperationResult or by an exception, and it decides whether the
        /// progress dialog closes.
        /// </summary>
        bool resultEditOneTouchKey;
        private readonly IOneToucKeysView view;
        private readonly IDeviceIndvAddressBookController controller;
        /// <summary>
        /// Entered by the loader and by each add, edit and delete, and exited in their finally
        /// blocks.
        /// </summary>
        private readonly UILoaderSyncObject loaderSyncObject;
        private AddressBookModel _model;
        /// <summary>
        /// Number of one-touch keys shown so far in the current load. It is reset to 0 before each
        /// load and used as the progress position.
        /// </summary>
        private int loadedCount = 0;
        private int oneTouchKeysCount;

        /// <summary>
        /// Delete counterparts of the fields above. The sender is non-null only while
        /// DeleteOneTouchKeyItem runs, and HandleDeleteOperationResult tallies the two counters.
        /// </summary>
        IProgressSender progressDeleteItems = null;
        int errorsDeleteItems;
        int doneDeleteItems;

        private int _indvID;
        private int _personCount;
        private int _groupCount;

        public OneTouchKeyUIController(IDeviceIndvAddressBookController controller, IOneToucKeysView view, int indvID)
        {
            _indvID = indvID;
            this.view = view;
            this.controller = controller;
            // The model is fetched once here, and LoadAllOneTouchKeys later reads its group and
            // personal address counts.
            _model = controller.GetModel();
            loaderSyncObject = new UILoaderSyncObject();
        }


        /// <summary>
        /// loads all cached one touckeys and displays them
        /// </summary>
        public void DisplayOneTouchKeys()
        {
            //load all contacts
            ThreadPool.QueueUserWorkItem(LoadAllOneTouchKeys);
        }


        /// <summary>
        /// Expects parameters[0] to be a List&lt;int&gt; of one-touch key IDs. Any other type
        /// throws an InvalidCastException into the outer catch, which leaves the dialog open. Each
        /// ID is removed from the controller and from the view, and the changes are then submitted
        /// once.
        /// </summary>
        public void DeleteOneTouchKeyItem(IProgressSender progressSender, object[] parameters)
        {
            try
            {
                // Copies the thread's culture into its UI culture, so culture-based lookups on
                // this worker thread use the same culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                loaderSyncObject.Enter();
                view.EnableToolBar(false);

                // Reset before the handler is subscribed, because the handler increments them for
                // each result reported during this delete.
                errorsDeleteItems = 0;
                doneDeleteItems = 0;
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("otk_delete_onetouchkeys"));
                progressDeleteItems = progressSender;
                //register callback event
                controller.OperationResultEvent +=
                    new OperationResultDelegate(HandleDeleteOperationResult);

                List<int> items = (List<int>)parameters[0];
                progressSender.SetProgressType(ProgressBarStyle.Blocks);
                progressSender.SetProgressMaximum(items.Count);
                foreach (int id in items)
                {
                    // Cancelling stops further removals, but IDs already removed are still
                    // submitted below.
                    if (progressSender.IsCanceled)
                    {
                        break;
                    }

                    controller.RemoveOneTouchKeyRecord(id,_indvID);
                    //update view
                    this.view.DeleteOneTouchKey(id);
                }
                try
                {
                    // A controller exception from the submit is only logged, so the completion
                    // check below still runs.
                    controller.SubmitOneTouchKeys();
                }
                catch (IndvAddressBookControllerException ex)
                {
                    log.Debug("OneTouchKeyUIController.DeleteOneTouchKeyItem exception was caught ", ex);
                }
                // The dialog closes only when every item got an OK result. Example: 3 IDs with 3
                // OK results close it. Two OK results and 1 error, or a cancel after 2 items,
                // leave done at 2 and keep the dialog open with its messages.
                if ((doneDeleteItems == items.Count) && (errorsDeleteItems == 0))
                {
                    progressSender.CloseProgress();
                }
                else
                {
                    progressSender.ThreadFinished();
                }
            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKeyUIController.DeleteOneTouchKeyItem exception was caught ", ex);
                progressSender.ThreadFinished();
            }
            finally
            {
                //unregister callback event
                controller.OperationResultEvent -=
                    new OperationResultDelegate(HandleDeleteOperationResult);
              
                loaderSyncObject.Exit();
                progressDeleteItems = null;
            }
            // Runs after both success and failure. It re-enables the toolbar and queues a fresh
            // load so the list reflects the current state.
            view.EnableToolBar(true);
            DisplayOneTouchKeys();
        }
        /// <summary>
        /// Expects parameters[0] to be an IndvOneTouchKeyValue. It adds and submits the key in one
        /// step, and HandleEditOperationResult reports per-item errors into the same progress
        /// sender.
        /// </summary>
        public void AddOneTouchKeyItem(IProgressSender progressSender, object[] parameters)
        {
            try
            {

                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                loaderSyncObject.Enter();
                view.EnableToolBar(false); 

                // Must be set before subscribing, so that a failure reported by the handler is not
                // overwritten afterwards.
                resultEditOneTouchKey = true;
                //register callback event
                controller.OperationResultEvent +=
                    new OperationResultDelegate(HandleEditOperationResult);
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));
                // A wrong parameter type gives null here and the add is attempted with null,
                // ending in the catch, which clears the result.
                IndvOneTouchKeyValue editedOTK = parameters[0] as IndvOneTouchKeyValue;
                progressEditItems = progressSender;
                    
                controller.AddOneTouchKeyRecord(editedOTK);
                controller.SubmitOneTouchKeys();


            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKeyUIController.EditOneTouchKeyItem exception was caught ", ex);
                resultEditOneTouchKey = false;
                progressSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            }
            finally
            {
                //unregister callback event
                controller.OperationResultEvent -=
                    new OperationResultDelegate(HandleEditOperationResult);
                loaderSyncObject.Exit();
                progressEditItems = null;

            }
            // An exception caught above clears resultEditOneTouchKey, so the dialog stays open.
            if (resultEditOneTouchKey == true)
                progressSender.CloseProgress();
            else
                progressSender.ThreadFinished();
            view.EnableToolBar(true);
            DisplayOneTouchKeys();
        }
        /// <summary>
        /// Same flow as AddOneTouchKeyItem but changes an existing record. Both methods share
        /// progressEditItems, resultEditOneTouchKey and the edit handler.
        /// </summary>
        public void EditOneTouchKeyItem(IProgressSender progressSender, object[] parameters)
        {
            try
            {

                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                loaderSyncObject.Enter();
                view.EnableToolBar(false); 

                resultEditOneTouchKey = true;
                //register callback event
                controller.OperationResultEvent +=
                    new OperationResultDelegate(HandleEditOperationResult);
                progressSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));
                IndvOneTouchKeyValue editedOTK = parameters[0] as IndvOneTouchKeyValue;
                progressEditItems = progressSender;

                controller.EditOneTouchKeyRecord(editedOTK);
                controller.SubmitOneTouchKeys();



            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKeyUIController.EditOneTouchKeyItem exception was caught ", ex);
                resultEditOneTouchKey = false;
                progressSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            }
            finally
            {
                //unregister callback event
                controller.OperationResultEvent -=
                    new OperationResultDelegate(HandleEditOperationResult);
                loaderSyncObject.Exit();
                progressEditItems = null;

            }
            // True only if no exception occurred and the handler saw no non-OK result.
            if (resultEditOneTouchKey == true)
                progressSender.CloseProgress();
            else
                progressSender.ThreadFinished();
            view.EnableToolBar(true);
            DisplayOneTouchKeys();
        }

        /// <summary>
        /// method for displaying the contacts 
        /// </summary>
        /// <param name="parameter"></param>
        private void LoadAllOneTouchKeys(object parameter)
        {
            // Runs on a thread-pool thread queued by DisplayOneTouchKeys. The toolbar stays
            // disabled for the whole load and is re-enabled at the end, even if a step throws.
            log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys was started");
            view.EnableToolBar(false);
            // this ugly hack is needed because displayGroups is called directly after applying tabAB
            // and the device ip in tabAB is selected/unselected only after the tabAB is loaded
            Thread.Sleep(500);
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Held while the view is cleared and the load is started, so the load does not
                // overlap an add, edit or delete.
                loaderSyncObject.Enter();

                //clear view
                view.ClearOneTouchKeys();

                // prepare UI
                view.Progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);

                view.Progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);

                //get the number of current contacts in the
                //cache file
                log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys getting cashed contacts count");
                int cachedGroupCount = controller.GetIndvGroupRecordsCountbyID(_indvID);
                int cachedPersonCount = controller.GetIndvPersonalRecordsCountbyID(_indvID);
                // Cache total for this entry. Example: 5 cached groups and 45 persons give 50,
                // which is compared with the model's group plus personal count.
                int cachedCount = cachedGroupCount + cachedPersonCount;
                //get the number of current conatcts in the device
                log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys getting device contacts count");
                int deviceGroupCount = _model.CountGroupAddress;
                int devicePersonCount = _model.CountPersonalAddress;
                //if counts are not match, refresh the cached data
                if ((deviceGroupCount + devicePersonCount) != cachedCount)
                {
                    log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys Refreshing Address Book");
                    // read all contacts from device asynchronously
                    controller.LoadIndvPersonalDataViaCallBack(null,_indvID,true);
                   
                }


                // The device's one-touch key count sets both the view's counter and the progress
                // maximum, and loadedCount counts up from 0 against it.
                oneTouchKeysCount = controller.GetIndvOneTouchKeysCountFromDevice(_indvID);
                view.SetOneTouchKeysCount(oneTouchKeysCount);
                log.Debug("OneTouchKeyUIController.LoadAllOneIndvTouchKeys oneTouchKeysCount = " + oneTouchKeysCount.ToString());

                loadedCount = 0;
                view.Progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                view.Progress.SetProgressMax(oneTouchKeysCount);
                view.Progress.SetProgressPosition(loadedCount);
                // read all one touch keys from device
                controller.LoadOneTouchKeyDataViaCallback(
                    new OperationResultDelegate(HandleLoadOperationResult),_indvID);

            }
            catch (Exception ex)
            {
                log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys exception was caught ", ex);
            }
            finally
            {
                // Exit is wrapped separately, so a failure there is only logged and the toolbar is
                // still re-enabled below.
                try
                {
                    loaderSyncObject.Exit();
                }
                catch (Exception ex)
                {
                    log.Debug("OneTouchKeyUIController.LoadAllIndvOneTouchKeys exception was caught ", ex);
                }
            }
            view.Progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
            view.EnableToolBar(true);
        }

        
        /// <summary>
        /// Receives load results. It ignores any operation other than Loading and any result whose
        /// Param is not an IndvOneTouchKeyValue.
        /// </summary>
        private void HandleLoadOperationResult(IDeviceIndvAddressBookController sender,
            GroupOperationResultDescription result)
        {
            // The try covers the whole loop, so an exception on one key is logged and the
            // remaining keys of that batch are not shown.
            try
            {
                if (result.OperationType != OperationType.Loading)
                    return;

                foreach (OperationResultDescription resultItem in result.Results)
                {
                    IndvOneTouchKeyValue oneTouchKey = resultItem.Param as IndvOneTouchKeyValue;
                    if (oneTouchKey != null)
             
                    {
                        loadedCount++;
                        // Each key's Detail is filled from its destination, looked up by address
                        // ID and type within this entry, before the view shows the key.
                        var destHandler = new DestinationHandler(controller);
                        var destination = destHandler.GetDestinationByAddressType(oneTouchKey.AddressId,
                            oneTouchKey.AddressType, _indvID);
                        oneTouchKey.Detail = destination.Detail;
                        view.ReloadOneTouchKey(oneTouchKey);
                        view.Progress.SetProgressPosition(loadedCount);
                    }

                }

            }
            catch (Exception ex)
            {
                log.Debug("IndvOneTouchKeyUIController.OperationResultDelegate exception was caught ", ex);
            }
        }
        /// <summary>
        /// Reports per-item delete results while a delete runs. Results that arrive outside a
        /// delete are ignored through the null check.
        /// </summary>
        private void HandleDeleteOperationResult(IDeviceIndvAddressBookController sender,
            GroupOperationResultDescription result)
        {
            if (progressDeleteItems == null)
                return;

            // A cancel requested in the dialog is passed on to the controller, but the results in
            // this batch are still counted.
            if (progressDeleteItems.IsCanceled)
            {
                sender.CancelSubmit();
            }

            foreach (OperationResultDescription resultItem in result.Results)
            {
                // Progress advances for both outcomes, so the bar reaches the item count even when
                // some items fail.
                if (resultItem.Result == OperationResult.OK)
                {
                    doneDeleteItems++;
                    this.progressDeleteItems.IncrementProgress();
                }
                else
                {
                    // Example: a failed group delete at index 3 uses the group template formatted
                    // with 3. That text is then wrapped, together with the item's message, in the
                    // error template.
                    string itemType = result.OperationType == OperationType.DeleteIndvGroup
                    ? "AbDeleteGroupTemplate"
                    : "AbDeletePersonTemplate";

                    itemType = string.Format(LocalizeManager.GetLocalized(itemType), resultItem.Index);

                    string deleteErrorTemplate = LocalizeManager.GetLocalized("AbDeleteErrorTemplate");

                    this.progressDeleteItems.SendMessage(
                        string.Format(deleteErrorTemplate,
                            itemType,
                            resultItem.Message),
                        ProgressSenderIconList.error);
                    errorsDeleteItems++;
                    this.progressDeleteItems.IncrementProgress();
                }

            }
        }
        /// <summary>
        /// Only failures are reported here. An OK result leaves the flag as the caller set it.
        /// </summary>
        private void HandleEditOperationResult(IDeviceIndvAddressBookController sender,
   GroupOperationResultDescription result)
        {
            if (progressEditItems == null)
                return;

            foreach (OperationResultDescription resultItem in result.Results)
            {
                if (resultItem.Result != OperationResult.OK)
                {
                    this.progressEditItems.SendMessage(resultItem.Message,
                    ProgressSenderIconList.error);
                    resultEditOneTouchKey = false;
                }
            }
        }
    }
}
