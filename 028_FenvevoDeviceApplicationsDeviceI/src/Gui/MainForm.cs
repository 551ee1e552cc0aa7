using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.DeviceInfo.Gui
{
    /// <summary>
    /// The device list of the main window: a quick-search box over a grid of the devices the flow
    /// controller shows (its ViewingDevices), one column a shown column id, sorted as the flow
    /// controller says. The column headers' context menu picks the columns.
    /// </summary>
    internal sealed class MainForm : UserControl
    {
        private readonly FlowController flowController;
        private readonly DataGridView grid = new DeviceGrid();
        private readonly TextBox quickSearch = new TextBox();
        private readonly ContextMenuStrip columnMenu = new ContextMenuStrip();
        private readonly List<string> copiedDeviceIds = new List<string>();
        private string quickSearchCriteria = string.Empty;
        private int viewStyle = DeviceInfo.VIEW_STYLE_DV;

        public MainForm(FlowController flowController)
        {
            this.flowController = flowController;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.SelectionChanged += (s, e) => UpdateToolbar();
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.CellFormatting += Grid_CellFormatting;
            quickSearch.Dock = DockStyle.Top;
            quickSearch.TextChanged += QuickSearchChanged;
            Controls.Add(grid);
            Controls.Add(quickSearch);
            columnMenu.Opening += (s, e) => FillColumnMenu();
            // the list follows the device table: a device added (discovery), polled or deleted
            foreach (string type in new[] { Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDBConstant.EVENT_TYPE_DID_NEW_DEVICE,
                Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDBConstant.EVENT_TYPE_DID_UPDATE_DEVICE, Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDBConstant.EVENT_TYPE_DID_DELETE_DEVICE })
                EventManagerFactory.GetEventManager().AddHandler(type, DeviceTableChanged);
        }

        /// <summary>Merges the device table's rows into the list on the window's thread, the selected devices kept selected.</summary>
        private void DeviceTableChanged(object sender, GlobalEventArgs e)
        {
            if (!IsHandleCreated || IsDisposed) return;
            BeginInvoke((MethodInvoker)delegate {
                List<string> selected = SelectedDeviceIds;
                flowController.UpdateDisplayDevices(true);
                if (selected.Count > 0)
                    foreach (DataGridViewRow row in grid.Rows) row.Selected = selected.Contains(DeviceId(row));
                UpdateToolbar();
            });
        }

        /// <summary>The control the workbench shows for the device views.</summary>
        public Control CurView
        {
            get { return this; }
        }

        public int ViewStyle
        {
            get { return viewStyle; }
            set { viewStyle = value; }
        }

        /// <summary>The ids of the columns the list can show: those of the device table.</summary>
        public List<string> AvailableColumnIds
        {
            get { return flowController.DataTable == null ? new List<string>() : flowController.DataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList(); }
        }

        /// <summary>The shown columns' widths, ';' between them.</summary>
        public string ColumnsWidth
        {
            get { return string.Join(";", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Width.ToString()).ToArray()); }
        }

        public int TotalDeviceCount
        {
            get { return flowController.DevicesCount; }
        }

        public int SelectedDeviceCount
        {
            get { return grid.SelectedRows.Count; }
        }

        public List<string> SelectedDeviceIds
        {
            get { return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => DeviceId(r)).Where(id => id != null).ToList(); }
        }

        public List<string> AllDeviceIds
        {
            get { return grid.Rows.Cast<DataGridViewRow>().Select(r => DeviceId(r)).Where(id => id != null).ToList(); }
        }

        /// <summary>The list has no expanded rows: its rows are one line each.</summary>
        public List<string> ExpandedRowDeviceIds
        {
            get { return new List<string>(); }
        }

        /// <summary>The filter the quick-search box adds to the view's own.</summary>
        public string QuickSearchCriteria
        {
            get { return quickSearchCriteria; }
            set { quickSearchCriteria = value ?? string.Empty; }
        }

        public string QuickSearchText
        {
            get { return quickSearch.Text; }
            set { quickSearch.Text = value ?? string.Empty; }
        }

        public bool EnablePaste
        {
            get { return false; }
        }

        public void ResetDetailViewDataSource()
        {
            grid.DataSource = null;
            grid.DataSource = flowController.ViewingDevices;
        }

        /// <summary>Shows the flow controller's columns over its devices.</summary>
        public void UpdateDisplayByViewStyle()
        {
            string[] widths = grid.Tag as string[];
            grid.Columns.Clear();
            string[] columns = flowController.DisplayColumns ?? new string[0];
            for (int i = 0; i < columns.Length; i++)
            {
                string id = columns[i];
                if (flowController.DataTable != null && !flowController.DataTable.Columns.Contains(id)) continue;
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = id;
                column.DataPropertyName = id;
                column.HeaderText = ResourceService.GetString(id);
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                // The device id is among the view's columns (the selection and the quick views read it) but is not shown.
                column.Visible = id != Fenvevo.Device.Controllers.DeviceController.GenericDevice.PROP_DEVICE_ID;
                int width;
                column.Width = widths != null && i < widths.Length && int.TryParse(widths[i], out width) && width > 0 ? width : 140;
                grid.Columns.Add(column);
            }
            if (grid.DataSource != flowController.ViewingDevices)
                grid.DataSource = flowController.ViewingDevices;
            grid.Visible = true;
            quickSearch.Visible = true;
            DataGridViewColumn sorted = flowController.SortColumn == null ? null : grid.Columns[flowController.SortColumn];
            if (sorted != null)
                sorted.HeaderCell.SortGlyphDirection = flowController.SortAscending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>Widths for the next UpdateDisplayByViewStyle, one a column.</summary>
        public void SetColumnWidth(string[] widths)
        {
            grid.Tag = widths;
        }

        public void AddColumnHeaderContextMenuRef()
        {
            foreach (DataGridViewColumn column in grid.Columns)
                column.HeaderCell.ContextMenuStrip = columnMenu;
        }

        public void CleanColumnHeaderContextMenuRef()
        {
            foreach (DataGridViewColumn column in grid.Columns)
                column.HeaderCell.ContextMenuStrip = null;
        }

        public void HideAllViews()
        {
            grid.Visible = false;
            quickSearch.Visible = false;
        }

        /// <summary>The text a cell shows for a value of the device table.</summary>
        public string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
        {
            if (string.IsNullOrEmpty(sValue)) return string.Empty;
            DateTime time;
            if (sColumnId != null && sColumnId.EndsWith("TIME") && DateTime.TryParse(sValue, out time))
                return time.ToString("g");
            return sValue;
        }

        /// <summary>The window settings of the 3D device picture, which this list does not show: nothing to keep.</summary>
        public void Save3DProperty()
        {
        }

        public void ClearQuickSearchCriteria()
        {
            quickSearchCriteria = string.Empty;
            quickSearch.TextChanged -= QuickSearchChanged;
            quickSearch.Text = string.Empty;
            quickSearch.TextChanged += QuickSearchChanged;
        }

        public void FocusQuickSearch()
        {
            quickSearch.Focus();
        }

        public void SelectAll()
        {
            grid.SelectAll();
        }

        /// <summary>Copies the selected devices' rows as tab-separated text; their ids are kept for the quick views.</summary>
        public void Copy()
        {
            copiedDeviceIds.Clear();
            copiedDeviceIds.AddRange(SelectedDeviceIds);
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
                sb.AppendLine(string.Join("\t", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray()));
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }

        public void Cut()
        {
            Copy();
        }

        /// <summary>Devices cannot be pasted into the list (EnablePaste is false).</summary>
        public void Paste()
        {
        }

        public void SelectAndExpandDetailview(List<string> selectedIds, List<string> expandedIds)
        {
            grid.ClearSelection();
            if (selectedIds == null) return;
            foreach (DataGridViewRow row in grid.Rows)
                if (selectedIds.Contains(DeviceId(row))) row.Selected = true;
        }

        public void DeviceInfo_UpdateToolbar(object sender, GlobalEventArgs e)
        {
            UpdateToolbar();
        }

        /// <summary>Asks the active view's toolbar to follow the selection.</summary>
        public void UpdateToolbar()
        {
            Fenvevo.Core.Workbench.WorkbenchForm workbench = Fenvevo.Core.Workbench.WorkbenchForm.Instance;
            if (workbench != null) workbench.Invalidate();
        }

        private static string DeviceId(DataGridViewRow row)
        {
            DataRowView view = row.DataBoundItem as DataRowView;
            return view == null || !view.Row.Table.Columns.Contains("DEVICE_ID") ? null : Convert.ToString(view["DEVICE_ID"]);
        }

        private void QuickSearchChanged(object sender, EventArgs e)
        {
            ApplyQuickSearch();
        }

        /// <summary>Filters the shown devices by the quick-search text (name, address or host name).</summary>
        private void ApplyQuickSearch()
        {
            quickSearchCriteria = DeviceInfo.Instance.GenerateQuickSearchCriteria(quickSearch.Text);
            string criteria = flowController.SearchCriteria;
            string filter = string.IsNullOrEmpty(criteria) ? quickSearchCriteria
                : string.IsNullOrEmpty(quickSearchCriteria) ? criteria : "(" + criteria + ") AND (" + quickSearchCriteria + ")";
            try
            {
                flowController.ViewingDevices.Filter = filter;
            }
            catch (Exception)
            {
            }
            UpdateToolbar();
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            string id = grid.Columns[e.ColumnIndex].Name;
            flowController.SortAscending = id == flowController.SortColumn ? !flowController.SortAscending : true;
            flowController.SortColumn = id;
            flowController.Sort();
            UpdateDisplayByViewStyle();
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.Value is DBNull) return;
            e.Value = GetFormatedDataString(grid.Columns[e.ColumnIndex].Name, DeviceId(grid.Rows[e.RowIndex]), Convert.ToString(e.Value));
            e.FormattingApplied = true;
        }

        /// <summary>One checked entry a shown column; choosing an entry shows or hides that column.</summary>
        private void FillColumnMenu()
        {
            columnMenu.Items.Clear();
            List<string> shown = new List<string>(flowController.DisplayColumns ?? new string[0]);
            foreach (string id in AvailableColumnIds)
            {
                string column = id;
                ToolStripMenuItem item = new ToolStripMenuItem(ResourceService.GetString(id)) { Checked = shown.Contains(id) };
                item.Click += delegate
                {
                    if (shown.Contains(column)) shown.Remove(column); else shown.Add(column);
                    if (shown.Count == 0) return;
                    flowController.DisplayColumns = shown.ToArray();
                    UpdateDisplayByViewStyle();
                    AddColumnHeaderContextMenuRef();
                };
                columnMenu.Items.Add(item);
            }
        }

        /// <summary>
        /// The list's grid: ctrl+click adds a row to the selection or takes it out. Mono's grid, bound to a
        /// list, selects only the clicked row on the click and then toggles it, so the selection is set after it.
        /// </summary>
        private sealed class DeviceGrid : DataGridView
        {
            protected override void OnMouseDown(MouseEventArgs e)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (e.Button != MouseButtons.Left || hit.RowIndex < 0 || (ModifierKeys & Keys.Control) == 0)
                {
                    base.OnMouseDown(e);
                    return;
                }
                List<int> rows = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
                if (!rows.Remove(hit.RowIndex)) rows.Add(hit.RowIndex);
                base.OnMouseDown(e);
                BeginInvoke((MethodInvoker)delegate {
                    foreach (DataGridViewRow row in Rows) row.Selected = rows.Contains(row.Index);
                });
            }
        }
    }
}
