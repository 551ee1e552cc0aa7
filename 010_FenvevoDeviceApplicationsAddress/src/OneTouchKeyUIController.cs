/*
 * Loads one-touch key records from an address book controller into a view, and adds, edits or
 * deletes them while reporting to a progress sender. Add, edit, delete and load each take
 * loaderSyncObject, disable the view's toolbar, call the controller, then release the lock in a
 * finally block and re-enable the toolbar. Add, edit and delete also subscribe a result handler to
 * controller.OperationResultEvent for the duration of the call, and the handler writes into
 * counters or flags that the calling method reads afterwards. Each of those three ends by queueing
 * a fresh load, whose results arrive through a callback that fills the view one key at a time.
 */
using log4net;
using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.AddressBook.Gui;
using Fenvevo.Device.Applications.AddressBook.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using System.Threading;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBook
{
  public class OneTouchKeyUIController
  {
    private static ILog log = LogManager.GetLogger("fenvevo.log");

    /// <summary>
    /// Set only while an add or edit is running and nulled in its finally block, so
    /// HandleEditOperationResult ignores results that arrive outside that window.
    /// </summary>
    private IProgressSender progressEditItems = null;
    /// <summary>
    /// Decides whether add or edit closes the progress window (true) or finishes it with messages
    /// left visible (false).
    /// </summary>
    private bool resultEditOneTouchKey = false;

    IOneToucKeysView view = null;
    IDeviceAddressBookController controller = null;
    /// <summary>
    /// Shared by load, add, edit and delete; every Enter is paired with an Exit in a finally block.
    /// </summary>
    UILoaderSyncObject loaderSyncObject = null;
    /// <summary>
    /// Reset to 0 at the start of each load and raised once per key in HandleLoadOperationResult;
    /// it is the progress bar position.
    /// </summary>
    int loadedCount = 0;
    int oneTouchKeysCount = 0;

    /// <summary>
    /// Delete counters, zeroed per delete and filled by HandleDeleteOperationResult;
    /// progressDeleteItems is non-null only during a delete.
    /// </summary>
    private int errorsDeleteItems = 0;
    private int doneDeleteItems = 0;
    private IProgressSender progressDeleteItems = null;

    public OneTouchKeyUIController(IDeviceAddressBookController controller, IOneToucKeysView view)
    {
      this.view = view;
      this.controller = controller;
      loaderSyncObject = new UILoaderSyncObject();
    }

    /// <summary>
    /// Returns at once; the load runs on a thread-pool thread. Add, edit and delete call this at
    /// their end to refresh the view.
    /// </summary>
    public void DisplayOneTouchKeys()
    {
      System.Threading.ThreadPool.QueueUserWorkItem(this.LoadAllOneTouchKeys);
    }

    /// <summary>
    /// parameters[0] must be a List&lt;int&gt; of keys; any other type makes the cast throw, which
    /// the outer catch logs before finishing the progress.
    /// </summary>
    public void DeleteOneTouchKeyItem(Fenvevo.Device.Applications.CommonDeviceProperties.IProgressSender progressSender, object[] parameters)
    {
      try
      {
        // Copies the thread culture into the UI culture so the localized header texts below match
        // the user's culture.
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        progressSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
        loaderSyncObject.Enter();
        view.EnableToolBar.Invoke(false);
        errorsDeleteItems = 0;
        doneDeleteItems = 0;
        progressSender.SetHeaderText(LocalizeManager.GetLocalized("otk_delete_onetouchkeys"));
        progressDeleteItems = progressSender;
        // Subscribed before any removal so every result from the submit is counted by
        // HandleDeleteOperationResult.
        controller.OperationResultEvent += this.HandleDeleteOperationResult;
        List<int> toBeDeleted = (List<int>)parameters[0];

        progressSender.SetProgressType(ProgressBarStyle.Blocks);
        progressSender.SetProgressMaximum(toBeDeleted.Count);

        // A cancel stops further removals, but keys already removed in earlier passes are still
        // submitted.
        foreach (int key in toBeDeleted)
        {
          if (progressSender.IsCanceled)
          {
            break;
          }

          controller.RemoveOneTouchKeyRecord(key);
          view.DeleteOneTouchKey(key);
        }

        try
        {
          // An AddressBookControllerException here is only logged; the outcome is then judged from
          // the counters alone.
          controller.SubmitOneTouchKeys();
        }
        catch (AddressBookControllerException ex)
        {
          log.Debug("OneTouchKeyUIController.DeleteOneTouchKeyItem exception was caught ", ex);
        }
        // Example: 3 keys with 3 Done results closes the window; 2 Done plus 1 failure, or a
        // cancel after the first key (done = 1, not 3), calls ThreadFinished instead.
        if (doneDeleteItems == toBeDeleted.Count && errorsDeleteItems == 0)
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
        // Unsubscribing and nulling the sender here keeps later operations' results from being
        // counted into this delete.
        controller.OperationResultEvent -= this.HandleDeleteOperationResult;
        loaderSyncObject.Exit();
        this.progressDeleteItems = null;
      }

      // Runs after the finally block, so the toolbar comes back and a reload is queued even when
      // the delete threw.
      view.EnableToolBar.Invoke(true);
      this.DisplayOneTouchKeys();
    }

    /// <summary>
    /// parameters[0] is read with "as", so a value of another type reaches AddOneTouchKeyRecord as
    /// null.
    /// </summary>
    public void AddOneTouchKeyItem(Fenvevo.Device.Applications.CommonDeviceProperties.IProgressSender progressSender, object[] parameters)
    {
      try
      {
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        loaderSyncObject.Enter();
        view.EnableToolBar.Invoke(false);
        // Start as success; HandleEditOperationResult clears this flag when any result is not
        // Done. If an exception is thrown, the catch clears it too and the window stays open.
        resultEditOneTouchKey = true;
        controller.OperationResultEvent += this.HandleEditOperationResult;
        progressSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));
        OneTouchKeyValue oneTouchKey = parameters[0] as OneTouchKeyValue;
        this.progressEditItems = progressSender;
        controller.AddOneTouchKeyRecord(oneTouchKey);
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
        controller.OperationResultEvent -= this.HandleEditOperationResult;
        loaderSyncObject.Exit();
        this.progressEditItems = null;
      }

      // The flag now reflects both the handler's results and any exception caught above.
      if (resultEditOneTouchKey)
      {
        progressSender.CloseProgress();
      }
      else
      {
        progressSender.ThreadFinished();
      }

      view.EnableToolBar.Invoke(true);
      this.DisplayOneTouchKeys();
    }


    /// <summary>
    /// Same flow as AddOneTouchKeyItem, calling EditOneTouchKeyRecord instead.
    /// </summary>
    public void EditOneTouchKeyItem(Fenvevo.Device.Applications.CommonDeviceProperties.IProgressSender progressSender, object[] parameters)
    {
      try
      {
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        loaderSyncObject.Enter();
        view.EnableToolBar.Invoke(false);
        // Same success flag as add; HandleEditOperationResult or the catch below clears it.
        resultEditOneTouchKey = true;
        controller.OperationResultEvent += this.HandleEditOperationResult;
        progressSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));
        OneTouchKeyValue oneTouchKey = parameters[0] as OneTouchKeyValue;
        this.progressEditItems = progressSender;
        controller.EditOneTouchKeyRecord(oneTouchKey);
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
        controller.OperationResultEvent -= this.HandleEditOperationResult;
        loaderSyncObject.Exit();
        this.progressEditItems = null;
      }

      if (resultEditOneTouchKey)
      {
        progressSender.CloseProgress();
      }
      else
      {
        progressSender.ThreadFinished();
      }

      view.EnableToolBar.Invoke(true);
      this.DisplayOneTouchKeys();
    }

    private void LoadAllOneTouchKeys(object parameter)
    {
      log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys was started");
      // The toolbar is disabled, and a 500 ms pause passes, before the lock is taken.
      view.EnableToolBar.Invoke(false);
      Thread.Sleep(500);
      System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      try
      {
        loaderSyncObject.Enter();
        view.ClearOneTouchKeys();
        view.Progress.SetLoadingStyle(ProgressLoadingStyle.Waiting);
        view.Progress.SetLoadingStyle(ProgressLoadingStyle.Done);
        log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys getting cashed contacts count");

        // Only the sums are compared: cache 10 groups + 40 persons = 50 against device 10 + 41 =
        // 51 triggers the reload, but 11 + 39 against 10 + 40 does not.
        int cashedGroupRecordsCount = controller.GetGroupRecordsCount();
        int cashedContactsCount = controller.GetPersonalRecordsCount();
        int cashedRecordsCount = cashedGroupRecordsCount + cashedContactsCount;
        log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys getting device contacts count");

        int currentGroupRecords = controller.GetGroupRecordsCountFromDevice();
        int currentRecordsCount = controller.GetPersonalRecordsCountFromDevice();
        int contactsCount = currentGroupRecords + currentRecordsCount;

        if (contactsCount != cashedRecordsCount)
        {
          log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys Refreshing Address Book");
          // Reloads the address book so that destinations resolved in HandleLoadOperationResult
          // come from current data.
          controller.LoadDataViaCallBack(null);
        }

        oneTouchKeysCount = controller.GetOneTouchKeysCountFromDevice();
        view.SetOneTouchKeysCount(oneTouchKeysCount);
        log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys oneTouchKeysCount = " + oneTouchKeysCount);
        loadedCount = 0;
        view.Progress.SetLoadingStyle(ProgressLoadingStyle.LoadingItems);
        // The progress maximum is the device key count, matching one increment of loadedCount per
        // key returned.
        view.Progress.SetProgressMax(oneTouchKeysCount);
        view.Progress.SetProgressPosition(loadedCount);
        controller.LoadOneTouchKeyDataViaCallback(new OperationResultDelegate(HandleLoadOperationResult));
      }
      catch (Exception ex)
      {
        log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys exception was caught ", ex);
      }
      finally
      {
        // Exit has its own try so a failure there is logged and the toolbar is still re-enabled
        // below.
        try
        {
          loaderSyncObject.Exit();
        }
        catch (Exception ex)
        {
          log.Debug("OneTouchKeyUIController.LoadAllOneTouchKeys exception was caught ", ex);
        }
      }
      view.Progress.SetLoadingStyle(ProgressLoadingStyle.Waiting);
      view.EnableToolBar.Invoke(true);
    }

    /// <summary>
    /// Ignores any batch that is not GetOneTouchKey, and skips results whose Param is not a
    /// OneTouchKeyValue without counting them. An exception stops the rest of the batch and is only
    /// logged.
    /// </summary>
    private void HandleLoadOperationResult(IDeviceAddressBookController sender, GroupOperationResultDescription result)
    {
      try
      {
        if (result.OperationType != OperationType.GetOneTouchKey)
        {
          return;
        }
        foreach (OperationResultDescription res in result.Results)
        {
          OneTouchKeyValue otKey = res.Param as OneTouchKeyValue;
          if(otKey == null)
          {
            continue;
          }
          loadedCount++;
          DestinationHandler destinations = new DestinationHandler(controller);
          // Looks up the key's address by id and type in the address book, to copy its detail onto
          // the key before showing it.
          Fenvevo.Device.Applications.AddressBook.Gui.Destination destonation = destinations.GetDestinationByAddressType(otKey.AddressId, otKey.AddressType);
          otKey.Detail = destonation.Detail;
          view.ReloadOneTouchKey(otKey);
          view.Progress.SetProgressPosition(loadedCount);
        }
      }
      catch (Exception ex)
      {
        log.Debug("OneTouchKeyUIController.OperationResultDelegate exception was caught ", ex);
      }
    }

    /// <summary>
    /// The counters start at zero in DeleteOneTouchKeyItem; when the sender is null no delete is
    /// running and the batch is dropped.
    /// </summary>
    private void HandleDeleteOperationResult(IDeviceAddressBookController sender, GroupOperationResultDescription result)
    {
      if (progressDeleteItems == null)
      {
        return;
      }
      if (progressDeleteItems.IsCanceled == true)
      {
        // Asks the controller to stop submitting, yet the results in this batch are still counted
        // below.
        sender.CancelSubmit();
      }

      // Each result advances the progress by one whatever its outcome, so the progress maximum of
      // toBeDeleted.Count is reached when every key reports back.
      foreach (OperationResultDescription res in result.Results)
      {
        if (res.Result == OperationResult.Done)
        {
          doneDeleteItems++;
          progressDeleteItems.IncrementProgress();
        }
        else
        {
          // The message names a group or a person record by the operation type, with res.Index
          // filled into the chosen template.
          string template = result.OperationType == OperationType.RemoveGroupRecord ? "AbDeleteGroupTemplate" : "AbDeletePersonTemplate";
          template = string.Format(LocalizeManager.GetLocalized(template), res.Index);
          string format = LocalizeManager.GetLocalized("AbDeleteErrorTemplate");
          progressDeleteItems.SendMessage(string.Format(format, template, res.Message),
                                                      ProgressSenderIconList.error);
          errorsDeleteItems++;
          progressDeleteItems.IncrementProgress();
        }
      }

    }

    /// <summary>
    /// Done results change nothing; any other result posts its message and clears the success flag,
    /// which nothing here sets back to true during the same operation.
    /// </summary>
    private void HandleEditOperationResult(IDeviceAddressBookController sender, GroupOperationResultDescription result)
    {
      if (this.progressEditItems == null)
      {
        return;
      }

      foreach (OperationResultDescription res in result.Results)
      {
        if (res.Result != OperationResult.Done)
        {
          progressEditItems.SendMessage(res.Message, ProgressSenderIconList.error);
          resultEditOneTouchKey = false;
        }
      }
    }

  }

}
