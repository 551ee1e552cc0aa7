using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// The quick filter of an address-book grid: the combo box offers "all columns" and each
    /// visible column not in ListToExlude, the text box holds the text searched for, the button
    /// applies it. The filter is the RowFilter of the grid's binding source (the column contains
    /// the text), joined with the additional condition of SetAddCondition.
    /// </summary>
    public class DataGridFilterHandler
    {
        private readonly DataGridView grid;
        private readonly ToolStripComboBox comboBox;
        private readonly ToolStripTextBox textBox;
        private readonly ToolStripButton applyButton;
        private readonly List<DataGridViewColumn> listToExclude = new List<DataGridViewColumn>();
        private readonly List<DataGridViewColumn> filterColumns = new List<DataGridViewColumn>();
        private readonly List<DataGridViewColumn> columnsToFilter;
        private string addCondition = string.Empty;
        private AdditionalConditionOperator addOperator = AdditionalConditionOperator.And;

        public event EventHandler FilterChanged;

        public DataGridFilterHandler(DataGridView grid, ToolStripComboBox comboBox, ToolStripTextBox textBox, ToolStripButton applyButton)
            : this(grid, comboBox, textBox, applyButton, null)
        {
        }

        /// <summary>With columnsToFilter, the combo box offers only those columns (beside "all columns").</summary>
        public DataGridFilterHandler(DataGridView grid, ToolStripComboBox comboBox, ToolStripTextBox textBox, ToolStripButton applyButton, List<DataGridViewColumn> columnsToFilter)
        {
            this.columnsToFilter = columnsToFilter;
            this.grid = grid;
            this.comboBox = comboBox;
            this.textBox = textBox;
            this.applyButton = applyButton;
            applyButton.Click += delegate { ApplyFilter(); };
            textBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ApplyFilter();
                }
            };
            RebuildFilterItems();
        }

        /// <summary>The columns the filter offers no choice of.</summary>
        public List<DataGridViewColumn> ListToExlude
        {
            get { return listToExclude; }
        }

        /// <summary>A button enabled only while the filtered grid has rows.</summary>
        public Button OK_Button { get; set; }

        /// <summary>Fills the combo box again: all columns first, then each visible column not excluded.</summary>
        public void RebuildFilterItems()
        {
            int selected = comboBox.SelectedIndex;
            comboBox.Items.Clear();
            filterColumns.Clear();
            comboBox.Items.Add(LocalizeManager.GetLocalized("filter_all_columns"));
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible && !string.IsNullOrEmpty(column.DataPropertyName)
                    && column.ValueType != typeof(bool) && !listToExclude.Contains(column)
                    && (columnsToFilter == null || columnsToFilter.Contains(column)))
                {
                    filterColumns.Add(column);
                    comboBox.Items.Add(column.HeaderText);
                }
            }
            comboBox.SelectedIndex = selected > 0 && selected < comboBox.Items.Count ? selected : 0;
        }

        /// <summary>Keeps a condition joined to the text filter with the operator given.</summary>
        public void SetAddCondition(string condition, AdditionalConditionOperator conditionOperator)
        {
            addCondition = condition ?? string.Empty;
            addOperator = conditionOperator;
        }

        /// <summary>010's copy of the operator (the same two values).</summary>
        public void SetAddCondition(string condition, Fenvevo.Device.Applications.AddressBook.AdditionalConditionOperator conditionOperator)
        {
            SetAddCondition(condition, (AdditionalConditionOperator)(int)conditionOperator);
        }

        /// <summary>Sets the grid's row filter from the text, the column chosen and the additional condition.</summary>
        public void ApplyFilter()
        {
            BindingSource source = grid.DataSource as BindingSource;
            if (source == null)
            {
                return;
            }
            string text = textBox.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            StringBuilder filter = new StringBuilder();
            if (text.Length > 0)
            {
                int index = comboBox.SelectedIndex - 1;
                List<DataGridViewColumn> columns = index >= 0 && index < filterColumns.Count
                    ? new List<DataGridViewColumn> { filterColumns[index] } : filterColumns;
                foreach (DataGridViewColumn column in columns)
                {
                    if (filter.Length > 0)
                    {
                        filter.Append(" OR ");
                    }
                    filter.AppendFormat("CONVERT([{0}], 'System.String') LIKE '%{1}%'", column.DataPropertyName.Replace("]", "\\]"), text);
                }
            }
            string result = filter.ToString();
            if (addCondition.Length > 0)
            {
                result = result.Length == 0 ? addCondition
                    : string.Format("({0}) {1} ({2})", result, addOperator == AdditionalConditionOperator.And ? "AND" : "OR", addCondition);
            }
            source.Filter = result;
            if (OK_Button != null)
            {
                OK_Button.Enabled = grid.Rows.Count > 0;
            }
            if (FilterChanged != null)
            {
                FilterChanged(this, EventArgs.Empty);
            }
        }
    }
}
