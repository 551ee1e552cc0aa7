/*
 * A Windows Forms dialog for editing workflow templates, shown as one shared instance that the
 * static InitializeForm creates from the device settings passed in. The workflow list grid drives
 * an item editor, whose item list is the DataTable3 table of a typed dataset bound to
 * dataGridView_ItemList. The item handlers add, rename, delete and reorder entries, and
 * textBox_ItemList is the shared edit field that holds new or changed text.
 * dataGridView_ItemList_Click copies the selected row back into that field, and most item handlers
 * call it after they move the selection. Each handler wraps its work in a try/catch that logs the
 * exception message and shows a generic error box, so a failure inside a handler never leaves the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using log4net;

using SELLELOR.Controller.SoapController;
using SELLELOR.Data.DeviceInfoData;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using System.Security.Cryptography;


namespace SELLELOR.Applications.FrontPanelTemplate.GUI {
	public partial class FrontPanelTemplateDlg : Form {

		/// <summary>
		/// The one shared dialog. It stays null until InitializeForm runs, and after that it is
		/// never replaced.
		/// </summary>
		private static FrontPanelTemplateDlg instance;

        /// <summary>
        /// Returns null if InitializeForm has not yet been called, so callers must check before
        /// using it.
        /// </summary>
        public static FrontPanelTemplateDlg Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Only the first call creates the dialog. Later calls return at once, and the settings
        /// they pass are dropped, so the first settings stay in use.
        /// </summary>
        public static void InitializeForm(DeviceSettingsValue deviceSettingsValue)
        {
            // multiStart
            if (instance != null)
            {
                return;
            }

            instance = new FrontPanelTemplateDlg(deviceSettingsValue);
        }

		/// <summary>
		/// Held by reference, not copied. The constructor may rewrite its IPAddress in place, so
		/// the caller's settings object also sees the bracketed form.
		/// </summary>
		private DeviceSettingsValue m_deviceSettingsValue = null;
		private bool m_bAuthenticationMode = false;
		private AccessLevel m_AccessLevel;

		/// <summary>
		/// Built by plain string joining onto the application base directory, which puts the file
		/// in its Data subfolder.
		/// </summary>
		private string sFileName = AppDomain.CurrentDomain.BaseDirectory + @"Data\FrontPanelTemplate.xml";

		private ProgressBar progress = new ProgressBar();
		private List<string> slstDefaultQuality = new List<string>();
		private List<string> slstDefaultFileType = new List<string>();

        private bool bOpened = false;
        private bool m_bPublicityPWChanged = false;
        private bool m_bLoginUserPWChanged = false;

		private System.ComponentModel.IContainer components;
		private Button button_Close;
		private Button button_AddWorkflow;
		private TabControl tabControl_workflow;
		private TabPage tabPagede_default;
		private TabPage tabPage_datalist;
		private GroupBox groupBox5;
		private Label label11;
		private ComboBox comboBox11;
		private ComboBox comboBox5;
		private Label label3;
		private TextBox textBox6;
		private ComboBox comboBox8;
		private Label label8;
		private ComboBox comboBox9;
		private ComboBox comboBox10;
		private Label label10;
		private GroupBox groupBox2;
		private ComboBox comboBox6;
		private Label label5;
		private ComboBox comboBox7;
		private Label label6;
		private BindingSource ItemList_bindingSource;
		private RadioButton radioButton1;
		private RadioButton radioButton4;
		private RadioButton radioButton3;
		private RadioButton radioButton2;
		private Button button_Browse;
		private TextBox textBox5;
		private Label label_LoginPassword;
		private TextBox textBox4;
		private Label label_Domain;
		private TextBox textBox2;
		private Label label12;
		private TextBox textBox3;
		private Label label_Server;
		private TextBox textBox_Password;
		private Label label_Password;
		private ComboBox comboBox_Publicity;
		private GroupBox groupBox_Destination;
		private Button buttonBrowse;
		private TextBox textBox_LoginPassword;
		private Label label22;
		private TextBox textBox_LoginUserName;
		private Label label23;
		private TextBox textBox_ShareFolder;
		private Label label24;
		private TextBox textBox_IPaddress;
		private Label label25;
		private Label label_Publicity;
		private TextBox textBox_WorkflowNumber;
		private TextBox textBox_OwnerName;
		private Label label_WorkflowID;
		private Label label_OwnerName;
		private TextBox textBox_WorkflowName;
		private Label label_WorkflowName;
		private CheckBox checkBox_NewItem;
		private CheckBox checkBox_UserMustAtLeastOne;
		private CheckBox checkBox_MultipleItems;
		private Label label_InstructionMessage;
		private TextBox textBox_IndexItemName;
		private ComboBox comboBox_InstructionMessage;
		private Label label_IndexItemName;
		private ComboBox comboBox_IndexItemCategory;
		private Label label_IndexItemCategory;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private GroupBox groupBox_ItemList;
		private Button button_Delete;
		private Button button_New;
		private Button button_Apply;
		private TextBox textBox_ItemList;
		private Button button_DeleteWorkflow;
		private Button btnAdd;
		private Button btnRemove;
		private Button button_ApplyToItemlist;
		private Button button_DataListDown;
		private Button button_DataListUP;
		private Button button_itemUP;
		private Button button_itemDown;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem deleteWorkflowToolStripMenuItem;
		private ContextMenuStrip contextMenuStrip2;
		private ContextMenuStrip contextMenuStrip3;
		private ToolStripMenuItem moveUpToolStripMenuItem;
		private ToolStripMenuItem moveDownToolStripMenuItem;
		private ToolStripMenuItem deleteWorkflowItemToolStripMenuItem;
		private ToolStripMenuItem moveUpToolStripMenuItem1;
		private ToolStripMenuItem moveDownToolStripMenuItem1;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private WorkflowSettingsDataSet workflowSettingsDataSet;
		private BindingSource workflowSettingsDataSetBindingSource;
		private DataGridView dataGridView_WorkflowSettings;
		private Label label_input_information;
		private DataGridView dataGridView_ItemList;
		private ErrorProvider errorProvider1;
		private BindingSource workFlowDataListDataSetBindingSource;
		private DataGridView dataGridView_WorkflowDataList;
		private BindingSource dataTable3BindingSource1;
		private BindingSource dataTable3BindingSource2;
		private BindingSource dataTable2BindingSource;
		private BindingSource dataTable1BindingSource;
		private BindingSource dataTable2BindingSource1;
		private DataGridViewTextBoxColumn workflowNumberDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn workflowNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn ownerNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn publicitySettingDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn workflowNumberDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn workflowNameDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn ownerNameDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn publicitySettingDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn iPAddressDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn shareFolderDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn loginUserDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn loginPasswordDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn imageModeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn resolutionDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn onepageDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn multipageDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fileTypeBWDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn origImageDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fileTypeColorDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn jPEGqualityDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn accessTypeDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn passWordFlagDataGridViewCheckBoxColumn;
		private Button button_Help;
		private Button button_ApplyToList;
		private Panel panel1;
		private DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
		private Label label2;
		private Label label7;
		private GroupBox groupBox1;
		private GroupBox groupBox6;
		private Label label14;
		private ComboBox comboBox_quality_Color;
		private ComboBox comboBox_filetype_Color;
		private Label label15;
		private Label label1;
		private GroupBox groupBox_ImageMode;
		private RadioButton radioButton_AutoColor;
		private RadioButton radioButton_Gray;
		private RadioButton radioButton_FullColor;
		private RadioButton radioButton_BW;
		private GroupBox groupBox7;
		private TextBox textBox_FileName;
		private ComboBox comboBox_MultiScan;
		private Label label16;
		private Label label17;
		private ComboBox comboBox_byFile;
		private Label label18;
		private ComboBox comboBox_Resolution;
		private Label label19;
		private GroupBox groupBox8;
		private ComboBox comboBox_OriQuality_BW;
		private Label label20;
		private ComboBox comboBox_FileType_BW;
		private Label label21;
		private RadioButton radioButton_multipleitem;
		private RadioButton radioButton_oneitem;
		private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn indexItemCategoryDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn instructionMessageDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn propertyDataGridViewTextBoxColumn;
		private Label label9;
		private CheckBox checkBox_noselect;


        /// <summary>
        /// Runs InitializeComponent first, so every designer control exists before any setting is
        /// used.
        /// </summary>
        public FrontPanelTemplateDlg(DeviceSettingsValue deviceSettingsValue)
        {
            InitializeComponent();
            m_deviceSettingsValue = deviceSettingsValue;

            if (CountChar(m_deviceSettingsValue.IPAddress, ':') >= 2)
            {
                m_deviceSettingsValue.IPAddress = "[" + m_deviceSettingsValue.IPAddress + "]";
            }
        }

        /// <summary>
        /// Counts matches by the drop in length after every occurrence is removed. For "a:b::c"
        /// that is 6 minus 3 ("abc"), giving 3.
        /// </summary>
        private static int CountChar(string s, char c)
        {
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

		/// <summary>
		/// Forwards a mouse click to the selection-changed handler. Clicking a row that is already
		/// selected changes no selection, so without this the refresh would not run.
		/// </summary>
		private void MouseClick_dataGridView_WorkflowDataList(object sender, MouseEventArgs e) {
			dataGridView_WorkflowDataList_SelectionChanged(sender, e);
		}

		#region funtions of form

		/// <summary>
		/// These three flags sit in separate bits, so they can be combined and tested on their own.
		/// For example, nMULTIPLE | nNEWITEM = 0x101.
		/// </summary>
		private const int nMULTIPLE = 0x01;
		private const int nUSERMUST = 0x10;
		private const int nNEWITEM = 0x100;
		private const int nMAXMESSAGE = 16;//number to correspond to messages
		private const int nPortNum = 8080;//port No

		private System.Collections.Hashtable m_Items;
		private const string FREE = "FREE";
		private const string PASSWORD = "PASSWORD";
		private const string OTHER = "OTHER";
		private const string XML_TAG_MESSAGEINFO = "messageInfo";
		private const string XML_TAG_MESSAGE = "message";
		private const string DUMMY_PASSWORD = "*****";

		/// <summary>
		/// Groups one index item's name, category index, instruction message and property value,
		/// with three boolean flags beside them.
		/// </summary>
		struct ItemName {
			public bool bFree;
			public bool bPassword;
			public bool bOther;
			public string Name;
			public int IndexItemCategory;
			public string InstructionMessage;
			public int Property;
		};
		private ItemName m_strItems;

		// add new item
		private void button_New_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : button_New_Click() was called...");
			try {

				// max 100
				if (workflowSettingsDataSet.DataTable3.Rows.Count >= 100) {
					MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// null check
				if (textBox_ItemList.Text == "") {
					return;
				}

				// same check
				if (itemListOverlap()) {
					return;
				}
				// The row goes into DataTable3, and the bound grid shows it. The grid selection is
				// then moved by hand to that row.
				workflowSettingsDataSet.DataTable3.AddDataTable3Row(textBox_ItemList.Text);

				foreach (DataGridViewRow dataGridViewRow in dataGridView_ItemList.Rows) {
					dataGridViewRow.Selected = false;
				}
				// Treats the grid's last row as the new one. This holds while the grid lists rows
				// in table order.
				dataGridView_ItemList.Rows[dataGridView_ItemList.Rows.Count - 1].Selected = true;

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : button_New_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// overlap check
		private bool itemListOverlap() {
			// An exact, case-sensitive match against column 0 of every row, including the row
			// being edited. With rows "A" and "B", the text "a" is not a duplicate, but "A" is
			// one.
			foreach (DataRow dataRow in workflowSettingsDataSet.DataTable3.Rows) {
				if (textBox_ItemList.Text == dataRow[0].ToString()) {
					MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return true;
				}
			}

			return false;
		}

		// select
		private void itemListSelect(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : itemListSelect() was called...");
			try {
				foreach (DataGridViewRow dataGridViewRow in dataGridView_ItemList.SelectedRows) {
					dataGridViewRow.Selected = false;
				}
				if (dataGridView_ItemList.Rows.Count > 0) {
					dataGridView_ItemList.Rows[0].Selected = true;
				} else {
					textBox_ItemList.Text = "";
				}

				dataGridView_ItemList_Click(sender, e);
			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : itemListSelect(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// workflow select
		private void workFlowListSelect(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : workFlowListSelect was called...");
			try {
				foreach (DataGridViewRow dataGridViewRow in dataGridView_WorkflowDataList.SelectedRows) {
					dataGridViewRow.Selected = false;
				}
				if (dataGridView_WorkflowDataList.Rows.Count > 0) {

					checkBox_MultipleItems.Checked = checkBox_NewItem.Checked = checkBox_UserMustAtLeastOne.Checked = true;
					workflowSettingsDataSet.DataTable3.Clear();
					textBox_IndexItemName.Text = textBox_ItemList.Text = "";
					// If this changes the index, comboBox_IndexItemCategory_SelectedValueChanged
					// runs and enables the item group. The combo needs at least one entry, or
					// setting index 0 throws.
					comboBox_IndexItemCategory.SelectedIndex = 0;
					// This comes after the category reset, so it fixes the final enabled state no
					// matter what the category handler set.
					groupBox_ItemList.Enabled = label_IndexItemCategory.Enabled = comboBox_IndexItemCategory.Enabled = label_IndexItemName.Enabled = textBox_IndexItemName.Enabled = label_InstructionMessage.Enabled = comboBox_InstructionMessage.Enabled = button_ApplyToItemlist.Enabled = true;
					// Row 0 is selected after the reset, so the cleared values are already in
					// place when the selection changes.
					dataGridView_WorkflowDataList.Rows[0].Selected = true;

				} else {

					checkBox_MultipleItems.Checked = checkBox_NewItem.Checked = checkBox_UserMustAtLeastOne.Checked = false;
					workflowSettingsDataSet.DataTable3.Clear();
					textBox_IndexItemName.Text = textBox_ItemList.Text = "";
					comboBox_IndexItemCategory.SelectedIndex = 0;
					// As in the other branch, this follows the category reset, so the item group
					// ends up disabled even though that handler enabled it.
					groupBox_ItemList.Enabled = label_IndexItemCategory.Enabled = comboBox_IndexItemCategory.Enabled = label_IndexItemName.Enabled = textBox_IndexItemName.Enabled = label_InstructionMessage.Enabled = comboBox_InstructionMessage.Enabled = button_ApplyToItemlist.Enabled = false;

				}

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : workFlowListSelect(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// item select
		private void dataGridView_ItemList_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : dataGridView_ItemList_Click() was called...");
			try {
				// Allow the DataGridView to resize the visible columns.
				this.dataGridView_ItemList.AutoResizeColumns();

				// select check
				if (dataGridView_ItemList.SelectedRows.Count > 0) {
					// Shown only for the first selected row, so this reads the first row in the
					// SelectedRows collection.
					textBox_ItemList.Text = dataGridView_ItemList.SelectedRows[0].Cells[0].Value.ToString();
				}
			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : dataGridView_ItemList_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// delete
		private void button_Delete_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : button_Delete_Click() was called...");
			try {
				// select check
				if (dataGridView_ItemList.SelectedRows.Count > 0) {

					foreach (DataGridViewRow dt in dataGridView_ItemList.SelectedRows) {
						DataRowCollection drc = workflowSettingsDataSet.DataTable3.Rows;
						// Matches by the Item value, not by row position. So the grid may be
						// sorted differently from the table and the right row is still found.
						foreach (WorkflowSettingsDataSet.DataTable3Row dr in drc) {
							if (dr.Item == dt.Cells[0].Value.ToString()) {
								dr.Delete();
								// Stops the inner loop right after Delete. Delete can remove the
								// row from the very collection this foreach is walking.
								break;
							}
						}
					}
				}

				#region Enble to select Item at dataGridView_ItemList

				// Selection moves back to the first remaining row. The edit field is not refreshed
				// here, so it still shows the deleted text until the next click.
				dataGridView_ItemList.ClearSelection();
				if (dataGridView_ItemList.Rows.Count > 0) {
					dataGridView_ItemList.Rows[0].Selected = true;
				}

				#endregion

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : button_Delete_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// apply
		private void button_Apply_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : button_Apply_Click() was called...");
			try {

				// null check
				if (textBox_ItemList.Text == "") {
					return;
				}

				// same check
				if (itemListOverlap()) {
					return;
				}

				//row selected check
				if (dataGridView_ItemList.SelectedRows.Count > 0) {
					dataGridView_ItemList.SelectedRows[0].Cells[0].Value = textBox_ItemList.Text;
				}
			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : button_Apply_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// move up
		private void button_itemUP_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : button_itemUP_Click() was called...");
			try {
				string selectedItem = null;
				int selectedIndex = -1;
				// With fewer than two rows there is nothing to swap. With two or more, a selected
				// row is needed, or SelectedRows[0] throws and the error box appears.
				if (workflowSettingsDataSet.DataTable3.Rows.Count > 1) {

					selectedIndex = this.dataGridView_ItemList.SelectedRows[0].Index;
					selectedItem = (string)dataGridView_ItemList.SelectedRows[0].Cells[0].Value;

				} else {
					return;
				}

				// top select
				if (selectedIndex == 0) {
					return;
				}

				// The sort arrow is cleared because a manual reorder no longer matches any sorted
				// order.
				dataGridView_ItemList.Columns[0].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
				// The upper value is copied into the selected row first. The selected value was
				// already saved in selectedItem, so it is not lost when the cell is overwritten.
				dataGridView_ItemList.Rows[selectedIndex].Cells[0].Value = dataGridView_ItemList.Rows[selectedIndex - 1].Cells[0].Value.ToString().Clone();
				dataGridView_ItemList.Rows[selectedIndex - 1].Cells[0].Value = selectedItem;

				dataGridView_ItemList.ClearSelection();
				dataGridView_ItemList.Rows[selectedIndex - 1].Selected = true;
				// Reloads the edit field from the moved row, which now holds the same text at its
				// new position.
				dataGridView_ItemList_Click(sender, e);

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : button_itemUP_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// move down
		private void button_itemDown_Click(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : button_itemDown_Click() was called...");

			string selectedItem = null;
			int selectedIndex = -1;

			try {
				if (workflowSettingsDataSet.DataTable3.Rows.Count > 1) {

					selectedIndex = this.dataGridView_ItemList.SelectedRows[0].Index;
					selectedItem = (string)dataGridView_ItemList.SelectedRows[0].Cells[0].Value;

				} else {
					return;
				}

				// The last row cannot move down. With 3 rows, index 2 is at least 3 minus 1, so
				// the method returns.
				if (selectedIndex >= workflowSettingsDataSet.DataTable3.Rows.Count - 1) {
					return;
				}

				dataGridView_ItemList.Columns[0].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
				dataGridView_ItemList.Rows[selectedIndex].Cells[0].Value = dataGridView_ItemList.Rows[selectedIndex + 1].Cells[0].Value.ToString().Clone();
				dataGridView_ItemList.Rows[selectedIndex + 1].Cells[0].Value = selectedItem;

				// Clears every selection before the moved row is selected, so exactly one row ends
				// up selected.
				foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in dataGridView_ItemList.SelectedRows) {
					dataGridViewRow.Selected = false;
				}

				dataGridView_ItemList.Rows[selectedIndex + 1].Selected = true;
				dataGridView_ItemList_Click(sender, e);

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : button_itemDown_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// index_item_category
		private void comboBox_IndexItemCategory_SelectedValueChanged(object sender, EventArgs e) {
			logger.Debug("FrontPanelTemplateDlg : comboBox_IndexItemCategory_SelectedValueChanged() was called...");
			try {

				// When nothing is selected, SelectedIndex is -1. The group is then disabled, and
				// the message combo is set to -1, which leaves it with no selection.
				if (comboBox_IndexItemCategory.SelectedIndex == 0) {

					groupBox_ItemList.Enabled = true;
				} else {
					groupBox_ItemList.Enabled = false;
				}

				// If the message combo has fewer entries than the category index, this throws, and
				// the error box is shown.
				comboBox_InstructionMessage.SelectedIndex = comboBox_IndexItemCategory.SelectedIndex;

			} catch (Exception ex) {
				logger.Error("FrontPanelTemplateDlg : comboBox_IndexItemCategory_SelectedValueChanged(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
