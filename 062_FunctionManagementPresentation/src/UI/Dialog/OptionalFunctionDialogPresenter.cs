/*
 * Runs the optional-function dialog for one device, handling both loading the list of option kits
 * and activating them. On open, RefreshItemList queues RefreshList on a thread-pool thread.
 * RefreshList checks preconditions and the secure protocol, logs in, fetches the kits and logs
 * out, and RefreshListPostEvent then fills the view and resets the buttons. The activation
 * handlers pick a license key and a confirmation message, then show a progress window that runs
 * ActivateThread with the selected kits and the key. The handlers set isStandardized,
 * isSsdHddCheckingRequired and isHardDiskInstalled before the progress window starts;
 * ActivateThread and ActivateOptionalKit read them. _isLoadingCanceled links cancel requests to
 * the loading thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FunctionManagement.Controller;
using FunctionManagement.Controller.Data;
using FunctionManagement.Controller.Exceptions;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Presenter;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Presentation.Utility.Converter;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;

namespace FunctionManagement.Presentation.UI.Dialog
{
    public sealed class OptionalFunctionDialogPresenter : PresenterBase
    {
        /// <summary>
        /// Substrings matched against a kit's unlocalized type name to mark kits that need a hard
        /// disk. ActivateOfficialEventHandler counts these kits, and ActivateThread skips them when
        /// isSsdHddCheckingRequired is set and no disk was found.
        /// </summary>
        private const string DataSecurityKit = "Data Security Kit";
        private const string DataEncryptionOverWrite = "Data encryption/overwrite";
        /// <summary>
        /// Filled once in the constructor from a device vector property.
        /// IsTrialActivationEnabledFor requires every selected kit's type to be in this list, so an
        /// empty list disables trial activation for any selection.
        /// </summary>
        private readonly IList<OptionKitType> _optionKitTypesThatSupportTrialActivation = new List<OptionKitType>();
        private readonly IOptionalFunctionDialog _view;
        private readonly UIController _uiController;
        private readonly IDeviceController _controller;
        private readonly string _dialogKey;
        /// <summary>
        /// Set by CancelLoading and cleared by RefreshItemList. RefreshList reads it to stop early
        /// and to suppress error boxes once the user has cancelled.
        /// </summary>
        private bool _isLoadingCanceled;
        /// <summary>
        /// Set by ActivateOfficialEventHandler when any selected kit name contains one of the two
        /// hard-disk substrings. Read by ActivateThread to choose whether hard-disk kits need the
        /// disk check.
        /// </summary>
        public bool isSsdHddCheckingRequired;
        /// <summary>
        /// Filled from UIController.IsHardDiskInstalled in ActivateOfficialEventHandler before the
        /// progress window starts. ActivateThread only consults it while isSsdHddCheckingRequired
        /// is true.
        /// </summary>
        public bool isHardDiskInstalled;

        /// <summary>
        /// The view must be ready to accept property sets and subscriptions, because the
        /// constructor writes the header, the converters and the status text to it straight away.
        /// </summary>
        public OptionalFunctionDialogPresenter(IOptionalFunctionDialog view, UIController uiController, string dialogKey, string modelName, string ipAddress) 
        {
            this._view = view;
            this._uiController = uiController;
            this._dialogKey = dialogKey;

            // The header is the model name followed by the IP address in parentheses.
            _view.DialogHeader = string.Format("{0} ({1})", modelName, ipAddress);

            _view.OptionKitTypeToLocalizedStringConverter = ConverterHelper.OptionKitTypeToLocalizedStringConverter;
            _view.OptionKitStatusTypeToStringConverter = ConverterHelper.OptionKitStatusTypeToStringConverter;
            _view.LicenseToStringConverter = ConverterHelper.LicenseToStringConverter;

            // Handlers are attached before the first status and button update. With no items
            // loaded yet, UpdateToolStripButtons takes its empty-list branch, so only refresh and
            // help start enabled.
            AttachEventHandlers();
            // --- Update State ---
            UpdateStatusInfo();
            UpdateToolStripButtons();


            // The device controller is built from the adaptor parameters of this device's primary
            // connection.
            AdaptorParams adaptorParam = DeviceConnection.Instance.GetPrimaryConnection(uiController.DeviceId).GetAdaptorParams();
            _controller = DeviceController.GetController(uiController.ModelName, adaptorParam);
            // GetVectorValue reads from the devices selected in the workbench's active manager
            // view, not from uiController.DeviceId. If no read succeeds, it returns an empty list
            // and no type supports trial activation.
            List<string> supportTrialActivationOptionKitTypesInStringValues = GetVectorValue(2147153);
            foreach (string optionKitType in supportTrialActivationOptionKitTypesInStringValues)
            {
                // GetValue maps each string back to an OptionKitType, the reverse of the GetString
                // calls used elsewhere in this class.
                _optionKitTypesThatSupportTrialActivation.Add(ConverterHelper.OptionKitTypeToStringConverter.GetValue(optionKitType));
            }

        }

        /// <summary>
        /// The base handlers are attached first. DettachEventHandlers mirrors this list exactly, so
        /// any event added here must also be removed there, because DialogClosedEventHandler
        /// detaches before disposing.
        /// </summary>
        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();
            _view.DialogLoadEvent += DialogLoadEventHandler;
            _view.RefreshEvent += RefreshEventHandler;
            _view.ActivateOfficialEvent += ActivateOfficialEventHandler;
            _view.ActivateTrialEvent += ActivateTrialEventHandler;
            _view.HelpEvent += HelpEventHandler;
            _view.HelpKeyEvent += HelpKeyEventHandler;
            _view.SelectedFunctionsChanged += SelectedFunctionsChanged;
            _view.DialogClosedEvent += DialogClosedEventHandler;
            _view.ButtonCloseEvent += ButtonCloseEventHandler;
            _view.CanceledEvent += ProgressCanceledEventHandler;
        }

        protected override void DettachEventHandlers()
        {
            base.DettachEventHandlers();
            _view.DialogLoadEvent -= DialogLoadEventHandler;
            _view.RefreshEvent -= RefreshEventHandler;
            _view.ActivateOfficialEvent -= ActivateOfficialEventHandler;
            _view.ActivateTrialEvent -= ActivateTrialEventHandler;
            _view.HelpEvent -= HelpEventHandler;
            _view.HelpKeyEvent -= HelpKeyEventHandler;
            _view.SelectedFunctionsChanged -= SelectedFunctionsChanged;
            _view.DialogClosedEvent -= DialogClosedEventHandler;
            _view.ButtonCloseEvent -= ButtonCloseEventHandler;
            _view.CanceledEvent -= ProgressCanceledEventHandler;
        }

        /// <summary>
        /// Centres the dialog over the main workbench form and does nothing when that form instance
        /// is null.
        /// </summary>
        private void SetCenterPositionForView()
        {
            // ----- Set center poisition ---
            if (WorkbenchForm.Instance != null)
            {
                WindowManager.Instance().CenterFormTo(_view.Current, WorkbenchForm.Instance);
            }
        }

        /// <summary>
        /// Returns true while less than timeSpan has passed since startTime, so it acts as a "keep
        /// waiting" loop condition. For example, with a one-minute span it returns true 59 seconds
        /// after startTime and false at 60 seconds.
        /// </summary>
        public bool WaitTimeout(DateTime startTime, TimeSpan timeSpan)
        {
            return DateTime.Now - startTime < timeSpan;
        }

        /// <summary>
        /// Polls the device status once per second and stops when the device is no longer offline,
        /// when the progress is cancelled, or after one minute. It returns true only when the
        /// device came back online.
        /// </summary>
        private bool EstablishConnection(IProgressSender progressSender)
        {
            bool isEstablishConnection = false;

            var startTime = DateTime.Now;

            do
            {
                // Cancel and status are checked before the sleep, so an already-online device
                // returns at once without any delay.
                if (progressSender.IsCanceled)
                {
                    break;
                }

                if (!DeviceStatusConstant.IsStatusOffline(_uiController.OptionKitService.GetDeviceStatus()))
                {
                    isEstablishConnection = true;
                    break;
                }

                // Blocks the thread that runs ActivateThread for one second between status polls.
                Thread.Sleep(TimeSpan.FromSeconds(1));

            } while (WaitTimeout(startTime, TimeSpan.FromMinutes(1)));

            return isEstablishConnection;

        }

        // --- Get option kit list ---
        private void RefreshList(object parameter)
        {
            // This method runs on a thread-pool thread queued by RefreshItemList. Copying the
            // thread culture into the UI culture makes localized lookups here follow that culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            // This stays null on every failure or cancel path. The finally block still passes it
            // to RefreshListPostEvent, which then leaves the list empty but resets the status and
            // buttons.
            IEnumerable<IOptionalKit> optionalKits = null;

            try
            {
                _view.Progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                // The list is cleared and the buttons are disabled before the cancel check, so a
                // cancelled or failed refresh ends with an empty list.
                _view.ClearItems();
                SetToolButtonEnabled(false);
                SetContextMenuItemsEnabled(false);

                if (IsDialogDisposed() || _isLoadingCanceled)
                {
                    UIController.Log.Debug("OptionalFunctionDialogPresenter::RefreshList() is canceled");
                    return;
                }

                // This default success object only survives if CheckPreconditions throws, in which
                // case it is turned into a "Not Connected" device-status error.
                ResultObject resultObject = new ResultObject();
                resultObject.SetSuccess();

                try
                {
                    resultObject = _uiController.OptionKitService.CheckPreconditions();
                }
                catch (OptionalKitException)
                {
                    resultObject.SetDeviceStatusError("Not Connected");
                }

                // On a failed precondition, no login happens. The finally block still runs Logout
                // and RefreshListPostEvent.
                if (!resultObject.IsSuccess)
                {
                    // --- Show message ---
                    if (!_isLoadingCanceled && !IsDialogDisposed())
                    {
                        ShowMessage(ClassUtility.GetLocalizedStringReasonByCode(resultObject));
                    }

                    return;
                }

                // The thrown text is a resource key; the catch below localizes it through
                // GetLocalized because the exception is an OptionalKitException.
                if (!_uiController.OptionKitService.IsSecuredProtocolEnabled())
                {
                    throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL");
                }

                // Login must come before GetOptionKits. The finally block attempts Logout on every
                // path, including paths where Login was never reached.
                _uiController.OptionKitService.Login();
                optionalKits = _uiController.OptionKitService.GetOptionKits();
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("OptionalFunctionDialogPresenter::RefreshList() exception catch: ", ex);
                if (!IsDialogDisposed() && !_isLoadingCanceled)
                {
                    // Only OptionalKitException messages are treated as resource keys. Any other
                    // exception shows the generic unknown-reason text.
                    var message = ex is OptionalKitException
                        ? ex.Message.GetLocalized()
                        : StringResource.OPTIONAL_FUNCTION_REASON_UNKNOWN;

                    ShowMessage(message);
                }

                return;
            }
            finally
            {
                // Logout errors are swallowed so that RefreshListPostEvent always runs and
                // restores the buttons that were disabled at the top.
                try
                {
                    _uiController.OptionKitService.Logout();
                }
                catch { }

                // A return inside the try still runs this finally, so the view is refreshed after
                // early exits and cancels too.
                RefreshListPostEvent(optionalKits);
            }
        }

        /// <summary>
        /// Shows the loaded kits, resets the selection, then recomputes the status text and the
        /// buttons. Any exception is only logged, so a failure here never reaches the thread pool.
        /// </summary>
        private void RefreshListPostEvent(IEnumerable<IOptionalKit> optionalKits)
        {
            try
            {
                // When loading failed, optionalKits is null and the view keeps the cleared list
                // from RefreshList.
                if (optionalKits != null)
                {
                    _view.ShowItems(optionalKits);
                    _view.SetSelectedItems(null);
                }

                UpdateStatusInfo();
                UpdateToolStripButtons();
                _view.Progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("OptionalFunctionDialogPresenter::RefreshListPostEvent() exception catch: ", ex);
            }
        }

        /// <summary>
        /// Sets all four toolbar buttons to one value; callers then override individual buttons.
        /// </summary>
        private void SetToolButtonEnabled(bool enable)
        {
            _view.ToolButtonActivateOfficialEnabled = enable;
            _view.ToolButtonActivateTrialEnabled = enable;
            _view.ToolButtonRefreshEnabled = enable;
            _view.ToolButtonHelpEnabled = enable;
        }

        /// <summary>
        /// The context menu has no help item, so only three entries are toggled here.
        /// </summary>
        private void SetContextMenuItemsEnabled(bool enable)
        {
            _view.ContextMenuActivateOfficialEnabled = enable;
            _view.ContextMenuActivateTrialEnabled = enable;
            _view.ContextMenuRefreshEnabled = enable;
        }

        /// <summary>
        /// Has three outcomes: some rows selected, rows present but none selected, or an empty
        /// list. It first enables everything, then narrows the set down.
        /// </summary>
        private void UpdateToolStripButtons()
        {
            SetToolButtonEnabled(true);
            SetContextMenuItemsEnabled(true);

            // The selection is materialized once because both All checks below enumerate it.
            var selectedItems = _view.GetSelectedItems().ToList();

            // --- When selected any row ---
            if (selectedItems.Count > 0)
            {
                // The chained assignment gives the toolbar button and the context-menu item the
                // same value.
                _view.ToolButtonActivateOfficialEnabled =
                    _view.ContextMenuActivateOfficialEnabled =
                        IsOfficialActivationEnabledFor(selectedItems);

                // For example, selecting one non-activated kit whose type is in the trial list
                // enables both activation kinds, while a kit on a trial license disables both.
                _view.ToolButtonActivateTrialEnabled =
                    _view.ContextMenuActivateTrialEnabled =
                        IsTrialActivationEnabledFor(selectedItems);

                return;
            }

            // --- When existed optional kit, but not selected ---
            if (_view.GetItemsCount() > 0)
            {
                // With rows but no selection, the activation actions are disabled. The
                // context-menu refresh item stays enabled from the
                // SetContextMenuItemsEnabled(true) call above.
                _view.ToolButtonActivateOfficialEnabled = false;
                _view.ToolButtonActivateTrialEnabled = false;

                // --- Enable refresh button & context menu ---
                _view.ToolButtonRefreshEnabled = true;
                _view.ToolButtonHelpEnabled = true;

                _view.ContextMenuActivateOfficialEnabled = false;
                _view.ContextMenuActivateTrialEnabled = false;
                return;
            }

            // -- No option kit ---
            SetToolButtonEnabled(false);
            // An empty list disables everything, then re-enables refresh and help so the user can
            // retry loading.
            SetContextMenuItemsEnabled(false);

            _view.ToolButtonRefreshEnabled = true;
            _view.ContextMenuRefreshEnabled = true;
            _view.ToolButtonHelpEnabled = true;
        }

        /// <summary>
        /// Official activation is allowed only when no selected kit is on a trial license. A mix of
        /// non-activated kits and one trial kit gives false.
        /// </summary>
        private bool IsOfficialActivationEnabledFor(IEnumerable<IOptionalKit> optionalKits)
        {
            return optionalKits.All(kit => kit.License != ActivationMode.TRIAL);
        }

        /// <summary>
        /// Every selected kit must be non-activated and of a type in the trial-capable list. For
        /// example, two non-activated kits where one type is missing from the list give false for
        /// the whole selection.
        /// </summary>
        private bool IsTrialActivationEnabledFor(IEnumerable<IOptionalKit> optionalKits)
        {
            return optionalKits.All(kit => kit.License == ActivationMode.NON_ACTIVATED
                                           && _optionKitTypesThatSupportTrialActivation.Contains(kit.Type));
        }

        /// <summary>
        /// The cancel flag is cleared first so an earlier cancel does not abort the new load.
        /// QueueUserWorkItem returns immediately, so callers carry on while the list loads.
        /// </summary>
        private void RefreshItemList()
        {
            _isLoadingCanceled = false;
            ThreadPool.QueueUserWorkItem(RefreshList);
        }

        /// <summary>
        /// Treats its argument as a resource key, localizes it with GetLocalized, and shows an
        /// error box owned by the dialog's window with the dialog title.
        /// </summary>
        private void ShowMessage(string key)
        {
            RtlUtility.ShowMessageBox(_view.Win32Window, key.GetLocalized(), _view.WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Activation worker passed to UIController.CreateProgress. It reports each kit's outcome
        /// as a detail line, restarts the device once if any activated kit requires it, and calls
        /// ThreadFinished on every path.
        /// </summary>
        private void ActivateThread(IProgressSender progressSender, object[] parameters)
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            progressSender.SetHeaderText(StringResource.OPTIONAL_FUNCTION_PLEASE_WAIT_MESSAGE);
            progressSender.SetHeaderText(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE);

            // Index 0 must hold the kit sequence and index 1 a string or null. The handlers supply
            // the selection to CreateProgress and the key through AddParameter; trial and
            // no-license activation pass null.
            var optionalKits = (IEnumerable<IOptionalKit>)parameters[0];
            string licenseKey = (string)parameters[1];

            ResultObject resultObject = new ResultObject();
            resultObject.SetSuccess();

            try
            {
                resultObject = _uiController.OptionKitService.CheckPreconditions();
            }
            catch (OptionalKitException)
            {
                resultObject.SetDeviceStatusError("Not Connected");
            }

            // If the preconditions fail, every kit gets the same failure line and nothing is sent
            // to the device.
            if (!resultObject.IsSuccess)
            {
                ShowMessageForEachItem(progressSender, optionalKits, resultObject);
                progressSender.ThreadFinished();
                return;
            }

            // Declared outside the try because the finally block reads it: once a restart has been
            // requested, Logout is skipped.
            bool isReboot = false;
            try
            {
                if (!_uiController.OptionKitService.IsSecuredProtocolEnabled())
                {
                    resultObject.SetFailEnhancedWSDoverSSL();

                    ShowMessageForEachItem(progressSender, optionalKits, resultObject);
                    progressSender.ThreadFinished();
                    return;
                }

                // The shared sync object is held from here through login, activation and restart.
                _uiController.SyncObject.Enter();

                // These names are compared with the unlocalized string form of each activated
                // kit's type. An empty list means no restart is ever triggered.
                List<string> OptionalKitNamesWhichRequireDeviceRestart = GetOptionalKitNamesWhichRequireDeviceRestart();

                _uiController.OptionKitService.Login();
                progressSender.OpenDetails();

                // Kits are activated one at a time. A failed kit does not stop the loop; its
                // failure only appears as its own detail line.
                foreach (var optionalKit in optionalKits)
                {
                    string ActivatedOptionKitName = ConverterHelper.OptionKitTypeToStringConverter.GetString(optionalKit.Type);

                    // If no check is required, or a disk is present, every kit is activated.
                    // Without a disk, kits whose names contain the hard-disk substrings are
                    // skipped without any detail line and cannot trigger a restart.
                    if (this.isSsdHddCheckingRequired)
                    {
                        if (!this.isHardDiskInstalled)
                        {
                            if (!(ActivatedOptionKitName.Contains(DataSecurityKit) || ActivatedOptionKitName.Contains(DataEncryptionOverWrite)))
                            {
                                if (ActivateOptionalKit(progressSender, optionalKit, licenseKey))
                                {
                                    ActivatedOptionKitName = ConverterHelper.OptionKitTypeToStringConverter.GetString(optionalKit.Type);
                                    if (OptionalKitNamesWhichRequireDeviceRestart.Contains(ActivatedOptionKitName))
                                    {
                                        isReboot = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (ActivateOptionalKit(progressSender, optionalKit, licenseKey))
                            {
                                ActivatedOptionKitName = ConverterHelper.OptionKitTypeToStringConverter.GetString(optionalKit.Type);
                                if (OptionalKitNamesWhichRequireDeviceRestart.Contains(ActivatedOptionKitName))
                                {
                                    isReboot = true;
                                }
                            }
                        }
                    }
                    else
                    {

                        if (ActivateOptionalKit(progressSender, optionalKit, licenseKey))
                        {
                            ActivatedOptionKitName = ConverterHelper.OptionKitTypeToStringConverter.GetString(optionalKit.Type);
                            if (OptionalKitNamesWhichRequireDeviceRestart.Contains(ActivatedOptionKitName))
                            {
                                isReboot = true;
                            }
                        }
                    }

                }

                // The restart happens at most once, after all kits are processed, however many
                // activated kits require it.
                if (isReboot)
                {
                    DeviceRestart(progressSender);
                }

                progressSender.ThreadFinished();
            }
            catch (Exception ex)
            {
                UIController.Log.Error("OptionalFunctionDialogPresenter::ActivateThread. Exception catch (1): ", ex);
                // Unlike RefreshList, the text of an exception that is not an OptionalKitException
                // is shown as it is, without localization.
                var message = ex is OptionalKitException
                    ? ex.Message.GetLocalized()
                    : ex.Message;

                progressSender.SendMessage(message, ProgressSenderIconList.error);
                progressSender.ThreadFinished();
            }
            finally
            {
                try
                {
                    // Logout is skipped whenever a restart was requested, whether or not the
                    // restart itself succeeded.
                    if (!isReboot)
                    {
                        _uiController.OptionKitService.Logout();
                    }
                }
                catch
                {
                }

                // Released in the finally block so an exception during activation still frees the
                // sync object.
                _uiController.SyncObject.Exit();
            }
        }

        /// <summary>
        /// Writes one identical result and reason line per kit, using the error icon when the
        /// result object is not a success.
        /// </summary>
        private void ShowMessageForEachItem(IProgressSender progressSender, IEnumerable<IOptionalKit> optionalKitItems, ResultObject resultObject)
        {
            string result = ClassUtility.GetLocalizedStringResultByCode(resultObject.Result);
            string reason = ClassUtility.GetLocalizedStringReasonByCode(resultObject);

            foreach (var optionalKit in optionalKitItems)
            {
                string name = ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(optionalKit.Type);

                // --- Show result ---
                CoperUtilites.AddExtendedDeviceMessage(progressSender,
                                                        _uiController.DeviceId,
                                                       string.Format(StringResource.OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATING_FORMAT_MESSAGE, name),
                                                        result,
                                                        reason,
                                                        resultObject.IsSuccess
                                                            ? ProgressSenderIconList.noIcon
                                                            : ProgressSenderIconList.error);
            }
        }

        /// <summary>
        /// Activates a single kit and always writes exactly one detail line for it through the
        /// finally block. It returns true only when the service reports Result.SUCCESS.
        /// </summary>
        private bool ActivateOptionalKit(IProgressSender progressSender, IOptionalKit optionalKit, string licenseKey)
        {
            bool isSuccess = true;
            string result = string.Empty;
            string reason = string.Empty;

            try
            {
                // remove hyphen from key
                licenseKey = ClassUtility.RemoveHyphenFromText(licenseKey);

                // Passes the current isStandardized value, set on the UI thread by the activation
                // handler, to the service before each activation.
                _uiController.OptionKitService.IsStandardOptionalKit(GetStandardizedOptionalKitNames);
                ResultObject resultObject = _uiController.OptionKitService.ActivateOptionKit(optionalKit, licenseKey);
                isSuccess = resultObject.Result == Result.SUCCESS;
                result = ClassUtility.GetLocalizedStringResultByCode(resultObject.Result);
                reason = ClassUtility.GetLocalizedStringReasonByCode(resultObject);
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("OptionalFunctionDialogPresenter::ActivateOptionalKit() Exception catch (0): ", ex);
                isSuccess = false;
                result = ClassUtility.GetLocalizedStringResultByCode(Result.FAIL);
                // An OptionalKitException message is localized as a resource key. Any other
                // exception becomes the localized unknown reason.
                reason = ex is OptionalKitException
                    ? ex.Message.GetLocalized()
                    : ClassUtility.GetLocalizedStringReasonByCode(Reason.UNKNOWN);
            }
            finally
            {
                string name = ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(optionalKit.Type);

                // --- Show result ---
                CoperUtilites.AddExtendedDeviceMessage(progressSender,
                                                        _uiController.DeviceId,
                                                       string.Format(StringResource.OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATING_FORMAT_MESSAGE, name),
                                                        result,
                                                        reason,
                                                        isSuccess
                                                            ? ProgressSenderIconList.noIcon
                                                            : ProgressSenderIconList.error);
            }

            return isSuccess;
        }

        /// <summary>
        /// Asks the service to restart the device. On success, it waits up to one minute through
        /// EstablishConnection before writing the result line, so that line appears after the
        /// device reconnects or the wait times out.
        /// </summary>
        private bool DeviceRestart(IProgressSender progressSender)
        {
            bool isSuccess = true;
            UIController.Log.DebugFormat("OptionalFunctionDialogPresenter::DeviceRestart() is started");
            string result = string.Empty;
            string reason = string.Empty;

            try
            {
                ResultObject resultObject = _uiController.OptionKitService.RestartDevice();
                isSuccess = resultObject.Result == Result.SUCCESS;
                result = ClassUtility.GetLocalizedStringResultByCode(resultObject.Result);
                reason = ClassUtility.GetLocalizedStringReasonByCode(resultObject);
            }
            catch (Exception ex)
            {
                isSuccess = false;
                UIController.Log.Error("OptionalFunctionDialogPresenter::DeviceRestart() exception catch (0): ", ex);
                result = ClassUtility.GetLocalizedStringResultByCode(Result.FAIL);
                reason = ex is OptionalKitException
                    ? ex.Message.GetLocalized()
                    : ClassUtility.GetLocalizedStringReasonByCode(Reason.UNKNOWN);
            }
            finally
            {
                // --- Wait for connection ---
                if (isSuccess)
                {
                    EstablishConnection(progressSender);
                }

                // --- Show result ---
                CoperUtilites.AddExtendedDeviceMessage(progressSender,
                                                        _uiController.DeviceId,
                                                       StringResource.RESTART_DEVICE_MESSAGE,
                                                        result,
                                                        reason,
                                                        isSuccess
                                                            ? ProgressSenderIconList.noIcon
                                                            : ProgressSenderIconList.error);
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads the list of kit names that require a device restart after activation, using the
        /// same first-successful-device lookup as GetVectorValue.
        /// </summary>
        private List<string> GetOptionalKitNamesWhichRequireDeviceRestart()
        {
            return GetVectorValue(2147154);
        }

        /// <summary>
        /// Reads the list of kit names that can be activated without a license key;
        /// ActivateOfficialEventHandler uses it to set isStandardized.
        /// </summary>
        private List<string> GetStandardizeOptionalKitNameWhichDontRequireLicense()
        {
            return GetVectorValue(2157330);
        }

        /// <summary>
        /// Walks the devices selected in the workbench's active manager view and returns the vector
        /// from the first one whose property read succeeds. If no device is selected or every read
        /// fails, it returns an empty list.
        /// </summary>
        private List<string> GetVectorValue(int propId)
        {
            foreach (string UID in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
            {
                // --- Get vector ---
                string modelNameByDeviceId = DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(UID);
                RequestResult resultReq = DeviceController.GetController(modelNameByDeviceId).GetProperty(propId) as RequestResult;

                if (resultReq.IsSuccess())
                {
                    return RequestResultHelper.GetVector(resultReq);

                }
            }

            return new List<string>();
        }

        #region ------ Event handler ------
        /// <summary>
        /// Centres the dialog, then starts the asynchronous load; the handler returns before the
        /// list is filled.
        /// </summary>
        private void DialogLoadEventHandler()
        {
            SetCenterPositionForView();
            RefreshItemList();
        }

        private void RefreshEventHandler()
        {
            RefreshItemList();
        }

        /// <summary>
        /// Reset at the start of both activation handlers. ActivateOfficialEventHandler sets it to
        /// true when any selected kit's name is in the no-license list.
        /// </summary>
        bool isStandardized = false;
        private bool GetStandardizedOptionalKitNames => isStandardized;

        /// <summary>
        /// Picks one of three paths. If every selected kit needs no license, it checks for a disk
        /// and activates with a null key. If any selected kit needs a hard disk, it checks for a
        /// disk first. Otherwise it asks for a license key. Example: with kits A (hard disk, needs
        /// a license) and B (no license), the count of licensed kits is 1 and the hard-disk count
        /// is 1, so without a disk the error box is shown.
        /// </summary>
        private void ActivateOfficialEventHandler()
        {
            isStandardized = false;
            int numberOfSelectedOptionKit = 0;
            List<string> stdOptKitNames = GetStandardizeOptionalKitNameWhichDontRequireLicense();
            var selectedItems = _view.GetSelectedItems();
            var SelectedOptionKitCountRequireHardDisk = 0;
            List<string> optKitNames = new List<string>();
            this.isSsdHddCheckingRequired = false;

            // To check isStandardized
            foreach (var optionkit in selectedItems)
            {
                // Names here use the unlocalized converter, the same form stored in the device
                // vectors and matched by the hard-disk substrings.
                string optionKitName = ConverterHelper.OptionKitTypeToStringConverter.GetString(optionkit.Type);

                if (stdOptKitNames.Contains(optionKitName))
                {
                    isStandardized = true;
                }
                else
                {
                    // Counts only the selected kits that still need a license key.
                    ++numberOfSelectedOptionKit;
                }

                if (optionKitName.Contains(DataSecurityKit) || optionKitName.Contains(DataEncryptionOverWrite))
                {
                    ++SelectedOptionKitCountRequireHardDisk;
                    this.isSsdHddCheckingRequired = true;
                    optKitNames.Add(optionKitName);
                }
            }


            // This branch is taken only when every selected kit is in the no-license list.
            if (isStandardized && numberOfSelectedOptionKit == 0)
            {
                if (SelectedOptionKitCountRequireHardDisk > 0)
                {
                    this.isHardDiskInstalled = _uiController.IsHardDiskInstalled();
                    if (!this.isHardDiskInstalled)
                    {
                        // Right-to-left cultures need the RTL reading options set explicitly. Both
                        // error boxes pass a null caption.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(_view.Win32Window, "OPTIONAL_FUNCTION_KIT_ERROR_SSD_NOT_INSTALLED".GetLocalized(), null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                            return;
                        }

                        MessageBox.Show(_view.Win32Window, "OPTIONAL_FUNCTION_KIT_ERROR_SSD_NOT_INSTALLED".GetLocalized(), null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;

                    }
                    if (RtlUtility.ShowMessageBox(_view.Win32Window, "OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_CONFIRMATION_MESSAGE".GetLocalized(), _view.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        LoadingWindow progress = UIController.CreateProgress(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE,
                                                                              true,
                                                                              false,
                                                                              ActivateThread,
                                                                              selectedItems);
                        // No key is needed here, so null becomes parameters[1] for ActivateThread.
                        progress.AddParameter(null);
                        progress.ShowDialog(_view.Win32Window);
                        // ShowDialog blocks until the progress window closes, so the reload starts
                        // after activation ends.
                        RefreshItemList();
                    }
                }
            }
            else if (SelectedOptionKitCountRequireHardDisk > 0)
            {
                this.isHardDiskInstalled = _uiController.IsHardDiskInstalled();
                string optKitMessage = "OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_CONFIRMATION_MESSAGE".GetLocalized();
                if (!this.isHardDiskInstalled)
                {
                    // If every kit that needs a license is a hard-disk kit, nothing could be
                    // activated without a disk, so the error is shown. For example, two selected
                    // hard-disk kits give 2 == 2.
                    if (numberOfSelectedOptionKit == SelectedOptionKitCountRequireHardDisk)
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(_view.Win32Window, "OPTIONAL_FUNCTION_KIT_ERROR_SSD_NOT_INSTALLED".GetLocalized(), null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                            return;
                        }

                        MessageBox.Show(_view.Win32Window, "OPTIONAL_FUNCTION_KIT_ERROR_SSD_NOT_INSTALLED".GetLocalized(), null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                    else if (SelectedOptionKitCountRequireHardDisk == 1)
                    {
                        // With one skipped kit among others, for example three selected kits of
                        // which one needs a hard disk, the confirmation names that kit as skipped.
                        // With four or more hard-disk kits, the plain confirmation message stays.
                        optKitMessage = string.Format("OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_SKIP1".GetLocalized(), optKitNames[0]);
                    }
                    else if (SelectedOptionKitCountRequireHardDisk == 2)
                    {
                        optKitMessage = string.Format("OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_SKIP2".GetLocalized(), optKitNames[0], optKitNames[1]);
                    }
                    else if (SelectedOptionKitCountRequireHardDisk == 3)
                    {
                        optKitMessage = string.Format("OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_SKIP3".GetLocalized(), optKitNames[0], optKitNames[1], optKitNames[2]);
                    }

                    // The key dialog is disposed when the using block ends; its LicenseKey is read
                    // inside the block, before disposal.
                    using (var license = new LicenseKeyDialog())
                    {
                        if (license.ShowDialog(_view.Win32Window) == DialogResult.OK)
                        {
                            if (RtlUtility.ShowMessageBox(_view.Win32Window, optKitMessage, _view.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                LoadingWindow progress = UIController.CreateProgress(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE,
                                                                                      true,
                                                                                      false,
                                                                                      ActivateThread,
                                                                                      selectedItems);
                                progress.AddParameter(license.LicenseKey);
                                progress.ShowDialog(_view.Win32Window);
                                RefreshItemList();
                            }
                        }
                    }
                }
                else
                {
                    // A disk is present, so all kits are activated after the key entry and the
                    // standard confirmation.
                    using (var license = new LicenseKeyDialog())
                    {
                        if (license.ShowDialog(_view.Win32Window) == DialogResult.OK)
                        {
                            if (RtlUtility.ShowMessageBox(_view.Win32Window, "OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_CONFIRMATION_MESSAGE".GetLocalized(), _view.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                             == DialogResult.Yes)
                            {
                                LoadingWindow progress = UIController.CreateProgress(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE,
                                                                                      true,
                                                                                      false,
                                                                                      ActivateThread,
                                                                                      selectedItems);
                                progress.AddParameter(license.LicenseKey);
                                progress.ShowDialog(_view.Win32Window);
                                RefreshItemList();
                            }
                        }
                    }
                }
            }
            else
            {
                // No hard-disk kit is selected, so only the license key and the standard
                // confirmation are required.
                using (var license = new LicenseKeyDialog())
                {
                    if (license.ShowDialog(_view.Win32Window) == DialogResult.OK)
                    {
                        if (RtlUtility.ShowMessageBox(_view.Win32Window, "OPTIONAL_FUNCTION_OFFICIAL_ACTIVATION_CONFIRMATION_MESSAGE".GetLocalized(), _view.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                         == DialogResult.Yes)
                        {
                            LoadingWindow progress = UIController.CreateProgress(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE,
                                                                                  true,
                                                                                  false,
                                                                                  ActivateThread,
                                                                                  selectedItems);
                            progress.AddParameter(license.LicenseKey);
                            progress.ShowDialog(_view.Win32Window);
                            RefreshItemList();
                        }
                    }
                }
            }



        }

        /// <summary>
        /// Trial activation asks only for confirmation: it needs no license key and runs no disk
        /// check. isStandardized is reset so the service receives false.
        /// </summary>
        private void ActivateTrialEventHandler()
        {
            var optionalKits = _view.GetSelectedItems();
            isStandardized = false;

            // --- Show confirmation ---
            if (RtlUtility.ShowMessageBox(_view.Win32Window, "OPTIONAL_FUNCTION_TRIAL_ACTIVATION_CONFIRMATION_MESSAGE".GetLocalized(), _view.WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            LoadingWindow progress = UIController.CreateProgress(StringResource.OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE,
                                                                  true,
                                                                  false,
                                                                  ActivateThread,
                                                                  optionalKits);
            progress.AddParameter(null);
            progress.ShowDialog(_view.Win32Window);
            RefreshItemList();
        }

        /// <summary>
        /// Opens the help topic for this class, choosing the new or the old topic-title mapping
        /// according to IsHelpFileENorJA.
        /// </summary>
        private void HelpEventHandler()
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(
                    WorkbenchForm.Instance,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetNewTopicTitle(GetType().Name));
            }
            else
            {
                Help.ShowHelp(
                    WorkbenchForm.Instance,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetOldTopicTitle(GetType().Name));
            }
        }

        /// <summary>
        /// Uses the same topic lookup as HelpEventHandler, for the help request made from the
        /// keyboard.
        /// </summary>
        private void HelpKeyEventHandler()
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(
                    WorkbenchForm.Instance,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetNewTopicTitle(GetType().Name));
            }
            else
            {
                Help.ShowHelp(
                    WorkbenchForm.Instance,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetOldTopicTitle(GetType().Name));
            }
        }

        /// <summary>
        /// Keeps the buttons and the status text in step with the current selection.
        /// </summary>
        private void SelectedFunctionsChanged()
        {
            UpdateToolStripButtons();
            UpdateStatusInfo();
        }

        /// <summary>
        /// Formats the selected count and then the total count with "N0", which adds culture group
        /// separators and no decimals; for example, 1234 gives "1,234" in an English culture.
        /// </summary>
        public void UpdateStatusInfo()
        {
            // --- Update Status Info Label on View ---
            _view.StatusInfo = string.Format(
                StringResource.OPTIONAL_FUNCTION_DIALOG_STATUS_INFO_FORMAT_MESSAGE,
                _view.GetSelectedItemsCount().ToString("N0", Thread.CurrentThread.CurrentUICulture),
                _view.GetItemsCount().ToString("N0", Thread.CurrentThread.CurrentUICulture));
        }

        /// <summary>
        /// Unregisters the window if it was registered under a key, detaches every view event, then
        /// disposes; the presenter must not be used after this.
        /// </summary>
        private void DialogClosedEventHandler()
        {
            if (_dialogKey != null)
            {
                WindowManager.Instance().RemoveDialogWindow(_dialogKey);
            }

            DettachEventHandlers();
            Dispose();
        }

        private void ButtonCloseEventHandler()
        {
            // Cancels any running service operation before closing the view.
            _uiController.OptionKitService.CancelOperation();
            _view.Close();
        }

        /// <summary>
        /// Repeated cancel requests are ignored once a cancel is already in progress.
        /// </summary>
        private void ProgressCanceledEventHandler()
        {
            if (_isLoadingCanceled)
            {
                return;
            }

            CancelLoading();
        }
        #endregion

        /// <summary>
        /// The flag is set first so RefreshList, running on the pool thread, stops showing errors.
        /// Then the sync-object operation and the service operation are stopped.
        /// </summary>
        private void CancelLoading()
        {
            _isLoadingCanceled = true;
            _uiController.SyncObject.TryStopOperation(false);
            _uiController.OptionKitService.CancelOperation();
        }

        /// <summary>
        /// Called from the pool thread before touching the view or showing messages, so a closed
        /// dialog gets no message boxes.
        /// </summary>
        private bool IsDialogDisposed()
        {
            return _view.Current.Disposing || _view.Current.IsDisposed;
        }
    }
}
