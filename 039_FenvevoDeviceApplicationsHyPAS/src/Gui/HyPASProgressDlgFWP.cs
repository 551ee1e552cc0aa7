/*
 * Runs one HyPAS action (install, uninstall, activate or deactivate) on many devices at once and
 * shows its progress, then offers per-package results and log export. InitForm copies the wizard's
 * destination devices into a grid-bound list and a work queue. On Load a starter thread takes up
 * to five devices from the queue, each on its own worker thread, and every worker that ends starts
 * the next one. Workers call the device controller and pass result changes back to the UI thread
 * through Invoke wrappers, which refresh counters, buttons and the progress bar via
 * UpdateControls. The queue and the counters are shared between threads and changed under
 * lock(this).
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Exceptions;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

#endregion

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
  public class HyPASProgressDlgFWP : Form
  {
    /// <summary>
    /// Signatures for Control.Invoke, so worker threads can re-enter the matching methods on the UI
    /// thread.
    /// </summary>
    private delegate void DelegateSimple();
    private delegate void DelegateDeviceResultReason(InnerDevice device, ResultType result, string reason);
    private delegate void DelegateSetDeviceResultThreadSafeFWP(InnerDevice device, int result, string reason, string packageName, string packageVersion);
    private delegate void DelegateDeviceAction(InnerDevice device, ActionType action);

    /// <summary>
    /// Source of the action, the destination devices, the package data and the FWP package lists.
    /// Most methods read it without a null check.
    /// </summary>
    private WizardParams wizardParams;

    /// <summary>
    /// Bound to grdDevices, so changes to an InnerDevice's properties show up in the grid rows.
    /// </summary>
    private SortableBindingList<InnerDevice> devices;
    /// <summary>
    /// Worker threads that are still running. A thread is added under the lock when it starts and
    /// removed in ProcessOneDevice's finally block.
    /// </summary>
    private readonly List<Thread> threads = new List<Thread>();
    /// <summary>
    /// Queue of devices no worker has taken yet. The head is taken first, and a cancel empties the
    /// queue.
    /// </summary>
    private List<InnerDevice> notProccessedDevices;
    /// <summary>
    /// totalNumber is fixed at the device count. The other counters move as devices start, finish
    /// or are cancelled, and processedNumber == totalNumber is the test for "all done" used
    /// throughout.
    /// </summary>
    private int totalNumber;
    private int waitingNumber;
    private int processedNumber;
    private int processingNumber;
    /// <summary>
    /// DateTime.MinValue means "not finished yet". UpdateControls stamps it once, on the first call
    /// that sees every device processed, and the log writers print it.
    /// </summary>
    private DateTime completionTime = DateTime.MinValue;
    /// <summary>
    /// Filled only on FWP runs, with one entry per device per package, and read by the result
    /// dialog.
    /// </summary>
    private List<HypasFWPResult> resultItemsFWP;
    /// <summary>
    /// Set by the first Cancel click so later clicks do nothing.
    /// </summary>
    private bool isCancelled = false;
    /// <summary>
    /// Holds the FWP results collected so far. The setter replaces the list that the workers append
    /// to.
    /// </summary>
    public List<HypasFWPResult> ResultItemsFWP
    {
      get { return resultItemsFWP; }
      set { resultItemsFWP = value; }
    }

    #region Constructor
    /// <summary>
    /// Builds the controls and sets the icon only. wizardParams stays null and InitForm is not run.
    /// </summary>
    public HyPASProgressDlgFWP()
    {
      this.InitializeComponent();

      WindowManager.SetFormIcon(this);
    }
    /// <summary>
    /// Chains to the parameterless constructor so all controls exist before InitForm fills them.
    /// </summary>
    public HyPASProgressDlgFWP(WizardParams pWizardParams)
      : this()
    {
      this.wizardParams = pWizardParams;

      this.InitForm();
    }
    #endregion

    private void InitForm()
    {
      // Without wizard parameters the grid and counters are left at their defaults.
      if (this.wizardParams == null)
      {
        return;
      }

      // All devices start as waiting. processingNumber is left at its field default of zero.
      this.totalNumber = this.wizardParams.DestDevices.Count;
      this.waitingNumber = this.totalNumber;
      this.processedNumber = 0;

      this.lblActionValue.Text = this.wizardParams.GetActionLocalized();

      // For any action other than install, where the application was picked from a device, the
      // name and version come from that selection. Otherwise they come from the package file's
      // info.
      bool specifyDevice = (this.wizardParams.Action != ActionType.Install) &&
                           (this.wizardParams.Specify == SpecifyType.FromDevice);
      // On FWP runs several packages may be involved, so fixed localized notes replace the single
      // name and version, and the value labels are blanked.
      if (wizardParams.PackageInfoFWP != null)
      {
        this.lblAppName.Text = LocalizeManager.GetLocalized("hypas_fwp_is_selected");
        this.lblVersion.Text = LocalizeManager.GetLocalized("hypas_fwp_is_selected_note_2");
        this.lblAppNameValue.Text = "";
        this.lblVersionValue.Text = "";
      }
      else
      {
        this.lblAppNameValue.Text = specifyDevice
                                      ? wizardParams.SelectedApplication.Name
                                      : wizardParams.PackageInfo.ApplicationName;
        this.lblVersionValue.Text = specifyDevice
                                      ? wizardParams.SelectedApplication.Version
                                      : wizardParams.PackageInfo.ApplicationVersion;
      }

      // Runs before the device lists exist and needs only the counters. With zero destination
      // devices, processedNumber already equals totalNumber here, so the dialog starts in its
      // finished state.
      this.UpdateControls();

      this.devices = new SortableBindingList<InnerDevice>();
      this.notProccessedDevices = new List<InnerDevice>();
      resultItemsFWP = new List<HypasFWPResult>();
      foreach (InnerDevice dev in this.wizardParams.DestDevices)
      {
        // Each device is reset to Waiting with an empty reason and given the wizard's action. It
        // then goes into both the grid-bound list and the queue, so the grid shows every device
        // before any worker starts.
        dev.SetResultNonSafe(ResultType.Waiting, "");
        dev.Action = this.wizardParams.Action;
        this.devices.Add(dev);
        this.notProccessedDevices.Add(dev);
      }

      // With column generation off, only the seven designer columns appear. They bind by
      // DataPropertyName to InnerDevice properties.
      this.grdDevices.AutoGenerateColumns = false;
      this.grdDevices.DataSource = this.devices;

      // Replaces the designer's Maximum of 5, so a Value equal to processedNumber stays within
      // range.
      this.progressBar.Maximum = this.totalNumber;
    }
    /// <summary>
    /// Must run on the UI thread because it touches controls. It is reached directly, or through
    /// Invoke from the thread-safe wrappers. Number formatting uses "N0" in the current UI culture,
    /// so 1234 of 2000 reads as "1,234" and "2,000" in English.
    /// </summary>
    private void UpdateControls()
    {
      this.lblStatus.Text = string.Format(LocalizeManager.GetLocalized("hypas_devices_processed"),
                                          this.processedNumber.ToString("N0",
                                                                        Thread.CurrentThread.CurrentUICulture),
                                          this.totalNumber.ToString("N0", Thread.CurrentThread.CurrentUICulture));
      // The FWP result button becomes usable only once every device is processed. On non-FWP runs
      // it keeps its designer state.
      if (this.wizardParams.PackageFWPList != null)
      {
        this.btnFWPResult.Enabled = this.processedNumber == this.totalNumber;
      }

      if (this.completionTime == DateTime.MinValue && this.processedNumber == this.totalNumber)
      {
        this.completionTime = DateTime.Now;
      }

      // Three states follow. All done: the button becomes an enabled Close and the package folder
      // is deleted. Nothing left waiting but workers still running, as after a cancel: the button
      // is disabled and already reads Close. Otherwise the button stays enabled as Cancel.
      if (this.processedNumber == this.totalNumber)
      {
        this.progressBar.Value = this.processedNumber;
        this.btnCancelClose.Enabled = true;
        this.btnCancelClose.Text = LocalizeManager.GetLocalized("wizard_button_caption_Close");

        try
        {
          // This block runs on every call once all devices are done. After the first deletion
          // dir.Exists is false, so later calls skip it.
          DirectoryInfo dir = new DirectoryInfo(this.wizardParams.FwpPackageFilePath);

          // DELETE PLUG-IN CAB
          if (dir.Exists)
          {
            // Before the recursive delete, the code grants the World SID full control on the
            // folder and clears every file's attributes, so read-only flags or restrictive ACLs do
            // not make Delete fail. Only files directly in the folder get their attributes reset.
            DirectorySecurity directorySecurity = dir.GetAccessControl();
            directorySecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dir.SetAccessControl(directorySecurity);
            foreach (FileInfo file in dir.GetFiles())
            {
              file.Attributes = FileAttributes.Normal;
            }
            dir.Delete(true);
          }
        }
        catch (UnauthorizedAccessException ex)
        {
          UIController.Log.Error(
          "HyPASProgressDlg->UpdateControls() Unauthorized Access Exception : ", ex);
        }
        catch (IOException ex)
        {
          UIController.Log.Error(
            "HyPASProgressDlg->UpdateControls() IO Exception : ", ex);
        }
      }
      else if (this.waitingNumber <= 0)
      {
        this.btnCancelClose.Enabled = false;
        this.btnCancelClose.Text = LocalizeManager.GetLocalized("wizard_button_caption_Close");
      }
      else
      {
        this.btnCancelClose.Enabled = true;
      }

      this.progressBar.Value = this.processedNumber;
    }
    /// <summary>
    /// Entry point for worker threads. Invoke blocks the worker until the UI thread has run
    /// UpdateControls, and any exception, such as one raised on a disposed form, is logged rather
    /// than thrown into the worker.
    /// </summary>
    private void UpdateControlsThreadSafe()
    {
      try
      {
        if (this.InvokeRequired)
        {
          this.Invoke(new DelegateSimple(this.UpdateControls));
        }
        else
        {
          this.UpdateControls();
        }
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASProgressDlg->UpdateControlsThreadSafe() Exception : ", ex);
      }
    }

    /// <summary>
    /// Runs on its own thread started from Load. Five calls start at most five workers. With 3
    /// devices, three threads start and the last two calls find the queue empty. Since each
    /// finishing worker starts at most one more, no more than five run at once.
    /// </summary>
    private void StartAction()
    {


      try
      {
        for (int i = 0; i < 5; ++i)
        {
          this.TryToStartProcessingNextDevice();
        }
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASProgressDlg->StartAction() Exception while starting threads : ", ex);
      }
    }

    private void TryToStartProcessingNextDevice()
    {
      // Taking the head and removing it under the same lock as the cancel code means a device is
      // either handed to one worker or cleared by cancel, never both.
      lock (this)
      {
        if (this.notProccessedDevices.Count > 0)
        {
          InnerDevice device = this.notProccessedDevices[0];
          this.notProccessedDevices.Remove(device);
          Thread th = new Thread(new ParameterizedThreadStart(this.ProcessOneDevice));
          this.threads.Add(th);
          th.Start(device);
        }
      }
    }

    /// <summary>
    /// Worker body for one device. It marks the device Processing, connects, runs the wizard's
    /// action, records the outcome on the grid row (and per package on FWP runs), updates the
    /// counters and then starts the next queued device. The UI culture is copied from the culture
    /// so localized text matches the worker's formatting.
    /// </summary>
    private void ProcessOneDevice(object par)
    {
      Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

      InnerDevice device = null;
      bool isDeviceCancelled = false;
      string reasonMessage;
      try
      {
        device = par as InnerDevice;

        UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice()  Start processing device: "
          + device.SerialNumber + " : " + device.Model + " : " + device.IpAddress);

        // ReSharper disable InconsistentlySynchronizedField
        lock (this)
        // ReSharper restore InconsistentlySynchronizedField
        {
          // A device may have been taken from the queue while still Waiting and then marked
          // Cancelled by the Cancel button before this point. Cancel already counted it as
          // processed, so here it is skipped and not counted twice.
          if (device.Result == ResultType.Cancelled)
          {
            isDeviceCancelled = true;
          }
          else
          {
            device.Result = ResultType.Processing;
            --this.waitingNumber;
            ++this.processingNumber;
          }
        }
        if (!isDeviceCancelled)
        {
          this.SetDeviceResultThreadSafe(device, ResultType.Processing, string.Empty);
          // Failed is the fallback if the try block throws before an outcome is set.
          ResultType resultType = ResultType.Failed;

          try
          {
            resultType = ResultType.Secceeded;

            // create connection            

            ConnectionInfo connectionInfo = DeviceConnection.Instance.GetPrimaryConnection(device.DeviceID);
            UserValue userValue = new UserValue(connectionInfo.Login.UserAccessLogin,
                                                connectionInfo.Login.UserAccessPassword);
            IHyPasController controller = CommonHyPasController.GetController(
              connectionInfo.ModelName, userValue, connectionInfo.GetAdaptorParams(),
              UIController.PollingInterval, UIController.PollingTimeout);

            HyPasResult result = null;


            // install
            bool bFirstInstall = false;
            if (wizardParams.Action == ActionType.Install)
            {
              // FWP install: every package path is installed in turn. Each outcome goes into
              // resultItemsFWP with that package's name and version, taken by the same index from
              // PackageInfoFWP. One successful install with auto-activate is enough to trigger the
              // single Activate call after the loop.
              if (wizardParams.PackageFWPList != null)
              {
                for (int nIdx = 0; nIdx < wizardParams.PackagePathFWP.Count; nIdx++)
                {
                  UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() fileName = " +
                                         wizardParams.PackageFileName);
                  result = controller.Install(wizardParams.PackagePathFWP[nIdx], UIController.IppsPath);
                  UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Install ", result);

                  // activate after install
                  if (wizardParams.ActivateAfterInstallation && (result.Result == 0))
                  {
                    bFirstInstall = true;
                    this.SetDeviceActionThreadSafe(device, ActionType.Activate);
                  }
                  // Code 0 maps to success and code 2 to Cancelled. Any other code is Failed. A
                  // non-zero code also gets a localized reason.
                  if (result.Result == 0)
                  {
                    resultType = ResultType.Secceeded;
                    reasonMessage = string.Empty;
                  }
                  else
                  {
                    resultType = ResultType.Failed;
                    if (result.Result == 2)
                    {
                      resultType = ResultType.Cancelled;
                    }
                    reasonMessage = this.GetLocalizedReasonString(result);
                  }
                  this.SetDeviceResultThreadSafeFWP(device, result.Result, reasonMessage, wizardParams.PackageInfoFWP[nIdx].ApplicationName, wizardParams.PackageInfoFWP[nIdx].ApplicationVersion);
                }
              }
              else
              {
                UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() fileName = " +
                                       wizardParams.PackageFileName);
                result = controller.Install(wizardParams.PackageFileName, UIController.IppsPath);
                UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Install ", result);
                // activate after install
                if (wizardParams.ActivateAfterInstallation && (result.Result == 0))
                {
                  bFirstInstall = true;
                  this.SetDeviceActionThreadSafe(device, ActionType.Activate);
                }
              }
            }
            else if (wizardParams.Action == ActionType.Deactivate)
            {
              UIController.Log.Debug(
                string.Format(
                  "HyPASProgressDlg->ProcessOneDevice() serial number = {0} application ID = {1}",
                  device.SerialNumber, wizardParams.GetApplicationID()));
              result = controller.Deactivate(device.SerialNumber, this.wizardParams.GetApplicationID(), device.GetNormalizedActivationKey(), UIController.IppsPath);
              UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Deactivate ", result);
            }
            else if (wizardParams.Action == ActionType.Uninstall)
            {
              // FWP uninstall uses the package ID list under the same index as the path and info
              // lists, so all three lists must line up. Each outcome is recorded per package, as
              // for install.
              if (wizardParams.PackageFWPList != null)
              {
                for (int nIdx = 0; nIdx < wizardParams.PackagePathFWP.Count; nIdx++)
                {
                  UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() application ID " + wizardParams.PackageIDFWP[nIdx]);
                  result = controller.Uninstall(wizardParams.PackageIDFWP[nIdx], UIController.IppsPath);
                  UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Uninstall ", result);
                  if (result.Result == 0)
                  {
                    resultType = ResultType.Secceeded;
                    reasonMessage = string.Empty;
                  }
                  else
                  {
                    resultType = ResultType.Failed;
                    if (result.Result == 2)
                    {
                      resultType = ResultType.Cancelled;
                    }
                    reasonMessage = this.GetLocalizedReasonString(result);
                  }
                  this.SetDeviceResultThreadSafeFWP(device, result.Result, reasonMessage, wizardParams.PackageInfoFWP[nIdx].ApplicationName, wizardParams.PackageInfoFWP[nIdx].ApplicationVersion);
                }
              }
              else
              {
                UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() application ID " + wizardParams.GetApplicationID());
                result = controller.Uninstall(wizardParams.GetApplicationID(), UIController.IppsPath);
                UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Uninstall ", result);
              }
            }

            // activate
            if ((this.wizardParams.Action == ActionType.Activate) || bFirstInstall)
            {
              UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() serial number = " +
                                     device.SerialNumber + " application ID " +
                                     wizardParams.GetApplicationID());
              result = controller.Activate(device.SerialNumber, this.wizardParams.GetApplicationID(),
                                           device.GetNormalizedActivationKey(), UIController.IppsPath, bFirstInstall);
              UIController.Debug("HyPASProgressDlg->ProcessOneDevice() Activate ", result);
            }

            // The outcome of the last controller call decides the grid row's result for non-FWP
            // runs. For example, an install returning 0 followed by an activate returning 2 ends
            // as Cancelled.
            if (result.Result == 0)
            {
              resultType = ResultType.Secceeded;
              reasonMessage = string.Empty;
            }
            else
            {
              resultType = ResultType.Failed;
              if (result.Result == 2)
              {
                resultType = ResultType.Cancelled;
              }
              reasonMessage = this.GetLocalizedReasonString(result);
            }
          }
          catch (Exception ex)
          {
            UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice() (0) Exception catch  : ", ex);
            reasonMessage = LocalizeManager.GetLocalized("hypas_reason_unknown_error");
            resultType = ResultType.Failed;
          }
          // On FWP runs the grid row only shows Finished. The per-package outcomes live in
          // resultItemsFWP and are shown by the FWP result dialog.
          if (wizardParams.PackageFWPList != null)
          {
            this.SetDeviceResultThreadSafe(device, ResultType.Finished, string.Empty);
          }
          else
          {
            this.SetDeviceResultThreadSafe(device, resultType, reasonMessage);
          }
        }

      }
      catch (Exception excep)
      {
        UIController.Log.Error("HyPASProgressDlg->ProcessOneDevice() {1} Exception catch  : ", excep);
      }
      finally
      {
        // ReSharper disable InconsistentlySynchronizedField
        lock (this)
        // ReSharper restore InconsistentlySynchronizedField
        {
          this.threads.Remove(Thread.CurrentThread);
          if (!isDeviceCancelled)
          {
            ++this.processedNumber;
            --this.processingNumber;
          }
        }
      }

      // Runs after the lock is released, because UpdateControlsThreadSafe blocks on the UI thread.
      // Then the next queued device, if any, gets this slot.
      this.UpdateControlsThreadSafe();
      this.TryToStartProcessingNextDevice();
      UIController.Log.Debug("HyPASProgressDlg->ProcessOneDevice()  ended ");
    }

    /// <summary>
    /// Sets the row's result and reason and refreshes the dialog on the UI thread. Invoke blocks
    /// the calling worker until this is done.
    /// </summary>
    private void SetDeviceResultThreadSafe(InnerDevice device, ResultType result,
                                           string reason)
    {
      try
      {
        if (this.InvokeRequired)
        {
          this.Invoke(new DelegateDeviceResultReason(this.SetDeviceResultThreadSafe),
                      new object[] { device, result, reason });
        }
        else
        {
          device.SetResultNonSafe(result, reason);
          this.UpdateControls();
        }
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASProgressDlg->SetDeviceResultThreadSafe() Exception catch : ", ex);
      }
    }

    /// <summary>
    /// Builds one FWP result record from the device's ID, name, address and host plus this
    /// package's outcome, on the UI thread. The list add is also locked, because the result button
    /// handler reads the list.
    /// </summary>
    private void SetDeviceResultThreadSafeFWP(InnerDevice device, int result, string reason, string packageName, string packageVersion)
    {
      try
      {
        if (this.InvokeRequired)
        {
          this.Invoke(new DelegateSetDeviceResultThreadSafeFWP(this.SetDeviceResultThreadSafeFWP),
                      new object[] { device, result, reason, packageName, packageVersion });
        }
        else
        {
          Fenvevo.Device.Applications.HyPAS.Gui.HypasFWPResult r = new HypasFWPResult(device.DeviceID, device.DisplayName, device.IpAddress, device.HostName, result, reason, packageName, packageVersion);
          lock (this)
          {
            this.resultItemsFWP.Add(r);
          }
          this.UpdateControls();
        }
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASProgressDlg->SetDeviceResultThreadSafe() Exception catch : ", ex);
      }
    }

    /// <summary>
    /// Changes the action shown for the device, for example to Activate once auto-activation
    /// follows an install.
    /// </summary>
    private void SetDeviceActionThreadSafe(InnerDevice device, ActionType action)
    {
      try
      {
        if (this.InvokeRequired)
        {
          this.Invoke(new DelegateDeviceAction(this.SetDeviceActionThreadSafe),
                      new object[] { device, action });
        }
        else
        {
          device.Action = action;
          this.UpdateControls();
        }
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASProgressDlg->SetDeviceActionThreadSafe() Exception catch : ", ex);
      }
    }

    /// <summary>
    /// Writes the same CSV layout as SaveLog. No handler in this class calls it.
    /// </summary>
    private void ShowFWPResult(string fileName)
    {
      try
      {
        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Start saving log...");
        string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

        using (TextWriter writer = new FileInfo(fileName).CreateText())
        {
          writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_application_name") + listSeparator +
            LocalizeManager.GetLocalized("hypas_log_application_version"));
          bool specifyDevice = (this.wizardParams.Action != ActionType.Install) &&
            (this.wizardParams.Specify == SpecifyType.FromDevice);
          if (specifyDevice)
          {
            writer.WriteLine(this.wizardParams.SelectedApplication.Name + listSeparator +
              this.wizardParams.SelectedApplication.Version);
          }
          else
          {
            writer.WriteLine(this.wizardParams.PackageInfo.ApplicationName + listSeparator + this.wizardParams.PackageInfo.ApplicationVersion);
          }
          writer.WriteLine();

          for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
          {
            if (this.grdDevices.Columns[iCol].Visible)
            {
              writer.Write(this.grdDevices.Columns[iCol].HeaderText);
              if (iCol != this.grdDevices.Columns.Count - 1)
              {
                writer.Write(listSeparator);
              }
            }
          }
          writer.WriteLine();

          foreach (DataGridViewRow row in this.grdDevices.Rows)
          {
            for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
            {
              if (this.grdDevices.Columns[iCol].Visible)
              {
                string strValue = row.Cells[iCol].Value == null ? string.Empty : (string)row.Cells[iCol].Value;
                strValue = strValue.Replace("\"", "\"\"");

                writer.Write("\"" + strValue + "\"");
                if (iCol != this.grdDevices.Columns.Count - 1)
                {
                  writer.Write(listSeparator);
                }
              }
            }
            writer.WriteLine();
          }
          writer.WriteLine();
          writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_precess_completed"));
          writer.WriteLine(this.completionTime);
        }

        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Log was saved successfully.");
      }
      catch (Exception ex)
      {
        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Exception catch", ex);

        string errorMessage = LocalizeManager.GetLocalized("hypas_error_saving_log");
        errorMessage = string.Format(errorMessage, ex.Message);
        MessageBox.Show(this, errorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Writes the grid to a text file using the current culture's list separator. First come the
    /// application name and version (chosen like in InitForm), then a blank line, the visible
    /// column headers and one quoted line per row, and last the completion text and time. Errors
    /// are shown in a message box, not thrown.
    /// </summary>
    private void SaveLog(string fileName)
    {
      try
      {
        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Start saving log...");
        string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

        using (TextWriter writer = new FileInfo(fileName).CreateText())
        {
          writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_application_name") + listSeparator +
                           LocalizeManager.GetLocalized("hypas_log_application_version"));
          bool specifyDevice = (this.wizardParams.Action != ActionType.Install) &&
                               (this.wizardParams.Specify == SpecifyType.FromDevice);
          if (specifyDevice)
          {
            writer.WriteLine(this.wizardParams.SelectedApplication.Name + listSeparator +
                             this.wizardParams.SelectedApplication.Version);
          }
          else
          {
            writer.WriteLine(this.wizardParams.PackageInfo.ApplicationName + listSeparator +
                             this.wizardParams.PackageInfo.ApplicationVersion);
          }
          writer.WriteLine();

          for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
          {
            if (this.grdDevices.Columns[iCol].Visible)
            {
              writer.Write(this.grdDevices.Columns[iCol].HeaderText);
              if (iCol != this.grdDevices.Columns.Count - 1)
              {
                writer.Write(listSeparator);
              }
            }
          }
          writer.WriteLine();

          foreach (DataGridViewRow row in this.grdDevices.Rows)
          {
            for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
            {
              if (this.grdDevices.Columns[iCol].Visible)
              {
                // Embedded quotes are doubled inside the quoted field, so a value like 5"x gets
                // written as "5""x".
                string strValue = row.Cells[iCol].Value == null ? string.Empty : (string)row.Cells[iCol].Value;
                strValue = strValue.Replace("\"", "\"\"");

                writer.Write("\"" + strValue + "\"");
                if (iCol != this.grdDevices.Columns.Count - 1)
                {
                  writer.Write(listSeparator);
                }
              }
            }
            writer.WriteLine();
          }
          writer.WriteLine();
          writer.WriteLine(LocalizeManager.GetLocalized("hypas_log_precess_completed"));
          writer.WriteLine(this.completionTime);
        }

        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Log was saved successfully.");
      }
      catch (Exception ex)
      {
        UIController.Log.Debug("HyPASProgressDlg->SaveLog() Exception catch", ex);

        string errorMessage = LocalizeManager.GetLocalized("hypas_error_saving_log");
        errorMessage = string.Format(errorMessage, ex.Message);
        MessageBox.Show(this, errorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Builds an Excel 2003 XML spreadsheet in memory. It has six fixed-width columns, header rows
    /// for the application name and version padded to six cells, the visible grid columns, one row
    /// per device and the completion time. The whole string is then written in one go.
    /// </summary>
    private void SaveLogToXML(string fileName)
    {
      try
      {
        StringBuilder xmlDoc = new StringBuilder();
        xmlDoc.Append("<?xml version=\"1.0\"?>\n");
        xmlDoc.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");
        xmlDoc.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
        xmlDoc.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
        xmlDoc.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
        xmlDoc.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
        xmlDoc.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");

        xmlDoc.Append(
          "<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">" +
          "<Author>author@example.com</Author>" +
          "</DocumentProperties>");

        xmlDoc.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
        xmlDoc.Append("<ProtectStructure>False</ProtectStructure>\n");
        xmlDoc.Append("<ProtectWindows>False</ProtectWindows>\n");
        xmlDoc.Append("</ExcelWorkbook>\n");

        xmlDoc.
          Append("\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\n<Selected/>\n </WorksheetOptions>\n");
        xmlDoc.Append("<Worksheet ss:Name=\"log\">");

        // write table
        xmlDoc.Append("<Table>");
        // Six column definitions, matching the six cells that pad the fixed rows.
        for (int i = 0; i < 6; i++)
        {
          xmlDoc.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\">");
          xmlDoc.Append("</Column>");
        }

        // write header-----
        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                            LocalizeManager.GetLocalized("hypas_log_application_name"));
        xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                            LocalizeManager.GetLocalized("hypas_log_application_version"));
        for (int iCol = 0; iCol < 4; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");

        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        bool specifyDevice = (this.wizardParams.Action != ActionType.Install) &&
                             (this.wizardParams.Specify == SpecifyType.FromDevice);
        if (specifyDevice)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                              this.wizardParams.SelectedApplication.Name);
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                              this.wizardParams.SelectedApplication.Version);
        }
        else
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                              this.wizardParams.PackageInfo.ApplicationName);
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                              this.wizardParams.PackageInfo.ApplicationVersion);
        }
        for (int iCol = 0; iCol < 4; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");

        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        for (int iCol = 0; iCol < 6; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");

        // colum header
        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
        {
          if (this.grdDevices.Columns[iCol].Visible)
          {
            xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                                this.grdDevices.Columns[iCol].HeaderText);
          }
        }
        xmlDoc.Append("</Row>\n");

        // write data
        foreach (DataGridViewRow row in this.grdDevices.Rows)
        {
          xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
          for (int iCol = 0; iCol < this.grdDevices.Columns.Count; ++iCol)
          {
            if (this.grdDevices.Columns[iCol].Visible)
            {
              string strValue = row.Cells[iCol].Value == null ? string.Empty : (string)row.Cells[iCol].Value;
              // Data values go through SecurityElement.Escape so characters like < and & keep the
              // XML well-formed.
              xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", SecurityElement.Escape(strValue));
            }
          }
          xmlDoc.Append("</Row>\n");
        }

        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        for (int iCol = 0; iCol < 6; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");
        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                            LocalizeManager.GetLocalized("hypas_log_precess_completed"));
        for (int iCol = 0; iCol < 5; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");

        xmlDoc.Append("<Row ss:AutoFitHeight=\"1\" >\n");
        xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",
                            this.completionTime);
        for (int iCol = 0; iCol < 5; ++iCol)
        {
          xmlDoc.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", "");
        }
        xmlDoc.Append("</Row>\n");

        xmlDoc.Append("</Table>");
        xmlDoc.Append("</Worksheet>");

        xmlDoc.Append("</Workbook>\n");


        // Deleting first means the append-mode writer starts an empty file. The text is written as
        // UTF-16, which matches the XML header, since that header names no encoding.
        File.Delete(fileName);
        StreamWriter sw = new StreamWriter(fileName, true, Encoding.Unicode);

        sw.Write(xmlDoc.ToString());

        sw.Close();
      }
      catch (Exception ex)
      {
        UIController.Log.Debug("HyPASProgressDlg->SaveLogToXML() Exception catch", ex);

        string errorMessage = LocalizeManager.GetLocalized("hypas_error_saving_log");
        errorMessage = string.Format(errorMessage, ex.Message);
        MessageBox.Show(this, errorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Turns a controller result's reason code into localized text through
    /// UIController.GetReasonByCode. For reason 3 the localized text is a format string, and its
    /// {0} is filled with the localized device status.
    /// </summary>
    private string GetLocalizedReasonString(HyPasResult result)
    {
      string reasonMessage = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
      if (result.Reason == 3)
      {
        reasonMessage = string.Format(reasonMessage,
                                      LocalizeManager.GetLocalized(result.DeviceStatus));
      }

      return reasonMessage;
    }

    /// <summary>
    /// When everything is processed the button closes the dialog. Otherwise the first click cancels
    /// all queued devices. Workers already running are left to finish.
    /// </summary>
    private void ButtonCancelCloseClick(object sender, EventArgs e)
    {
      if (this.processedNumber == this.totalNumber)
      {
        this.Close();
      }
      else if (!this.isCancelled)
      {
        this.isCancelled = true;

        lock (this)// ReSharper disable InconsistentlySynchronizedField
        // ReSharper restore InconsistentlySynchronizedField
        {
          // Devices no worker has started are counted as processed right away. With 12 devices, 5
          // running and 7 queued, processedNumber gains 7 now and the running workers add the
          // other 5.
          this.notProccessedDevices.Clear();
          // Only rows still Waiting are cancelled. This includes a device a worker has taken but
          // not yet marked Processing, which that worker then skips.
          foreach (InnerDevice dev in this.devices)
          {
            if (dev.Result == ResultType.Waiting)
            {
              dev.SetResultNonSafe(ResultType.Cancelled, "");
              ++this.processedNumber;
              --this.waitingNumber;
              ++this.processingNumber;
            }
          }
        }

        // After the cancel waitingNumber is zero, so unless everything is now done the button
        // turns into a disabled Close until the last running worker finishes.
        this.UpdateControls();
      }
    }

    /// <summary>
    /// Starts the work from a separate thread, so the Load handler returns and the dialog paints at
    /// once.
    /// </summary>
    private void HyPasProgressDialogLoad(object sender, EventArgs e)
    {
      Thread th = new Thread(new ThreadStart(this.StartAction));
      th.Start();
    }

    /// <summary>
    /// Opens the help file at this form's topic. IsHelpFileENorJA chooses between the new and old
    /// topic-title lookup, both keyed by the class name.
    /// </summary>
    private void HyPasProgressDialogHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      if (WorkbenchForm.Instance.IsHelpFileENorJA)
      {
        Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                      HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
      }
      else
      {
        Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                      HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
      }
    }

    /// <summary>
    /// Opens a modal progress dialog that runs HypasResultThreadMethod with resultItemsFWP as its
    /// single parameter. It does this only once all devices are done and FWP package info exists.
    /// </summary>
    private void btnFWPResultClick(object sender, EventArgs e)
    {
      if (this.processedNumber == this.totalNumber && wizardParams.PackageInfoFWP != null & resultItemsFWP != null)
      {
                UIController.CreateProgress(LocalizeManager.GetLocalized("hypas_sending_data_to_device"), true, true, HypasResultThreadMethod, resultItemsFWP).ShowDialog();
      }
    }

    /// <summary>
    /// Runs inside the progress dialog and adds one device message per FWP result. Each message
    /// carries the install or uninstall text with the package name and version, the localized
    /// outcome and the stored reason.
    /// </summary>
    private void HypasResultThreadMethod(IProgressSender progSender, object[] prms)
    {
      try
      {
        Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
        List<HypasFWPResult> items = prms[0] as List<HypasFWPResult>;

        progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_please_wait"));
        progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_reading_application_list"));
        bool bErrorIncluded = false;
        // bErrorIncluded is not reset per item, so after the first failed or cancelled item every
        // later message gets the error icon.
        for (int i = 0; i < items.Count; i++)
        {
          string strInfo = string.Format(LocalizeManager.GetLocalized("hypas_action_installing"), items[i].PackageName, items[i].PackageVersion);
          if (wizardParams.Action == ActionType.Uninstall)
          {
            strInfo = string.Format(LocalizeManager.GetLocalized("hypas_action_uninstalling"), items[i].PackageName, items[i].PackageVersion);
          }
          // ip is given the result's DeviceID, which is shown as the message's device identifier.
          string ip = items[i].DeviceID;

          int iResultType = items[i].Result;
          string resultText = "";
          string reason = items[i].Reason;
          try
          {
            // Result 0 reads as success and opens the details view. Result 2 reads as cancelled,
            // and any other non-zero result as failed.
            if (iResultType == 0)
            {
              resultText = LocalizeManager.GetLocalized("hypas_result_success");
              progSender.OpenDetails();
            }
            else
            {
              bErrorIncluded = true;
              resultText = LocalizeManager.GetLocalized("hypas_result_failed");
              if (iResultType == 2)
              {
                resultText = LocalizeManager.GetLocalized("hypas_result_cancelled");
              }
            }
          }
          catch (Exception ex)
          {
            UIController.Log.Debug("HyPASDlg->InstallThreadMethod() Exception catch (0): ", ex);
            bErrorIncluded = true;
            resultText = LocalizeManager.GetLocalized("hypas_result_failed");
            reason = (ex is HyPASControllerException)
                       ? LocalizeManager.GetLocalized(ex.Message)
                       : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
          }

          CoperUtilites.AddExtendedDeviceMessage(progSender, ip, strInfo, resultText, reason,
                                                 bErrorIncluded
                                                   ? ProgressSenderIconList.error
                                                   : ProgressSenderIconList.successfully);

        }

        progSender.ThreadFinished();
      }
      catch (Exception ex)
      {
        UIController.Log.Error("HyPASDlg->InstallThreadMethod() Exception catch (1): ", ex);
        progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
        progSender.ThreadFinished();
      }
      finally
      {
        progSender.ThreadFinished();
      }
    }

    #region Windows Form Designer generated code

    private IContainer components;
    private GroupBox groupBox1;
    private Button btnCancelClose;
    private DataGridView grdDevices;
    private Label lblAction;
    private Label lblActionValue;
    private Label lblVersionValue;
    private Label lblVersion;
    private Label lblAppName;
    private Label lblAppNameValue;
    private Label lblStatus;
    private ProgressBar progressBar;
    private SaveFileDialog saveFileDialog;
    private DataGridViewTextBoxColumn displayNameColumn;
    private DataGridViewTextBoxColumn modelNameColumn;
    private DataGridViewTextBoxColumn ipAddressColumn;
    private DataGridViewTextBoxColumn hostNameColumn;
    private DataGridViewTextBoxColumn clmProcessType;
    private DataGridViewTextBoxColumn clmRuselt;
    private DataGridViewTextBoxColumn clmReason;
    private Button btnFWPResult;

    /// <summary>
    /// Disposes the designer's component container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The grid is read-only, allows a single full-row selection and has no row
    /// headers. The Cancel and FWP result buttons are wired to their click handlers, and the Load
    /// and HelpRequested events to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(HyPASProgressDlgFWP));
      DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
      this.groupBox1 = new GroupBox();
      this.btnCancelClose = new Button();
      this.grdDevices = new DataGridView();
      this.displayNameColumn = new DataGridViewTextBoxColumn();
      this.modelNameColumn = new DataGridViewTextBoxColumn();
      this.ipAddressColumn = new DataGridViewTextBoxColumn();
      this.hostNameColumn = new DataGridViewTextBoxColumn();
      this.clmProcessType = new DataGridViewTextBoxColumn();
      this.clmRuselt = new DataGridViewTextBoxColumn();
      this.clmReason = new DataGridViewTextBoxColumn();
      this.lblAction = new Label();
      this.lblActionValue = new Label();
      this.lblVersionValue = new Label();
      this.lblVersion = new Label();
      this.lblAppName = new Label();
      this.lblAppNameValue = new Label();
      this.lblStatus = new Label();
      this.progressBar = new ProgressBar();
      this.saveFileDialog = new SaveFileDialog();
      this.btnFWPResult = new Button();
      ((ISupportInitialize)(this.grdDevices)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // btnCancelClose
      // 
      resources.ApplyResources(this.btnCancelClose, "btnCancelClose");
      this.btnCancelClose.Name = "btnCancelClose";
      this.btnCancelClose.UseVisualStyleBackColor = true;
      this.btnCancelClose.Click += new EventHandler(this.ButtonCancelCloseClick);
      // 
      // grdDevices
      // 
      this.grdDevices.AllowUserToAddRows = false;
      this.grdDevices.AllowUserToDeleteRows = false;
      this.grdDevices.AllowUserToResizeRows = false;
      alternatingRowsStyle.BackColor = Color.White;
      this.grdDevices.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
      resources.ApplyResources(this.grdDevices, "grdDevices");
      this.grdDevices.BackgroundColor = Color.White;
      this.grdDevices.BorderStyle = BorderStyle.Fixed3D;
      columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      columnHeadersStyle.BackColor = Color.Gainsboro;
      columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
      columnHeadersStyle.ForeColor = SystemColors.WindowText;
      columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
      columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
      columnHeadersStyle.WrapMode = DataGridViewTriState.True;
      this.grdDevices.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
      this.grdDevices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grdDevices.Columns.AddRange(new DataGridViewColumn[] {
        this.displayNameColumn,
        this.modelNameColumn,
        this.ipAddressColumn,
        this.hostNameColumn,
        this.clmProcessType,
        this.clmRuselt,
        this.clmReason});
      defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      defaultCellStyle.BackColor = SystemColors.Window;
      defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
      defaultCellStyle.ForeColor = Color.Black;
      defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
      defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
      defaultCellStyle.WrapMode = DataGridViewTriState.False;
      this.grdDevices.DefaultCellStyle = defaultCellStyle;
      this.grdDevices.GridColor = Color.LightGray;
      this.grdDevices.MultiSelect = false;
      this.grdDevices.Name = "grdDevices";
      this.grdDevices.ReadOnly = true;
      rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      rowHeadersStyle.BackColor = Color.FromArgb(225, 225, 225);
      rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
      rowHeadersStyle.ForeColor = Color.Black;
      rowHeadersStyle.SelectionBackColor = Color.FromArgb(225, 225, 225);
      rowHeadersStyle.SelectionForeColor = Color.Black;
      rowHeadersStyle.WrapMode = DataGridViewTriState.True;
      this.grdDevices.RowHeadersDefaultCellStyle = rowHeadersStyle;
      this.grdDevices.RowHeadersVisible = false;
      rowsStyle.BackColor = Color.AliceBlue;
      this.grdDevices.RowsDefaultCellStyle = rowsStyle;
      this.grdDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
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
      // btnFWPResult
      // 
      resources.ApplyResources(this.btnFWPResult, "btnFWPResult");
      this.btnFWPResult.Name = "btnFWPResult";
      this.btnFWPResult.UseVisualStyleBackColor = true;
      this.btnFWPResult.Click += new EventHandler(this.btnFWPResultClick);
      // 
      // HyPASProgressDlgFWP
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.btnFWPResult);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.lblAction);
      this.Controls.Add(this.lblActionValue);
      this.Controls.Add(this.lblVersionValue);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.lblAppName);
      this.Controls.Add(this.lblAppNameValue);
      this.Controls.Add(this.grdDevices);
      this.Controls.Add(this.btnCancelClose);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "HyPASProgressDlgFWP";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new EventHandler(this.HyPasProgressDialogLoad);
      this.HelpRequested += new HelpEventHandler(this.HyPasProgressDialogHelpRequested);
      ((ISupportInitialize)(this.grdDevices)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
