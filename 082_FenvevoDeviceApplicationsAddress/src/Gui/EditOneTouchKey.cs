/*
 * A dialog for creating or editing one one-touch key, which points at a single destination taken
 * from an address book. On Load the key-number combo is filled: a new key gets the auto entry plus
 * the numbers from GetUnusedNumbersForOneTouchKey, and an edited key shows only its own fixed
 * number. On Shown the form's local Addresses table is filled from the address book. It gets one
 * row per group, or one row per non-empty contact destination type, but only where
 * IsUsedDestination returns false; then the edited key's own destination is added and selected.
 * The group/contact combo and the filter handler narrow the rows the grid shows. OK writes the
 * selected row, name and number into the value object given to the constructor, refuses duplicates
 * for new keys, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    public class EditOneTouchKey : Form
    {
        /// <summary>
        /// Chooses between the create and edit paths in the constructor, Load and OK.
        /// </summary>
        private bool isNewOneTouchKey;
        private DataGridFilterHandler filterHandler;
        /// <summary>
        /// Source rows read in Shown and in AddCurrentOneTouchKeyForEdit; the grid never binds to
        /// it directly.
        /// </summary>
        private AddressBookIndividualDataSet addressBook;
        /// <summary>
        /// The same instance passed in by the caller; btnOk_Click writes Id, DisplayName, AddressId
        /// and AddressType into it in place.
        /// </summary>
        private IndvOneTouchKeyValue oneTouchKeyValue;
        private IDeviceIndvAddressBookController controller;
        private EmptyStringEditBoxChecker emptyChecker;
        /// <summary>
        /// Only its Detail is read, as the details text for an edited key that points at a personal
        /// destination.
        /// </summary>
        private OneTouchKeyDataSet.OneTouchKeyRow row;
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        public EditOneTouchKey(IDeviceIndvAddressBookController controller, IndvOneTouchKeyValue oneTouchKeyValue, OneTouchKeyDataSet.OneTouchKeyRow row, bool isNewOneTouchKey, AddressBookIndividualDataSet addressBook)
        {
            InitializeComponent();
            this.controller = controller;
            this.isNewOneTouchKey = isNewOneTouchKey;
            this.oneTouchKeyValue = oneTouchKeyValue;
            this.addressBook = addressBook;
            this.row = row;
            filterHandler = new DataGridFilterHandler(dataGridViewAddressContacts, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
            filterHandler.FilterChanged += new EventHandler(FilterHandler_FilterChanged);

            // Going from no selection to index 0 raises SelectedIndexChanged, so the first filter,
            // with no extra condition, is built and applied here.
            toolStripComboBoxContactGroupFilter.SelectedIndex = 0;
            emptyChecker = new EmptyStringEditBoxChecker(true);
            emptyChecker.RegisterTextBox(txtOneTouchKeyName);
            // In edit mode the name is prefilled and the window title and OK text switch to their
            // localized properties strings; a new key keeps the designer text.
            if (!isNewOneTouchKey)
            {
                txtOneTouchKeyName.Text = oneTouchKeyValue.DisplayName;
                lblOneTouchKeyNameValue.Text = oneTouchKeyValue.DisplayName;
                this.Text = LocalizeManager.GetLocalized("otk_propertieswindow_header");
                btnOk.Text = LocalizeManager.GetLocalized("otk_okbutton_text");
            }
                  
        }

        void FilterHandler_FilterChanged(object sender, EventArgs e)
        {
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after Load, once the form is visible. Each group row yields at most one GROUP row
        /// and then skips its other columns through continue. A group row that IsUsedDestination
        /// reports as used falls through to the per-type checks below. A contact can yield up to
        /// five rows: email, FTP, fax, SMB and internet fax. Each needs a non-null, non-empty value
        /// and no use by another key. For example, contact 12 with only Email and FAX_Number set,
        /// neither used, gives two grid rows numbered 12 with different AddressTypeInt.
        /// </summary>
        private void EditOneTouchKey_Shown(object sender, EventArgs e)
        {            
            string displayType = String.Empty;
            bool isAlreadyExist = false;
            foreach (AddressBookIndividualDataSet.AddressBookTableRow row in addressBook.AddressBookTable)
            {
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.GROUP);
                if (row.IsGroup && !isAlreadyExist)
                {
                    displayType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(OneTouchAddressType.GROUP);
                    this.oneTouchKeyDataSet.Addresses.AddAddressesRow(row.Number, displayType, row.Name, "", true, (byte)OneTouchAddressType.GROUP);
                    continue;
                }
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.EMAIL);
                if (!row.IsEmailNull() && !(string.IsNullOrEmpty(row.Email)) && !isAlreadyExist)
                {
                    AddRecordToOTKDataSet(row.Number, row.Name, OneTouchAddressType.EMAIL, row.Email);
                }
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.FTP);
                if (!row.IsFTPNull() && !(string.IsNullOrEmpty(row.FTP)) && !isAlreadyExist)
                {
                    AddRecordToOTKDataSet(row.Number, row.Name, OneTouchAddressType.FTP, row.FTP);
                }
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.FAX);
                if (!row.IsFAX_NumberNull() && !(string.IsNullOrEmpty(row.FAX_Number)) && !isAlreadyExist)
                {
                    AddRecordToOTKDataSet(row.Number, row.Name, OneTouchAddressType.FAX, row.FAX_Number);
                }
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.SMB);
                if (!row.IsSMBNull() && !(string.IsNullOrEmpty(row.SMB)) && !isAlreadyExist)
                {
                    AddRecordToOTKDataSet(row.Number, row.Name, OneTouchAddressType.SMB, row.SMB);
                }
                isAlreadyExist = controller.IsUsedDestination(row.Number, OneTouchAddressType.IFAX);
                if (!row.IsInternet_FAX_NumberNull() && !(string.IsNullOrEmpty(row.Internet_FAX_Number)) && !isAlreadyExist)
                {
                    AddRecordToOTKDataSet(row.Number, row.Name, OneTouchAddressType.IFAX, row.Internet_FAX_Number);
                }
            }
            // Adds the edited key's own destination, which the checks above may have filtered out
            // as used, and selects it; then focus goes to OK.
            AddCurrentOneTouchKeyForEdit();
            btnOk.Focus();
        }

        /// <summary>
        /// A new key lists AutoString first and selects it, followed by the unused numbers. An
        /// edited key lists only its current Id and the combo is disabled, so the number can't
        /// change. Editing key 7 gives the items ["7"] with "7" selected.
        /// </summary>
        private void EditOneTouchKey_Load(object sender, EventArgs e)
        {
            List<int> unusedOTKNumbers = new List<int>();
            String displayNumber = null;
            if (isNewOneTouchKey)
            {
                unusedOTKNumbers = controller.GetUnusedNumbersForOneTouchKey(oneTouchKeyValue.IndvID);
                cmbOneTouchKeyNumberValue.Items.Add(IndvAddressBookPropertyController.AutoString);
                displayNumber = IndvAddressBookPropertyController.AutoString;
            }
            else
            {
                unusedOTKNumbers.Insert(0, oneTouchKeyValue.Id);
                cmbOneTouchKeyNumberValue.Enabled = false;
                displayNumber = oneTouchKeyValue.Id.ToString();
            }
            foreach (int keyNumber in unusedOTKNumbers)
            {
                cmbOneTouchKeyNumberValue.Items.Add(keyNumber.ToString());
            }
            // SelectedItem matches by string equality, so displayNumber must be exactly one of the
            // strings added above.
            cmbOneTouchKeyNumberValue.SelectedItem = displayNumber;
            txtOneTouchKeyName.DeselectAll();
            
        }

        /// <summary>
        /// Index 0 adds no condition, 1 keeps only non-group rows, and 2 keeps only group rows. The
        /// exclusion list is cleared and the items rebuilt before the condition is ANDed in and
        /// applied.
        /// </summary>
        private void toolStripComboBoxContactGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            string additionalString = string.Empty;
            filterHandler.ListToExlude.Clear();

            switch (toolStripComboBoxContactGroupFilter.SelectedIndex)
            {
                case 1:
                    additionalString = "NOT IsGroup";
                    break;
                case 2:
                    additionalString = "IsGroup";
                    break;
            }
            filterHandler.RebuildFilterItems();
            filterHandler.SetAddCondition(additionalString, AdditionalConditionOperator.And);
            filterHandler.ApplyFilter();
        }

        /// <summary>
        /// Leaves the dialog open without a message unless exactly one row is selected; the grid is
        /// single-select, so zero selected rows is the case this catches.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<OneTouchKeyDataSet.AddressesRow> selectedRows = GetSelectedRows();
            if (selectedRows.Count != 1) return;
            // The number is taken only for new keys, and an edited key keeps its Id. AutoString
            // maps to -1; any other entry is parsed from its text, for example "15" becomes 15.
            if (isNewOneTouchKey)
            {
                if (cmbOneTouchKeyNumberValue.SelectedItem.ToString() == IndvAddressBookPropertyController.AutoString)
                {
                    oneTouchKeyValue.Id = -1;
                }
                else
                {
                    oneTouchKeyValue.Id = int.Parse(cmbOneTouchKeyNumberValue.SelectedItem.ToString());
                }                
            }
            // If the checker rejects the name box, the selected destination's Name is used as the
            // display name; otherwise the trimmed text is used.
            if (!emptyChecker.CheckValue(txtOneTouchKeyName))
            {
                oneTouchKeyValue.DisplayName = selectedRows[0].Name;
            }
            else
            {
                oneTouchKeyValue.DisplayName = txtOneTouchKeyName.Text.Trim();
            }
            oneTouchKeyValue.AddressId = selectedRows[0].Number;
            oneTouchKeyValue.AddressType = (OneTouchAddressType)(selectedRows[0].AddressTypeInt);
            // The result only blocks new keys; an edited key passes whatever it returns.
            bool isAlredayExistOneTouchKey = controller.IsAlredyExistOneTouchKey(oneTouchKeyValue);
            if ((isNewOneTouchKey) && (isAlredayExistOneTouchKey))
            {
                string errorMessage = LocalizeManager.GetLocalized("AbOneTouchKeyAlreadyCreated");
                // The localized template gets the destination number as {0} and the enum name of
                // the type as {1}.
                errorMessage = string.Format(errorMessage, oneTouchKeyValue.AddressId, oneTouchKeyValue.AddressType.ToString());
                // Right-to-left UI cultures get the RTL reading and right-align options so the
                // message box lays out correctly.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(errorMessage, LocalizeManager.GetLocalized("one_touch_key_message"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show(errorMessage, LocalizeManager.GetLocalized("one_touch_key_message"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            // DialogResult is set before Close so the caller sees OK; Cancel gets its result from
            // the button's DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs for every batch of rows the binding adds, including those added in Shown. Group
        /// rows are shown in bold and other rows in regular font. The bool cast relies on every
        /// Addresses row having IsGroup set, which each add path in this form does.
        /// </summary>
        private void dataGridViewAddressContacts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow dgvRow = dataGridViewAddressContacts.Rows[i];
                bool isGroupValue = (bool)dgvRow.Cells[isGroupDataGridViewCheckBoxColumn.Index].Value;
                DataGridViewCellStyle newStyle = new DataGridViewCellStyle();
                Font resultStyle = new Font(dataGridViewAddressContacts.DefaultCellStyle.Font, isGroupValue ? FontStyle.Bold : FontStyle.Regular);
                newStyle.Font = resultStyle;
                foreach (DataGridViewCell cell in dgvRow.Cells)
                {
                    cell.Style.ApplyStyle(newStyle);
                }
            }
        }

        /// <summary>
        /// Rows whose bound item is not a DataRowView over an AddressesRow throw on the cast; they
        /// are deselected and left out rather than failing the OK click.
        /// </summary>
        private List<OneTouchKeyDataSet.AddressesRow> GetSelectedRows()
        {
            List<OneTouchKeyDataSet.AddressesRow> result = new List<OneTouchKeyDataSet.AddressesRow>();
            foreach (DataGridViewRow row in this.dataGridViewAddressContacts.SelectedRows)
            {
                try
                {
                    result.Add((OneTouchKeyDataSet.AddressesRow)((DataRowView)row.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    row.Selected = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Matches on both type and number, because one contact number can appear in several rows,
        /// one per destination type. Only the first match is scrolled to and selected, after the
        /// old selection is cleared.
        /// </summary>
        private void SelectEditedDestination()
        {

            for (int i = 0; i < dataGridViewAddressContacts.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridViewAddressContacts.Rows[i];
                OneTouchKeyDataSet.AddressesRow dr = (OneTouchKeyDataSet.AddressesRow)((DataRowView)row.DataBoundItem).Row;
                if (((int)oneTouchKeyValue.AddressType == dr.AddressTypeInt) && (oneTouchKeyValue.AddressId == dr.Number))
                {
                    dataGridViewAddressContacts.ClearSelection();
                    dataGridViewAddressContacts.FirstDisplayedScrollingRowIndex = i;
                    row.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the address book has a row with the key's AddressId; for example,
        /// AddressId 12 gives the filter "Number = 12". It also returns without adding anything if
        /// the controller yields no group or personal record for that id. Group rows get an empty
        /// details string, and personal rows take their details from the row passed to the
        /// constructor.
        /// </summary>
        private void AddCurrentOneTouchKeyForEdit()
        {
            if (oneTouchKeyValue == null) return;
            if (addressBook.AddressBookTable.Select(string.Format("Number = {0}", oneTouchKeyValue.AddressId)).Length != 0)
            {
                string resultName = string.Empty;
                String details = String.Empty;
                OneTouchKeyDataSet.AddressesRow dr = this.oneTouchKeyDataSet.Addresses.NewAddressesRow();
                dr.IsGroup = false;
                if (oneTouchKeyValue.AddressType == OneTouchAddressType.GROUP)
                {
                    IndvGroupAddressValue groupValue = controller.GetGroupRecord(oneTouchKeyValue.AddressId);
                    if (groupValue == null) return;
                    resultName = groupValue.DisplayName;
                    dr.IsGroup = true;                    
                }
                else
                {
                    IndvPersonalAddressValue addressValue = controller.GetPersonalRecord(oneTouchKeyValue.AddressId);
                    if (addressValue == null) return;
                    resultName = addressValue.DisplayName;
                    details = this.row.Detail;
                }
                dr.Details = details;
                dr.AddressType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(oneTouchKeyValue.AddressType);
                dr.Name = resultName;
                dr.Number = oneTouchKeyValue.AddressId;
                dr.AddressTypeInt = (byte)oneTouchKeyValue.AddressType;
                this.oneTouchKeyDataSet.Addresses.AddAddressesRow(dr);

                SelectEditedDestination();
            }
        }

        /// <summary>
        /// Adds a non-group grid row. The type is stored twice: as localized text for display, and
        /// as a byte in AddressTypeInt, which OK and SelectEditedDestination compare against.
        /// </summary>
        private void AddRecordToOTKDataSet(int number, string name, OneTouchAddressType type, string destinationValue)
        {
            string displayType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(type);
            this.oneTouchKeyDataSet.Addresses.AddAddressesRow(number, displayType, name, destinationValue, false, (byte)type);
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
        /// Designer setup. The grid is single-select with full-row selection and binds to the
        /// Addresses table through a binding source sorted by Number ascending. OK is the
        /// AcceptButton, so Enter runs btnOk_Click, and the Load and Shown handlers are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditOneTouchKey));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.panelInfo = new Panel();
            this.txtOneTouchKeyName = new TextBox();
            this.progress = new SimpleProgress();
            this.cmbOneTouchKeyNumberValue = new ComboBox();
            this.lblOneTouchKeyNameValue = new Label();
            this.lblOneTouchKeyName = new Label();
            this.lblOneTouchKeyNumber = new Label();
            this.panelToolBox = new Panel();
            this.toolStrip = new ToolStrip();
            this.toolStripComboBoxContactGroupFilter = new ToolStripComboBox();
            this.toolStripButtonApplyFilter = new ToolStripButton();
            this.toolStripTextBoxFilter = new ToolStripTextBox();
            this.toolStripComboBoxFilter = new ToolStripComboBox();
            this.panelData = new Panel();
            this.dataGridViewAddressContacts = new DataGridView();
            this.numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.addressTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.detailsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isGroupDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.addressesBindingSource = new BindingSource(this.components);
            this.oneTouchKeyDataSet = new OneTouchKeyDataSet();
            this.panelControl = new Panel();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.panelInfo.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelData.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewAddressContacts)).BeginInit();
            ((ISupportInitialize)(this.addressesBindingSource)).BeginInit();
            ((ISupportInitialize)(this.oneTouchKeyDataSet)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Controls.Add(this.txtOneTouchKeyName);
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.cmbOneTouchKeyNumberValue);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyNameValue);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyName);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyNumber);
            this.panelInfo.Name = "panelInfo";
            // 
            // txtOneTouchKeyName
            // 
            resources.ApplyResources(this.txtOneTouchKeyName, "txtOneTouchKeyName");
            this.txtOneTouchKeyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtOneTouchKeyName.Name = "txtOneTouchKeyName";
            // 
            // progress
            // 
            this.progress.BackColor = Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // cmbOneTouchKeyNumberValue
            // 
            resources.ApplyResources(this.cmbOneTouchKeyNumberValue, "cmbOneTouchKeyNumberValue");
            this.cmbOneTouchKeyNumberValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOneTouchKeyNumberValue.FormattingEnabled = true;
            this.cmbOneTouchKeyNumberValue.Name = "cmbOneTouchKeyNumberValue";
            // 
            // lblOneTouchKeyNameValue
            // 
            resources.ApplyResources(this.lblOneTouchKeyNameValue, "lblOneTouchKeyNameValue");
            this.lblOneTouchKeyNameValue.BackColor = Color.Transparent;
            this.lblOneTouchKeyNameValue.Name = "lblOneTouchKeyNameValue";
            // 
            // lblOneTouchKeyName
            // 
            resources.ApplyResources(this.lblOneTouchKeyName, "lblOneTouchKeyName");
            this.lblOneTouchKeyName.BackColor = Color.Transparent;
            this.lblOneTouchKeyName.Name = "lblOneTouchKeyName";
            // 
            // lblOneTouchKeyNumber
            // 
            resources.ApplyResources(this.lblOneTouchKeyNumber, "lblOneTouchKeyNumber");
            this.lblOneTouchKeyNumber.BackColor = Color.Transparent;
            this.lblOneTouchKeyNumber.Name = "lblOneTouchKeyNumber";
            // 
            // panelToolBox
            // 
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.Controls.Add(this.toolStrip);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripComboBoxContactGroupFilter,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripComboBoxFilter});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripComboBoxContactGroupFilter
            // 
            this.toolStripComboBoxContactGroupFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxContactGroupFilter.DropDownWidth = 120;
            this.toolStripComboBoxContactGroupFilter.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxContactGroupFilter.Items"),
            resources.GetString("toolStripComboBoxContactGroupFilter.Items1"),
            resources.GetString("toolStripComboBoxContactGroupFilter.Items2")});
            this.toolStripComboBoxContactGroupFilter.Name = "toolStripComboBoxContactGroupFilter";
            resources.ApplyResources(this.toolStripComboBoxContactGroupFilter, "toolStripComboBoxContactGroupFilter");
            this.toolStripComboBoxContactGroupFilter.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxContactGroupFilter_SelectedIndexChanged);
            // 
            // toolStripButtonApplyFilter
            // 
            this.toolStripButtonApplyFilter.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonApplyFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonApplyFilter.Image = Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
            this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
            // 
            // toolStripTextBoxFilter
            // 
            this.toolStripTextBoxFilter.Alignment = ToolStripItemAlignment.Right;
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.DropDownWidth = 100;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAddressContacts);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAddressContacts
            // 
            this.dataGridViewAddressContacts.AllowUserToAddRows = false;
            this.dataGridViewAddressContacts.AllowUserToDeleteRows = false;
            this.dataGridViewAddressContacts.AllowUserToOrderColumns = true;
            this.dataGridViewAddressContacts.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Padding = new Padding(2, 1, 2, 2);
            this.dataGridViewAddressContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAddressContacts.AutoGenerateColumns = false;
            this.dataGridViewAddressContacts.BackgroundColor = Color.White;
            this.dataGridViewAddressContacts.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Gainsboro;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAddressContacts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddressContacts.Columns.AddRange(new DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.addressTypeDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.detailsDataGridViewTextBoxColumn,
            this.isGroupDataGridViewCheckBoxColumn});
            this.dataGridViewAddressContacts.DataSource = this.addressesBindingSource;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressContacts.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewAddressContacts, "dataGridViewAddressContacts");
            this.dataGridViewAddressContacts.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAddressContacts.GridColor = Color.LightGray;
            this.dataGridViewAddressContacts.MultiSelect = false;
            this.dataGridViewAddressContacts.Name = "dataGridViewAddressContacts";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressContacts.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAddressContacts.RowHeadersVisible = false;
            this.dataGridViewAddressContacts.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new Padding(2, 1, 2, 2);
            this.dataGridViewAddressContacts.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAddressContacts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddressContacts.ShowCellErrors = false;
            this.dataGridViewAddressContacts.ShowEditingIcon = false;
            this.dataGridViewAddressContacts.ShowRowErrors = false;
            this.dataGridViewAddressContacts.StandardTab = true;
            this.dataGridViewAddressContacts.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewAddressContacts_RowsAdded);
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
            this.detailsDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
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
            // addressesBindingSource
            // 
            this.addressesBindingSource.DataMember = "Addresses";
            this.addressesBindingSource.DataSource = this.oneTouchKeyDataSet;
            this.addressesBindingSource.Sort = "Number ASC";
            // 
            // oneTouchKeyDataSet
            // 
            this.oneTouchKeyDataSet.DataSetName = "OneTouchKeyDataSet";
            this.oneTouchKeyDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.btnCancel);
            this.panelControl.Controls.Add(this.btnOk);
            this.panelControl.Name = "panelControl";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // EditOneTouchKey
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelInfo);
            this.Name = "EditOneTouchKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.EditOneTouchKey_Load);
            this.Shown += new EventHandler(this.EditOneTouchKey_Shown);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewAddressContacts)).EndInit();
            ((ISupportInitialize)(this.addressesBindingSource)).EndInit();
            ((ISupportInitialize)(this.oneTouchKeyDataSet)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the binding source and is disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private Panel panelInfo;
        private Panel panelToolBox;
        private ToolStrip toolStrip;
        private ToolStripComboBox toolStripComboBoxContactGroupFilter;
        private ToolStripComboBox toolStripComboBoxFilter;
        private ToolStripTextBox toolStripTextBoxFilter;
        private ToolStripButton toolStripButtonApplyFilter;
        private Panel panelData;
        private DataGridView dataGridViewAddressContacts;
        private BindingSource addressesBindingSource;
        /// <summary>
        /// Local table the grid shows; it is filled only in Shown and in
        /// AddCurrentOneTouchKeyForEdit, never from the address book binding itself.
        /// </summary>
        private OneTouchKeyDataSet oneTouchKeyDataSet;
        private Panel panelControl;
        private Button btnCancel;
        private Button btnOk;
        private Label lblOneTouchKeyNumber;
        private Label lblOneTouchKeyName;
        private Label lblOneTouchKeyNameValue;
        private ComboBox cmbOneTouchKeyNumberValue;
        private SimpleProgress progress;
        private TextBox txtOneTouchKeyName;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn addressTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn detailsDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
    }
}
