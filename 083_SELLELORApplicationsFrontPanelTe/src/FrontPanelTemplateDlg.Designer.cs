using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    // The dialog's lost designer part: its logger, its strings and InitializeComponent for the
    // controls the other parts declare. The workflows on the device are listed on the left; the
    // tabs on the right edit the one selected (its settings, then its index items).
    public partial class FrontPanelTemplateDlg
    {
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        private static ResourceManager resmgr = new ResourceManager("SELLELOR.Applications.FrontPanelTemplate.Resources.StringResources", Assembly.GetExecutingAssembly());

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ItemList_bindingSource = new BindingSource(this.components);
            this.dataTable1BindingSource = new BindingSource(this.components);
            this.dataTable2BindingSource = new BindingSource(this.components);
            this.dataTable2BindingSource1 = new BindingSource(this.components);
            this.dataTable3BindingSource1 = new BindingSource(this.components);
            this.dataTable3BindingSource2 = new BindingSource(this.components);
            this.workFlowDataListDataSetBindingSource = new BindingSource(this.components);
            this.workflowSettingsDataSetBindingSource = new BindingSource(this.components);
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.buttonBrowse = new Button();
            this.button_AddWorkflow = new Button();
            this.button_Apply = new Button();
            this.button_ApplyToItemlist = new Button();
            this.button_ApplyToList = new Button();
            this.button_Browse = new Button();
            this.button_Close = new Button();
            this.button_DataListDown = new Button();
            this.button_DataListUP = new Button();
            this.button_Delete = new Button();
            this.button_DeleteWorkflow = new Button();
            this.button_Help = new Button();
            this.button_New = new Button();
            this.button_itemDown = new Button();
            this.button_itemUP = new Button();
            this.checkBox_MultipleItems = new CheckBox();
            this.checkBox_NewItem = new CheckBox();
            this.checkBox_UserMustAtLeastOne = new CheckBox();
            this.checkBox_noselect = new CheckBox();
            this.comboBox10 = new ComboBox();
            this.comboBox11 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.comboBox7 = new ComboBox();
            this.comboBox8 = new ComboBox();
            this.comboBox9 = new ComboBox();
            this.comboBox_FileType_BW = new ComboBox();
            this.comboBox_IndexItemCategory = new ComboBox();
            this.comboBox_InstructionMessage = new ComboBox();
            this.comboBox_MultiScan = new ComboBox();
            this.comboBox_OriQuality_BW = new ComboBox();
            this.comboBox_Publicity = new ComboBox();
            this.comboBox_Resolution = new ComboBox();
            this.comboBox_byFile = new ComboBox();
            this.comboBox_filetype_Color = new ComboBox();
            this.comboBox_quality_Color = new ComboBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.dataGridView_ItemList = new DataGridView();
            this.dataGridView_WorkflowDataList = new DataGridView();
            this.dataGridView_WorkflowSettings = new DataGridView();
            this.passWordFlagDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.accessTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fileTypeBWDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fileTypeColorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iPAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.imageModeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.indexItemCategoryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.instructionMessageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.itemDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.jPEGqualityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.loginPasswordDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.loginUserDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.multipageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.onepageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.origImageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ownerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ownerNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.passwordDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.propertyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.publicitySettingDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.publicitySettingDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.resolutionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.shareFolderDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.workflowNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.workflowNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.workflowNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.workflowNumberDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox7 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.groupBox_Destination = new GroupBox();
            this.groupBox_ImageMode = new GroupBox();
            this.groupBox_ItemList = new GroupBox();
            this.label1 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label2 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label_Domain = new Label();
            this.label_IndexItemCategory = new Label();
            this.label_IndexItemName = new Label();
            this.label_InstructionMessage = new Label();
            this.label_LoginPassword = new Label();
            this.label_OwnerName = new Label();
            this.label_Password = new Label();
            this.label_Publicity = new Label();
            this.label_Server = new Label();
            this.label_WorkflowID = new Label();
            this.label_WorkflowName = new Label();
            this.label_input_information = new Label();
            this.panel1 = new Panel();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton_AutoColor = new RadioButton();
            this.radioButton_BW = new RadioButton();
            this.radioButton_FullColor = new RadioButton();
            this.radioButton_Gray = new RadioButton();
            this.radioButton_multipleitem = new RadioButton();
            this.radioButton_oneitem = new RadioButton();
            this.tabControl_workflow = new TabControl();
            this.tabPage_datalist = new TabPage();
            this.tabPagede_default = new TabPage();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox_FileName = new TextBox();
            this.textBox_IPaddress = new TextBox();
            this.textBox_IndexItemName = new TextBox();
            this.textBox_ItemList = new TextBox();
            this.textBox_LoginPassword = new TextBox();
            this.textBox_LoginUserName = new TextBox();
            this.textBox_OwnerName = new TextBox();
            this.textBox_Password = new TextBox();
            this.textBox_ShareFolder = new TextBox();
            this.textBox_WorkflowName = new TextBox();
            this.textBox_WorkflowNumber = new TextBox();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteWorkflowItemToolStripMenuItem = new ToolStripMenuItem();
            this.deleteWorkflowToolStripMenuItem = new ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new ToolStripMenuItem();
            this.moveDownToolStripMenuItem1 = new ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new ToolStripMenuItem();
            this.moveUpToolStripMenuItem1 = new ToolStripMenuItem();
            this.workflowSettingsDataSet = new WorkflowSettingsDataSet();
            this.SuspendLayout();

            // the workflows on the device
            Bind(this.dataGridView_WorkflowSettings, this.dataTable1BindingSource, "DataTable1", new Point(12, 12), new Size(300, 520));
            this.dataGridView_WorkflowSettings.MultiSelect = false;
            this.dataGridView_WorkflowSettings.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView_WorkflowSettings.DataBindingComplete += delegate
            {
                // number, name and owner are shown; the other columns carry the rest of the row
                for (int i = 3; i < this.dataGridView_WorkflowSettings.Columns.Count; i++)
                    this.dataGridView_WorkflowSettings.Columns[i].Visible = false;
                // Mono's fill mode keeps the widths it gave all the columns: the three shown get theirs
                this.dataGridView_WorkflowSettings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                int[] widths = { 40, 150, 106 };
                for (int i = 0; i < 3 && i < this.dataGridView_WorkflowSettings.Columns.Count; i++)
                    this.dataGridView_WorkflowSettings.Columns[i].Width = widths[i];
            };
            this.dataGridView_WorkflowSettings.SelectionChanged += new EventHandler(this.dataGridView_WorkflowSettings_SelectionChanged);
            this.dataGridView_WorkflowSettings.CellClick += new DataGridViewCellEventHandler(this.dataGridView_WorkflowSettings_CellClick);
            this.dataGridView_WorkflowSettings.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_WorkflowSettings_CellContentClick);
            Place(this, this.button_AddWorkflow, "Add", 12, 540, 95);
            Place(this, this.button_DeleteWorkflow, "Delete", 114, 540, 95);
            Place(this, this.button_ApplyToList, "Apply", 216, 540, 95);
            this.button_AddWorkflow.Click += new EventHandler(this.button_AddWorkflow_Click);
            this.button_DeleteWorkflow.Click += new EventHandler(this.button_DeleteWorkflow_Click);
            this.button_ApplyToList.Click += new EventHandler(this.button_ApplyToList_Click);
            Place(this, this.button_Help, "Help", 700, 604, 100);
            Place(this, this.button_Close, "Close", 808, 604, 100);
            this.button_Help.Click += new EventHandler(this.button_Help_Click);
            this.button_Close.DialogResult = DialogResult.Cancel;
            this.deleteWorkflowToolStripMenuItem.Text = "Delete";
            this.deleteWorkflowToolStripMenuItem.Click += new EventHandler(this.deleteWorkflowToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.deleteWorkflowToolStripMenuItem);
            this.contextMenuStrip1.Opened += new EventHandler(this.contextMenuStrip1_Opened);

            // the tabs: the selected workflow's settings, then its index items
            this.tabControl_workflow.Location = new Point(320, 12);
            this.tabControl_workflow.Size = new Size(588, 580);
            this.tabControl_workflow.Controls.Add(this.tabPagede_default);
            this.tabControl_workflow.Controls.Add(this.tabPage_datalist);
            this.tabControl_workflow.Selected += new TabControlEventHandler(this.tabControl_workflow_Selected);
            this.tabPagede_default.Text = "Workflow";
            this.tabPage_datalist.Text = "Index Items";
            this.Controls.Add(this.tabControl_workflow);

            TabPage page = this.tabPagede_default;
            Row(page, this.label_WorkflowID, "No.", this.textBox_WorkflowNumber, 8);
            this.textBox_WorkflowNumber.ReadOnly = true;
            Row(page, this.label_WorkflowName, "Workflow name", this.textBox_WorkflowName, 36);
            Row(page, this.label_OwnerName, "Owner", this.textBox_OwnerName, 64);
            Row(page, this.label_Publicity, "Publicity", this.comboBox_Publicity, 92);
            this.comboBox_Publicity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Publicity.Items.AddRange(new object[] { "Not published", "Published" });
            Row(page, this.label_Password, "Password", this.textBox_Password, 120);
            this.textBox_Password.UseSystemPasswordChar = true;
            this.textBox_WorkflowName.TextChanged += new EventHandler(this.textBox_WorkflowName_TextChanged);
            this.textBox_OwnerName.TextChanged += new EventHandler(this.textBox_OwnerName_TextChanged);
            this.textBox_Password.TextChanged += new EventHandler(this.textBox_Password_TextChanged);
            this.comboBox_Publicity.SelectedIndexChanged += new EventHandler(this.comboBox_Publicity_SelectedIndexChanged);

            Group(page, this.groupBox_Destination, "Destination", 150, 142);
            Row(this.groupBox_Destination, this.label_Server, "Host", this.textBox_IPaddress, 20);
            Row(this.groupBox_Destination, this.label24, "Shared folder", this.textBox_ShareFolder, 48);
            this.textBox_ShareFolder.Width = 250;
            Place(this.groupBox_Destination, this.buttonBrowse, "Browse...", 420, 47, 90);
            Row(this.groupBox_Destination, this.label23, "Login user", this.textBox_LoginUserName, 76);
            Row(this.groupBox_Destination, this.label22, "Login password", this.textBox_LoginPassword, 104);
            this.textBox_LoginPassword.UseSystemPasswordChar = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            this.textBox_IPaddress.TextChanged += new EventHandler(this.textBox_IPaddress_TextChanged);
            this.textBox_ShareFolder.TextChanged += new EventHandler(this.textBox_ShareFolder_TextChanged);
            this.textBox_LoginUserName.TextChanged += new EventHandler(this.textBox_LoginUserName_TextChanged);
            this.textBox_LoginPassword.TextChanged += new EventHandler(this.textBox_LoginPassword_TextChanged);

            Group(page, this.groupBox1, "Scan settings", 298, 244);
            Row(this.groupBox1, this.label1, "Resolution", this.comboBox_Resolution, 20);
            this.comboBox_Resolution.Items.AddRange(new object[] { "200x200 dpi", "300x300 dpi", "400x400 dpi", "600x600 dpi", "200x100 dpi" });
            Row(this.groupBox1, this.label2, "File name", this.textBox_FileName, 48);
            this.textBox_FileName.TextChanged += new EventHandler(this.textBox_FileName_TextChanged);
            Row(this.groupBox1, this.label3, "Output per page", this.comboBox_byFile, 76);
            this.comboBox_byFile.Items.AddRange(new object[] { "On", "Off" });
            this.comboBox_byFile.SelectedIndexChanged += new EventHandler(this.comboBox_byFile_SelectedIndexChanged);
            Row(this.groupBox1, this.label7, "Continuous scan", this.comboBox_MultiScan, 104);
            this.comboBox_MultiScan.Items.AddRange(new object[] { "On", "Off" });
            this.groupBox_ImageMode.Text = "Color mode";
            this.groupBox_ImageMode.SetBounds(8, 132, 548, 44);
            this.groupBox1.Controls.Add(this.groupBox_ImageMode);
            int x = 8;
            foreach (RadioButton r in new[] { this.radioButton_BW, this.radioButton_Gray, this.radioButton_FullColor, this.radioButton_AutoColor })
            {
                r.SetBounds(x, 16, 130, 22);
                this.groupBox_ImageMode.Controls.Add(r);
                x += 134;
            }
            this.radioButton_BW.Text = "Black and white";
            this.radioButton_Gray.Text = "Grayscale";
            this.radioButton_FullColor.Text = "Full color";
            this.radioButton_AutoColor.Text = "Auto color";
            Row(this.groupBox1, this.label9, "B/W file type", this.comboBox_FileType_BW, 184);
            this.comboBox_FileType_BW.Width = 130;
            this.comboBox_FileType_BW.Items.AddRange(new object[] { "TIFF", "PDF", "High compression PDF", "JPEG" });
            Place(this.groupBox1, this.comboBox_OriQuality_BW, null, 300, 184, 130);
            this.comboBox_OriQuality_BW.Items.AddRange(new object[] { "Text", "Text and photo", "Photo", "For OCR" });
            Row(this.groupBox1, this.label5, "Color file type", this.comboBox_filetype_Color, 212);
            this.comboBox_filetype_Color.Width = 130;
            this.comboBox_filetype_Color.Items.AddRange(new object[] { "TIFF", "PDF", "High compression PDF", "JPEG" });
            this.comboBox_filetype_Color.SelectedIndexChanged += new EventHandler(this.comboBox_filetype_Color_SelectedIndexChanged);
            Place(this.groupBox1, this.comboBox_quality_Color, null, 300, 212, 130);
            this.comboBox_quality_Color.Items.AddRange(new object[] { resmgr.GetString("IDS_QUALITY1"), resmgr.GetString("IDS_QUALITY2"), resmgr.GetString("IDS_QUALITY3"), resmgr.GetString("IDS_QUALITY4"), resmgr.GetString("IDS_QUALITY5") });
            // fixed choices, read by index: lists, not boxes to type in
            foreach (ComboBox c in new[] { this.comboBox_Resolution, this.comboBox_byFile, this.comboBox_MultiScan, this.comboBox_FileType_BW, this.comboBox_OriQuality_BW, this.comboBox_filetype_Color, this.comboBox_quality_Color })
                c.DropDownStyle = ComboBoxStyle.DropDownList;

            page = this.tabPage_datalist;
            Bind(this.dataGridView_WorkflowDataList, this.dataTable2BindingSource, "DataTable2", new Point(8, 8), new Size(440, 150));
            page.Controls.Add(this.dataGridView_WorkflowDataList);
            this.dataGridView_WorkflowDataList.SelectionChanged += new EventHandler(this.dataGridView_WorkflowDataList_SelectionChanged);
            this.dataGridView_WorkflowDataList.MouseClick += new MouseEventHandler(this.MouseClick_dataGridView_WorkflowDataList);
            this.dataGridView_WorkflowDataList.ContextMenuStrip = this.contextMenuStrip2;
            Place(page, this.button_DataListUP, "Up", 456, 8, 110);
            Place(page, this.button_DataListDown, "Down", 456, 40, 110);
            Place(page, this.btnAdd, "Add", 456, 72, 110);
            Place(page, this.btnRemove, "Remove", 456, 104, 110);
            this.button_DataListUP.Click += new EventHandler(this.button_DataListUP_Click);
            this.button_DataListDown.Click += new EventHandler(this.button_DataListDown_Click);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            Row(page, this.label_IndexItemName, "Index item name", this.textBox_IndexItemName, 168);
            this.textBox_IndexItemName.TextChanged += new EventHandler(this.textBox_IndexItemName_TextChanged);
            Row(page, this.label_IndexItemCategory, "Category", this.comboBox_IndexItemCategory, 196);
            this.comboBox_IndexItemCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_IndexItemCategory.Items.AddRange(new object[] { "Select an item", "Enter a comment", "Enter a number", "Set the date" });
            this.comboBox_IndexItemCategory.SelectedValueChanged += new EventHandler(this.comboBox_IndexItemCategory_SelectedValueChanged);
            Row(page, this.label_InstructionMessage, "Instruction message", this.comboBox_InstructionMessage, 224);
            // one message a category, in the category combo's order
            this.comboBox_InstructionMessage.Items.AddRange(new object[] { "Select from the list", "Enter a comment", "Enter a number", "Enter the date" });
            this.comboBox_InstructionMessage.TextChanged += new EventHandler(this.comboBox_InstructionMessage_TextChanged);
            this.comboBox_InstructionMessage.KeyDown += new KeyEventHandler(this.comboBox_InstructionMessage_KeyDown);

            Group(page, this.groupBox_ItemList, "Items to select", 254, 240);
            Bind(this.dataGridView_ItemList, this.dataTable3BindingSource1, "DataTable3", new Point(8, 20), new Size(300, 150));
            this.groupBox_ItemList.Controls.Add(this.dataGridView_ItemList);
            this.dataGridView_ItemList.SelectionChanged += new EventHandler(this.dataGridView_ItemList_SelectionChanged);
            this.dataGridView_ItemList.Click += new EventHandler(this.dataGridView_ItemList_Click);
            this.dataGridView_ItemList.ContextMenuStrip = this.contextMenuStrip3;
            Place(this.groupBox_ItemList, this.textBox_ItemList, null, 8, 178, 300);
            this.textBox_ItemList.TextChanged += new EventHandler(this.textBox_ItemList_TextChanged);
            Place(this.groupBox_ItemList, this.button_New, "New", 316, 20, 110);
            Place(this.groupBox_ItemList, this.button_Apply, "Apply", 316, 52, 110);
            Place(this.groupBox_ItemList, this.button_Delete, "Delete", 316, 84, 110);
            Place(this.groupBox_ItemList, this.button_itemUP, "Up", 316, 116, 110);
            Place(this.groupBox_ItemList, this.button_itemDown, "Down", 316, 148, 110);
            this.button_New.Click += new EventHandler(this.button_New_Click);
            this.button_Apply.Click += new EventHandler(this.button_Apply_Click);
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.button_itemUP.Click += new EventHandler(this.button_itemUP_Click);
            this.button_itemDown.Click += new EventHandler(this.button_itemDown_Click);
            x = 8;
            foreach (CheckBox c in new[] { this.checkBox_MultipleItems, this.checkBox_UserMustAtLeastOne, this.checkBox_NewItem, this.checkBox_noselect })
            {
                c.SetBounds(x, 206, 130, 22);
                this.groupBox_ItemList.Controls.Add(c);
                x += 136;
            }
            this.checkBox_MultipleItems.Text = "Multiple";
            this.checkBox_UserMustAtLeastOne.Text = "At least one";
            this.checkBox_NewItem.Text = "Allow new";
            this.checkBox_noselect.Text = "Allow none";
            Place(page, this.button_ApplyToItemlist, "Apply item", 456, 500, 110);
            this.button_ApplyToItemlist.Click += new EventHandler(this.button_ApplyToItemlist_Click);

            this.moveUpToolStripMenuItem.Text = "Move up";
            this.moveDownToolStripMenuItem.Text = "Move down";
            this.deleteWorkflowItemToolStripMenuItem.Text = "Delete";
            this.moveUpToolStripMenuItem.Click += new EventHandler(this.moveUpToolStripMenuItem_Click);
            this.moveDownToolStripMenuItem.Click += new EventHandler(this.moveDownToolStripMenuItem_Click);
            this.deleteWorkflowItemToolStripMenuItem.Click += new EventHandler(this.deleteWorkflowItemToolStripMenuItem_Click);
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.moveUpToolStripMenuItem, this.moveDownToolStripMenuItem, this.deleteWorkflowItemToolStripMenuItem });
            this.contextMenuStrip2.Opened += new EventHandler(this.contextMenuStrip2_Opened);
            this.moveUpToolStripMenuItem1.Text = "Move up";
            this.moveDownToolStripMenuItem1.Text = "Move down";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.moveUpToolStripMenuItem1.Click += new EventHandler(this.moveUpToolStripMenuItem1_Click);
            this.moveDownToolStripMenuItem1.Click += new EventHandler(this.moveDownToolStripMenuItem1_Click);
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] { this.moveUpToolStripMenuItem1, this.moveDownToolStripMenuItem1, this.deleteToolStripMenuItem });
            this.contextMenuStrip3.Opened += new EventHandler(this.contextMenuStrip3_Opened);

            this.errorProvider1.ContainerControl = this;
            this.workflowSettingsDataSet.DataSetName = "WorkflowSettingsDataSet";
            this.CancelButton = this.button_Close;
            this.ClientSize = new Size(920, 640);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Front Panel Templates";
            this.Load += new EventHandler(this.FrontPanelTemplateDlg_Load);
            this.KeyDown += new KeyEventHandler(this.FrontPanelTemplateDlg_KeyDown);
            this.ResumeLayout(false);
        }

        private void Bind(DataGridView grid, BindingSource source, string table, Point location, Size size)
        {
            source.DataSource = this.workflowSettingsDataSet;
            source.DataMember = table;
            grid.DataSource = source;
            grid.Location = location;
            grid.Size = size;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Controls.Add(grid);
        }

        private static void Place(Control parent, Control control, string text, int x, int y, int width)
        {
            if (text != null)
                control.Text = text;
            control.SetBounds(x, y, width, control is Button ? 26 : 22);
            parent.Controls.Add(control);
        }

        private static void Row(Control parent, Label label, string text, Control field, int y)
        {
            Place(parent, label, text, 8, y + 3, 140);
            Place(parent, field, null, 150, y, 260);
        }

        private static void Group(Control parent, GroupBox group, string text, int y, int height)
        {
            group.Text = text;
            group.SetBounds(4, y, 568, height);
            parent.Controls.Add(group);
        }
    }
}
