/*
 * Shows a modal picker listing an individual's destinations and writes the row the user picks back
 * into a Destination passed in by the caller. The constructor reads the FAX independence value
 * from the controller's model, and the Load handler then fills a typed DataSet through FillGrid,
 * skipping FAX-type entries according to that value, the multiset flag and whether FAX is
 * installed. The grid is bound to that DataSet, and a DataGridFilterHandler drives the text filter
 * while a combo box adds a group or non-group condition. OK and a left double-click on a row both
 * copy the single selected row into the Destination, flag the controller's data as changed and
 * close with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    /// <summary>
    /// Dialog whose result is the edited currentDestination plus DialogResult.OK; it does not
    /// return a new object.
    /// </summary>
    public class DestinationChoice : Form
    {
        /// <summary>
        /// Supplies the model at construction, the destination list in FillGrid, and receives the
        /// isDataChanged flag on OK.
        /// </summary>
        private IDeviceIndvAddressBookController controller;

        /// <summary>
        /// Owns the filter combo, text box and apply button, and holds the OK button so it can
        /// react to filtering.
        /// </summary>
        private DataGridFilterHandler filterHandler;

        /// <summary>   Destination edited in this dialog. </summary>
        private Destination currentDestination;
        /// <summary>
        /// Ten spaces appended to the banner label text for left-to-right layouts only.
        /// </summary>
        private string Dummy_Space = "          ";

        /// <summary>   FAX independence value (from the Model). 1 - MFP independence, 2 - linkage, other - independence. </summary>
        private int faxIndependent;
        /// <summary>
        /// Used only when faxIndependent is 1: without multiset, FAX and IFAX entries are listed
        /// only if this is true.
        /// </summary>
        private bool isFaxInstalled;
        /// <summary>
        /// When true and faxIndependent is 1, FAX and IFAX entries are listed whether or not FAX is
        /// installed.
        /// </summary>
        private bool isMultiset;
        /// <summary>
        /// Passed to GetAllDestinations so only this individual's destinations are loaded.
        /// </summary>
        private int individualId;
        public DestinationChoice(IDeviceIndvAddressBookController controller, Destination currentDestination, bool isMultiset, bool isFaxInstalled, int indvID)
        {
            InitializeComponent();

            this.controller = controller;
            this.currentDestination = currentDestination;
            this.individualId = indvID;

            // The filter handler must exist before SelectedIndex is set below, because that
            // assignment raises SelectedIndexChanged, whose handler uses it.
            filterHandler = new DataGridFilterHandler(dgvDestinations, tscbFilter, tstbFilter, tsbApplyFilter);
            filterHandler.OK_Button = this.btnOK;
            // Index 0 means no group restriction; setting it here applies that default through the
            // change handler.
            tscbContactGroupFilter.SelectedIndex = 0;


            //add dummy space chars at the end of string
            if ((lblText.RightToLeft == System.Windows.Forms.RightToLeft.No) && !(lblText.Text.EndsWith(Dummy_Space)))
                 lblText.Text += this.Dummy_Space;

            // the FAX independence value  ---------------------------------------------
            AddressBookModel model = controller.GetModel();
            // With no model, faxIndependent stays 0 and FillGrid lists every destination type.
            if (model != null)
                this.faxIndependent = model.GroupModel.FaxIndependent;
            this.isFaxInstalled = isFaxInstalled;
            this.isMultiset = isMultiset;
        }

        /// <summary>
        /// Filling happens on Load rather than in the constructor, so the grid's RowsAdded styling
        /// runs on the created control.
        /// </summary>
        private void DestinationChoice_Load(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Maps the combo index to a DataView filter expression on the IsGroup column: 1 keeps
        /// non-groups, 2 keeps groups, and 0 or any other index passes an empty condition.
        /// </summary>
        private void tscbContactGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = string.Empty;
            // Clears the handler's exclusion list before the filter items are rebuilt.
            filterHandler.ListToExlude.Clear();
            switch (tscbContactGroupFilter.SelectedIndex)
            {
                case 1:
                    value = "NOT IsGroup";
                    break;
                case 2:
                    value = "IsGroup";
                    break;
            }
            filterHandler.RebuildFilterItems();
            filterHandler.ApplyFilter();
            filterHandler.SetAddCondition(value, AdditionalConditionOperator.And);
        }


        /// <summary>
        /// Makes group rows bold and all other rows regular, using the numeric type stored in the
        /// hidden AddressTypeInt column.
        /// </summary>
        private void dgvDestinations_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
            {
                DataGridViewRow row = dgvDestinations.Rows[i];
                // The cell holds the byte written by AddRecordToOTKDataSet, so the direct cast
                // relies on every row coming from that method.
                byte addressTypeInt = (byte)row.Cells[addressTypeIntDataGridViewTextBoxColumn.Index].Value;
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                if (addressTypeInt == (byte)OneTouchAddressType.GROUP)
                {
                    cellStyle.Font = new System.Drawing.Font(dgvDestinations.DefaultCellStyle.Font, FontStyle.Bold);
                }
                else
                {
                    cellStyle.Font = new System.Drawing.Font(dgvDestinations.DefaultCellStyle.Font, FontStyle.Regular);
                }

                // apply style for each cell
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.ApplyStyle(cellStyle);
                }
            }
        }

        /// <summary>
        /// A RowIndex of -1 is the column header, so double-clicking a header never confirms a
        /// selection.
        /// </summary>
        private void dgvDestinations_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // process LEFT button double click only  
            if (e.Button != MouseButtons.Left || e.RowIndex == -1)
                return;

            btnOK_Click(sender, e);
        }

        /// <summary>
        /// Does nothing unless exactly one row is selected; the grid has MultiSelect off, so the
        /// count is 0 or 1.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isChanged = true;
            List<OneTouchKeyDataSet.AddressesRow> rows = GetSelectedRows();
            if (rows.Count != 1)
                return;

            currentDestination.Number = rows[0].Number;
            // AddressTypeInt is the byte form of the enum stored by AddRecordToOTKDataSet, so the
            // cast recovers the original type.
            currentDestination.Type = (OneTouchAddressType)rows[0].AddressTypeInt;
            currentDestination.Name = rows[0].Name;
            currentDestination.Detail = rows[0].Details;

            // OR-assignment only ever sets the controller flag and never clears a change recorded
            // earlier.
            controller.isDataChanged |= isChanged;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without touching currentDestination, so the caller's object keeps its previous
        /// values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects the typed DataSet rows behind the selected grid rows; any grid row whose bound
        /// item cannot be cast that way is deselected and left out.
        /// </summary>
        private List<OneTouchKeyDataSet.AddressesRow> GetSelectedRows()
        {
            List<OneTouchKeyDataSet.AddressesRow> rows = new List<OneTouchKeyDataSet.AddressesRow>();
            foreach (DataGridViewRow dr in dgvDestinations.SelectedRows)
            {
                try
                {
                    rows.Add((OneTouchKeyDataSet.AddressesRow)((DataRowView)dr.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    dr.Selected = false;
                }
            }
            return rows;
        }

        /// <summary>
        /// Loads every destination for individualId and adds only those allowed by the FAX rules,
        /// then enables OK only when exactly one row ends up selected.
        /// </summary>
        private void FillGrid()
        {
            DestinationHandler destinationHandler = new DestinationHandler(controller);
            foreach (Destination dest in destinationHandler.GetAllDestinations(individualId))
            {
                //If the Destination is group do not display Detail
                if (dest.Type == OneTouchAddressType.GROUP)
                    dest.Detail = string.Empty;

                // Example: with value 1, no multiset and no FAX installed, FAX and IFAX rows are
                // dropped while all other types are kept.
                if (faxIndependent == 1)
                {
                    // MFP-independence
                    if (dest.Type == OneTouchAddressType.FAX || dest.Type == OneTouchAddressType.IFAX)
                    {
                        if (isMultiset == false)
                        {
                            if (isFaxInstalled == true)
                            {
                                AddRecordToOTKDataSet(dest);
                            }
                        }
                        else
                        {
                            //For failure scenario where A/m config is ON but Device is unable to talk to FAX Server.
                            AddRecordToOTKDataSet(dest);
                        }
                    }
                    else
                        AddRecordToOTKDataSet(dest);
                }
                else if (faxIndependent == 2)
                {
                    // Fax-ode linkage
                    if (dest.Type != OneTouchAddressType.FAX)
                        AddRecordToOTKDataSet(dest);
                }
                else
                    // Fax-ode independence
                    AddRecordToOTKDataSet(dest);
            }
            if (GetSelectedRows().Count != 1)
            {
                btnOK.Enabled = false;
                return;
            }
            btnOK.Enabled = true;
        }


        /// <summary>
        /// Converts a Destination into a row of the bound Addresses table, storing the type both as
        /// a localized display string and as a byte for code that reads it back.
        /// </summary>
        private void AddRecordToOTKDataSet(Destination destination)
        {
            string addressTypeString = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(destination.Type);
            bool isGroup = false;
            if (destination.Type == OneTouchAddressType.GROUP)
                isGroup = true;
            OneTouchKeyDataSet.AddressesRow row = dsOneTouchKey.Addresses.NewAddressesRow();
            row.Number = destination.Number;
            row.AddressType = addressTypeString;
            row.Name = destination.Name;
            row.Details = destination.Detail;
            // IsGroup is the column the group filter expressions test.
            row.IsGroup = isGroup;
            row.AddressTypeInt = (byte)destination.Type;
            dsOneTouchKey.Addresses.AddAddressesRow(row);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DestinationChoice));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tscbContactGroupFilter = new System.Windows.Forms.ToolStripComboBox();
            this.tsbApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tstbFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tscbFilter = new System.Windows.Forms.ToolStripComboBox();
            this.panelData = new System.Windows.Forms.Panel();
            this.dgvDestinations = new System.Windows.Forms.DataGridView();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isGroupDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.addressTypeIntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsOneTouchKey = new System.Windows.Forms.BindingSource(this.components);
            this.dsOneTouchKey = new OneTouchKeyDataSet();
            this.panelControl = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelInfo.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOneTouchKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOneTouchKey)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.lblText);
            this.panelInfo.Name = "panelInfo";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblText.Name = "lblText";
            // 
            // panelToolBox
            // 
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.Controls.Add(this.toolStrip);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbContactGroupFilter,
            this.tsbApplyFilter,
            this.tstbFilter,
            this.tscbFilter});
            this.toolStrip.Name = "toolStrip";
            // 
            // tscbContactGroupFilter
            // 
            this.tscbContactGroupFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbContactGroupFilter.Items.AddRange(new object[] {
            resources.GetString("tscbContactGroupFilter.Items"),
            resources.GetString("tscbContactGroupFilter.Items1"),
            resources.GetString("tscbContactGroupFilter.Items2")});
            this.tscbContactGroupFilter.Name = "tscbContactGroupFilter";
            resources.ApplyResources(this.tscbContactGroupFilter, "tscbContactGroupFilter");
            this.tscbContactGroupFilter.SelectedIndexChanged += new System.EventHandler(this.tscbContactGroupFilter_SelectedIndexChanged);
            // 
            // tsbApplyFilter
            // 
            this.tsbApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbApplyFilter.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.tsbApplyFilter, "tsbApplyFilter");
            this.tsbApplyFilter.Name = "tsbApplyFilter";
            // 
            // tstbFilter
            // 
            this.tstbFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstbFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstbFilter.Name = "tstbFilter";
            resources.ApplyResources(this.tstbFilter, "tstbFilter");
            // 
            // tscbFilter
            // 
            this.tscbFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbFilter.Name = "tscbFilter";
            resources.ApplyResources(this.tscbFilter, "tscbFilter");
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dgvDestinations);
            this.panelData.Name = "panelData";
            // 
            // dgvDestinations
            // 
            this.dgvDestinations.AllowUserToAddRows = false;
            this.dgvDestinations.AllowUserToDeleteRows = false;
            this.dgvDestinations.AllowUserToOrderColumns = true;
            this.dgvDestinations.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dgvDestinations.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDestinations.AutoGenerateColumns = false;
            this.dgvDestinations.BackgroundColor = System.Drawing.Color.White;
            this.dgvDestinations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDestinations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDestinations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.addressTypeDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.detailsDataGridViewTextBoxColumn,
            this.isGroupDataGridViewCheckBoxColumn,
            this.addressTypeIntDataGridViewTextBoxColumn});
            this.dgvDestinations.DataSource = this.bsOneTouchKey;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinations.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvDestinations, "dgvDestinations");
            this.dgvDestinations.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvDestinations.GridColor = System.Drawing.Color.LightGray;
            this.dgvDestinations.MultiSelect = false;
            this.dgvDestinations.Name = "dgvDestinations";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDestinations.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDestinations.RowHeadersVisible = false;
            this.dgvDestinations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dgvDestinations.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDestinations.RowTemplate.Height = 23;
            this.dgvDestinations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDestinations.ShowCellErrors = false;
            this.dgvDestinations.ShowEditingIcon = false;
            this.dgvDestinations.ShowRowErrors = false;
            this.dgvDestinations.StandardTab = true;
            this.dgvDestinations.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDestinations_CellMouseDoubleClick);
            this.dgvDestinations.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDestinations_RowsAdded);
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // addressTypeDataGridViewTextBoxColumn
            // 
            this.addressTypeDataGridViewTextBoxColumn.DataPropertyName = "AddressType";
            resources.ApplyResources(this.addressTypeDataGridViewTextBoxColumn, "addressTypeDataGridViewTextBoxColumn");
            this.addressTypeDataGridViewTextBoxColumn.Name = "addressTypeDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // detailsDataGridViewTextBoxColumn
            // 
            this.detailsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailsDataGridViewTextBoxColumn.DataPropertyName = "Details";
            resources.ApplyResources(this.detailsDataGridViewTextBoxColumn, "detailsDataGridViewTextBoxColumn");
            this.detailsDataGridViewTextBoxColumn.Name = "detailsDataGridViewTextBoxColumn";
            // 
            // isGroupDataGridViewCheckBoxColumn
            // 
            this.isGroupDataGridViewCheckBoxColumn.DataPropertyName = "IsGroup";
            resources.ApplyResources(this.isGroupDataGridViewCheckBoxColumn, "isGroupDataGridViewCheckBoxColumn");
            this.isGroupDataGridViewCheckBoxColumn.Name = "isGroupDataGridViewCheckBoxColumn";
            // 
            // addressTypeIntDataGridViewTextBoxColumn
            // 
            this.addressTypeIntDataGridViewTextBoxColumn.DataPropertyName = "AddressTypeInt";
            resources.ApplyResources(this.addressTypeIntDataGridViewTextBoxColumn, "addressTypeIntDataGridViewTextBoxColumn");
            this.addressTypeIntDataGridViewTextBoxColumn.Name = "addressTypeIntDataGridViewTextBoxColumn";
            // 
            // bsOneTouchKey
            // 
            this.bsOneTouchKey.DataMember = "Addresses";
            this.bsOneTouchKey.DataSource = this.dsOneTouchKey;
            // 
            // dsOneTouchKey
            // 
            this.dsOneTouchKey.DataSetName = "OneTouchKeyDataSet";
            this.dsOneTouchKey.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.btnCancel);
            this.panelControl.Controls.Add(this.btnOK);
            this.panelControl.Name = "panelControl";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DestinationChoice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelInfo);
            this.Name = "DestinationChoice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DestinationChoice_Load);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDestinations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOneTouchKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOneTouchKey)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelToolBox;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridView dgvDestinations;
        private System.Windows.Forms.ToolStripComboBox tscbContactGroupFilter;
        private System.Windows.Forms.ToolStripComboBox tscbFilter;
        private System.Windows.Forms.ToolStripTextBox tstbFilter;
        private System.Windows.Forms.ToolStripButton tsbApplyFilter;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.BindingSource bsOneTouchKey;
        /// <summary>
        /// Typed DataSet behind bsOneTouchKey; its Addresses table is the grid's data source.
        /// </summary>
        private OneTouchKeyDataSet dsOneTouchKey;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
        /// <summary>
        /// Holds the byte form of the address type that RowsAdded and btnOK_Click read back.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeIntDataGridViewTextBoxColumn;
    }
}
