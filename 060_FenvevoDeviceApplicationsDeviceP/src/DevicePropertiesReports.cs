/*
 * Shows the stored device reports in a grid of five numbered slots and lets the user edit or
 * remove them. UpdateDisplay rebuilds the rows from ReportMemoryDB.GetReports() and puts each
 * report's settings object in its row's Tag; empty slots get a null Tag, and the other methods use
 * that Tag to tell reports from empty slots. Selection handling keeps empty slots unselected, and
 * UpdateControls then sets the buttons, menu items and count label from the selection. Edits go
 * through a settings dialog and removals through a confirmation box, and both write back to
 * ExportData and ReportMemoryDB; global data-change events rebuild the grid on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Messaging;
using WindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    public partial class DevicePropertiesReports : Form
    {
        #region Field Declarations

        /// <summary>
        /// Static, so every instance of the form writes to this one logger.
        /// </summary>
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Number of slots UpdateDisplay draws; reports past this index in the stored list are
        /// never shown.
        /// </summary>
        public const int maxReports = 5;

        #endregion

        #region Constructor(s)

        public DevicePropertiesReports()
        {
            // Must run first, because UpdateDisplay fills the grid and controls created here.
            InitializeComponent();

            WindowManager.WindowManager.SetFormIcon(this);
            WindowManager.WindowManager.Instance().CenterFormTo(this, WorkbenchForm.Instance);

            // The first fill happens here, before the event handlers below are registered.
            UpdateDisplay(); // Fill with available reports...

            IEventManager eventManger = EventManagerFactory.GetEventManager();
            // Insert/update and delete events share one handler, which redraws the whole grid
            // rather than patching single rows.
            eventManger.AddHandler("EVENT_DEVICE_REPORT_DATA_INSERT_UPDATE_REPORT", new GlobalEventHandler(OnCounterReportsDataChagned));
            eventManger.AddHandler("EVENT_DEVICE_REPORT_DATA_DELETE_REPORT", new GlobalEventHandler(OnCounterReportsDataChagned));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the currently selected report settings.
        /// </summary>
        private List<ReportSettingsValue> SelectedReports
        {
            get
            {
                List<ReportSettingsValue> reportList = new List<ReportSettingsValue>();

                // Do not include empty settings.
                foreach (DataGridViewRow row in dGVCounterReports.SelectedRows)
                {
                    // A failing row is logged at debug level and skipped, so the remaining rows
                    // are still collected.
                    try
                    {
                        // Empty slots have a null Tag, so this test fails for them. With reports
                        // in slots 1 and 2 and slots 2 and 4 selected, only the slot 2 report is
                        // returned.
                        if (row.Tag is ReportSettingsValue)
                        {
                            reportList.Add((ReportSettingsValue)row.Tag);
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CounterReports.SelectedReports() " + e.Message);
                        }
                    }
                }

                return reportList;
            }
        }

        /// <summary>
        /// Gets the settings of all listed reports.
        /// </summary>
        private List<ReportSettingsValue> Reports
        {
            get
            {
                // Unlike SelectedReports, this scans every row regardless of selection;
                // ReportsCount feeds it into the count label.
                List<ReportSettingsValue> reportList = new List<ReportSettingsValue>();

                // Do not include empty settings.
                foreach (DataGridViewRow row in dGVCounterReports.Rows)
                {
                    try
                    {
                        if (row.Tag is ReportSettingsValue)
                        {
                            reportList.Add((ReportSettingsValue)row.Tag);
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CounterReports.SelectedReports() " + e.Message);
                        }
                    }
                }

                return reportList;
            }
        }
        #endregion

        #region Event Handlers

        private void OnCounterReportsDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("OnCounterReportsDataChagned() " + e.EventType);
                }

                // Events can still arrive after the form has closed, and Invoke on a disposed form
                // would throw.
                if (!this.IsDisposed)
                {
                    // Invoke runs the redraw on the thread that owns the grid and blocks the
                    // caller until it finishes. An exception from the redraw is caught below and
                    // only logged at debug level.
                    this.Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                logger.Debug("OnCounterReportsDataChagned() exception is caught.", ex);
            }
        }

        /// <summary>
        /// Overload matching the GlobalEventHandler signature so Invoke can call it; both arguments
        /// are ignored.
        /// </summary>
        private void UpdateDisplay(object sender, GlobalEventArgs e)
        {
            UpdateDisplay();
        }

        #endregion

        #region Methods

        internal int SelectedReportsCount
        {
            get { return SelectedReports.Count; }
        }

        internal int ReportsCount
        {
            get { return Reports.Count; }
        }

        /// <summary>
        /// Update the buttons enabled state
        /// </summary>
        private void UpdateControls()
        {
            // Set buttons enabled state to show proper operations possible.
            btSettings.Enabled = tSMISettings.Enabled = dGVCounterReports.SelectedRows.Count == 1; // don't enable it when nothing or more than one report is selected
            // Settings needs exactly one selected row, while Remove and Reset accept any non-empty
            // selection.
            btRemove.Enabled = tSMIRemoveReport.Enabled = tSMIResetCounters.Enabled = dGVCounterReports.SelectedRows.Count > 0;
            
            // The format gets the selected count and then the report count. Example: three stored
            // reports with two selected gives the arguments 2 and 3. ReportsCount rescans every
            // row on each call.
            lblCount.Text = String.Format(LocalizeManager.GetLocalized("device_selected_reports"), dGVCounterReports.SelectedRows.Count, ReportsCount); 
        }

        /// <summary>
        /// Update the content displayed in the grid/table.
        /// </summary>
        private void UpdateDisplay()
        {
            // Clearing rebuilds the grid from the stored list, and the previous selection is lost.
            dGVCounterReports.Rows.Clear();
            List<object> settings = null; ;

            List<ReportSettingsValue> allReportSettings = ReportMemoryDB.GetReports();

            // Example: with two stored reports, rows "1" and "2" show name, view and schedule and
            // carry their settings in Tag, while rows "3" to "5" show only the number and have a
            // null Tag.
            for (int i = 0; i < maxReports; i++)
            {
                settings = new List<object>();
                settings.Add((i + 1).ToString() );

                if (i < allReportSettings.Count)
                {
                    ReportSettingsValue reportSetting = allReportSettings[i];

                    if (reportSetting != null)
                    {
                        settings.Add(reportSetting.ReportName);
                        settings.Add(ReportSettingsValue.GetViewName((reportSetting.ReportId)));

                        string schedule = null;
                        // TimeOfDay.ToString() gives "hh:mm:ss", for example "07:30:00". A mode
                        // not listed leaves schedule null and the cell blank. ShowReportSettings
                        // repeats this switch, so keep the two in step.
                        switch (reportSetting.ReportMode)
                        {
                            case CounterReportMode.Daily:
                                schedule = String.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("day"), reportSetting.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Weekly:
                                schedule = String.Format(LocalizeManager.GetLocalized("week_interval"), LocalizeManager.GetLocalized(reportSetting.WeekDay.ToString()), reportSetting.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Monthly:
                                // MonthDay 32 is shown with the "last_day_of_the_month" text
                                // instead of a number; any other value prints RealMonthDay.
                                if (reportSetting.MonthDay == 32)
                                {
                                    schedule = String.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("last_day_of_the_month"), reportSetting.Time.TimeOfDay.ToString());
                                }
                                else
                                {
                                    schedule = String.Format(LocalizeManager.GetLocalized("month_interval"), reportSetting.RealMonthDay, reportSetting.Time.TimeOfDay.ToString());
                                }
                                break;

                        }
                        settings.Add(schedule);

                        dGVCounterReports.Rows.Add(settings.ToArray());
                        // The Tag holds the settings object itself, which the selection, edit and
                        // remove code read back.
                        dGVCounterReports.Rows[i].Tag = reportSetting;
                    }
                }
                else
                {
                    settings.Add(null);
                    settings.Add(null);
                    settings.Add(null);
                    settings.Add(null);

                    dGVCounterReports.Rows.Add(settings.ToArray());
                    dGVCounterReports.Rows[i].Tag = null;
                }
            }

            // Runs after the rebuild so the buttons and the label match the new rows.
            UpdateControls();

            return;
        }

        /// <summary>
        /// Show report settings for the selected report.
        /// </summary>
        private void tSMISettings_Click(object sender, EventArgs e)
        {
            ShowReportSettings();
        }

        /// <summary>
        /// Remove device report(s).
        /// </summary>
        private void tSMIRemoveReport_Click(object sender, EventArgs e)
        {
            RemoveReports();
        }

        /// <summary>
        /// Show report settings for the selected report.
        /// </summary>
        private void btSettings_Click(object sender, EventArgs e)
        {
            ShowReportSettings();

        }

        /// <summary>
        /// Show report settings for the selected report.
        /// </summary>
        private void ShowReportSettings()
        {
            try
            {
                if (dGVCounterReports.SelectedRows.Count < 1)
                {
                    return; // No selection...
                }

                // Only the first selected row is edited; the Settings button and menu item are
                // enabled only when exactly one row is selected.
                DataGridViewRow selectedReport = dGVCounterReports.SelectedRows[0];
                if (selectedReport.Tag is ReportSettingsValue)
                {
                    ReportSettingsValue reportSetting = (ReportSettingsValue)(dGVCounterReports.SelectedRows[0]).Tag;

                    DevicePropertiesReportSettings reportSettings = new DevicePropertiesReportSettings(reportSetting);
                    // The dialog is given the same settings object that the cells are refreshed
                    // from after OK. On any other result the grid and the stored data are left
                    // unchanged here.
                    if (reportSettings.ShowDialog() == DialogResult.OK)
                    {
                        // Update the grid to reflect changes...
                        
                        selectedReport.Cells[1].Value = reportSetting.ReportName;
                        selectedReport.Cells[2].Value = ReportSettingsValue.GetViewName((reportSetting.ReportId));

                        string schedule = null;
                        switch (reportSetting.ReportMode)
                        {
                            case CounterReportMode.Daily:
                                schedule = String.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("day"), reportSetting.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Weekly:
                                schedule = String.Format(LocalizeManager.GetLocalized("week_interval"), LocalizeManager.GetLocalized(reportSetting.WeekDay.ToString()), reportSetting.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Monthly:
                                if (reportSetting.MonthDay == 32)
                                {
                                    schedule = String.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("last_day_of_the_month"), reportSetting.Time.TimeOfDay.ToString());
                                }
                                else
                                {
                                    schedule = String.Format(LocalizeManager.GetLocalized("month_interval"), reportSetting.RealMonthDay, reportSetting.Time.TimeOfDay.ToString());
                                }
                                break;

                        }
                        selectedReport.Cells[3].Value = schedule;

                        // 設定の更新を反映させる。
                        ExportData.UpdateSchedule(reportSetting);
                        // The settings go to ExportData.UpdateSchedule before ReportMemoryDB
                        // stores them. The cells are already updated by then, so a failure in
                        // either call is only logged and the grid still shows the new values.
                        ReportMemoryDB.SaveReportSettings(reportSetting);
                    }

                    // Reached whether or not the dialog returned OK.
                    reportSettings.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("CounterReports.ShowReportSettings", ex);
                }
            }
            return;
        }

        /// <summary>
        /// Handle remove report(s)
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            RemoveReports();
        }
        /// <summary>
        /// Remove report(s).
        /// </summary>
        private void RemoveReports()
        {

            try
            {
                // Remove report(s) from the list.
                DialogResult confirmDialog;
                // Right-to-left UI cultures get RightAlign and RtlReading so the box reads in the
                // proper direction.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    confirmDialog = MessageBox.Show(LocalizeManager.GetLocalized("mes_remove_item"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    confirmDialog = MessageBox.Show(LocalizeManager.GetLocalized("mes_remove_item"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                // Only an explicit Yes goes on to delete anything.
                if (confirmDialog == DialogResult.No || confirmDialog == DialogResult.Cancel)
                {
                    return;
                }

                foreach (DataGridViewRow row in dGVCounterReports.SelectedRows)
                {
                    if (row.Tag is ReportSettingsValue)
                    {
                        ReportSettingsValue reportSetting = (ReportSettingsValue)row.Tag;

                        // 予約済みの呼び出しを停止する。
                        ExportData.Stop(reportSetting.ReportId);

                        // Scheduled runs are stopped before the settings are deleted. The row is
                        // then blanked instead of removed, and its slot number stays in the first
                        // cell, so the grid keeps its five slots.
                        ReportMemoryDB.DeleteReportSettings(reportSetting.ReportId);

                        row.Cells[1].Value = null;
                        row.Cells[2].Value = null;
                        row.Cells[3].Value = null;
                        // A null Tag makes the row an empty slot for SelectedReports, Reports, the
                        // selection handler and later edits.
                        row.Tag = null;
                    }
                }

                UpdateControls();
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("CounterReports.RemoveReports", ex);
                }
            }

        }

        /// <summary>
        /// Handle user selection changes...
        /// </summary>
        private void dGVCounterReports_SelectionChanged(object sender, EventArgs e)
        {
            // Empty slots can never stay selected, so SelectedRows only ever holds real reports.
            // While the window is disposed the grid removes its rows one by one; a row selected
            // here then would stay selected after it is gone (Mono's grid then fails to clear it).
            if (Disposing)
                return;
            // Drops every empty slot from the selection, so a mixed selection keeps only its
            // report rows.
            foreach (DataGridViewRow row in dGVCounterReports.SelectedRows)
            {
                if (row.Tag is ReportSettingsValue)
                {
                    row.Selected = true;
                }
                else
                {
                    row.Selected = false;
                }
            }

            // With nothing left selected, the Count check stops after the first report row.
            // Example: reports in slots 1 and 2, user clicks slot 4; slot 4 is deselected and slot
            // 1 becomes selected. With no reports at all, nothing is selected and every action is
            // disabled.
            if (dGVCounterReports.SelectedRows.Count == 0)
            {
                foreach (DataGridViewRow row in dGVCounterReports.Rows)
                {
                    if (row.Tag is ReportSettingsValue && dGVCounterReports.SelectedRows.Count < 1)
                    {
                        row.Selected = true;
                    }
                }
            }

            // Refreshes the buttons and the label for the final selection.
            UpdateControls();
        }

        #endregion

        private void btClose_Click(object sender, EventArgs e)
        {
            // okダイアログ閉じ
            this.DialogResult = DialogResult.OK;
            // The button is also the form's CancelButton, so pressing Escape reaches this handler
            // too and the form reports OK either way.
            this.Close();
        }

        private void dGVCounterReports_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Index -1 is the column header row, which has no data to select.
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            foreach (DataGridViewRow row in dGVCounterReports.SelectedRows)
            {
                // A right-click inside the current selection keeps a multi-row selection, so the
                // context menu acts on all of it.
                if (row.Index == e.RowIndex)
                {
                    return;
                }
            }
            // 選択行外での右クリックは、クリックした行を選択する。
            foreach (DataGridViewRow row in dGVCounterReports.SelectedRows)
            {
                row.Selected = false;
            }
            // If the clicked row is an empty slot, SelectionChanged moves the selection to the
            // first report row.
            dGVCounterReports.Rows[e.RowIndex].Selected = true;
        }

        private void dGVCounterReports_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {


                // e.Location is relative to the grid, so right-clicks on the header row open no
                // menu. Cursor.Position gives the screen point the menu needs.
                if (e.Location.Y > dGVCounterReports.ColumnHeadersHeight)
                {
                    cMSCounterReports.Show(Cursor.Position);
                }
            }
        }

        private void CounterReports_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The flag chooses between the new and the old topic-title lookup. Both are keyed by
            // the form's type name and open the file at HelpFilePath.
            if (WorkbenchForm.Instance.IsHelpFileENorJA == true)
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }

            return;
        }
    }
}
