/*
 * Lists scheduled device auto-discovery jobs from the Quartz scheduler in a sortable grid and lets
 * the user add, change or delete them. BindDataToControls reads the job keys of the "default"
 * group and keeps names containing "DeviceAutoDiscovery". For each job it takes the
 * DiscoveryParameters stored under "discovery-parameters" and builds one display row. Add and
 * Change open BaseDiscoverDlg, turn the chosen recurrence into a CronSchedule and schedule a new
 * job; Change deletes the old job first. After every add, change or delete the grid is rebound and
 * AddDeviceWizard.SaveScheduledDiscoveries is called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Services.Scheduler;
using Quartz;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    internal class SchedulerViewer : Form
    {
        /// <summary>
        /// One logger shared by every instance of the dialog.
        /// </summary>
        static ILog log = LogManager.GetLogger("fenvevo.log");

        private System.ComponentModel.IContainer components = null;
        private Button btnChange;
        private DataGridView shedulersGrid;
        private Button btnClose;
        private Button btnDelete;
        private ToolTip toolTip;
        private Button buttonExcluded;
        private Button buttonAdd;
        private DataGridViewTextBoxColumn modeColumn;
        private DataGridViewTextBoxColumn Details;
        private DataGridViewTextBoxColumn timeColumn;

        public class SheduleComparer<T> : IComparer
        {
            PropertyDescriptor prop;
            ListSortDirection direction;

            public PropertyDescriptor Prop
            {
                get { return prop; }

                set { prop = value; }
            }

            public ListSortDirection Direction
            {
                get { return direction; }

                set { direction = value; }
            }

            public int Compare(Object x, Object y)
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// A BindingList that reports sorting support, so the bound DataGridView sorts when a
        /// column header is clicked. Sorting reorders the underlying list in place.
        /// </summary>
        internal class ShedulerBindingList<T> : BindingList<T>
        {
            protected override bool SupportsSortingCore
            {
                get
                {
                    return true;
                }
            }

            PropertyDescriptor propertyDescriptor;
            ListSortDirection listSortDirection;
            bool isSorted;

            protected override bool IsSortedCore
            {
                get
                {
                    return this.isSorted;
                }
            }

            protected override PropertyDescriptor SortPropertyCore
            {
                get
                {
                    return this.propertyDescriptor;
                }
            }

            protected override ListSortDirection SortDirectionCore
            {
                get
                {
                    return this.listSortDirection;
                }
            }

            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                // The default BindingList constructor wraps a List<T>, which makes the in-place
                // Sort possible.
                List<T> list = this.Items as List<T>;
                list.Sort(delegate(T t1, T t2)
                {
                    this.propertyDescriptor = prop;
                    this.listSortDirection = direction;
                    this.isSorted = true;
                    // sort is +1 for ascending and -1 for descending. It is multiplied into each
                    // result, so one comparison serves both directions.
                    int sort = direction == ListSortDirection.Ascending ? 1 : -1;
                    // Reads the property whose name matches the clicked column's DataPropertyName,
                    // by reflection on T.
                    PropertyInfo pi = typeof(T).GetProperty(prop.Name);
                    Object o1 = pi.GetValue(t1, null);
                    Object o2 = pi.GetValue(t2, null);

                    // The Schedule cell is display text, so this case compares the recurrence
                    // itself. It orders by mode, then by weekday for weekly or by CronValue for
                    // monthly, then by time. For example, two weekly rows on the same weekday are
                    // ordered by their times.
                    if (prop.Name == "Schedule")
                    {
                        try
                        {
                            ShedulersGridData sh1 = t1 as ShedulersGridData;
                            ShedulersGridData sh2 = t2 as ShedulersGridData;

                            int modeCompare = sh1.Parameters.Recurrence.Mode.CompareTo(sh2.Parameters.Recurrence.Mode);
                            if (modeCompare != 0) return sort * modeCompare;
                            switch (sh1.Parameters.Recurrence.Mode)
                            {
                                case RecurrencePattern.RecurrenceMode.Daily:
                                    break;
                                case RecurrencePattern.RecurrenceMode.Weekly:
                                    int weekdayCompare = sh1.Parameters.Recurrence.Weekday.CompareTo(sh2.Parameters.Recurrence.Weekday);
                                    if (weekdayCompare != 0) return sort * weekdayCompare; ;
                                    break;
                                case RecurrencePattern.RecurrenceMode.Monthly:
                                    int monthdayCompare =
                                        sh1.Parameters.Recurrence.MonthDay.CronValue.CompareTo(sh2.Parameters.Recurrence.MonthDay.CronValue);

                                    if (monthdayCompare != 0) return sort * monthdayCompare; ;
                                    break;
                            }
                            return sort * sh1.Parameters.Recurrence.Time.CompareTo(sh2.Parameters.Recurrence.Time);
                        }
                        catch (Exception ex)
                        {
                            log.Error("SchedulerViewer.ApplySortCore: Error", ex);
                            return 0;
                        }
                    }
                    else
                    {
                        // If only o2 is comparable, the comparison is made from o2's side and
                        // negated. For example, with o1 null and o2 a string, c2.CompareTo(null)
                        // is positive, so ascending order puts the null first. If neither value is
                        // comparable, the pair counts as equal.
                        IComparable c1 = o1 as IComparable;

                        if (c1 != null)
                        {
                            return sort * c1.CompareTo(o2);
                        }
                        else
                        {
                            IComparable c2 = o2 as IComparable;

                            if (c2 != null)
                            {
                                return -1 * sort * c2.CompareTo(o1);
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                });

                // Reset makes the bound grid redraw every row in its new order.
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// One grid row. DiscoveryMode, Details and Schedule feed the columns through
        /// DataPropertyName. SchedulerName is the Quartz job name used to delete the job.
        /// Parameters is used for sorting and editing.
        /// </summary>
        private class ShedulersGridData
        {
            private string discoveryMode;
            private string details;
            private string schedule;
            private string schedulerName;
            private DiscoveryParameters parameters;

            public string DiscoveryMode
            {
                get { return discoveryMode; }
                set { discoveryMode = value; }
            }

            public string Details
            {
                get { return details; }
                set { details = value; }
            }

            public string Schedule
            {
                get { return schedule; }
                set { schedule = value; }
            }

            public string SchedulerName
            {
                get { return schedulerName; }
                set { schedulerName = value; }
            }

            public DiscoveryParameters Parameters
            {
                get { return parameters; }
                set { parameters = value; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerViewer));
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.shedulersGrid = new DataGridView();
            this.btnClose = new Button();
            this.btnChange = new Button();
            this.btnDelete = new Button();
            this.toolTip = new ToolTip(this.components);
            this.buttonExcluded = new Button();
            this.buttonAdd = new Button();
            this.modeColumn = new DataGridViewTextBoxColumn();
            this.Details = new DataGridViewTextBoxColumn();
            this.timeColumn = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.shedulersGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // shedulersGrid
            // 
            this.shedulersGrid.AllowUserToAddRows = false;
            this.shedulersGrid.AllowUserToDeleteRows = false;
            this.shedulersGrid.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            this.shedulersGrid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            resources.ApplyResources(this.shedulersGrid, "shedulersGrid");
            this.shedulersGrid.BackgroundColor = Color.White;
            this.shedulersGrid.BorderStyle = BorderStyle.Fixed3D;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.Gainsboro;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.shedulersGrid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.shedulersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.shedulersGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.modeColumn,
                this.Details,
                this.timeColumn});
            this.shedulersGrid.GridColor = Color.LightGray;
            this.shedulersGrid.MultiSelect = false;
            this.shedulersGrid.Name = "shedulersGrid";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(225, 225, 225);
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            rowHeadersStyle.ForeColor = Color.Black;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(225, 225, 225);
            rowHeadersStyle.SelectionForeColor = Color.Black;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.shedulersGrid.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.shedulersGrid.RowHeadersVisible = false;
            rowsStyle.BackColor = Color.AliceBlue;
            this.shedulersGrid.RowsDefaultCellStyle = rowsStyle;
            this.shedulersGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.shedulersGrid.ShowCellErrors = false;
            this.shedulersGrid.ShowEditingIcon = false;
            this.shedulersGrid.ShowRowErrors = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.FlatAppearance.BorderColor = Color.White;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FlatAppearance.BorderColor = Color.White;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // buttonExcluded
            // 
            resources.ApplyResources(this.buttonExcluded, "buttonExcluded");
            this.buttonExcluded.FlatAppearance.BorderColor = Color.White;
            this.buttonExcluded.FlatAppearance.BorderSize = 0;
            this.buttonExcluded.Name = "buttonExcluded";
            this.buttonExcluded.UseVisualStyleBackColor = true;
            this.buttonExcluded.Click += new EventHandler(this.buttonExcluded_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.FlatAppearance.BorderColor = Color.White;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // modeColumn
            // 
            this.modeColumn.DataPropertyName = "DiscoveryMode";
            resources.ApplyResources(this.modeColumn, "modeColumn");
            this.modeColumn.Name = "modeColumn";
            this.modeColumn.ReadOnly = true;
            // 
            // Details
            // 
            this.Details.DataPropertyName = "Details";
            resources.ApplyResources(this.Details, "Details");
            this.Details.Name = "Details";
            this.Details.ReadOnly = true;
            // 
            // timeColumn
            // 
            this.timeColumn.DataPropertyName = "Schedule";
            resources.ApplyResources(this.timeColumn, "timeColumn");
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.ReadOnly = true;
            // 
            // SchedulerViewer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.shedulersGrid);
            this.Controls.Add(this.buttonExcluded);
            this.Controls.Add(this.btnChange);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SchedulerViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SchedulerViewer_Load);
            this.HelpRequested += new HelpEventHandler(this.SchedulerViewer_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.shedulersGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tooltips are set in code from StringResource, not through the designer.
        /// </summary>
        public SchedulerViewer()
        {            
            InitializeComponent();
            toolTip.SetToolTip(btnDelete, StringResource.DELETE_SCHEDULED_DISCOVERY);
            toolTip.SetToolTip(btnChange, StringResource.MODIFY_SCHEDULED_DISCOVERY);
        }

        /// <summary>
        /// The grid is filled on Load, so the scheduler is queried only once the form is shown.
        /// </summary>
        void SchedulerViewer_Load(object sender, EventArgs e)
        {
            BindDataToControls();
        }

        void btnChange_Click(object sender, EventArgs e)
        {
            // The grid is bound to this list, so the selected row's index is also its index in the
            // data source. SelectedRows[0] relies on BindDataToControls selecting the first row
            // and disabling this button when there are no rows.
            ShedulerBindingList<ShedulersGridData> dataSource = (ShedulerBindingList<ShedulersGridData>)shedulersGrid.DataSource;
            ShedulersGridData sheduled = dataSource[shedulersGrid.SelectedRows[0].Index];

            // The wizard edits a clone, so cancelling leaves the row's parameters unchanged.
            // IsSchedulerMode routes the wizard's Back navigation through the schedule step.
            DiscoveryParameters parameters = (DiscoveryParameters)sheduled.Parameters.Clone();
            parameters.IsSchedulerMode = true;
            BaseDiscoverDlg dlg = new BaseDiscoverDlg(parameters);

            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                sheduled.Parameters = parameters;
                // The job is not updated in place: the old job is removed and a new one is
                // scheduled under a fresh name.
                SchedulerManagerFactory.GetSchedulerManager().DeleteJob(sheduled.SchedulerName);
                Hashtable data = new Hashtable();
                data.Add("discovery-parameters", sheduled.Parameters);
                CronSchedule schedule = new CronSchedule();
                // Daily recurrence sets only minute and hour; weekly adds a day of week and
                // monthly a day of month.
                schedule.SetSelectedMinute(sheduled.Parameters.Recurrence.Time.Minute.ToString());
                schedule.SetSelectedHour(sheduled.Parameters.Recurrence.Time.Hour.ToString());
                int weekday;
                if (sheduled.Parameters.Recurrence.Mode == RecurrencePattern.RecurrenceMode.Weekly)
                {
                    // The weekday enum value is shifted by one to get the cron day number, so enum
                    // value 0 becomes cron day 1.
                    weekday = (int)sheduled.Parameters.Recurrence.Weekday + 1;
                    schedule.SetSelectedDayOfWeek(weekday.ToString());
                }
                else if (sheduled.Parameters.Recurrence.Mode == RecurrencePattern.RecurrenceMode.Monthly)
                {
                    schedule.SetSelectedDayOfMonth(sheduled.Parameters.Recurrence.MonthDay.CronValue);
                }
                // The name gets a tick-count suffix, so each scheduled job gets a new name. The
                // "DeviceAutoDiscovery" prefix is what BindDataToControls filters on.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob("DeviceAutoDiscovery : " + DateTime.Now.Ticks,
                    typeof(AddDeviceJob), data, schedule);
                BindDataToControls();
            }
            // Saving runs even when the dialog was cancelled.
            AddDeviceWizard.SaveScheduledDiscoveries();
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            ShedulerBindingList<ShedulersGridData> dataSource = (ShedulerBindingList<ShedulersGridData>)shedulersGrid.DataSource;
            ShedulersGridData sheduled = dataSource[shedulersGrid.SelectedRows[0].Index];
            // Removes the job from the scheduler by its stored name, then refreshes the grid and
            // saves.
            SchedulerManagerFactory.GetSchedulerManager().DeleteJob(sheduled.SchedulerName);
            BindDataToControls();
            AddDeviceWizard.SaveScheduledDiscoveries();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonExcluded_Click(object sender, EventArgs e)
        {
            // Shown modally over this dialog; nothing here reads a result from it.
            ExcludedDevicesDlg dlg = new ExcludedDevicesDlg();
            dlg.ShowDialog(this);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            DiscoveryParameters parameters = DiscoveryParameters.Default;
            // These flags are set before the wizard opens. The job then stores dlg.Parameters, the
            // parameters the wizard hands back.
            parameters.IsScheduleOnly = true;
            parameters.IsScheduled = true;
            BaseDiscoverDlg dlg = new BaseDiscoverDlg(parameters);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                Hashtable data = new Hashtable();
                data.Add("discovery-parameters", dlg.Parameters);
                CronSchedule schedule = new CronSchedule();
                schedule.SetSelectedMinute(dlg.Parameters.Recurrence.Time.Minute.ToString());
                schedule.SetSelectedHour(dlg.Parameters.Recurrence.Time.Hour.ToString());
                int weekday;
                if (dlg.Parameters.Recurrence.Mode == RecurrencePattern.RecurrenceMode.Weekly)
                {
                    weekday = (int)dlg.Parameters.Recurrence.Weekday + 1;
                    schedule.SetSelectedDayOfWeek(weekday.ToString());

                }
                else if (dlg.Parameters.Recurrence.Mode == RecurrencePattern.RecurrenceMode.Monthly)
                {
                    schedule.SetSelectedDayOfMonth(dlg.Parameters.Recurrence.MonthDay.CronValue);
                }

                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob("DeviceAutoDiscovery : " + DateTime.Now.Ticks,
                    typeof(AddDeviceJob), data, schedule);
            }
            // The grid is rebound and saved whether or not the wizard returned OK.
            BindDataToControls();
            AddDeviceWizard.SaveScheduledDiscoveries();
        }

        #region Private Methods

        /// <summary>
        /// Builds a new list on every call and replaces the data source, so any column sort the
        /// user applied is dropped.
        /// </summary>
        void BindDataToControls()
        {
            log.Debug("SchedulerViewer.BindDataToControls: Called");
            Cursor.Current = Cursors.WaitCursor;

            ShedulerBindingList<ShedulersGridData> data = new ShedulerBindingList<ShedulersGridData>();
            
            try
            {
                shedulersGrid.AutoGenerateColumns = false;

                Quartz.IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                if (scheduler == null) log.Debug("SchedulerViewer.BindDataToControls: scheduler is null");
                else log.Debug("SchedulerViewer.BindDataToControls: scheduler is gotten");
                // The Quartz calls are asynchronous and are blocked on with
                // GetAwaiter().GetResult(). Only jobs in the "default" group are listed.
                string[] names = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<Quartz.JobKey>.GroupEquals("default")).GetAwaiter().GetResult(), k => k.Name));
                if (names == null) log.Debug("SchedulerViewer.BindDataToControls: names is null");
                else log.Debug("SchedulerViewer.BindDataToControls: names is gotten");

                foreach (string name in names)
                {
                    // Each job has its own try block, so a job that fails, for example one whose
                    // parameters are missing, is logged and skipped without losing the other rows.
                    try
                    {
                        log.Debug("SchedulerViewer.BindDataToControls: name: " + name);
                        // Jobs whose names lack the auto-discovery prefix are skipped.
                        if (!name.Contains("DeviceAutoDiscovery")) continue;
                        Quartz.IJobDetail job = scheduler.GetJobDetail(new Quartz.JobKey(name, "default")).GetAwaiter().GetResult();
                        if (job == null) log.Debug("SchedulerViewer.BindDataToControls: job is null");
                        else log.Debug("SchedulerViewer.BindDataToControls: job is gotten");

                        DiscoveryParameters parameters = (DiscoveryParameters)job.JobDataMap.Get("discovery-parameters");
                        if (parameters == null) log.Debug("SchedulerViewer.BindDataToControls: parameters is null");
                        else log.Debug("SchedulerViewer.BindDataToControls: parameters is gotten");

                        ShedulersGridData grid = new ShedulersGridData();
                        log.DebugFormat("SchedulerViewer.BindDataToControls: parameters.Mode: {0}", parameters.Mode);
                        switch (parameters.Mode)
                        {
                            case DiscoveryMode.ByAddress:
                                grid.DiscoveryMode = StringResource.SPECIFIED_ADDRESSES;
                                foreach (string ip in parameters.Addresses)
                                {
                                    if (parameters.Addresses.IndexOf(ip) != 0) grid.Details += ", ";
                                    grid.Details += ip;
                                }
                                break;

                            case DiscoveryMode.ByRange:
                                grid.DiscoveryMode = StringResource.SPECIFIED_NETWORKS;
                                foreach (IPRange range in parameters.Ranges)
                                {
                                    if (parameters.Ranges.IndexOf(range) != 0) grid.Details += ", ";
                                    grid.Details += range.ToString();
                                }
                                break;

                            case DiscoveryMode.LocalNetwork:
                                grid.DiscoveryMode = StringResource.LOCAL_NETWORK_DISCOVERY;
                                // This mapping matches the wizard step's FillParams: LocalSegment
                                // is shown as IPv4, LinkLocal as IPv6, and Both falls into the
                                // default case.
                                switch (parameters.LocalMode)
                                {
                                    case LocalNetworkMode.LocalSegment:
                                        grid.Details = StringResource.IPV4_SHORT;
                                        break;

                                    case LocalNetworkMode.LinkLocal:
                                        grid.Details = StringResource.IPV6_SHORT;
                                        break;

                                    default:
                                        grid.Details = StringResource.IPV4_AND_IPV6_SHORT;
                                        break;
                                }
                                break;
                        }

                        log.DebugFormat("SchedulerViewer.BindDataToControls: parameters.Recurrence: {0}", parameters.Recurrence);
                        // The column shows Recurrence.ToString(); sorting on this column uses the
                        // structured comparison in ApplySortCore.
                        grid.Schedule = parameters.Recurrence.ToString();
                        grid.SchedulerName = name;
                        grid.Parameters = parameters;
                        data.Add(grid);
                    }
                    catch (Exception ex)
                    {
                        log.Debug("SchedulerViewer.BindDataToControls: Exception.Message" + ex.Message);
                        log.Debug("SchedulerViewer.BindDataToControls: Exception.StackTrace" + ex.StackTrace);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("SchedulerViewer.BindDataToControls: Global Exception.Message" + ex.Message);
                log.Debug("SchedulerViewer.BindDataToControls: Global Exception.StackTrace" + ex.StackTrace);
            }

            shedulersGrid.DataSource = data;
            // Change and Delete are enabled only when there are rows. Selecting the first row
            // keeps SelectedRows[0] valid for their handlers.
            btnChange.Enabled = data.Count != 0;
            btnDelete.Enabled = data.Count != 0;
            if (data.Count != 0)
                shedulersGrid.Rows[0].Selected = true;
            Cursor.Current = Cursors.Default;
            log.Debug("SchedulerViewer.BindDataToControls: End");
        }
        #endregion

        private void SchedulerViewer_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens a fixed topic in the help file configured on the workbench form.
            Help.ShowHelp(new Form(),
                Fenvevo.Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
                HelpNavigator.Topic, "66505.html");
        }

    }
}
