/*
 * Runs activation of the selected optional kit on every destination device and reports progress.
 * InitStep locks the navigation buttons, resets the shared OperationStatistics and queues a pool
 * thread that starts one ActivationOperation task per device, holding back while five or more are
 * processing. Each task checks the cancel flag, preconditions, secure protocol, login, kit lookup,
 * existing licence and trial support, then activates and restarts the device if needed, writing
 * the outcome onto the device. In its finally block each task updates the statistics, progress bar
 * and device row. The task that sees completion records the completion time and, on the UI thread,
 * enables saving results and turns Cancel into Close.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using ICSharpCode.Core;
using FunctionManagement.Controller;
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.UI.Wizard.View;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Presentation.Utility.Converter;
using FunctionManagement.Presentation.Utility.Export;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Core.Adaptors;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
  sealed class OperationProcessStepPresenter : PresenterStepBase
  {
    /// <summary>
    /// The dispatcher loop waits while the statistics report this many or more devices processing.
    /// </summary>
    private const int CONCURRENT_UPGRADE_LIMIT = 5;
    /// <summary>
    /// Seconds between checks of the processing count while the dispatcher waits.
    /// </summary>
    private const int CONCURRENT_CHECK_SLEEP_TIME = 1;

    private readonly OperationProcessStep _wizardStep;
    /// <summary>
    /// Shared by the dispatcher thread, every worker task and the UI thread; its counters drive
    /// progress text, cancel handling and completion detection.
    /// </summary>
    private readonly OperationStatistics _operationStatistics = new OperationStatistics();
    private readonly ListViewItemComparer _listViewItemSorter = new ListViewItemComparer(SortOrder.Ascending);
    /// <summary>
    /// Set by Cancel and read at the start of each ActivationOperation; any task that starts
    /// afterwards marks its device Cancelled. Nothing in this class sets it back to false.
    /// </summary>
    private bool _isCanceled = false;

    public override IWizardStep Step { get { return _wizardStep; } }

    public OperationProcessStepPresenter(OperationProcessStep wizardStep, MasterWizardPresenter wizardPresenter)
    : base(wizardPresenter)
    {
      _wizardStep = wizardStep;
      // The view sorts with this comparer instance, so changing its column and order in
      // ListViewColumnClick changes how the next sort orders rows.
      wizardStep.ListViewItemSorter = _listViewItemSorter;
      // Handlers are attached once here; Dispose in PresenterBase detaches them through
      // DettachEventHandlers.
      AttachEventHandlers();
    }

    #region ### IStepPresenter API ###

    /// <summary>
    /// Initialize the Step to configure view elements.
    /// </summary>
    public override void InitStep()
    {
      _wizardStep.OptionalFunctionName = ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
      // Each finished task increments the bar's Value once, so with Maximum equal to the device
      // count the bar is full when every device is done.
      _wizardStep.ProgressBar.Maximum = WizardPresenter.WizardModel.WizardParams.DestinationDevices.Count;
      _wizardStep.ShowDevices(WizardPresenter.WizardModel.WizardParams.DestinationDevices);

      // Configure navigation bar
      WizardPresenter.WizardDialog.ButtonCancel.DialogResult = DialogResult.None;
      WizardPresenter.WizardDialog.ButtonBack.Enabled = false;
      WizardPresenter.WizardDialog.ButtonBack.Visible = false;
      WizardPresenter.WizardDialog.ButtonNext.Enabled = false;
      WizardPresenter.WizardDialog.ButtonNext.Visible = false;
      _wizardStep.ButtonSaveResult.Enabled = false;

      // Change progress counter
      uint totalDevices = (uint)WizardPresenter.WizardModel.WizardParams.DestinationDevices.Count;
      // The counters are reset to this run's device count before the dispatcher is queued, because
      // worker tasks start updating them as soon as they run.
      _operationStatistics.Reset(totalDevices);
      _wizardStep.UpdateProgressInfo(_operationStatistics);

      // Process activation operation for all destination devices
      ThreadPool.QueueUserWorkItem(x =>
      {
        // This loop runs on a pool thread, so its sleeps never block the UI. Example with eight
        // devices: the first five start at once, and each later device waits, polling once a
        // second, until the processing count drops below five.
        foreach (IInnerDevice device in WizardPresenter.WizardModel.WizardParams.DestinationDevices)
        {
          // Control the currently being processed upgrade operation
          while (_operationStatistics.Processing >= CONCURRENT_UPGRADE_LIMIT)
            Thread.Sleep(TimeSpan.FromSeconds(CONCURRENT_CHECK_SLEEP_TIME));

          // Change UI display value
          _operationStatistics.ProcessingSateChanged();
          // The device is marked Processing before its task is started, so the task's result is
          // not overwritten.
          device.OperationResult = OperationResult.Processing;
          // The row shows Processing before the task starts, and the task's own result is written
          // later on the same device object.
          _wizardStep.UpdateDevice(device);

          // Start the upgrade process
          Task.Factory.StartNew(ActivationOperation, device);
        }
      });
    }

    #endregion

    #region ### Private members ###

    /// <summary>
    /// Adds the save-result and column-click handlers to whatever the base class attaches.
    /// </summary>
    protected override void AttachEventHandlers()
    {
      base.AttachEventHandlers();
      _wizardStep.SaveResult += SaveResultEventHandler;
      _wizardStep.ListViewColumnClick += ListViewColumnClick;
    }

    /// <summary>
    /// Removes exactly the handlers added in AttachEventHandlers, so Dispose leaves no
    /// subscriptions on the view.
    /// </summary>
    protected override void DettachEventHandlers()
    {
      base.DettachEventHandlers();
      _wizardStep.SaveResult -= SaveResultEventHandler;
      _wizardStep.ListViewColumnClick -= ListViewColumnClick;
    }

    /// <summary>
    /// If devices are still waiting, marks the operation as canceled so that
    /// the remaining devices are not processed. Otherwise informs the user
    /// that the cancelation is ignored.
    /// </summary>
    public override void Cancel()
    {
      // Three cases: everything finished, devices still waiting to start, or all remaining devices
      // already running.
      if (_operationStatistics.IsCompleted)
      {
        // If all operation is complete change dialog result 
        // to cancel to close the wizard
        WizardPresenter.WizardDialog.ButtonCancel.DialogResult = DialogResult.Cancel;
      }
      else
      {
        // Devices not yet started are stopped through the flag; tasks already past the flag check
        // run to the end. The button now closes the wizard.
        if (_operationStatistics.Waiting > 0)
        {
          _isCanceled = true;
          WizardPresenter.WizardDialog.ButtonCancel.DialogResult = DialogResult.Cancel;
          WizardPresenter.WizardDialog.ButtonCancel.Text = StringResource.WIZARD_BUTTON_CAPTION_CLOSE;
        }
        else
        {
          // When nothing is waiting, every unfinished device is already mid-operation and cannot
          // be stopped, so the user is only warned.
          RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, StringResource.OPTIONAL_FUNCTION_CANCELATION_IS_IGNORED_INFORMATION_MESSAGE
            , WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }

    /// <summary>
    /// Each click flips the order whatever column was clicked. Example: ascending on column 0, then
    /// a click on column 2 sorts column 2 descending.
    /// </summary>
    private void ListViewColumnClick(int columnIndex)
    {
      _wizardStep.ListViewSortOrder = ClassUtility.GetOppositeSortOrder(_wizardStep.ListViewSortOrder);
      _listViewItemSorter.ColumnIndex = columnIndex;
      _listViewItemSorter.SortingOrder = _wizardStep.ListViewSortOrder;
      _wizardStep.SortListViewItems();
    }

    /// <summary>
    /// Exports the wizard parameters together with the view's column header names as CSV to the
    /// chosen file; the dialog is disposed after use.
    /// </summary>
    private void SaveResultEventHandler()
    {
      using (var saveFileDialog = new SaveFileDialog
      {
        Title = ResourceService.GetString("SAVE_OPTIONAL_FUNCTION_ACTIVATION_LOG_DIALOG_TITLE"),
        Filter = string.Format("{0}|*.csv", StringResource.CSV_FILE_FILTER),
        RestoreDirectory = true,
        DefaultExt = ".csv",
        FilterIndex = 0
      })
      {
        // Cancelling the file dialog writes nothing.
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          try
          {
            var exporter = ExportProviderFactory.CreateExportProvider(ExportFormat.CSV,
              WizardPresenter.WizardModel.WizardParams, _wizardStep.GetColumnHeaderNames());
            exporter.Save(saveFileDialog.FileName);
          }
          catch (Exception ex)
          {
            string message = string.Format(StringResource.SAVE_LOG_FILE_ERROR_REASON_PARAM, ex.Message);
            RtlUtility.ShowMessageBox(WizardPresenter.WizardDialog.Win32Window, message, WizardPresenter.WizardDialog.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Runs once per device on a task. Every early return and every exception still passes through
    /// the finally block, so each device is counted and drawn exactly once.
    /// </summary>
    private void ActivationOperation(object param)
    {
      // Gathering information required for optional function activation
      var innerDevice = (IInnerDevice)param;
      // Starting with EmptyOptionKitService lets the finally block call Logout even when the task
      // returns or throws before a real controller is obtained.
      IOptionKitService controller = new EmptyOptionKitService();

      try
      {
        // A cancelled device returns here, and the finally block counts it as cancelled.
        if (_isCanceled)
        {
          innerDevice.OperationResult = OperationResult.Cancelled;
          innerDevice.Reason = Reason.USER_CANCELLED;
          return;
        }
        // The adaptor parameters from the device's primary connection are reused below for both
        // the kit service and the device controller.
        AdaptorParams adaptorParams = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(innerDevice.DeviceId).GetAdaptorParams();
        controller = BaseOptionKitService.GetController(innerDevice.ModelName, adaptorParams, UIController.PollingInterval, UIController.PollingTimeout);

        UIController.Log.DebugFormat("OperationProcessStepPresenter::ActivationOperation() is started for device = {0}", innerDevice);

        // Verify the availability of the optional function activation service
        var result = new ResultObject();
        // The result is preset to success and replaced by CheckPreconditions. An
        // OptionalKitException is turned into a "Not Connected" device status, while other
        // exceptions reach the outer catch.
        result.SetSuccess();
        try
        {
          result = controller.CheckPreconditions();
        }
        catch (Controller.Exceptions.OptionalKitException)
        {
          result.SetDeviceStatusError("Not Connected");
        }
        // The device status is stored before the success check, so failed devices still show it.
        innerDevice.DeviceStatus = result.DeviceStatus;

        if (!result.IsSuccess)
        {
          innerDevice.OperationResult = OperationResult.Failed;
          innerDevice.Reason = result.Reason;
          return;
        }

        // Check Secure Protocols
        if (!controller.IsSecuredProtocolEnabled())
        {
          innerDevice.OperationResult = OperationResult.Failed;
          innerDevice.Reason = Reason.SECURED_PROTOCOL_DISABLED;
          return;
        }

        // Login
        controller.Login();

        // Find target option kit
        IOptionalKit selectedOptionKit = controller.GetOptionKit(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
        // Each failed check below marks the device Failed with its own Reason and returns,
        // skipping every later step.
        if (selectedOptionKit == null)
        {
          innerDevice.OperationResult = OperationResult.Failed;
          innerDevice.Reason = Reason.OPTION_KIT_NOT_FOUND;
          return;
        }

        // A kit that already holds a matching licence is not activated again.
        if (IsLicenseAlreadyActivated(selectedOptionKit))
        {
          innerDevice.OperationResult = OperationResult.Failed;
          innerDevice.Reason = Reason.LICENSE_ALREADY_ACTIVATED;
          return;
        }

        // Verify the possibility of trial version activation
        IMultiSetStatefulDeviceController deviceController = Fenvevo.Device.Controllers.DeviceController.DeviceController.GetController(innerDevice.ModelName, adaptorParams);
        // Trial activation goes ahead only if the device lists the selected kit among those that
        // support a trial.
        if (WizardPresenter.WizardModel.WizardParams.IsTrialMode && !DoesOptionKitSupportTrialActivation(deviceController))
        {
          innerDevice.OperationResult = OperationResult.Failed;
          innerDevice.Reason = Reason.FUNC_TrialNotSupported;
          return;
        }

        // Activate optional function
        string licenseKey = ClassUtility.RemoveHyphenFromText(innerDevice.LicenseKey);
        // The key is sent with its hyphens removed.
        ResultObject activationResult = controller.ActivateOptionKit(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit, licenseKey);
        UIController.Log.DebugFormat("OperationProcessStepPresenter::ActivationOperation() is finished. Device = {0}, result = {1}", innerDevice, activationResult);

        // A restart is attempted only after a successful activation and a three-second pause. Its
        // result replaces the activation result, so a failed restart marks the device Failed.
        if (activationResult.IsSuccess && IsRestartRequired(deviceController))
        {
          Thread.Sleep(TimeSpan.FromSeconds(3));
          activationResult = controller.RestartDevice();
        }

        innerDevice.OperationResult = activationResult.IsSuccess ? OperationResult.Successful : OperationResult.Failed;
        innerDevice.Reason = activationResult.Reason;
      }
      catch (Exception ex)
      {
        // Any other exception is converted into a Reason through ExceptionConverter and the device
        // is marked Failed.
        UIController.Log.Debug("OperationProcessStepPresenter::ActivationOperation. (0) Exception catch: ", ex);
        var errorResult = ExceptionConverter.ExceptionToResultObject(ex);

        innerDevice.OperationResult = OperationResult.Failed;
        innerDevice.Reason = errorResult.Reason;
      }
      finally
      {
        // Logout errors are swallowed so the counting and UI updates below still run for this
        // device.
        try
        {
          controller.Logout();
        }
        catch
        {

        }
        // Change UI display value
        _operationStatistics.CompletedStateChanged();
        // Every device counts as completed; failed and cancelled devices are also counted in their
        // own categories, and successful ones only as completed.
        if (innerDevice.OperationResult == OperationResult.Failed)
          _operationStatistics.FailedStateChanged();
        else if (innerDevice.OperationResult == OperationResult.Cancelled)
          _operationStatistics.CanceledStateChanged();

        // Called from worker threads, so the progress bar is changed on the UI thread.
        if (_wizardStep.ProgressBar.InvokeRequired)
          _wizardStep.ProgressBar.Invoke((Action)(() => _wizardStep.ProgressBar.Value++)); // Fill out the progress bar
        else
          _wizardStep.ProgressBar.Value++; // Fill out the progress bar
        _wizardStep.UpdateDevice(innerDevice);
        _wizardStep.UpdateProgressInfo(_operationStatistics);

        // The task that finds the run complete stamps CompletionTime and runs
        // OnActivationCompleted on the dialog's UI thread through Invoke.
        if (_operationStatistics.IsCompleted)
        {
          // Set completion time for current activation operation
          WizardPresenter.WizardModel.WizardParams.CompletionTime = DateTime.Now;

          if (WizardPresenter.WizardDialog.Current.InvokeRequired)
          {
            WizardPresenter.WizardDialog.Current.Invoke((Action)OnActivationCompleted);
          }
          else
          {
            OnActivationCompleted();
          }
        }
      }
    }

    private bool IsLicenseAlreadyActivated(IOptionalKit optionalKit)
    {
      // The && binds tighter than ||, so a permanent licence always counts as activated, while a
      // trial licence counts only in trial mode. Example: in official mode a kit with a TRIAL
      // licence returns false and can be activated.
      return (WizardPresenter.WizardModel.WizardParams.IsTrialMode && optionalKit.License == ActivationMode.TRIAL || optionalKit.License == ActivationMode.PERMANET);
    }

    /// <summary>
    /// Runs on the UI thread after the last device finishes. It enables saving results and lets the
    /// Cancel button, relabelled Close, close the wizard.
    /// </summary>
    private void OnActivationCompleted()
    {
      _wizardStep.ButtonSaveResult.Enabled = true;
      WizardPresenter.WizardDialog.ButtonCancel.DialogResult = DialogResult.Cancel;
      WizardPresenter.WizardDialog.ButtonCancel.Text = StringResource.WIZARD_BUTTON_CAPTION_CLOSE;
    }

    /// <summary>
    /// Reads a device property as a vector of kit names, converts each name to a kit type and
    /// returns true if any equals the selected kit's type. A failed request or a null vector gives
    /// false.
    /// </summary>
    private bool DoesOptionKitSupportTrialActivation(IDeviceController controller)
    {
      bool condition = false;

      RequestResult result = (RequestResult)controller.GetProperty(2147153);
      if (result.IsSuccess())
      {
        var optionKitNames = RequestResultHelper.GetVector(result);
        if (optionKitNames != null)
        {
          condition = optionKitNames.Any(kitName =>
            ConverterHelper.OptionKitTypeToStringConverter.GetValue(kitName) == WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
        }
      }

      return condition;
    }

    /// <summary>
    /// Same lookup as DoesOptionKitSupportTrialActivation on a different property, listing the kits
    /// whose activation needs a device restart; a failed request or a null vector gives false.
    /// </summary>
    private bool IsRestartRequired(IDeviceController controller)
    {
      bool condition = false;

      RequestResult result = (RequestResult)controller.GetProperty(2147154);
      if (result.IsSuccess())
      {
        var optionsThatRequireReset = RequestResultHelper.GetVector(result);
        if (optionsThatRequireReset != null)
        {
          condition = optionsThatRequireReset.Any(kitName =>
            ConverterHelper.OptionKitTypeToStringConverter.GetValue(kitName) == WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type);
        }
      }

      return condition;
    }
    #endregion
  }
}
