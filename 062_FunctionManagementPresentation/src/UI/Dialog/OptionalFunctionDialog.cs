/*
 * A Windows Forms dialog that implements IOptionalFunctionDialog. It forwards control events to
 * parameterless events for whoever drives it, and it shows kits by adding rows to a typed DataSet
 * table that a BindingSource binds to a read-only, full-row-select grid. Each row keeps the
 * IOptionalKit it came from as its Tag, which lets grid selections be mapped back to kits. Methods
 * that change rows or selection are marshalled to the UI thread through ThreadSafeInvoke, while
 * the readers read the grid directly. A right-click selects the clicked row when it is not already
 * selected and opens the context menu below the column headers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Presentation;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Controller.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Dialog
{
    public partial class OptionalFunctionDialog : Form, IOptionalFunctionDialog
    {
        #region Events
        public event Action DialogLoadEvent;
        public event Action ActivateOfficialEvent;
        public event Action ActivateTrialEvent;
        public event Action RefreshEvent;
        public event Action HelpEvent;
        public event Action HelpKeyEvent;
        public event Action SelectedFunctionsChanged;
        public event Action DialogClosedEvent;
        public event Action ButtonCloseEvent;
        public event Action CanceledEvent;
        #endregion

        #region Public Property

        /// <summary>
        /// Maps to Form.Text, the caption in the title bar.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public string DialogHeader
        {
            get
            {
                return labelHeader.Text;
            }
            set
            {
                labelHeader.Text = value;
            }
        }

        public string StatusInfo
        {
            get { return toolStripStatusLabelStatusInfo.Text;  }
            set { toolStripStatusLabelStatusInfo.Text = value; }
        }

        /// <summary>
        /// Both this and Current return the form itself, so callers can use it as a dialog owner or
        /// act on it as a Form.
        /// </summary>
        public IWin32Window Win32Window
        {
            get { return this; }
        }

        public Form Current
        {
            get { return this; }
        }

        #region ToolButton Enable/Disable
        public bool ToolButtonActivateOfficialEnabled
        {
            get { return toolStripButtonActivateOfficial.Enabled; }
            set { toolStripButtonActivateOfficial.Enabled = value; }
        }
        public bool ToolButtonActivateTrialEnabled
        {
            get { return toolStripButtonActivateTrial.Enabled; }
            set { toolStripButtonActivateTrial.Enabled = value; }
        }
        public bool ToolButtonRefreshEnabled
        {
            get { return toolStripButtonRefresh.Enabled; }
            set { toolStripButtonRefresh.Enabled = value; }
        }
        public bool ToolButtonHelpEnabled
        {
            get { return toolStripButtonHelp.Enabled; }
            set { toolStripButtonHelp.Enabled = value; }
        }
        #endregion

        #region ContextMenu Enable/Disable
        public bool ContextMenuActivateOfficialEnabled
        {
            get { return activateOfficialToolStripMenuItem.Enabled; }
            set { activateOfficialToolStripMenuItem.Enabled = value; }
        }
        public bool ContextMenuActivateTrialEnabled
        {
            get { return activateTrialToolStripMenuItem.Enabled; }
            set { activateTrialToolStripMenuItem.Enabled = value; }
        }
        public bool ContextMenuRefreshEnabled
        {
            get { return refreshToolStripMenuItem.Enabled; }
            set { refreshToolStripMenuItem.Enabled = value; }
        }
        #endregion

        /// <summary>
        /// The header progress control, whose Canceled event is turned into CanceledEvent.
        /// </summary>
        public SimpleProgress Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// ShowItemsUnsafe calls the type and license converters without checking for null, so an
        /// unset converter throws on the first kit.
        /// </summary>
        public OptionKitTypeToLocalizedStringConverter OptionKitTypeToLocalizedStringConverter { get; set; }
        public OptionKitStatusTypeToStringConverter OptionKitStatusTypeToStringConverter { get; set; }
        public ActivateModeTypeToStringConverter LicenseToStringConverter { get; set; }
        #endregion

        #region Public API
        /// <summary>
        /// InitializeComponent creates the controls and attaches every handler below, so it must
        /// run before the icon is set or any member is used.
        /// </summary>
        public OptionalFunctionDialog()
        {
            InitializeComponent();

            WindowManager.SetFormIcon(this);
        }



        /// <summary>
        /// Control.Invoke runs the action on the UI thread and waits for it to finish, so callers
        /// on other threads see the change done when this returns. The return keeps the action from
        /// running a second time on the caller's thread.
        /// </summary>
        public void ThreadSafeInvoke(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
                return;
            }
            action.Invoke();
        }

        public void ClearItems()
        {
            ThreadSafeInvoke(ClearItemsUnsafe);
        }

        /// <summary>
        /// Clearing the bound table removes every grid row through the BindingSource.
        /// </summary>
        private void ClearItemsUnsafe()
        {
            optionalFunctionDataSet.OptionalFunctions.Clear();
        }

        /// <summary>
        /// Clearing and refilling run inside one marshalled delegate, so showing 3 kits after 5
        /// leaves exactly 3 rows.
        /// </summary>
        public void ShowItems(IEnumerable<IOptionalKit> optionalKits)
        {
            ThreadSafeInvoke(() =>
            {
                ClearItemsUnsafe();
                ShowItemsUnsafe(optionalKits);
            });
        }

        /// <summary>
        /// Each row stores the localized type name, the license text, the remaining trial count,
        /// the trial expiration and the kit itself as Tag. GridRowToOptionalKit reads the Tag back
        /// later.
        /// </summary>
        private void ShowItemsUnsafe(IEnumerable<IOptionalKit> optionalKits)
        {
            foreach (var optionalKit in optionalKits)
            {
                optionalFunctionDataSet.OptionalFunctions.AddOptionalFunctionsRow(
                    OptionKitTypeToLocalizedStringConverter.GetString(optionalKit.Type),
                    LicenseToStringConverter.GetString(optionalKit.License),
                    ClassUtility.GetRemainingNumberOfTrial(optionalKit),
                    ClassUtility.GetExpirationDateOfTrial(optionalKit),
                    optionalKit   //Tag
                    );
            }
        }

        public void SetSelectedItems(IEnumerable<IOptionalKit> optionalKits)
        {
            ThreadSafeInvoke(() =>
            {
                SetSelectedItemsUnsafe(optionalKits);
            });
        }
        /// <summary>
        /// Clearing the selection first means null or an empty list ends with nothing selected. For
        /// each kit the rows are scanned and only the first row whose Tag Equals the kit is
        /// selected, so the work grows as kits times rows. Each change here can raise
        /// SelectionChanged and with it SelectedFunctionsChanged.
        /// </summary>
        private void SetSelectedItemsUnsafe(IEnumerable<IOptionalKit> optionalKits)
        {
            dataGridViewOptionalFunctions.ClearSelection();
            if (optionalKits == null)
            {
                return;
            }
            foreach (var optionalKit in optionalKits)
            {
                foreach (DataGridViewRow row in dataGridViewOptionalFunctions.Rows)
                {
                    if (optionalKit.Equals(GridRowToOptionalKit(row)))
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A bound grid row's DataBoundItem is a DataRowView over the typed row. The final 'as'
        /// gives null when the Tag is not an IOptionalKit, while the earlier casts throw when the
        /// row is not bound that way.
        /// </summary>
        private static IOptionalKit GridRowToOptionalKit(DataGridViewRow gridRow)
        {
            return ((OptionalFunctionDataSet.OptionalFunctionsRow)((DataRowView)gridRow.DataBoundItem).Row).Tag as IOptionalKit;
        }

        /// <summary>
        /// Select is deferred, so Tags are read only when the result is enumerated. Unlike the
        /// setters, these readers do not go through ThreadSafeInvoke.
        /// </summary>
        public IEnumerable<IOptionalKit> GetSelectedItems()
        {
            return GetOptionalKitItems(dataGridViewOptionalFunctions.SelectedRows.Cast<DataGridViewRow>());
        }

        public IEnumerable<IOptionalKit> GetItems()
        {
            return GetOptionalKitItems(dataGridViewOptionalFunctions.Rows.Cast<DataGridViewRow>());
        }

        private static IEnumerable<IOptionalKit> GetOptionalKitItems(IEnumerable<DataGridViewRow> rows)
        {
            return rows.Select(GridRowToOptionalKit);
        }

        /// <summary>
        /// The int counts are never negative, so the uint casts keep their value.
        /// </summary>
        public uint GetSelectedItemsCount()
        {
            return (uint)dataGridViewOptionalFunctions.SelectedRows.Count;
        }

        public uint GetItemsCount()
        {
            return (uint)dataGridViewOptionalFunctions.Rows.Count;
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Each handler checks for null because an event with no subscribers is null, and raising
        /// it would throw.
        /// </summary>
        private void DialogLoadHandler(object sender, EventArgs e)
        {
            if (DialogLoadEvent != null)
            {
                DialogLoadEvent();
            }
        }

        /// <summary>
        /// Shared by the toolbar button and the context-menu item, as are the trial and refresh
        /// handlers.
        /// </summary>
        private void ActivateOfficialClickHandler(object sender, EventArgs e)
        {
            if (ActivateOfficialEvent != null)
            {
                ActivateOfficialEvent();
            }
        }
        private void ActivateTrialClickHandler(object sender, EventArgs e)
        {
            if (ActivateTrialEvent != null)
            {
                ActivateTrialEvent();
            }
        }


        private void RefreshClickHandler(object sender, EventArgs e)
        {
            if (RefreshEvent != null)
            {
                RefreshEvent();
            }
        }

        private void HelpClickHandler(object sender, EventArgs e)
        {
            if (HelpEvent != null)
            {
                HelpEvent();
            }
        }

        /// <summary>
        /// Also fires for selection changes made in code, such as ClearSelection and
        /// SetSelectedItems.
        /// </summary>
        private void DataGridViewSelectionChangedHandler(object sender, EventArgs e)
        {
            if (SelectedFunctionsChanged != null)
            {
                SelectedFunctionsChanged();
            }
        }

        /// <summary>
        /// Runs on FormClosed for every way of closing: the Cancel button, Escape, the window's
        /// close box and Close().
        /// </summary>
        private void DialogClosedHandler(object sender, FormClosedEventArgs e)
        {
            if (DialogClosedEvent != null)
            {
                DialogClosedEvent();
            }
        }

        /// <summary>
        /// buttonCancel is the form's CancelButton, so pressing Escape also clicks it and raises
        /// ButtonCloseEvent.
        /// </summary>
        private void CloseClickHandler(object sender, EventArgs e)
        {
            if (ButtonCloseEvent != null)
            {
                ButtonCloseEvent();
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees F1 before the focused control does. F1 raises the
        /// same HelpEvent as the toolbar Help button.
        /// </summary>
        private void HelpKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && HelpEvent != null)
            {
                HelpEvent();
            }
        }

        private void ProgressCanceled(object sender, EventArgs e)
        {
            if (CanceledEvent != null)
            {
                CanceledEvent();
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to Form.Close, so the interface's Close shuts the
        /// form.
        /// </summary>
        void IOptionalFunctionDialog.Close()
        {
            Close();
        }
        #endregion

        /// <summary>
        /// RowIndex -1 is the header row, and only right-clicks on data rows are handled. When the
        /// clicked row is already among the selected rows, the whole multi-row selection stays for
        /// the context menu. Otherwise all rows are deselected and the BindingSource position moves
        /// to the clicked index, which relies on a grid row index matching its list position. For
        /// example, with rows 1 and 3 selected, right-clicking row 3 keeps both, while
        /// right-clicking row 2 leaves only row 2.
        /// </summary>
        private void dataGridViewOptionalFunctions_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.Button == MouseButtons.Right)
            {
                // 現在選択中の行になければ、行を選択する
                foreach (DataGridViewRow selectedRow in dataGridViewOptionalFunctions.SelectedRows)
                {
                    if (selectedRow.Index == e.RowIndex)
                    {
                        return;
                    }
                }

                // 現在選択中の行を解除
                foreach (DataGridViewRow selectedRow in dataGridViewOptionalFunctions.SelectedRows)
                {
                    selectedRow.Selected = false;
                }

                // マウスがクリックされた行は、BindingSourceのリストの位置が決まっている
                this.bindingSourceOptionalFunctions.Position = e.RowIndex;
            }
        }

        /// <summary>
        /// The Y test compares the click, in the grid's client coordinates, with the header height,
        /// so right-clicks on the column headers open no menu. A right-click on empty space below
        /// the last row still opens it.
        /// </summary>
        private void dataGridViewOptionalFunctions_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.Y > this.dataGridViewOptionalFunctions.ColumnHeadersHeight)
                {
                    // contextMenuStrip を、現在のマウス位置に表示する
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }
    }
}
