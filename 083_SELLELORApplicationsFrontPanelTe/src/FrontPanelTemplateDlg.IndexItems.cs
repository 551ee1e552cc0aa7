/*
 * Edits the list of index items shown in dataGridView_WorkflowDataList and keeps it paired with
 * m_Items, which maps each item name to the strings of its item list. button_ApplyToItemlist_Click
 * validates the editor fields and then either adds a row to DataTable2 or rewrites the selected
 * grid row, building an attribute value from the option controls with OR.
 * dataGridView_WorkflowDataList_SelectionChanged does the reverse: it loads the selected row into
 * the editor, decodes the attribute bits and refills DataTable3 from m_Items. The Add, Remove, Up
 * and Down buttons and the tab change reset, prune or reorder that state, and they call the
 * selection handler so the editor keeps showing the current row. The file also has a share-folder
 * browse button, a handler that enables the password controls for one publicity choice, and a
 * lookup of the workflow number in DataTable1.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SELLELOR.Data.DeviceInfoData;
using SELLELOR.Data.FolderOperator;
using log4net;

#endregion

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// FrontPanelTemplateDlg Class.
    /// Mainly displayed in the main window.
    /// </summary>
    public partial class FrontPanelTemplateDlg : Form
    {

        /*-----Member Variables-------------------------------*/
        #region MemberVariables
        //Attribute flags: multiple selection enabled, no selection radio button hidden
        /// <summary>
        /// Attribute bits are combined with OR. 0x10 is set when checkBox_noselect is unchecked, so
        /// the mapping is inverted. The loader reverses it the same way.
        /// </summary>
        private const int nNOSELECT = 0x10;
        #endregion

        /*-----Event Handler-------------------------------*/
        #region Event handler

        //Apply to the item list
        private void button_ApplyToItemlist_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_ApplyToItemlist_Click() was called...");
            try
            {
                // isreturn gathers the result of every check, so each invalid field gets its error
                // mark before the single early return further down.
                Boolean isreturn = false;
                if (this.textBox_IndexItemName.Text == "")
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    // The box is narrowed from 304 to 289 while its error is set; the else branch
                    // restores 304 and clears the error with an empty string.
                    textBox_IndexItemName.Width = 289;
                    errorProvider1.SetError(textBox_IndexItemName, resmgr.GetString("exc_required_item"));
                    isreturn = true;
                    // Focus goes to the name box, but the later checks still run, so the other
                    // fields also get their marks.
                    textBox_IndexItemName.Select();
                }
                else
                {
                    textBox_IndexItemName.Width = 304;
                    errorProvider1.SetError(textBox_IndexItemName, "");
                }
                if (this.comboBox_InstructionMessage.Text == "")
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    comboBox_InstructionMessage.Width = 289;
                    errorProvider1.SetError(comboBox_InstructionMessage, resmgr.GetString("exc_required_item"));
                    isreturn = true;
                }
                else
                {
                    comboBox_InstructionMessage.Width = 304;
                    errorProvider1.SetError(comboBox_InstructionMessage, "");

                    //Should not allow only spaces/full width spaces for InstructionMessage
                    Regex regex = new Regex(@"[^ 　]");
                    // The pattern matches any character that is neither an ASCII space nor an
                    // ideographic space, so IsMatch is false only when the text is made of those
                    // two kinds of space. For example, "  " is rejected and " a" passes. Empty
                    // text never gets here because the branch above handles it.
                    if (!regex.IsMatch(comboBox_InstructionMessage.Text))
                    {
                        errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                        comboBox_InstructionMessage.Width = 289;
                        errorProvider1.SetError(comboBox_InstructionMessage, resmgr.GetString("IDS_Input_value"));
                        isreturn = true;
                    }


                }
                // Only category index 0 needs a non-empty item list; for any other category the
                // grid is not checked at all.
                if (this.comboBox_IndexItemCategory.SelectedIndex == 0)
                {
                    if (dataGridView_ItemList.Rows.Count <= 0)
                    {
                        errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                        dataGridView_ItemList.Width = 289;
                        errorProvider1.SetError(dataGridView_ItemList, resmgr.GetString("exc_required_item"));
                        isreturn = true;
                        // The error mark is put on the grid, but focus goes to textBox_ItemList,
                        // where entries are typed.
                        textBox_ItemList.Select();
                    }
                    else
                    {
                        dataGridView_ItemList.Width = 304;
                        errorProvider1.SetError(dataGridView_ItemList, "");
                    }
                }
                if (isreturn)
                {
                    return;
                }
                Boolean isedit = false;
                // A selected workflow row puts the method in edit mode. btnAdd_Click clears the
                // selection, so after Add the method appends a new row instead.
                if (this.dataGridView_WorkflowDataList.SelectedRows.Count > 0)
                    isedit = true;

                // This runs after validation but before the row limit and name checks, so it still
                // runs when those checks stop the method.
                this.saveComboListData();

      
                if (!isedit)
                {
                    //Number of workflow list addition is 20 maximum
                    if (workflowSettingsDataSet.DataTable2.Rows.Count >= 20)
                    {
                        // The limit counts the rows already in DataTable2: with 20 rows the 21st
                        // add is refused and nothing is changed.
                        MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //When reacquiring the SELLELOR.Service.config, it is assumed that added one overwritten, and confirmation of overwriting
                    foreach (DataRow r in workflowSettingsDataSet.DataTable2.Rows)
                    {
                        // Column 0 holds the item name. Equals is an exact, case-sensitive
                        // comparison, so "Name" and "name" count as two different items.
                        if (r[0].ToString().Equals(this.textBox_IndexItemName.Text))
                        {
                            // Overwrite confirmation dialog
                            MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // The attribute starts at 0 and gets one bit for each enabled option. With
                    // multiple selection chosen, New item checked and No selection unchecked, the
                    // value is nMULTIPLE | nNEWITEM | nNOSELECT.
                    Int32 AttributeChange = 0;
                    //Setting of multiple selection
                    if (!this.radioButton_oneitem.Checked && this.radioButton_multipleitem.Checked)
                    {
                        // The radio-button state must be multiple and not single; any other
                        // combination leaves the bit clear.
                        AttributeChange = AttributeChange|nMULTIPLE;
                    }
                    //Setting of New item button
                    if (this.checkBox_NewItem.Checked)
                    {
                        AttributeChange = AttributeChange|nNEWITEM;
                    }
                    //Setting of No selection radio button display
                    if (!this.checkBox_noselect.Checked)
                    {
                        AttributeChange = AttributeChange|nNOSELECT;
                    }
                    // For any category other than 0 the item-list table is emptied first, so those
                    // items are stored with an empty list.
                    if (this.comboBox_IndexItemCategory.SelectedIndex != 0)
                    {
                        workflowSettingsDataSet.DataTable3.Clear();
                    }
                    //Save the item of the item list
                    List<string> l = new List<string>();
                    // The strings are copied out of DataTable3 into a new list. Later clears of
                    // DataTable3 therefore do not change what is stored in m_Items.
                    if (workflowSettingsDataSet.DataTable3.Rows.Count > 0)
                    {
                        foreach (DataRow r1 in workflowSettingsDataSet.DataTable3.Rows)
                        {
                            l.Add(r1[0].ToString());
                        }
                    }
                    // The name check above keeps the key unique, so m_Items holds one list for
                    // each row name.
                    m_Items.Add(this.textBox_IndexItemName.Text, l);

                    //Data addition
                    workflowSettingsDataSet.DataTable2.AddDataTable2Row(this.textBox_IndexItemName.Text, this.comboBox_IndexItemCategory.SelectedIndex, this.comboBox_InstructionMessage.Text, AttributeChange);
                    // Selecting the last grid row raises the selection-changed event. That reloads
                    // the editor from the row, and the next Apply then runs in edit mode.
                    this.dataGridView_WorkflowDataList.ClearSelection();
                    this.dataGridView_WorkflowDataList.Rows[this.dataGridView_WorkflowDataList.Rows.Count - 1].Selected = true;
                }
                else
                {
                    // The name check runs only on a rename. If the name is unchanged the row would
                    // match itself, so the check is skipped.
                    if (dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value.ToString() != this.textBox_IndexItemName.Text)
                    {
                        //When reacquiring the SELLELOR.Service.config, it is assumed that added one overwritten, and confirmation of overwriting
                        foreach (DataRow r in workflowSettingsDataSet.DataTable2.Rows)
                        {
                            if (r[0].ToString().Equals(this.textBox_IndexItemName.Text))
                            {
                                // Overwrite confirmation dialog
                                MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    // The attribute is built the same way as in the add branch, so adding and
                    // editing store the same bits for the same options.
                    Int32 AttributeChange = 0;
                    //Setting of multiple selection
                    if (!this.radioButton_oneitem.Checked && this.radioButton_multipleitem.Checked)
                    {
                        AttributeChange = AttributeChange | nMULTIPLE;
                    }
                    //Setting of New item button
                    if (this.checkBox_NewItem.Checked)
                    {
                        AttributeChange = AttributeChange | nNEWITEM;
                    }
                    //Setting of No selection radio button display
                    if (!this.checkBox_noselect.Checked)
                    {
                        AttributeChange = AttributeChange | nNOSELECT;
                    }

                    // The entry under the old name is removed before the list is stored under the
                    // new name. A rename therefore moves the list, and keeping the same name
                    // replaces it.
                    m_Items.Remove(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value.ToString());
                    List<string> l = new List<string>();
                    if (workflowSettingsDataSet.DataTable3.Rows.Count > 0)
                    {
                        foreach (DataRow r in workflowSettingsDataSet.DataTable3.Rows)
                        {
                            l.Add(r[0].ToString());
                        }
                    }
                    m_Items.Add(this.textBox_IndexItemName.Text, l);

                    // The cells are written in the same column order that AddDataTable2Row uses:
                    // name, category index, message, attribute.
                    this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value = this.textBox_IndexItemName.Text;
                    this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value = this.comboBox_IndexItemCategory.SelectedIndex;
                    this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value = this.comboBox_InstructionMessage.Text;
                    this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value = AttributeChange;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler is logged with its message and shown as one generic
                // error box; edits made before the failure are not undone.
                logger.Error("FrontPanelTemplateDlg : button_ApplyToItemlist_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Selected item of item list
        private void dataGridView_ItemList_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes, including those made with the keyboard, run the same code as a
            // mouse click on the item list.
            this.dataGridView_ItemList_Click(sender, e);
        }

        //Selected item of workflow list
        private void dataGridView_WorkflowDataList_SelectionChanged(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : dataGridView_WorkflowDataList_SelectionChanged() was called...");
            try
            {
                // Errors from an earlier Apply are cleared and widths restored first, so this
                // happens even when nothing is selected.
                textBox_IndexItemName.Width = 304;
                errorProvider1.SetError(textBox_IndexItemName, "");
                dataGridView_ItemList.Width = 304;
                errorProvider1.SetError(dataGridView_ItemList, "");
                comboBox_InstructionMessage.Width = 304;
                errorProvider1.SetError(comboBox_InstructionMessage, "");

                // When there is no selection, for example after ClearSelection in btnAdd_Click,
                // the editor fields keep their current values.
                if (this.dataGridView_WorkflowDataList.SelectedRows.Count <= 0)
                {
                    return;
                }
                this.comboBox_IndexItemCategory.SelectedIndex = Convert.ToInt32( this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value);
                this.textBox_IndexItemName.Text = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value.ToString();
                this.comboBox_InstructionMessage.Text = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
                // Cell 3 holds the attribute bits that button_ApplyToItemlist_Click built.
                Int32 atr = Convert.ToInt32(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value);
                // All four check boxes are reset before decoding. checkBox_MultipleItems and
                // checkBox_UserMustAtLeastOne are never set from the bits here, so they always end
                // unchecked.
                this.checkBox_MultipleItems.Checked = this.checkBox_NewItem.Checked = this.checkBox_UserMustAtLeastOne.Checked = this.checkBox_noselect.Checked = false;
                this.radioButton_oneitem.Checked = true;
                if ((atr & nMULTIPLE) != 0)
                {
                    this.radioButton_multipleitem.Checked = true;
                }
                else
                {    this.radioButton_oneitem.Checked = true;
                }
                // The mapping is inverted: if the bit is present the box ends unchecked, and if it
                // is absent the box ends checked. For atr equal to nNOSELECT alone, the result is
                // single item, No selection unchecked and New item unchecked.
                if ((atr & nNOSELECT) != 0)
                {
                    this.checkBox_noselect.Checked = false;
                }
                else
                {
                    this.checkBox_noselect.Checked = true;
                }
                if ((atr & nNEWITEM) != 0)
                {
                    this.checkBox_NewItem.Checked = true;
                }
                List<string> datalist = new List<string>();
                // The lookup uses the name just loaded into the text box. If no list is stored,
                // the null check leaves DataTable3 empty.
                datalist = (List<string>)m_Items[this.textBox_IndexItemName.Text];
                this.textBox_ItemList.Text = "";
                // DataTable3 is cleared before refilling so entries from the previously shown item
                // do not remain.
                workflowSettingsDataSet.DataTable3.Clear();
                if (datalist != null)
                {
                    foreach (string i in datalist)
                    {
                        workflowSettingsDataSet.DataTable3.AddDataTable3Row(i);
                    }
                }
                this.itemListSelect(sender, e);
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : dataGridView_WorkflowDataList_SelectionChanged(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Tab selected items in the case of the change
        private void tabControl_workflow_Selected(object sender, TabControlEventArgs e)
        {
            // Switching tabs resets all options and the item list and sets category 0, whichever
            // tab was chosen.
            this.checkBox_MultipleItems.Checked = this.checkBox_NewItem.Checked = this.checkBox_UserMustAtLeastOne.Checked = this.checkBox_noselect.Checked = false;
            this.radioButton_oneitem.Checked = true;
            this.comboBox_IndexItemCategory.SelectedIndex = 0;
            this.workflowSettingsDataSet.DataTable3.Clear();
            this.textBox_ItemList.Text = "";
            // The editing controls stay disabled until btnAdd_Click enables them again.
            this.groupBox_ItemList.Enabled = this.label_IndexItemCategory.Enabled
                = this.comboBox_IndexItemCategory.Enabled
                = this.label_IndexItemName.Enabled
                = this.textBox_IndexItemName.Enabled
                = this.label_InstructionMessage.Enabled
                = this.comboBox_InstructionMessage.Enabled
                = this.button_ApplyToItemlist.Enabled
                = false;
            // Calling the selection handler loads any row that is still selected into the editor
            // and clears old error marks.
            this.dataGridView_WorkflowDataList_SelectionChanged(sender, e);
            this.workFlowListSelect(sender, e);
        }

        //Add button click
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // This enables the same controls that the tab handler disables, so the editor can be
            // filled in for a new item.
            this.groupBox_ItemList.Enabled =this.label_IndexItemCategory.Enabled =  this.comboBox_IndexItemCategory.Enabled = this.label_IndexItemName.Enabled = this.textBox_IndexItemName.Enabled = this.label_InstructionMessage.Enabled = this.comboBox_InstructionMessage.Enabled =this.button_ApplyToItemlist.Enabled= true;
            this.checkBox_MultipleItems.Checked = this.checkBox_NewItem.Checked = this.checkBox_UserMustAtLeastOne.Checked = this.checkBox_noselect.Checked = false;
            this.radioButton_oneitem.Checked = true;
            this.workflowSettingsDataSet.DataTable3.Clear();
            // Clearing the selection puts button_ApplyToItemlist_Click into add mode. The
            // selection-changed handler this raises clears errors and then returns early.
            this.dataGridView_WorkflowDataList.ClearSelection();
            this.comboBox_IndexItemCategory.Select();
            // Rows selected in the item list are deselected one by one, so no entry stays
            // highlighted for the new item.
            foreach(DataGridViewRow r in dataGridView_ItemList.SelectedRows )
            {
                r.Selected = false;
            }
            this.textBox_ItemList.Text = "";
            // Category 0 is set before the name is cleared, so a new item starts in the category
            // that needs an item list.
            this.comboBox_IndexItemCategory.SelectedIndex = 0;
            this.textBox_IndexItemName.Text = "";
        }

        //Delete button click
        private void btnRemove_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : btnRemove_Click() was called...");
            try
            {
                // Without a selection there is nothing to remove, and the list refresh at the end
                // is skipped as well.
                if (dataGridView_WorkflowDataList.SelectedRows.Count <= 0)
                {
                    return;
                }
               
                //Remove every selected row
                foreach (DataGridViewRow r in this.dataGridView_WorkflowDataList.SelectedRows)
                {
                    // For each selected grid row, DataTable2 is searched for the row with the same
                    // ItemName. Its m_Items entry is removed and the row is deleted.
                    DataRowCollection datarows = this.workflowSettingsDataSet.DataTable2.Rows;
                    foreach (WorkflowSettingsDataSet.DataTable2Row r1 in datarows)
                    {
                       
                        if (r1.ItemName == r.Cells[0].Value.ToString())
                        {
                            m_Items.Remove(r.Cells[0].Value.ToString());
                            // Delete can change the row collection being enumerated, so the break
                            // right after it stops that enumeration and the next selected row
                            // starts a fresh loop.
                            r1.Delete();
                                break;
                        }
                    }
                }
                // Runs after all removals so the list view is refreshed once.
                this.workFlowListSelect(sender, e);
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : btnRemove_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Move up button of DataList click
        private void button_DataListUP_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_DataListUP_Click() was called...");
            String itemName = null;
            int itemCategory = -1;
            string itemMessage = null;
            int listnum = -1;
            int AttributeChange = -1;
            try
            {
                // Moving needs at least two rows in DataTable2; with zero or one row the handler
                // returns before reading the selection.
                if (workflowSettingsDataSet.DataTable2.Rows.Count > 1)
                {
                    // Only the first selected row is moved, and its four cell values are saved
                    // before they are overwritten.
                    listnum = this.dataGridView_WorkflowDataList.SelectedRows[0].Index;
                    itemName = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value.ToString();
                    itemCategory = Convert.ToInt32(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value);
                    itemMessage = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
                    AttributeChange = Convert.ToInt32(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value);
                }
                else
                {
                    return;
                }
                // The top row, at index 0, has no row above it, so nothing changes.
                if (listnum == 0)
                {
                    return;
                }
                // The sort arrows on all four column headers are cleared, because the manual swap
                // no longer follows any column order.
                dataGridView_WorkflowDataList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.None;
                // The swap is done cell by cell. Row listnum takes the values of the row above,
                // then the row above takes the saved values. For listnum 2: row 2 gets row 1's
                // values, row 1 gets the old row 2 values, and the selection moves to row 1.
                // m_Items is keyed by name, so it needs no change.
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[0].Value = this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[0].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[1].Value = this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[1].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[2].Value = this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[2].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[3].Value = this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[3].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[0].Value = itemName;
                this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[1].Value = itemCategory;
                this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[2].Value = itemMessage;
                this.dataGridView_WorkflowDataList.Rows[listnum - 1].Cells[3].Value = AttributeChange;
                foreach (DataGridViewRow r in this.dataGridView_WorkflowDataList.SelectedRows)
                {
                    r.Selected = false;
                }
                // The moved row is selected again so that repeated clicks keep moving the same
                // item.
                this.dataGridView_WorkflowDataList.Rows[listnum - 1].Selected = true;
                // The handler is called directly so the editor shows the moved row, whose values
                // are now at listnum - 1.
                this.dataGridView_WorkflowDataList_SelectionChanged(sender, e);
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_DataListUP_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Move down button of DataList click
        private void button_DataListDown_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_DataListDown_Click() was called...");
            String itemName = null;
            int itemCategory = -1;
            string itemMessage = null;
            int listnum = -1;
            int AttributeChange = -1;
            try
            {
                // As with Up, fewer than two rows means there is nothing to swap.
                if (workflowSettingsDataSet.DataTable2.Rows.Count > 1)
                {
                    listnum = this.dataGridView_WorkflowDataList.SelectedRows[0].Index;
                    itemName = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[0].Value.ToString();
                    itemCategory = Convert.ToInt32(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value);
                    itemMessage = this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
                    AttributeChange = Convert.ToInt32(this.dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value);
                }
                else
                {
                    return;
                }
                // The last row, at index Count - 1, cannot move down. For example, with 5 rows,
                // index 4 returns here.
                if (listnum >= workflowSettingsDataSet.DataTable2.Rows.Count - 1)
                {
                    return;
                }
                dataGridView_WorkflowDataList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.None;
                dataGridView_WorkflowDataList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.None;
                // This is the mirror of the Up swap: row listnum takes the values of the row
                // below, and the row below takes the saved values.
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[0].Value = this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[0].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[1].Value = this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[1].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[2].Value = this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[2].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum].Cells[3].Value = this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[3].Value.ToString().Clone();
                this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[0].Value = itemName;
                this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[1].Value = itemCategory;
                this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[2].Value = itemMessage;
                this.dataGridView_WorkflowDataList.Rows[listnum + 1].Cells[3].Value = AttributeChange;

                foreach (DataGridViewRow r in this.dataGridView_WorkflowDataList.SelectedRows)
                {
                    r.Selected = false;
                }
                // The selection follows the item to its new position at listnum + 1.
                this.dataGridView_WorkflowDataList.Rows[listnum + 1].Selected = true;
                this.dataGridView_WorkflowDataList_SelectionChanged(sender, e);
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_DataListDown_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Browse button click event handler
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDlg = new FolderBrowserDialog();

            fbDlg.Description = resmgr.GetString("IDS_SELECT_FOLDER");
            // The dialog starts at the current text only when the box is not empty; otherwise it
            // opens at its default location.
            if (textBox_ShareFolder.Text != "")
                fbDlg.SelectedPath = textBox_ShareFolder.Text;
            DialogResult ret = fbDlg.ShowDialog();
            if (ret == DialogResult.OK)
            {
                FolderOperatorController foc = new FolderOperatorController();
                string _shareName = null;
                //To obtain the shared folder name in path
                _shareName = foc.GetShareName(fbDlg.SelectedPath.ToString());

                //Do not exist a shared folder name of the path
                if (_shareName == null || _shareName == string.Empty)
                {
                    //Display message
                    MessageBox.Show(this, resmgr.GetString("exc_sharename"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox_ShareFolder.Text = "";
                    return;
                }

                textBox_ShareFolder.Text = _shareName;
                textBox_ShareFolder.Select();
            }
        }

        //Indicates the state of the exclusive control
        private void comboBox_Publicity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both controls are disabled first and enabled again only for index 1, so every other
            // choice, including no selection, leaves the password disabled.
            this.label_Password.Enabled = this.textBox_Password.Enabled = false;
            if (this.comboBox_Publicity.SelectedIndex == 1)
            {
                this.label_Password.Enabled = this.textBox_Password.Enabled = true;
            }
        }
        #endregion

        /*-----Method-------------------------------*/
        #region Methods
        //Check the same settings in the list
        private bool checkUpdateMainList()
        {
            // The method returns true when the first column of any DataTable1 row exactly equals
            // the workflow number text, and false when no row matches, including when the table is
            // empty.
            foreach (DataRow r1 in workflowSettingsDataSet.DataTable1.Rows)
            {
                if (r1[0].ToString().Equals(textBox_WorkflowNumber.Text))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
