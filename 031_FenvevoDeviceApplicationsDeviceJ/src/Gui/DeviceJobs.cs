/*
 * Shows one device's job lists and logs in a window. The left pane holds the list types the device
 * supports, and choosing one reads it through UIController into a grid whose visible columns
 * follow the model's supported fields. Grid rows and the views list are filled in the same order,
 * so a selected row's index finds its job view when jobs are cancelled. Refresh and cancel both
 * reread the selected list, and the cancel button is enabled only for a non-log list with rows
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceJobs.Resources;
using Fenvevo.Device.Controllers.JobController;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceJobs.Gui
{
    /// <summary>
    /// The device's jobs window: its print, send and store job lists, scheduled jobs and the print,
    /// send and store job logs (each with the fields the model reports), and the cancel of the jobs
    /// selected in a job list.
    /// </summary>
    public class DeviceJobs : Form
    {
        /// <summary>
        /// Order of the left pane; types the model does not support are left out.
        /// </summary>
        private static readonly JobController.JobListTypes[] Lists =
        {
            JobController.JobListTypes.PrintStatus, JobController.JobListTypes.SendStatus,
            JobController.JobListTypes.StorageStatus, JobController.JobListTypes.TimerStatus,
            JobController.JobListTypes.PrintLog, JobController.JobListTypes.SendLog,
            JobController.JobListTypes.StorageLog,
        };

        private readonly UIController uiController;
        /// <summary>
        /// Job views of the shown rows, at the same indexes as the grid rows, with null entries for
        /// log records.
        /// </summary>
        private List<JobViewValue> views = new List<JobViewValue>();
        private ListBox listBoxLists;
        private DataGridView gridJobs;
        private Label labelCount;
        private Button buttonRefresh;
        private Button buttonCancelJob;
        private Button buttonClose;

        public DeviceJobs(UIController uiController)
        {
            this.uiController = uiController;
            InitializeComponent();
            // Setting SelectedIndex fires SelectedIndexChanged, so the constructor already reads
            // the first list from the device.
            foreach (JobController.JobListTypes type in Lists)
                if (uiController.Properties(type).IsSupported)
                    listBoxLists.Items.Add(new ListItem(type));
            if (listBoxLists.Items.Count > 0)
                listBoxLists.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            listBoxLists = new ListBox { Location = new Point(8, 8), Size = new Size(180, 400), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            gridJobs = new DataGridView
            {
                Name = "gridJobs", Location = new Point(196, 8), Size = new Size(700, 376),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            };
            labelCount = new Label { Location = new Point(196, 390), Size = new Size(400, 18), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonRefresh = new Button { Text = LocalizeManager.GetLocalized("refresh"), Location = new Point(596, 416), Size = new Size(96, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonCancelJob = new Button { Text = StringResource.job_cancel, Location = new Point(698, 416), Size = new Size(96, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonClose = new Button { Text = LocalizeManager.GetLocalized("close"), Location = new Point(800, 416), Size = new Size(96, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            listBoxLists.SelectedIndexChanged += delegate { LoadJobs(); };
            buttonRefresh.Click += delegate { LoadJobs(); };
            buttonCancelJob.Click += delegate { CancelJobs(); };
            buttonClose.Click += delegate { Close(); };
            gridJobs.SelectionChanged += delegate { EnableCancel(); };
            ClientSize = new Size(904, 450);
            MinimumSize = new Size(600, 300);
            Controls.AddRange(new Control[] { listBoxLists, gridJobs, labelCount, buttonRefresh, buttonCancelJob, buttonClose });
            CancelButton = buttonClose;
            ShowInTaskbar = true;
        }

        private JobController.JobListTypes Selected
        {
            // Callers test SelectedItem for null first; the cast relies on the pane holding only
            // ListItem entries.
            get { return ((ListItem)listBoxLists.SelectedItem).Type; }
        }

        /// <summary>Reads the selected list from the device into the grid.</summary>
        private void LoadJobs()
        {
            if (listBoxLists.SelectedItem == null)
                return;
            JobController.JobListTypes type = Selected;
            Cursor = Cursors.WaitCursor;
            // Grid and views are emptied before the read, so a failed read leaves nothing that
            // cancel could act on.
            gridJobs.Rows.Clear();
            views = new List<JobViewValue>();
            try
            {
                int count;
                // ReadJobs writes views straight into the field through the out parameter.
                List<JobValue> jobs = uiController.ReadJobs(type, out views, out count);
                ShowColumns(uiController.Properties(type));
                foreach (JobValue job in jobs)
                    gridJobs.Rows.Add(Row(job));
                // count is what the device reports and jobs.Count what was read. Records that came
                // back null make the first smaller, e.g. "8 of 10".
                labelCount.Text = string.Format(StringResource.record_of_count, jobs.Count, count);
            }
            catch (JobAccessException)
            {
                // Another client holds the list's lock, so the user gets a warning and nothing is
                // logged.
                labelCount.Text = string.Empty;
                MessageBox.Show(this, StringResource.jobs_modifies_by_other, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Error("DeviceJobs: the list " + type + " could not be read", ex);
                labelCount.Text = string.Empty;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Runs after every read, successful or not, so the button matches the new rows.
            EnableCancel();
        }

        // the columns: job number, status, type, job name, user name, account, start time, end time,
        // pages, copies, destination (headers from print_log_fields_header, one a ';')
        private void ShowColumns(SupportProperties p)
        {
            // Columns are made once from the header resource, named column0, column1 and so on;
            // later loads only change their visibility.
            if (gridJobs.Columns.Count == 0)
                foreach (string header in StringResource.print_log_fields_header.Split(';'))
                    gridJobs.Columns.Add("column" + gridJobs.Columns.Count, header);
            // One flag for each column, in header order. Pages shows if any page count is
            // supported, and destination if either destination or sender is.
            bool[] shown = { p.JobNumber, p.Status, p.JobType, p.JobName, p.UserName, p.AccountName, p.StartTime, p.EndTime,
                p.OriginalPages || p.Pages || p.PrintedPages, p.Copies, p.Destination || p.SenderInfo };
            for (int i = 0; i < shown.Length; i++)
                gridJobs.Columns[i].Visible = shown[i];
        }

        private static object[] Row(JobValue job)
        {
            // The first destination, when there is one, replaces the sender information.
            string destination = job.SenderInfo;
            if (job.Destinations != null && job.Destinations.Count > 0)
                destination = job.Destinations[0].Destination;
            // Completed pages when there are any, else the total: 0 completed of 12 shows 12.
            int pages = job.CompletedPages > 0 ? job.CompletedPages : job.TotalPages;
            return new object[] { job.Number, job.JobStatus, job.Type, job.FileName, job.UserName, job.AccountName,
                job.Dts, job.EndTimeDTS, pages, job.Copies, destination };
        }

        private void EnableCancel()
        {
            // Logs cannot be cancelled, so the button needs a non-log list and a selected row.
            buttonCancelJob.Enabled = listBoxLists.SelectedItem != null && !UIController.IsLog(Selected) && gridJobs.SelectedRows.Count > 0;
        }

        /// <summary>Cancels the jobs selected in a job list, once confirmed, and reads the list again.</summary>
        private void CancelJobs()
        {
            List<JobViewValue> selected = new List<JobViewValue>();
            foreach (DataGridViewRow row in gridJobs.SelectedRows)
                if (row.Index < views.Count && views[row.Index] != null)
                    selected.Add(views[row.Index]);
            if (selected.Count == 0
                || MessageBox.Show(this, StringResource.job_cancel_message, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            bool cancelled;
            try
            {
                // Cancels in the list selected now, with the views collected above.
                cancelled = uiController.Cancel(Selected, selected);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, cancelled ? StringResource.job_cancel_success : StringResource.job_cancel_fails, Text,
                MessageBoxButtons.OK, cancelled ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            // Rereads after the cancel so the grid shows the device's new state.
            LoadJobs();
        }

        /// <summary>A list of the left pane, shown under its jobview_ text.</summary>
        private class ListItem
        {
            public readonly JobController.JobListTypes Type;

            public ListItem(JobController.JobListTypes type)
            {
                Type = type;
            }

            public override string ToString()
            {
                // The text comes from the resource named jobview_ plus the list's name, in
                // StringResource's culture.
                return StringResource.ResourceManager.GetString("jobview_" + Name(Type), StringResource.Culture);
            }

            private static string Name(JobController.JobListTypes type)
            {
                switch (type)
                {
                    case JobController.JobListTypes.PrintStatus: return "Printing_Jobs_Status";
                    case JobController.JobListTypes.SendStatus: return "Sending_Jobs_Status";
                    case JobController.JobListTypes.StorageStatus: return "Storing_Jobs_Status";
                    case JobController.JobListTypes.TimerStatus: return "Scheduled_Jobs_Status";
                    case JobController.JobListTypes.PrintLog: return "Printing_Jobs_Log";
                    case JobController.JobListTypes.SendLog: return "Sending_Jobs_Log";
                    // StorageLog and any other type map to the storing log's name.
                    default: return "Storing_Jobs_Log";
                }
            }
        }
    }
}
