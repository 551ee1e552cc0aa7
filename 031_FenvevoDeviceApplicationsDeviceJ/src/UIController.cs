/*
 * Links the jobs window to a job controller for the first device selected in the active workbench
 * view. Start makes the controller and only then builds the window. The window's constructor and
 * reads call back into Properties, ReadJobs and Cancel, so these need Start to have made the
 * controller. The window is registered under a key for each device, so a second Start for the same
 * device activates the open window instead of opening another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceJobs.Resources;
using Fenvevo.Device.Controllers.JobController;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceJobs
{
    /// <summary>
    /// Between the jobs window and the job controller (023) of the device selected in the
    /// workbench: reads a job list or log (locked while it is read) and cancels jobs.
    /// </summary>
    public class UIController : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private readonly string deviceID;
        private readonly ConnectionInfo connection;
        private IJobController controller;

        public UIController()
        {
            // The active view must have at least one selected item; only the first is used.
            deviceID = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            connection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
        }

        public IJobController Controller
        {
            get { return controller; }
        }

        /// <summary>Opens the device's jobs window (one a device), or brings the open one forward.</summary>
        public void Start()
        {
            // One key per device, so each device has at most one jobs window.
            string key = "DeviceJobs" + deviceID;
            IWindowManager wm = WindowManager.Instance();
            Form open = wm.GetDialogWindow(key);
            if (open != null)
            {
                open.Activate();
                return;
            }
            try
            {
                // Made on every Start that opens a window, replacing any earlier controller.
                controller = JobController.GetController(connection.GetAdaptorParams(), connection.ModelName);
            }
            catch (Exception ex)
            {
                log.Error("DeviceJobs: the job controller of " + deviceID + " could not be made", ex);
                // A lock failure gets the shared message; other failures show their own text.
                MessageBox.Show(ex is JobAccessException ? StringResource.jobs_modifies_by_other : ex.Message,
                    StringResource.device_jobs, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Gui.DeviceJobs window = new Gui.DeviceJobs(this);
            window.Text = string.Format("{0} - {1} ({2})", StringResource.device_jobs, connection.ModelName, connection.IpAddress);
            // Closing removes the key, so the next Start opens a new window.
            window.FormClosed += delegate { wm.RemoveDialogWindow(key); };
            wm.SetDialogWindow(key, window);
            wm.CenterFormTo(window, WorkbenchForm.Instance);
            window.Show();
        }

        public static bool IsLog(JobController.JobListTypes type)
        {
            // Logs are read by index directly; the other lists go through a job view.
            return type == JobController.JobListTypes.PrintLog || type == JobController.JobListTypes.SendLog
                || type == JobController.JobListTypes.StorageLog;
        }

        /// <summary>The list's jobs (a job list's details read for each of its views) and the number of
        /// records the device reports, read while the list is locked on the device.
        /// JobAccessException: another client holds the lock.</summary>
        public List<JobValue> ReadJobs(JobController.JobListTypes type, out List<JobViewValue> views, out int count)
        {
            views = new List<JobViewValue>();
            List<JobValue> jobs = new List<JobValue>();
            // Both the lock request and its check must succeed. Otherwise the read stops with
            // JobAccessException before any record is read.
            if (!controller.LockTable(type) || !controller.CheckIsTableLocked(type))
                throw new JobAccessException();
            try
            {
                count = controller.GetRecordsCount(type);
                // Records are numbered from 1 to count inclusive.
                for (int i = 1; i <= count; i++)
                {
                    JobValue job;
                    JobViewValue view = null;
                    if (IsLog(type))
                        job = controller.GetJobLog(type, i);
                    else
                    {
                        view = controller.GetViewJob(type, i);
                        // A list record needs its view to read the job; a null view skips the
                        // record.
                        job = view == null ? null : controller.GetJob(type, view);
                    }
                    if (job == null)
                        continue;
                    jobs.Add(job);
                    // views grows in step with jobs, with null for log records, so their indexes
                    // stay equal.
                    views.Add(view);
                }
            }
            finally
            {
                // Releases the lock even when a read throws.
                controller.UnlockTable(type);
            }
            return jobs;
        }

        public SupportProperties Properties(JobController.JobListTypes type)
        {
            return controller.JobProperties(type);
        }

        public bool Cancel(JobController.JobListTypes type, List<JobViewValue> jobs)
        {
            return controller.CancelJob(type, jobs);
        }

        public void Dispose()
        {
        }
    }
}
