/*
 * Runs a multi-step wizard that ends by restarting the chosen devices, or only their network, in
 * parallel. Each step is a UserControl created from a type and hosted in the body panel, and all
 * steps share one WizardParams. Next first asks the step to accept its input. When the step has no
 * successor, the dialog hides itself and shows a modal LoadingWindow whose worker thread runs
 * Restart. Restart starts one task per device, confirms each restart by pinging the device down
 * and back up, writes one result row per device, and tries an administrator login when
 * authentication fails; afterwards the wizard closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.DeviceRestart.Gui
{
    /// <summary>
    /// Implements IWizard so that steps can reach this dialog through WizardParams.Wizard.
    /// </summary>
    public class DeviceRestartWizardDlg : Form, IWizard
    {
        /// <summary>
        /// A single logger named "fenvevo.log", shared by every instance and used from the worker
        /// tasks as well as the UI thread.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Shared with every step: the constructor sets its Wizard, each new step receives it, and
        /// Restart reads DestDevices and Action from it at the end.
        /// </summary>
        private readonly WizardParams _wizardParams;
        private IWizardStep _currentStep;

        public DeviceRestartWizardDlg(WizardParams pWizardParams)
        {
            // InitializeComponent must run before InitCurrentStep, which writes into
            // pnlWizardBody, the labels and the buttons.
            InitializeComponent();
            WindowManager.SetFormIcon(this);

            _wizardParams = pWizardParams;
            // Set before the first step is created so that even the first step can reach this
            // dialog, for example to toggle Next.
            _wizardParams.Wizard = this;
            InitCurrentStep(_wizardParams.FirstWizardStepType);
        }

        /// <summary>
        /// Write-only hook through which steps enable or disable the Next button.
        /// </summary>
        public bool NextButtonEnable
        {
            set { btnNext.Enabled = value; }
        }

        private void InitCurrentStep(Type currentStepType)
        {
            // The old step control is removed from the panel and disposed before the next one is
            // built, so only one step exists at a time; going Back builds a fresh instance of the
            // earlier step rather than reusing one.
            if (_currentStep != null)
            {
                pnlWizardBody.Controls.Clear();
                ((UserControl) _currentStep).Dispose();
            }

            // A null type means there is no further step, so the dialog closes with OK;
            // BtnNextClick reaches this after the restart has run, because the last step's
            // NextStep is null.
            if (currentStepType == null)
            {
                Cursor.Current = Cursors.Default;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // The type needs a public parameterless constructor and must be both an IWizardStep
            // and a UserControl, because it is cast to each; otherwise CreateInstance or a cast
            // throws.
            _currentStep = (IWizardStep) System.Activator.CreateInstance(currentStepType);
            _currentStep.WizardParams = _wizardParams;
            pnlWizardBody.Controls.Add((UserControl) _currentStep);
            lblTitle.Text = _currentStep.Title;
            lblSubTitle.Text = _currentStep.Subtitle;
            // A step without a successor shows Finish on this button, and pressing it starts the
            // restart.
            btnNext.Text =
                LocalizeManager.GetLocalized(_currentStep.NextStep == null
                                                 ? "wizard_button_caption_Finish"
                                                 : "wizard_button_caption_Next");
            btnBack.Enabled = (_currentStep.PrevStep != null);
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // A false return keeps the user on the current step; the cursor is restored here
            // because the reset at the end of the method is not reached.
            if (!_currentStep.NextButtonClick())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            if (_currentStep.NextStep == null)
            {
                using (var progSender = new LoadingWindow())
                {
                    progSender.SetWindowCaption(LocalizeManager.GetLocalized("rstDev_loading_window_title"));
                    progSender.DisableCancelButton = true;
                    // StartAction is the thread entry; its cast expects the window to pass a
                    // Hashtable that holds the window under "progress-sender".
                    progSender.ProcessTread = new Thread(StartAction);
                    progSender.EnanleDetails = true;

                    // The column headers of the result list come from one localized string split
                    // on ';'.
                    string[] columns = LocalizeManager.GetLocalized("MsProgressColumns").Split(';');
                    progSender.SetColumns(columns);
                    // The wizard stays hidden while the progress window is modal, and it is not
                    // shown again: the InitCurrentStep(null) call below closes it.
                    Visible = false;
                    progSender.ShowDialog();
                }
            }

            // After Finish this receives null and closes the dialog with OK; otherwise it moves to
            // the next step.
            InitCurrentStep(_currentStep.NextStep);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// PrevButtonClick runs before the switch so that the step can act on its own state while
        /// it still exists.
        /// </summary>
        private void BtnBackClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _currentStep.PrevButtonClick();
            InitCurrentStep(_currentStep.PrevStep);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancel closes with DialogResult.Cancel and calls no step hook.
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs on the LoadingWindow's worker thread, not on the UI thread.
        /// </summary>
        private void StartAction(Object threadData)
        {
            var progSender = (LoadingWindow) ((Hashtable) threadData)["progress-sender"];

            // Restart unpacks this array by position: index 0 is the device list and index 1 is
            // the ActionType.
            object[] prms = new object[] {_wizardParams.DestDevices, _wizardParams.Action};

            if (prms.Any())
            {
                Restart(progSender, prms);
            }
        }

        private void Restart(IProgressSender progSender, Object[] prms)
        {
            ActionType restartType;
            LoadingWindow frm = progSender as LoadingWindow;

            try
            {
                // Gives this worker thread a UI culture equal to its culture, so localized lookups
                // made on it use that culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                // Because of the as cast, a DestDevices value that is not a List<InnerDevice>
                // leaves destBuff null, and then no device is processed.
                var destBuff = prms[0] as List<InnerDevice>;

                restartType = (ActionType) prms[1];
                bool anyProcessHasErr = false;

                if (destBuff != null)
                {
                    //main processing
                    var tasksList = new List<Task>();
                    // The loop starts the tasks without waiting on them, so all devices restart
                    // concurrently; the header and cancel settings are applied again for each
                    // device.
                    foreach (InnerDevice device in destBuff)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("rst_please_wait"));
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("rst_device_in_progress"));
                        progSender.IsWaitAfterCancel(true);
                        progSender.IsCloseOnCancel(false);

                        if (frm != null)
                        {
                            frm.IsProgressAfterCancel = true;
                        }

                        string result = LocalizeManager.GetLocalized("rst_result_success");
                        string reason = string.Empty;
                        // The key is built from the enum name in lower case: RestartNetwork gives
                        // "rst_info_action_restartnetwork" and RestartDevice gives
                        // "rst_info_action_restartdevice".
                        string action = string.Format(
                            LocalizeManager.GetLocalized("rst_info_action_" + restartType.ToString().ToLower()));

                        // Cancellation is checked only before each device is started. Once it is
                        // seen, this device gets a failed "cancelled on the way" row and no
                        // further task is started, while tasks already running continue and are
                        // still awaited below.
                        if (progSender.IsCanceled)
                        {
                            CoperUtilites.AddExtendedDeviceMessage(progSender,
                                                                   device.DeviceID, action,
                                                                   LocalizeManager.GetLocalized("rst_result_failed"),
                                                                   LocalizeManager.GetLocalized(
                                                                       "rst_reason_cancelled_on_the_way"),
                                                                   ProgressSenderIconList.error);
                            progSender.Result = false;
                            anyProcessHasErr = true;
                            break;
                        }

                        // Local copy so that each task's closure holds its own device.
                        var syncDevice = device;
                        // The lambda returns true when this device failed, so StartNew creates a
                        // Task<bool>; the aggregation after WaitAll relies on that type.
                        var task = Task.Factory.StartNew(() =>
                            {
                                log.DebugFormat("restartTask started for {0}", syncDevice.DisplayName);
                                bool deviceHasErr = false;
                                // Each task builds its own controller, which means its own
                                // connection lookup and sync object. The constructor runs before
                                // the try block, so an exception from it faults the task.
                                UiController uiController = new UiController(syncDevice.DeviceID);

                                // Enter is outside the try and Exit is in the finally, so Exit
                                // runs only after a successful Enter, but then on every way out of
                                // the try.
                                uiController.SyncObject.Enter();

                                try
                                {
                                    // A network restart allows 30 seconds for the device to answer
                                    // again and a full restart allows 60. A false result from
                                    // CheckRestartResult becomes an "exc_timeout" exception, and
                                    // the general catch below uses that key as the reason.
                                    if (restartType == ActionType.RestartNetwork)
                                    {
                                        log.DebugFormat("uiController.RestartController.RestartNetwork is called for {0}",
                                                        syncDevice.DisplayName);
                                        uiController.RestartController.RestartNetwork();
                                        if (!CheckRestartResult(30, syncDevice.IpAddress))
                                        {
                                            log.DebugFormat("restartTask timeout when RestartNetwork for {0}",
                                                            syncDevice.DisplayName);
                                            throw new DeviceControllerException("exc_timeout");
                                        }
                                    }
                                    else
                                    {
                                        log.DebugFormat("uiController.RestartController.RestartDevice is called for {0}",
                                                        syncDevice.DisplayName);
                                        uiController.RestartController.RestartDevice();
                                        if (!CheckRestartResult(60, syncDevice.IpAddress))
                                        {
                                            log.DebugFormat("restartTask timeout when RestartDevice for {0}",
                                                            syncDevice.DisplayName);
                                            throw new DeviceControllerException("exc_timeout");
                                        }
                                    }

                                    // The success row is written only after the ping check has
                                    // seen the device go down and come back.
                                    CoperUtilites.AddExtendedDeviceMessage(progSender,
                                                                           syncDevice.DeviceID,
                                                                           action,
                                                                           LocalizeManager.GetLocalized(
                                                                               "rst_result_success"),
                                                                           string.Empty,
                                                                           ProgressSenderIconList.successfully);
                                }
                                catch (DeviceControllerAuthenticationException)
                                {
                                    // An authentication failure is retried through an
                                    // administrator login prompt, and that path reports its own
                                    // result; a retry that fails counts as this device's error.
                                    log.DebugFormat("GUIRestart called for {0}", syncDevice.DisplayName);
                                    // Anything GUIRestart throws escapes this catch: the finally
                                    // still releases the sync object, the task faults, and
                                    // Task.WaitAll passes the failure on to the outer catch.
                                    deviceHasErr = !GUIRestart(progSender, syncDevice, uiController, restartType);
                                }
                                catch (Exception e)
                                {
                                    // Any other failure, including the timeout above, gives a
                                    // failed row whose reason is the exception message used as a
                                    // localization key.
                                    log.DebugFormat("restartTask exception is called for {0}", syncDevice.DisplayName);
                                    log.Debug("DeviceRestartWizardDlg->Restart() Exception caught (0): ", e);
                                    deviceHasErr = true;
                                    result = LocalizeManager.GetLocalized("rst_result_failed");
                                    reason = LocalizeManager.GetLocalized(e.Message);
                                    CoperUtilites.AddExtendedDeviceMessage(progSender,
                                                                           syncDevice.DeviceID,
                                                                           action,
                                                                           result,
                                                                           reason,
                                                                           ProgressSenderIconList.error);
                                }
                                finally
                                {
                                    uiController.SyncObject.Exit();
                                }

                                log.DebugFormat("restartTask finished for {0}", syncDevice.DisplayName);
                                return deviceHasErr;
                            });
                        tasksList.Add(task);
                    }

                    // Blocks the worker until every started task has ended; if any task faulted,
                    // WaitAll throws an AggregateException, which the outer catch reports as a
                    // single message.
                    Task.WaitAll(tasksList.ToArray());
                    // ORs the per-device results. For example, results false, true and false give
                    // true, and the header then says the run completed with errors.
                    anyProcessHasErr = tasksList.Select(task => task as Task<bool>).
                        Aggregate(false, (current, boolTask) => current || boolTask.Result);

                    // Reports the worker as finished before the final header text is set.
                    progSender.ThreadFinished();

                    // Cancellation takes precedence over the error flag when the header is chosen.
                    if (progSender.IsCanceled)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
                    }
                    else if (!anyProcessHasErr)
                    {
                        progSender.SetHeaderText(string.Format(
                            LocalizeManager.GetLocalized("blank_completed"),
                            LocalizeManager.GetLocalized("rst_info_action_restartdevice")));
                    }
                    else
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("complete_with_errors"));
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the per-device handling, including the
                // AggregateException from WaitAll, and shows only the outer exception's message.
                log.ErrorFormat("DeviceRestartWizardDlg->Restart() Exception caught {0}: ", e);
                progSender.SendMessage(e.Message, ProgressSenderIconList.error);
                // ThreadFinished is also called on this path, as it is on the normal path above.
                progSender.ThreadFinished();
            }
        }

        /// <summary>
        /// Asks for an administrator login, then issues the chosen restart once more. This path
        /// does not run the ping check. The lock on progSender makes parallel tasks show their
        /// login prompts one at a time. Returns false when the login or the retry failed.
        /// </summary>
        private static bool GUIRestart(IProgressSender progSender, InnerDevice device, UiController UIController, ActionType restartType)
        {
            // Uses the same key scheme as Restart: the enum name in lower case appended to
            // "rst_info_action_".
            string action = string.Format(LocalizeManager.GetLocalized("rst_info_action_" +
                                                                       restartType.ToString().ToLower()));
            lock (progSender)
            {
                // Requires an admin-level login for this device. If the login fails, a failed row
                // with "auth_fail" is written and false is returned before any restart is
                // attempted.
                if (!GuiCheckLogin.Login(
                    progSender,
                    device.DeviceID,
                    GuiCheckLogin.LoginLevel.Admin,
                    LocalizeManager.GetLocalized("loginUserWindowCaption")))
                {
                    CoperUtilites.AddExtendedDeviceMessage(progSender,
                        device.DeviceID, action,
                        LocalizeManager.GetLocalized("rst_result_failed"),
                        LocalizeManager.GetLocalized("auth_fail"),
                        ProgressSenderIconList.error);
                    return false;
                }
            }

            try
            {
                // The retry goes through a new UiController; the controller passed in only
                // supplies DeviceID for the result rows.
                if (restartType == ActionType.RestartNetwork)
                    new UiController(device.DeviceID).RestartController.RestartNetwork();
                else
                    new UiController(device.DeviceID).RestartController.RestartDevice();
            }
            catch (DeviceControllerAuthenticationException ex)
            {
                // Only a second authentication failure is caught here; any other exception leaves
                // this method and faults the calling task.
                CoperUtilites.AddExtendedDeviceMessage(progSender,
                                                       UIController.DeviceID, action,
                                                       LocalizeManager.GetLocalized("rst_result_failed"),
                                                       LocalizeManager.GetLocalized(ex.Message),
                                                       ProgressSenderIconList.error);
                return false;
            }

            CoperUtilites.AddExtendedDeviceMessage(progSender,
                                                   UIController.DeviceID,
                                                   action,
                                                   LocalizeManager.GetLocalized("rst_result_success"),
                                                   string.Empty,
                                                   ProgressSenderIconList.successfully);
            return true;
        }

        /// <summary>
        /// Handler for HelpRequested, which is wired in InitializeComponent.
        /// </summary>
        private void RestartDeviceWizardDlgHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help();
        }

        private void Help()
        {
            // The topic title is looked up by this class's name, in the new title table when
            // IsHelpFileENorJA is true and in the old one otherwise.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                                                   HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                System.Windows.Forms.Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                                                   HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }

        /// <summary>
        /// Polls in two phases with one Ping. The first phase waits until the device stops
        /// answering, and the second, with the stopwatch reset, waits until it answers again. For
        /// example, with timeOut 30: replies stop after 8 s and resume 20 s later gives true, while
        /// silence through 30 s of the second phase gives false.
        /// </summary>
        private bool CheckRestartResult(int timeOut, string IpAddress)
        {
            log.Debug("DeviceRestartWizardDlg: CheckRestartResult(): Started");
            Stopwatch sw = new Stopwatch();
            sw.Start();
            Ping ping = new Ping();
            while (true)
            {
                // Send with only a host uses Ping's default reply timeout, so each round can take
                // longer than the 500 ms sleep; an exception from Send propagates to the restart
                // task, which reports it as a failure.
                PingReply pingReply = ping.Send(IpAddress);
                log.Debug("DeviceRestartWizardDlg: CheckRestartResult() : " +
                          "Device is waiting for reboot - ip: " + IpAddress + ", ping reply status:" +
                          Enum.GetName(typeof(IPStatus), pingReply.Status));
                if (pingReply.Status != IPStatus.Success)
                {
                    log.Debug("DeviceRestartWizardDlg: CheckRestartResult() : " +
                              "Device is restarted ip: " + IpAddress + ", ping reply status:" +
                              Enum.GetName(typeof(IPStatus), pingReply.Status));
                    break;
                }
                // The first phase gives up after a fixed 60 seconds, whatever timeOut is.
                if (sw.Elapsed.TotalSeconds >= 60)
                {
                    return false;
                }

                Thread.Sleep(500);
            }

            // The stopwatch is restarted so that the second phase's limit counts only from the
            // moment the device was seen down.
            sw.Stop();
            sw.Reset();
            sw.Start();

            while (true)
            {
                PingReply pingReply = ping.Send(IpAddress);
                log.Debug("DeviceRestartWizardDlg: CheckRestartResult() : " +
                          "Checking if device available - ip: " + IpAddress + ", ping reply status:" +
                          Enum.GetName(typeof(IPStatus), pingReply.Status));
                if (pingReply.Status == IPStatus.Success)
                {
                    log.Debug("DeviceRestartWizardDlg: CheckRestartResult() : " +
                              "Device already rebooted ip: " + IpAddress + ", ping reply status:" +
                              Enum.GetName(typeof(IPStatus), pingReply.Status));
                    break;
                }

                // The second phase gives up after timeOut seconds, returning false.
                if (sw.Elapsed.TotalSeconds >= timeOut)
                {
                    return false;
                }

                Thread.Sleep(500);
            }

            log.Debug("DeviceRestartWizardDlg: CheckRestartResult(): Finished");
            return true;
        }

        #region Windows Forms Designer generated code

        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if present, only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls created in InitializeComponent: pnlWizardBody hosts the current step, lblTitle
        /// and lblSubTitle show its Title and Subtitle, and the three buttons are wired to the
        /// click handlers above.
        /// </summary>
        private Panel pnlHeader;
        private Label lblSubTitle;
        private Label lblTitle;
        private GroupBox groupBox2;
        private Panel pnlWizardBody;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceRestartWizardDlg));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlWizardBody = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblSubTitle
            // 
            resources.ApplyResources(this.lblSubTitle, "lblSubTitle");
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlWizardBody
            // 
            resources.ApplyResources(this.pnlWizardBody, "pnlWizardBody");
            this.pnlWizardBody.Name = "pnlWizardBody";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.BtnBackClick);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // DeviceRestartWizardDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWizardBody);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceRestartWizardDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RestartDeviceWizardDlgHelpRequested);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
