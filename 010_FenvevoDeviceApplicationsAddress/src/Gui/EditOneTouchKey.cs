/*
 * Lets the user create or edit a one-touch key by picking one destination from a grid of
 * address-book entries. The constructor stores the controller, the key value, its row and the
 * address book, and wires the filter toolbar. Load fills the key-number list. Shown fills the grid
 * with each group and each non-empty e-mail, FTP, fax, SMB and internet-fax address that the
 * controller does not report as used, then adds and selects the key's own destination. On OK the
 * chosen row, number and name are written into the key value, and a new key is refused when the
 * controller reports that it already exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;


using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using OneTouchKeyDataSet = Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet;
using DataGridFilterHandler = Fenvevo.Device.Applications.AddressBookIndividual.DataGridFilterHandler;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    public partial class EditOneTouchKey : Form
    {
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Chooses between create mode (free numbers plus the auto entry, duplicate check on OK)
        /// and edit mode (fixed number, no duplicate check, retitled window).
        /// </summary>
        private bool              isNewOneTouchKey;
        private DataGridFilterHandler  filterHandler;

        private AddressBookDataSet addressBook;

        /// <summary>
        /// btnOk_Click writes the chosen number, display name, address number and destination type
        /// into this value; AddCurrentOneTouchKeyForEdit reads its address number and type to
        /// re-add the current destination.
        /// </summary>
        private OneTouchKeyValue      oneTouchKeyValue;
        private IDeviceAddressBookController   controller;

        private EmptyStringEditBoxChecker emptyChecker = null;

        /// <summary>
        /// Only its Detail is read, as the details text of a re-added individual destination.
        /// </summary>
        private OneTouchKeyDataSet.OneTouchKeyRow row = null;

        public EditOneTouchKey(IDeviceAddressBookController controller, OneTouchKeyValue oneTouchKeyValue, OneTouchKeyDataSet.OneTouchKeyRow row, bool isNewOneTouchKey, AddressBookDataSet addressBook)
        {
            InitializeComponent();

            this.controller          = controller;
            this.isNewOneTouchKey    = isNewOneTouchKey;
            this.oneTouchKeyValue    = oneTouchKeyValue;
            this.addressBook         = addressBook;
            this.row                 = row;

            // The handler must exist before the group filter index is set below, because that
            // assignment raises SelectedIndexChanged, whose handler uses filterHandler.
            filterHandler = new DataGridFilterHandler(dataGridViewAddressContacts, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
            filterHandler.FilterChanged += new EventHandler(FilterHandler_FilterChanged);

            // Index 0 is the unfiltered view; setting it raises
            // toolStripComboBoxContactGroupFilter_SelectedIndexChanged, which applies the first
            // filter.
            toolStripComboBoxContactGroupFilter.SelectedIndex = 0;
            emptyChecker = new EmptyStringEditBoxChecker(true);
            emptyChecker.RegisterTextBox(txtOneTouchKeyName);

            // In edit mode the name box and label start with the current display name, and the
            // window title and OK text switch to their localized edit strings.
            if (!isNewOneTouchKey)
            {
                txtOneTouchKeyName.Text           = oneTouchKeyValue.DisplayName;
                lblOneTouchKeyNameValue.Text      = oneTouchKeyValue.DisplayName;

                this.Text                         = LocalizeManager.GetLocalized("otk_propertieswindow_header");
                btnOk.Text                        = LocalizeManager.GetLocalized("otk_okbutton_text");
            }
        }

        private void FilterHandler_FilterChanged(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EditOneTouchKey_Shown(object sender, EventArgs e)
        {
            string destinationType = string.Empty;
            bool isContactHaveADestinationType = false;

            // A group record contributes only its group row, and the loop then skips its
            // individual addresses. For other records, each address type becomes its own row when
            // its field is non-null and non-empty and the controller does not report that number
            // and type as used, so one contact can yield up to five rows.
            foreach (AddressBookDataSet.AddressBookTableRow record in addressBook.AddressBookTable)
            {
                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.Group);
                if (record.IsGroup && !isContactHaveADestinationType)
                {
                    destinationType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(OneTouchAddressType.Group);

                    oneTouchKeyDataSet.Addresses.AddAddressesRow(record.Number, destinationType, record.Name, "", true, (byte)OneTouchAddressType.Group);
                    continue;
                }

                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.EMail);
                if (!record.Is_E_mailNull() && !string.IsNullOrEmpty(record._E_mail) && !isContactHaveADestinationType)
                {
                    AddRecordToOTKDataSet(record.Number, record.Name, OneTouchAddressType.EMail, record._E_mail);
                }

                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.FTP);
                if (!record.IsFTPNull() && !string.IsNullOrEmpty(record.FTP) && !isContactHaveADestinationType)
                {
                    AddRecordToOTKDataSet(record.Number, record.Name, OneTouchAddressType.FTP, record.FTP);
                }

                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.Fax);
                if (!record.IsFAX_NumberNull() && !string.IsNullOrEmpty(record.FAX_Number) && !isContactHaveADestinationType)
                {
                    AddRecordToOTKDataSet(record.Number, record.Name, OneTouchAddressType.Fax, record.FAX_Number);
                }

                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.SMB);
                if (!record.IsSMBNull() && !string.IsNullOrEmpty(record.SMB) && !isContactHaveADestinationType)
                {
                    AddRecordToOTKDataSet(record.Number, record.Name, OneTouchAddressType.SMB, record.SMB);
                }

                isContactHaveADestinationType = controller.IsUsedDestination(record.Number, OneTouchAddressType.InternetFax);
                if (!record.IsInternet_FAX_NumberNull() && !string.IsNullOrEmpty(record.Internet_FAX_Number) && !isContactHaveADestinationType)
                {
                    AddRecordToOTKDataSet(record.Number, record.Name, OneTouchAddressType.InternetFax, record.Internet_FAX_Number);
                }
            }

            // The key's own destination may have been left out above as used; this adds it from
            // the controller's record and selects it, so OK can keep it.
            AddCurrentOneTouchKeyForEdit();

            btnOk.Focus();
        }

        private void EditOneTouchKey_Load(object sender, EventArgs e)
        {
            // For a new key this is replaced by the controller's free numbers; when editing it
            // holds only the key's Id.
            List<int> results = new List<int>();
            string selectedItem = null;
            
            if (isNewOneTouchKey)
            {
                results = controller.GetUnusedNumbersForOneTouchKey();
                // The auto entry goes first and is selected; btnOk_Click turns it into Id -1.
                cmbOneTouchKeyNumberValue.Items.Add(AddressBookPropertyController.AutoString);
                selectedItem = AddressBookPropertyController.AutoString;
            }
            else
            {
                results.Insert(0, oneTouchKeyValue.Id);
                // Items are strings, so SelectedItem is matched by the same ToString text, e.g. Id
                // 7 selects the item "7".
                cmbOneTouchKeyNumberValue.Enabled = false;
                selectedItem = oneTouchKeyValue.Id.ToString();
            }

            foreach (int number in results)
            {
                cmbOneTouchKeyNumberValue.Items.Add(number.ToString());
            }
            cmbOneTouchKeyNumberValue.SelectedItem = selectedItem;

            txtOneTouchKeyName.DeselectAll();
           
       }

        private void toolStripComboBoxContactGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            string condition = string.Empty;
            // The exclusion list is cleared and the filter items rebuilt before the new group
            // condition is combined by And with the text filter and applied.
            filterHandler.ListToExlude.Clear();

            // Index 1 keeps only contacts, index 2 only groups; index 0 or any other index leaves
            // the condition empty, so both are shown.
            switch (toolStripComboBoxContactGroupFilter.SelectedIndex)
            {
                case 1:
                    condition = "NOT IsGroup";
                    break;
                case 2:
                    condition = "IsGroup";
                    break;
            }

            filterHandler.RebuildFilterItems();
            filterHandler.SetAddCondition(condition, AdditionalConditionOperator.And);
            filterHandler.ApplyFilter();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The grid allows at most one selected row; with none selected OK does nothing and the
            // dialog stays open.
            List<OneTouchKeyDataSet.AddressesRow> rowsToDelete  = GetSelectedRows();
            if (rowsToDelete.Count != 1)
                return;

            if (isNewOneTouchKey)
            {
                // Only a new key takes its number from the list: the auto entry maps to -1, any
                // other item is the number text added in Load, e.g. "12" becomes 12. An edited key
                // keeps its Id.
                if (cmbOneTouchKeyNumberValue.SelectedItem.ToString() == AddressBookPropertyController.AutoString)
                {
                    oneTouchKeyValue.Id          = -1;
                }
                else
                {
                    oneTouchKeyValue.Id          = int.Parse(cmbOneTouchKeyNumberValue.SelectedItem.ToString());
                }
            }

            // When CheckValue returns false for the name box, the selected destination's name is
            // used; otherwise the trimmed typed text.
            if (!emptyChecker.CheckValue(txtOneTouchKeyName))
            {
                oneTouchKeyValue.DisplayName     = rowsToDelete[0].Name;
            }
            else
            {
                oneTouchKeyValue.DisplayName     = txtOneTouchKeyName.Text.Trim();
            }

            oneTouchKeyValue.AddressId           = rowsToDelete[0].Number;
            oneTouchKeyValue.AddressType         = (OneTouchAddressType)rowsToDelete[0].AddressTypeInt;

            // Only a new key is refused on a match; an edited key is accepted whatever the check
            // returns. On refusal the localized text gets the address number as {0} and the type
            // name as {1}, and the dialog stays open.
            bool isAlredyExistOneTouchKey = controller.IsAlredyExistOneTouchKey(oneTouchKeyValue);
            if (!isNewOneTouchKey || !isAlredyExistOneTouchKey)
            {
                // This is the only place the result is set to OK; closing through Cancel or the
                // window frame does not give the caller OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string message = LocalizeManager.GetLocalized("AbOneTouchKeyAlreadyCreated");
                message = string.Format(message, oneTouchKeyValue.AddressId, oneTouchKeyValue.AddressType.ToString());
                MessageBox.Show(message, LocalizeManager.GetLocalized("one_touch_key_message"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void dataGridViewAddressContacts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // One call may cover several rows, from e.RowIndex for e.RowCount rows. Each gets bold
            // text when its IsGroup cell is true and regular text otherwise, derived from the
            // grid's default cell font.
            for (int rowIndex = e.RowIndex; rowIndex < e.RowIndex + e.RowCount; rowIndex++)
            {
                DataGridViewRow row = dataGridViewAddressContacts.Rows[rowIndex];
                bool isGroup = (bool)row.Cells[isGroupDataGridViewCheckBoxColumn.Index].Value;
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                Font font = new Font(dataGridViewAddressContacts.DefaultCellStyle.Font, isGroup ? FontStyle.Bold : FontStyle.Regular);
                style.Font = font;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.ApplyStyle(style);
                }
            }
        }

        private List<OneTouchKeyDataSet.AddressesRow> GetSelectedRows()
        {
            List<OneTouchKeyDataSet.AddressesRow> selectedRows = new List<OneTouchKeyDataSet.AddressesRow>();
            DataGridViewSelectedRowCollection selectedGridRows = dataGridViewAddressContacts.SelectedRows;
            // Each selected grid row is mapped to its typed AddressesRow through its DataRowView;
            // a row that cannot be mapped is deselected and left out of the result.
            foreach (DataGridViewRow gridRow in selectedGridRows)
            {
                try
                {
                    selectedRows.Add((OneTouchKeyDataSet.AddressesRow)((System.Data.DataRowView)gridRow.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    gridRow.Selected = false;
                }
            }
            return selectedRows;
        }

        private void SelectEditedDestination()
        {
            // Walks the grid in display order, so the index is a view index after the Number sort
            // and filter. The first row matching both type and address number becomes the only
            // selection and is scrolled to the top; if none matches, the selection is left as it
            // was.
            for (int index = 0; index < this.dataGridViewAddressContacts.Rows.Count; index++)
            {
                DataGridViewRow gridRow = this.dataGridViewAddressContacts.Rows[index];
                OneTouchKeyDataSet.AddressesRow dataRow = (OneTouchKeyDataSet.AddressesRow)((System.Data.DataRowView)gridRow.DataBoundItem).Row;
                if ((int)this.oneTouchKeyValue.AddressType == dataRow.AddressTypeInt && this.oneTouchKeyValue.AddressId == dataRow.Number)
                {
                    this.dataGridViewAddressContacts.ClearSelection();
                    this.dataGridViewAddressContacts.FirstDisplayedScrollingRowIndex = index;
                    gridRow.Selected = true;
                    break;
                }
            }
        }

        private void AddCurrentOneTouchKeyForEdit()
        {
            // Returns without adding anything when the key value is null, when its address number
            // has no address-book row, or when the controller returns no group or personal record.
            if (this.oneTouchKeyValue == null)
                return;
            // AddressId is an int, so the filter reads e.g. "Number = 5".
            System.Data.DataRow[] currentDataRows = this.addressBook.AddressBookTable.Select(string.Format("Number = {0}", this.oneTouchKeyValue.AddressId));
            if (currentDataRows.Length == 0)
            {
                //нет записи в адрессной книге
            }
            else
            {
                string name = string.Empty;
                string details = string.Empty;
                // This local row hides the row field; this.row below is the field holding the
                // key's OneTouchKeyRow.
                OneTouchKeyDataSet.AddressesRow row = this.oneTouchKeyDataSet.Addresses.NewAddressesRow();
                row.IsGroup = false;
                // A group destination gets the group's display name, empty details and IsGroup
                // true; an individual one gets the personal record's name and the key row's
                // Detail.
                if (this.oneTouchKeyValue.AddressType == OneTouchAddressType.Group) //OTK группового типа
                {
                    GroupAddressValue groupRecord = controller.GetGroupRecord(this.oneTouchKeyValue.AddressId);
                    if (groupRecord == null)
                    {
                        return;
                    }
                    name = groupRecord.DisplayName;
                    row.IsGroup = true;
                }

                else //OTK индивидуального типа
                {
                    PersonalAddressValue AddressValue = controller.GetPersonalRecord(this.oneTouchKeyValue.AddressId);
                    if (AddressValue == null)
                    {
                        return;
                    }
                    name = AddressValue.DisplayName;
                    details = this.row.Detail;
                }
                row.Details = details;
                row.AddressType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(this.oneTouchKeyValue.AddressType);
                row.Name = name;
                row.Number = oneTouchKeyValue.AddressId;
                row.AddressTypeInt = (byte)this.oneTouchKeyValue.AddressType;
                this.oneTouchKeyDataSet.Addresses.AddAddressesRow(row);
                SelectEditedDestination();
            }
        }

        /// <summary>
        /// Adds one individual destination row: localized type label, the destination value in the
        /// details position, IsGroup false, and the type's numeric value as AddressTypeInt, which
        /// btnOk_Click casts back to OneTouchAddressType.
        /// </summary>
        private void AddRecordToOTKDataSet(int number, string name, OneTouchAddressType type, string destinationValue)
        {
            string destinationType = AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(type);
            oneTouchKeyDataSet.Addresses.AddAddressesRow(number, destinationType, name, destinationValue, false, (byte)type);
        }
    }
}
