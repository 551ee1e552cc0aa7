/*
 * Runs one HyPAS action (install, activate, deactivate or uninstall) on every destination device
 * from WizardParams, shows each device's progress in a bound grid, and then lets the user save a
 * result log. On Load a starter thread launches up to five worker threads. Each worker drives one
 * device through a controller, writes the result back on the UI thread through Invoke, and then
 * starts the next queued device. The queue and the counters are shared by the UI thread and the
 * workers, and are changed under lock(this). Cancelling drops the queued devices and marks the
 * waiting ones Cancelled. The dialog has no control box, so the Cancel/Close button is its way
 * out, and the log can be written as CSV or as an Excel SpreadsheetML workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    public class HyPASProgressDlg : Form
    {
        /// <summary>
        /// Wizard choices: the action, the destination devices, the package or the selected
        /// application, and whether to activate after installing. Worker threads read it without a
        /// lock.
        /// </summary>
        private WizardParams wizardParams;
        /// <summary>
        /// Every destination device, used as the grid's data source; results and actions are
        /// changed on these same InnerDevice objects.
        /// </summary>
        private SortableBindingList<InnerDevice> devices;
        /// <summary>
        /// Devices not yet handed to a worker, taken from index 0 so they start in wizard order.
        /// After construction it is only touched inside lock(this), and the cancel handler empties
        /// it at once.
        /// </summary>
        private List<InnerDevice> notProccessedDevices;
        /// <summary>
        /// Running worker threads: each one is added before it starts and removes itself in its
        /// finally block, both under lock(this).
        /// </summary>
        private List<Thread> threads = new List<Thread>();

        /// <summary>
        /// DateTime.MinValue means not finished. UpdateControls stamps the local time once, the
        /// first time every device is counted, and both log formats print it.
        /// </summary>
        private DateTime completionTime = DateTime.MinValue;

        /// <summary>
        /// Fixed device count; the progress bar's Maximum and the target that processedNumber must
        /// reach.
        /// </summary>
        private int totalNumber = 0;
        /// <summary>
        /// Devices neither started nor cancelled. It is lowered when a worker moves a device to
        /// Processing or when cancel marks one Cancelled. At zero or below there is nothing left to
        /// cancel.
        /// </summary>
        private int waitingNumber = 0;
        /// <summary>
        /// Finished or cancelled devices. Each worker adds one in its finally block and the cancel
        /// handler adds the queue length, so it reaches totalNumber exactly once every device is
        /// accounted for.
        /// </summary>
        private int processedNumber = 0;
        /// <summary>
        /// Raised when a device moves to Processing and in the cancel handler; lowered in each
        /// worker's finally block.
        /// </summary>
        private int processingNumber = 0;
        /// <summary>
        /// Lets the cancel branch run only once; later clicks before completion do nothing.
        /// </summary>
        bool isCancelled = false;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region " IDE generated code "

        /// <summary>
        /// Designer constructor. Without WizardParams, InitForm never fills the device list, the
        /// queue or the counters.
        /// </summary>
        public HyPASProgressDlg()
        {
            InitializeComponent();

            WindowManager.SetFormIcon(this);
        }

        /// <summary>
        /// Working constructor: it builds the controls, stores the parameters and fills labels,
        /// grid and queue. Threads start only on Load.
        /// </summary>
        public HyPASProgressDlg(WizardParams pWizardParams)
            :
            this()
        {
            wizardParams = pWizardParams;

            InitForm();
        }

        private void InitForm()
        {
            // A dialog built without parameters keeps empty labels and unset lists.
            if (wizardParams == null)
                return;

            // Counters start as all waiting and none processed; for example, 8 devices give total
            // 8, waiting 8 and processed 0.
            totalNumber = wizardParams.DestDevices.Count;
            waitingNumber = totalNumber;
            processedNumber = 0;

            lblActionValue.Text = wizardParams.GetActionLocalized();

            // For any action other than Install, with the application picked from a device, name
            // and version come from that selection; otherwise they come from the package info.
            // Both save methods repeat this rule.
            bool shouldUserSelectedValue = wizardParams.Action != ActionType.Install
                && wizardParams.Specify == SpecifyType.FromDevice;
            lblAppNameValue.Text = shouldUserSelectedValue ?
                wizardParams.SelectedApplication.Name : wizardParams.PackageInfo.ApplicationName;
            lblVersionValue.Text = shouldUserSelectedValue ?
                wizardParams.SelectedApplication.Version : wizardParams.PackageInfo.ApplicationVersion;

            // Runs before Maximum is set: Value becomes 0, which is valid under the designer's
            // 0..5 range still in force.
            UpdateControls();

            devices = new SortableBindingList<InnerDevice>();
            notProccessedDevices = new List<InnerDevice>();
            foreach (InnerDevice device in wizardParams.DestDevices)
            {
                // Each row starts as Waiting with an empty reason and the wizard's action; workers
                // and the cancel handler branch on Waiting versus Cancelled.
                device.SetResultNonSafe(ResultType.Waiting, "");
                device.Action = wizardParams.Action;

                devices.Add(device);
                notProccessedDevices.Add(device);
            }

            // Columns come from the designer and bind by DataPropertyName, so auto generation is
            // off to keep InnerDevice's other properties out of the grid.
            grdDevices.AutoGenerateColumns = false;
            grdDevices.DataSource = devices;
            // The bar counts from 0 up to the device count, and processedNumber is its value.
            progressBar.Maximum = totalNumber;
        }

        /// <summary>
        /// This method should be called only from main thread or wrapped with Invoke.
        /// </summary>
        private void UpdateControls()
        {
            // Fills the localized status format with the processed count and the total, each
            // formatted as N0 in the UI culture (1234 shows as 1,234 in en-US).
            lblStatus.Text = string.Format(LocalizeManager.GetLocalized("hypas_devices_processed"),
                processedNumber.ToString("N0",
                System.Threading.Thread.CurrentThread.CurrentUICulture),
                totalNumber.ToString("N0", Thread.CurrentThread.CurrentUICulture));
            // Save Log is enabled only when every device is counted, so a saved log always has a
            // completion time.
            btnSaveLog.Enabled = processedNumber == totalNumber;

            // Only the first call where the counts meet sets the time; later calls keep it.
            if (completionTime == DateTime.MinValue && processedNumber == totalNumber)
                completionTime = DateTime.Now;

            // When done, the button is enabled as Close. With nothing waiting but workers still
            // running, it is disabled and captioned Close until they end; otherwise it is enabled
            // with its current caption. Example: 10 devices, 5 running and 5 queued give waiting
            // 5, so it is enabled; after cancel, waiting is 0 and processed is 5, so it is
            // disabled until the five workers bring processed to 10.
            if (processedNumber == totalNumber)
            {
                btnCancelClose.Enabled = true;
                btnCancelClose.Text = LocalizeManager.GetLocalized("wizard_button_caption_Close");
            }
            else if (waitingNumber <= 0)
            {
                btnCancelClose.Enabled = false;
                btnCancelClose.Text = LocalizeManager.GetLocalized("wizard_button_caption_Close");
            }
            else
                btnCancelClose.Enabled = true;

            // Stays within Maximum, because every device adds exactly one to processedNumber,
            // either in a worker or in the cancel handler.
            progressBar.Value = processedNumber;
        }

        private void UpdateControlsThreadSafe()
        {
            try
            {
                // Called from workers: Invoke runs UpdateControls on the UI thread and blocks the
                // worker until it returns. Errors, for example from an already disposed form, are
                // logged and not rethrown.
                if ( this.InvokeRequired )
                    this.Invoke( new DelegateSimple( UpdateControls ) );
                else
                    UpdateControls();
            }
            catch ( Exception err )
            {
                UIController.Log.Error( "HyPASProgressDlg->UpdateControlsThreadSafe() Exception : ", err );
            }
        }

        private void StartAction()
        {
            try
            {
                // Runs on the starter thread from Load. Five calls start up to five workers (fewer
                // if there are fewer devices). Each finishing worker then starts one more, so no
                // more than five ever run at once.
                for (int i = 0; i < 5; i++)
                    TryToStartProcessingNextDevice();
            }
            catch ( Exception err )
            {
                UIController.Log.Error( "HyPASProgressDlg->StartAction() Exception while starting threads : ", err );
            }
        }

        private void TryToStartProcessingNextDevice()
        {
            // Dequeue and start happen under the lock, so two finishing workers never take the
            // same device. An empty queue, once all are started or after cancel, makes this a
            // no-op and ends the chain.
            lock ( this )
            {
                if (notProccessedDevices.Count > 0)
                {
                    InnerDevice device = notProccessedDevices[0];
                    notProccessedDevices.Remove(device);
                    // A foreground thread (IsBackground is left false), so a running device call
                    // keeps the process alive until it returns.
                    Thread thread = new Thread(new ParameterizedThreadStart(ProcessOneDevice));

                    // Added before Start, so the worker's own Remove in finally always has an
                    // entry to remove.
                    threads.Add(thread);
                    thread.Start(device);
                }
            }
        }

        private void ProcessOneDevice( object par )
        {
            // Gives the worker a UI culture equal to its formatting culture before any localized
            // text is looked up on it.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            // Set when the cancel handler reached this device before the worker did; the device is
            // then only counted.
            bool cancelledBeforeProcessing = false;

            try
            {
                // The `as` cast yields null for anything but an InnerDevice. The next line then
                // throws into the outer catch, and finally still counts the device.
                InnerDevice device = par as InnerDevice;
                UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice()  Start processing device: " 
                    + device.SerialNumber + " : " + device.Model + " : " + device.IpAddress);

                lock ( this )
                {
                    // The check and the status change share one lock with the cancel handler, so a
                    // device ends up either Cancelled or Processing, never both.
                    if ( device.Result == ResultType.Cancelled )
                        cancelledBeforeProcessing = true;
                    else
                    {
                        // Set directly here to settle that race; the visible grid update follows
                        // on the UI thread.
                        device.Result = ResultType.Processing;
                        waitingNumber--;
                        processingNumber++;
                    }
                }

                if (cancelledBeforeProcessing == false)
                {
                    SetDeviceResultThreadSafe( device, ResultType.Processing, "" );

                    ResultType operationResult = ResultType.Failed;
                    string reason = "";
                    try
                    {
                        operationResult = ResultType.Secceeded;

                        // Looks up the device's primary connection by DeviceID. Its login, model
                        // name and adaptor parameters select and configure the controller,
                        // together with the shared polling interval and timeout.
                        var connectionInfo = DeviceConnection.Instance.GetPrimaryConnection( device.DeviceID );

                        var user = new UserValue( connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword );
                        var controller = CommonHyPasController.GetController(
                            connectionInfo.ModelName, user, connectionInfo.GetAdaptorParams(), UIController.PollingInterval, UIController.PollingTimeout);

                        HyPasResult hyPasResult = null;

                        // True only when an Install returned 0 and the wizard asked for
                        // activation; the Activate branch then runs right after the install, in
                        // the same worker.
                        var needToActivateAtTheSameTime = false;
                        if (wizardParams.Action == ActionType.Install)
                        {
                            UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() fileName = " + wizardParams.PackageFileName);
                            hyPasResult = controller.Install(wizardParams.PackageFileName, UIController.IppsPath);
                            UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Install ", hyPasResult);

                            // A failed install is reported as it is and is not followed by
                            // activation.
                            if (wizardParams.ActivateAfterInstallation && hyPasResult.Result == 0)
                            {
                                needToActivateAtTheSameTime = true;
                                // Switches the row's action to Activate, because the reported
                                // result will be the activation's.
                                SetDeviceActionThreadSafe(device, ActionType.Activate);
                            }
                        }
                        else if (wizardParams.Action == ActionType.Deactivate)
                        {
                            UIController.Log.Debug(string.Format("HyPASProgressDlg->ProcessOneDevice() serial number = {0} application ID = {1}",
                               device.SerialNumber, wizardParams.GetApplicationID()));

                            hyPasResult = controller.Deactivate(device.SerialNumber, wizardParams.GetApplicationID(),
                                                            device.GetNormalizedActivationKey(), UIController.IppsPath);
                            UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Deactivate ", hyPasResult);
                        }
                        else if (wizardParams.Action == ActionType.Uninstall)
                        {
                            UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() application ID " + wizardParams.GetApplicationID());

                            hyPasResult = controller.Uninstall(wizardParams.GetApplicationID(), UIController.IppsPath);
                            UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Uninstall ", hyPasResult);
                        }
                
                        // if we installed the application at the same time as when activating it, we must activate it
                        if ((wizardParams.Action == ActionType.Activate) || needToActivateAtTheSameTime)
                        {
                            UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() serial number = " + device.SerialNumber
                                + " application ID " + wizardParams.GetApplicationID());

                            hyPasResult = controller.Activate(device.SerialNumber, wizardParams.GetApplicationID(),
                                                                    device.GetNormalizedActivationKey(), UIController.IppsPath,
                                needToActivateAtTheSameTime);
                            UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Activate ", hyPasResult);
                        }

                        // Result 0 gives Succeeded, 2 gives Cancelled and any other value gives
                        // Failed, with the Reason code mapped to a localization key. If no branch
                        // above ran, hyPasResult is still null, so reading Result throws into the
                        // catch below.
                        if (hyPasResult.Result == 0)
                        {
                            operationResult = ResultType.Secceeded;
                            reason = "";
                        }
                        else
                        {
                            operationResult = ResultType.Failed;
                            if (hyPasResult.Result == 2)
                                operationResult = ResultType.Cancelled;

                            reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(hyPasResult.Reason));
                        }
                    }
                    catch (Exception err)
                    {
                        // Any exception from the connection lookup, the controller creation or the
                        // device call is logged and reported as Failed with a generic reason; the
                        // row is still updated below.
                        UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() (0) Exception catch  : ", err);

                        reason = LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                        operationResult = ResultType.Failed;
                    }

                    // The one final result for a processed device, written through the UI thread.
                    SetDeviceResultThreadSafe(device, operationResult, reason);
                }
            }
            catch (Exception err)
            {
                // Reached, for example, when the argument was not an InnerDevice; it is logged,
                // and finally still counts the device.
                UIController.Log.Error("HyPASProgressDlg->ProcessOneDevice() {1} Exception catch  : ", err);
            }
            finally
            {
                lock ( this )
                {
                    // Uses the same lock as the Add in TryToStartProcessingNextDevice.
                    threads.Remove(Thread.CurrentThread);

                    // Skipped devices had already left the queue when the cancel handler counted
                    // the queued ones, so they are counted here as well.
                    processedNumber++;
                    processingNumber--;
                }
            }

            // Runs after the counters change, so status, bar and button include this device.
            UpdateControlsThreadSafe();

            // Keeps the chain going with one successor per finished worker. After cancel the queue
            // is empty and nothing new starts.
            TryToStartProcessingNextDevice();
            UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice()  ended ");
        }

        private void SetDeviceResultThreadSafe(InnerDevice device, ResultType result, string reason)
        {
            try
            {
                // On a worker it calls itself again through Invoke, blocking until done; on the UI
                // thread it takes the else branch, so the device object and the grid change only
                // there. Failures are logged.
                if (this.InvokeRequired)
                    this.Invoke(new DelegateDeviceResultReason(SetDeviceResultThreadSafe), device, result, reason);
                else
                {
                    device.SetResultNonSafe(result, reason);
                    UpdateControls();
                }
            }
            catch (Exception err)
            {
                UIController.Log.Error("HyPASProgressDlg->SetDeviceResultThreadSafe() Exception catch : ", err);
            }
        }

        private void SetDeviceActionThreadSafe(InnerDevice device, ActionType action)
        {
            try
            {
                // Same marshalling pattern as SetDeviceResultThreadSafe, applied to the row's
                // action.
                if (this.InvokeRequired)
                    this.Invoke(new DelegateDeviceAction(SetDeviceActionThreadSafe), device, action);
                else
                {
                    device.Action = action;
                    UpdateControls();
                }
            }
            catch (Exception err)
            {
                UIController.Log.Error("HyPASProgressDlg->SetDeviceActionThreadSafe() Exception catch : ", err);
            }
        }

        /// <summary>
        /// Delegate signatures matching the marshalled methods, so Control.Invoke can pass their
        /// arguments.
        /// </summary>
        private delegate void DelegateDeviceAction(InnerDevice device, ActionType action);

        private delegate void DelegateDeviceResultReason(InnerDevice device, ResultType result, string reason);

        private delegate void DelegateSimple();


        /// <summary>
        /// Layout: name/version labels and values, a blank line, the visible column headers, one
        /// quoted line per grid row in displayed order, a blank line, then the completion label and
        /// time.
        /// </summary>
        private void SaveLog(string fileName)
        {
            try
            {
                UIController.Log.Debug("HyPASProgressDlg->SaveLog() Start saving log...");

                // Fields are split by the current culture's list separator, for example a comma in
                // en-US or a semicolon in de-DE.
                string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

                // CreateText creates or overwrites the file; using closes it even when writing
                // throws.
                using (TextWriter writer = new FileInfo(fileName).CreateText())
                {
                    writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_application_name") + separator + LocalizeManager.GetLocalized("hypas_log_application_version"));

                    bool shouldUserSelectedValue = wizardParams.Action != ActionType.Install
                        && wizardParams.Specify == SpecifyType.FromDevice;

                    if ( shouldUserSelectedValue )
                        writer.WriteLine(wizardParams.SelectedApplication.Name + separator + wizardParams.SelectedApplication.Version);
                    else
                        writer.WriteLine(wizardParams.PackageInfo.ApplicationName + separator + wizardParams.PackageInfo.ApplicationVersion);

                    writer.WriteLine();

                    // Hidden columns are skipped, and a separator follows every column index
                    // except the last.
                    for (int i = 0; i < grdDevices.Columns.Count; i++)
                    {
                        if (grdDevices.Columns[i].Visible == false)
                            continue;

                        writer.Write(grdDevices.Columns[i].HeaderText);
                        if (i != grdDevices.Columns.Count - 1)
                            writer.Write(separator);
                    }
                    writer.WriteLine();

                    foreach (DataGridViewRow row in grdDevices.Rows)
                    {
                        // Data rows start at column 0, like the header row, so each value sits
                        // under its own heading.
                        for (int i = 0; i < grdDevices.Columns.Count; i++)
                        {
                            if (grdDevices.Columns[i].Visible == false)
                                continue;

                            // Cell values are cast to string. A value of any other type throws and
                            // ends in the catch below, which shows the error.
                            string val = (row.Cells[i].Value == null) ? string.Empty : (string)row.Cells[i].Value;
                            // Inner quotes are doubled and the field is wrapped in quotes, so a"b
                            // becomes "a""b" and separators inside a value stay in one field.
                            val = val.Replace("\"", "\"\"");
                            writer.Write("\"" + val + "\"");
                            if (i != grdDevices.Columns.Count - 1)
                                writer.Write(separator);
                        }
                        writer.WriteLine();
                    }
                    writer.WriteLine();

                    writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_precess_completed"));
                    // Written with DateTime's default formatting for the current culture.
                    writer.WriteLine(completionTime);
                }

                UIController.Log.Debug("HyPASProgressDlg->SaveLog() Log was saved successfully.");
            }
            catch (Exception err)
            {
                // Shows the localized message with the exception text as {0}; nothing is rethrown,
                // so the dialog stays open.
                UIController.Log.Debug("HyPASProgressDlg->SaveLog() Exception catch", err);

                string msg = LocalizeManager.GetLocalized("hypas_error_saving_log");
                msg = string.Format(msg, err.Message);

                MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveLogToXML(string fileName)
        {
            try
            {
                // Builds an Excel XML Spreadsheet workbook in memory: six declared columns, label
                // and value rows padded to six cells, a blank row, visible grid headers, one row
                // per device, then a blank row, the completion label and the time.
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("<?xml version=\"1.0\"?>\n");
                str.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");
                str.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
                str.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
                str.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
                str.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
                str.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");
                str.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
                str.Append("<Author>log.author@mail.example</Author>");
                str.Append("</DocumentProperties>");
                str.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
                str.Append("<ProtectStructure>False</ProtectStructure>\n");
                str.Append("<ProtectWindows>False</ProtectWindows>\n");
                str.Append("</ExcelWorkbook>\n");
                str.Append("\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\n<Selected/>\n </WorksheetOptions>\n");
                str.Append("<Worksheet ss:Name=\"log\">");
                str.Append("<Table>");
                // Declares six columns 100 points wide; the padded rows fill exactly these six
                // cells.
                for (int i = 0; i < 6; i++)
                {
                    str.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\">");
                    str.Append("</Column>");
                }
                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");

                // Every cell is typed String, and its content goes in through the {0} placeholder.
                string sf = "<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n";
                str.AppendFormat(sf, LocalizeManager.GetLocalized("hypas_log_application_name"));

                str.AppendFormat(sf, LocalizeManager.GetLocalized("hypas_log_application_version"));
                for (int i = 0; i < 4; i++)
            {
                    str.AppendFormat(sf, "");
                }
                str.Append("</Row>\n");

                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                bool shouldUserSelectedValue = wizardParams.Action != ActionType.Install
                    && wizardParams.Specify == SpecifyType.FromDevice;

                if (shouldUserSelectedValue)
                {
                    str.AppendFormat(sf, wizardParams.SelectedApplication.Name);
                    str.AppendFormat(sf, wizardParams.SelectedApplication.Version);
                }
                else
                {
                    str.AppendFormat(sf, wizardParams.PackageInfo.ApplicationName);
                    str.AppendFormat(sf, wizardParams.PackageInfo.ApplicationVersion);
                }
                for (int i = 0; i < 4; i++)
                    {
                        str.AppendFormat(sf, "");
                    }
                str.Append("</Row>\n");

                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                for (int i = 0; i < 6; i++)
                {
                    str.AppendFormat(sf, "");
                }
                str.Append("</Row>\n");

                #region "Header"
                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                for (int i = 0; i < grdDevices.Columns.Count; i++)
                {
                    if (grdDevices.Columns[i].Visible == false)
                        continue;
                    str.AppendFormat(sf, grdDevices.Columns[i].HeaderText);
                }
                str.Append("</Row>\n");
                #endregion

                #region "Devices"
                foreach (DataGridViewRow row in grdDevices.Rows)
                {
                    str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                    for (int i = 0; i < grdDevices.Columns.Count; i++)
                    {
                        if (grdDevices.Columns[i].Visible == false)
                            continue;

                        // Values are escaped before they are inserted into the XML, so text
                        // containing characters like < or & keeps the workbook valid.
                        string val = (row.Cells[i].Value == null) ? string.Empty : (string)row.Cells[i].Value;
                        str.AppendFormat(sf, System.Security.SecurityElement.Escape(val));
                    }
                    str.Append("</Row>\n");
                }
                #endregion

                #region "Footer"
                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                for (int i = 0; i < 6; i++)
                {
                    str.AppendFormat(sf, "");
                }
                str.Append("</Row>\n");
                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");

                str.AppendFormat(sf, LocalizeManager.GetLocalized("hypas_log_precess_completed"));
                for (int i = 0; i < 5; i++)
                {
                    str.AppendFormat(sf, "");
                }
                str.Append("</Row>\n");

                str.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                // AppendFormat formats the time with the current culture's default pattern.
                str.AppendFormat(sf, completionTime);
                for (int i = 0; i < 5; i++)
                {
                    str.AppendFormat(sf, "");
                }
                str.Append("</Row>\n");
                #endregion

                str.Append("</Table>");
                str.Append("</Worksheet>");
                str.Append("</Workbook>\n");

                // Deleted first because the writer below opens in append mode and would otherwise
                // add to an existing file; File.Delete does nothing when the file is missing.
                File.Delete(fileName);

                // Written as UTF-16 (Encoding.Unicode) with a byte order mark.
                using ( System.IO.StreamWriter file = new System.IO.StreamWriter( fileName, true, System.Text.Encoding.Unicode ) )
                    file.Write(str.ToString());
            }
            catch (Exception err)
            {
                UIController.Log.Debug("HyPASProgressDlg->SaveLogToXML() Exception catch", err);

                string msg = LocalizeManager.GetLocalized("hypas_error_saving_log");
                msg = string.Format(msg, err.Message);

                MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region " UI events handlers "

        private void ButtonSaveLogClick(object sender, EventArgs e)
        {
            // Offers CSV and XML filters. The chosen file's extension, compared
            // case-insensitively, picks the format: ".xml" gives the workbook and anything else
            // gives CSV.
            string filter = LocalizeManager.GetLocalized("csv_file_filter")+ "|*.csv|"
                + LocalizeManager.GetLocalized("xml_file_filter") + "|*.xml";

            saveFileDialog.Filter = filter;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileName.ToLowerInvariant().EndsWith(".xml" /* NOXLAT */))
                    SaveLogToXML(saveFileDialog.FileName);
                else
                    SaveLog(saveFileDialog.FileName);
            }
        }
        private void ButtonCancelCloseClick(object sender, EventArgs e)
        {
            // The same button closes once every device is counted; before that, the first click
            // cancels.
            if (processedNumber == totalNumber)
                Close();
            else if (isCancelled == false)
            {
                isCancelled = true;
                lock ( this )
                {
                    // Queued devices never get a worker, so they are counted as processed here;
                    // running workers count themselves.
                    processedNumber += notProccessedDevices.Count;
                    notProccessedDevices.Clear();

                    foreach (InnerDevice device in devices)
                    {
                        // Waiting rows are the queued devices plus any dequeued device whose
                        // worker has not yet reached its lock; that worker sees Cancelled and
                        // skips the device. This drives waitingNumber to zero, which disables the
                        // button until the running workers finish.
                        if (device.Result == ResultType.Waiting)
                        {
                            device.SetResultNonSafe(ResultType.Cancelled, "");
                            waitingNumber--;
                            processingNumber++;
                        }
                    }
                }
                // Already on the UI thread, so a direct call is enough.
                UpdateControls();
            }
        }

        private void HyPasProgressDialogLoad(object sender, EventArgs e)
        {
            // A separate thread launches the workers so the form can show without waiting.
            Thread thread = new Thread(new ThreadStart(StartAction));
            thread.Start();
        }

        private void HyPasProgressDialogHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens a fixed topic of the workbench help file, owned by a new Form.
            Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "76195.html");
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: managed components are released only on an explicit Dispose, then
            // the base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HyPASProgressDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.btnCancelClose = new System.Windows.Forms.Button();
            this.grdDevices = new System.Windows.Forms.DataGridView();
            this.displayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmProcessType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRuselt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblActionValue = new System.Windows.Forms.Label();
            this.lblVersionValue = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblAppNameValue = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grdDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSaveLog
            // 
            resources.ApplyResources(this.btnSaveLog, "btnSaveLog");
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.ButtonSaveLogClick);
            // 
            // btnCancelClose
            // 
            resources.ApplyResources(this.btnCancelClose, "btnCancelClose");
            this.btnCancelClose.Name = "btnCancelClose";
            this.btnCancelClose.UseVisualStyleBackColor = true;
            this.btnCancelClose.Click += new System.EventHandler(this.ButtonCancelCloseClick);
            // 
            // grdDevices
            // 
            this.grdDevices.AllowUserToAddRows = false;
            this.grdDevices.AllowUserToDeleteRows = false;
            this.grdDevices.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.grdDevices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grdDevices, "grdDevices");
            this.grdDevices.BackgroundColor = System.Drawing.Color.White;
            this.grdDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayNameColumn,
            this.modelNameColumn,
            this.ipAddressColumn,
            this.hostNameColumn,
            this.clmProcessType,
            this.clmRuselt,
            this.clmReason});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDevices.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdDevices.GridColor = System.Drawing.Color.LightGray;
            this.grdDevices.MultiSelect = false;
            this.grdDevices.Name = "grdDevices";
            this.grdDevices.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDevices.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdDevices.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.grdDevices.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.grdDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDevices.ShowCellErrors = false;
            this.grdDevices.ShowEditingIcon = false;
            this.grdDevices.ShowRowErrors = false;
            this.grdDevices.StandardTab = true;
            // 
            // displayNameColumn
            // 
            this.displayNameColumn.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameColumn, "displayNameColumn");
            this.displayNameColumn.Name = "displayNameColumn";
            this.displayNameColumn.ReadOnly = true;
            // 
            // modelNameColumn
            // 
            this.modelNameColumn.DataPropertyName = "Model";
            resources.ApplyResources(this.modelNameColumn, "modelNameColumn");
            this.modelNameColumn.Name = "modelNameColumn";
            this.modelNameColumn.ReadOnly = true;
            // 
            // ipAddressColumn
            // 
            this.ipAddressColumn.DataPropertyName = "IpAddress";
            resources.ApplyResources(this.ipAddressColumn, "ipAddressColumn");
            this.ipAddressColumn.Name = "ipAddressColumn";
            this.ipAddressColumn.ReadOnly = true;
            // 
            // hostNameColumn
            // 
            this.hostNameColumn.DataPropertyName = "HostName";
            resources.ApplyResources(this.hostNameColumn, "hostNameColumn");
            this.hostNameColumn.Name = "hostNameColumn";
            this.hostNameColumn.ReadOnly = true;
            // 
            // clmProcessType
            // 
            this.clmProcessType.DataPropertyName = "ProcessType";
            resources.ApplyResources(this.clmProcessType, "clmProcessType");
            this.clmProcessType.Name = "clmProcessType";
            this.clmProcessType.ReadOnly = true;
            // 
            // clmRuselt
            // 
            this.clmRuselt.DataPropertyName = "ResultStr";
            resources.ApplyResources(this.clmRuselt, "clmRuselt");
            this.clmRuselt.Name = "clmRuselt";
            this.clmRuselt.ReadOnly = true;
            // 
            // clmReason
            // 
            this.clmReason.DataPropertyName = "Reason";
            resources.ApplyResources(this.clmReason, "clmReason");
            this.clmReason.Name = "clmReason";
            this.clmReason.ReadOnly = true;
            // 
            // lblAction
            // 
            resources.ApplyResources(this.lblAction, "lblAction");
            this.lblAction.Name = "lblAction";
            // 
            // lblActionValue
            // 
            resources.ApplyResources(this.lblActionValue, "lblActionValue");
            this.lblActionValue.Name = "lblActionValue";
            // 
            // lblVersionValue
            // 
            resources.ApplyResources(this.lblVersionValue, "lblVersionValue");
            this.lblVersionValue.Name = "lblVersionValue";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblAppName
            // 
            resources.ApplyResources(this.lblAppName, "lblAppName");
            this.lblAppName.Name = "lblAppName";
            // 
            // lblAppNameValue
            // 
            resources.ApplyResources(this.lblAppNameValue, "lblAppNameValue");
            this.lblAppNameValue.Name = "lblAppNameValue";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Maximum = 5;
            this.progressBar.Name = "progressBar";
            this.progressBar.Value = 5;
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // HyPASProgressDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lblActionValue);
            this.Controls.Add(this.lblVersionValue);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.lblAppNameValue);
            this.Controls.Add(this.grdDevices);
            this.Controls.Add(this.btnSaveLog);
            this.Controls.Add(this.btnCancelClose);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HyPASProgressDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.HyPasProgressDialogLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HyPasProgressDialogHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.grdDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox groupBox1;
        private Button btnSaveLog;
        private Button btnCancelClose;
        /// <summary>
        /// Bound to devices. Both save methods walk its columns by index and its rows in displayed
        /// order, so column order and visibility shape both logs.
        /// </summary>
        private DataGridView grdDevices;
        private Label lblAction;
        private Label lblActionValue;
        private Label lblVersionValue;
        private Label lblVersion;
        private Label lblAppName;
        private Label lblAppNameValue;
        private Label lblStatus;
        /// <summary>
        /// The designer gives it 0..5; InitForm sets Maximum to the device count.
        /// </summary>
        private ProgressBar progressBar;
        /// <summary>
        /// Restores the working directory after use; its filter is set on each Save Log click.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private DataGridViewTextBoxColumn displayNameColumn;
        private DataGridViewTextBoxColumn modelNameColumn;
        private DataGridViewTextBoxColumn ipAddressColumn;
        private DataGridViewTextBoxColumn hostNameColumn;
        private DataGridViewTextBoxColumn clmProcessType;
        private DataGridViewTextBoxColumn clmRuselt;
        private DataGridViewTextBoxColumn clmReason;
    }
}
