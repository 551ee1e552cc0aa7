using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    internal partial class AddressBookPersonalGroupForm
    {
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddressBookPersonalGroupForm));
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.panelToolbox = new Panel();
            this.toolStrip = new ToolStrip();
            this.toolStripButtonAddContact = new ToolStripButton();
            this.toolStripButtonAddGroup = new ToolStripButton();
            this.toolStripButtonRemove = new ToolStripButton();
            this.toolStripButtonEdit = new ToolStripButton();
            this.toolStripButtonRefresh = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbOneTouchKeys = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripDropDownButtonCopy = new ToolStripDropDownButton();
            this.toolStripMenuCopyAddress = new ToolStripMenuItem();
            this.toolStripMenuCopyfromCommonAB = new ToolStripMenuItem();
            this.toolStripButtonPaste = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonApplyFilter = new ToolStripButton();
            this.toolStripTextBoxFilter = new ToolStripTextBoxCtrlA();
            this.toolStripComboBoxFilter = new ToolStripComboBox();
            this.toolStripComboBoxContactGroupFilter = new ToolStripComboBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripButtonHelp = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.panelControl = new Panel();
            this.labelSelectedCounter = new Label();
            this.buttonCancel = new Button();
            this.panelData = new Panel();
            this.dataGridViewAddressBook = new DataGridView();
            this.typeDataGridViewTextBoxColumn = new DataGridViewImageColumn();
            this.numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.subnameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fTPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sMBDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fAXNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.internetFAXNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isGroupDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItemAddContact = new ToolStripMenuItem();
            this.groupToolStripMenuItemAddGroup = new ToolStripMenuItem();
            this.toolStripMenuItemRemovePerson = new ToolStripMenuItem();
            this.toolStripMenuItemProperties = new ToolStripMenuItem();
            this.toolStripMenuItemUpdateView = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripMenuItemCopy = new ToolStripMenuItem();
            this.toolStripMenuItemPaste = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItemHelp = new ToolStripMenuItem();
            this.addressBookBindingSource = new BindingSource(this.components);
            this.addressBookIndividualDataSet = new AddressBookIndividualDataSet();
            this.cmnColumns = new ContextMenuStrip(this.components);
            this.panelInfo = new Panel();
            this.progress = new SimpleProgress();
            this.label3 = new Label();
            this.label2 = new Label();
            this.labelGroupCount = new Label();
            this.labelPersonCount = new Label();
            this.labelindvAddBookName = new Label();
            this.saveFileDialog = new SaveFileDialog();
            this.panelToolbox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelData.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewAddressBook)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
            ((ISupportInitialize)(this.addressBookIndividualDataSet)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(20, 20);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonAddContact,
            this.toolStripButtonAddGroup,
            this.toolStripButtonRemove,
            this.toolStripButtonEdit,
            this.toolStripButtonRefresh,
            this.toolStripSeparator3,
            this.tsbOneTouchKeys,
            this.toolStripSeparator4,
            this.toolStripDropDownButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripSeparator1,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripComboBoxFilter,
            this.toolStripComboBoxContactGroupFilter,
            this.toolStripSeparator7,
            this.toolStripButtonHelp});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonAddContact
            // 
            this.toolStripButtonAddContact.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddContact.Image = Properties.Resources.add_user_envelope;
            resources.ApplyResources(this.toolStripButtonAddContact, "toolStripButtonAddContact");
            this.toolStripButtonAddContact.Name = "toolStripButtonAddContact";
            this.toolStripButtonAddContact.Click += new System.EventHandler(this.ToolStripMenuItemAddContactClick);
            // 
            // toolStripButtonAddGroup
            // 
            this.toolStripButtonAddGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddGroup.Image = Properties.Resources.add_address_group;
            resources.ApplyResources(this.toolStripButtonAddGroup, "toolStripButtonAddGroup");
            this.toolStripButtonAddGroup.Name = "toolStripButtonAddGroup";
            this.toolStripButtonAddGroup.Click += new System.EventHandler(this.GroupToolStripMenuItemAddGroupClick);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = Properties.Resources.Delete_User_and_Group;
            resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.ToolStripButtonRemoveUserClick);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Image = Properties.Resources.edit_address;
            resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.ToolStripButtonEditClick);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = Properties.Resources.RefreshAB;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbOneTouchKeys
            // 
            this.tsbOneTouchKeys.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbOneTouchKeys.Image = Properties.Resources.Show_One_Touch_Keys;
            resources.ApplyResources(this.tsbOneTouchKeys, "tsbOneTouchKeys");
            this.tsbOneTouchKeys.Name = "tsbOneTouchKeys";
            this.tsbOneTouchKeys.Click += new System.EventHandler(this.TsbOneTouchKeysClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripDropDownButtonCopy
            // 
            this.toolStripDropDownButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonCopy.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuCopyAddress,
            this.toolStripMenuCopyfromCommonAB});
            this.toolStripDropDownButtonCopy.Image = Properties.Resources.copy;
            resources.ApplyResources(this.toolStripDropDownButtonCopy, "toolStripDropDownButtonCopy");
            this.toolStripDropDownButtonCopy.Name = "toolStripDropDownButtonCopy";
            // 
            // toolStripMenuCopyAddress
            // 
            this.toolStripMenuCopyAddress.Name = "toolStripMenuCopyAddress";
            resources.ApplyResources(this.toolStripMenuCopyAddress, "toolStripMenuCopyAddress");
            this.toolStripMenuCopyAddress.Click += new System.EventHandler(this.ToolStripMenuCopyClick);
            // 
            // toolStripMenuCopyfromCommonAB
            // 
            this.toolStripMenuCopyfromCommonAB.Name = "toolStripMenuCopyfromCommonAB";
            resources.ApplyResources(this.toolStripMenuCopyfromCommonAB, "toolStripMenuCopyfromCommonAB");
            this.toolStripMenuCopyfromCommonAB.Click += new System.EventHandler(this.ToolStripMenuCopyfromABClick);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.Image = Properties.Resources.paste;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.ToolStripButtonPasteClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonApplyFilter
            // 
            this.toolStripButtonApplyFilter.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonApplyFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonApplyFilter.Image = Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
            this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
            // 
            // toolStripTextBoxFilter
            // 
            this.toolStripTextBoxFilter.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
            this.toolStripTextBoxFilter.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.DropDownWidth = 100;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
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
            this.toolStripComboBoxContactGroupFilter.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxContactGroupFilterSelectedIndexChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.ToolStripButtonHelpClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.labelSelectedCounter);
            this.panelControl.Controls.Add(this.buttonCancel);
            this.panelControl.Name = "panelControl";
            // 
            // labelSelectedCounter
            // 
            resources.ApplyResources(this.labelSelectedCounter, "labelSelectedCounter");
            this.labelSelectedCounter.Name = "labelSelectedCounter";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAddressBook);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAddressBook
            // 
            this.dataGridViewAddressBook.AllowUserToAddRows = false;
            this.dataGridViewAddressBook.AllowUserToDeleteRows = false;
            this.dataGridViewAddressBook.AllowUserToOrderColumns = true;
            this.dataGridViewAddressBook.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.BackColor = Color.White;
            alternatingRowsCellStyle.Padding = new Padding(2, 1, 2, 2);
            this.dataGridViewAddressBook.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.dataGridViewAddressBook.AutoGenerateColumns = false;
            this.dataGridViewAddressBook.BackgroundColor = Color.White;
            this.dataGridViewAddressBook.BorderStyle = BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = Color.Gainsboro;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressBook.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            resources.ApplyResources(this.dataGridViewAddressBook, "dataGridViewAddressBook");
            this.dataGridViewAddressBook.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddressBook.Columns.AddRange(new DataGridViewColumn[] {
            this.typeDataGridViewTextBoxColumn,
            this.numberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.subnameDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.fTPDataGridViewTextBoxColumn,
            this.sMBDataGridViewTextBoxColumn,
            this.fAXNumberDataGridViewTextBoxColumn,
            this.internetFAXNumberDataGridViewTextBoxColumn,
            this.isGroupDataGridViewCheckBoxColumn});
            this.dataGridViewAddressBook.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewAddressBook.DataSource = this.addressBookBindingSource;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressBook.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewAddressBook.EditMode = DataGridViewEditMode.EditProgrammatically;
            // read-only too: Mono opens a cell's editor on a click into the current cell whatever the EditMode
            this.dataGridViewAddressBook.ReadOnly = true;
            this.dataGridViewAddressBook.GridColor = Color.LightGray;
            this.dataGridViewAddressBook.Name = "dataGridViewAddressBook";
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = Color.FromArgb(225, 225, 225);
            rowHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = Color.Black;
            rowHeadersCellStyle.SelectionBackColor = Color.FromArgb(225, 225, 225);
            rowHeadersCellStyle.SelectionForeColor = Color.Black;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAddressBook.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewAddressBook.RowHeadersVisible = false;
            this.dataGridViewAddressBook.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            rowsCellStyle.BackColor = Color.AliceBlue;
            rowsCellStyle.Padding = new Padding(2, 1, 2, 2);
            this.dataGridViewAddressBook.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridViewAddressBook.RowTemplate.Height = 23;
            this.dataGridViewAddressBook.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddressBook.ShowCellErrors = false;
            this.dataGridViewAddressBook.ShowEditingIcon = false;
            this.dataGridViewAddressBook.ShowRowErrors = false;
            this.dataGridViewAddressBook.StandardTab = true;
            this.dataGridViewAddressBook.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.DataGridViewAddressBookCellContextMenuStripNeeded);
            this.dataGridViewAddressBook.CellMouseClick += new DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseClick);
            this.dataGridViewAddressBook.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseDoubleClick);
            this.dataGridViewAddressBook.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseDown);
            this.dataGridViewAddressBook.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.GataGridViewAddressBookColumnHeaderMouseClick);
            this.dataGridViewAddressBook.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridViewAddressBookRowsAdded);
            this.dataGridViewAddressBook.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.DataGridViewAddressBookRowStateChanged);
            this.dataGridViewAddressBook.SelectionChanged += new System.EventHandler(this.DataGridViewAddressBookRowStateChanged);
            this.dataGridViewAddressBook.MouseClick += new MouseEventHandler(this.DataGridViewAddressBookMouseClick);
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
            this.typeDataGridViewTextBoxColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // subnameDataGridViewTextBoxColumn
            // 
            this.subnameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.subnameDataGridViewTextBoxColumn.DataPropertyName = "Subname";
            resources.ApplyResources(this.subnameDataGridViewTextBoxColumn, "subnameDataGridViewTextBoxColumn");
            this.subnameDataGridViewTextBoxColumn.Name = "subnameDataGridViewTextBoxColumn";
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            resources.ApplyResources(this.emailDataGridViewTextBoxColumn, "emailDataGridViewTextBoxColumn");
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            // 
            // fTPDataGridViewTextBoxColumn
            // 
            this.fTPDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.fTPDataGridViewTextBoxColumn.DataPropertyName = "FTP";
            resources.ApplyResources(this.fTPDataGridViewTextBoxColumn, "fTPDataGridViewTextBoxColumn");
            this.fTPDataGridViewTextBoxColumn.Name = "fTPDataGridViewTextBoxColumn";
            // 
            // sMBDataGridViewTextBoxColumn
            // 
            this.sMBDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.sMBDataGridViewTextBoxColumn.DataPropertyName = "SMB";
            resources.ApplyResources(this.sMBDataGridViewTextBoxColumn, "sMBDataGridViewTextBoxColumn");
            this.sMBDataGridViewTextBoxColumn.Name = "sMBDataGridViewTextBoxColumn";
            // 
            // fAXNumberDataGridViewTextBoxColumn
            // 
            this.fAXNumberDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.fAXNumberDataGridViewTextBoxColumn.DataPropertyName = "FAX Number";
            resources.ApplyResources(this.fAXNumberDataGridViewTextBoxColumn, "fAXNumberDataGridViewTextBoxColumn");
            this.fAXNumberDataGridViewTextBoxColumn.Name = "fAXNumberDataGridViewTextBoxColumn";
            // 
            // internetFAXNumberDataGridViewTextBoxColumn
            // 
            this.internetFAXNumberDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.internetFAXNumberDataGridViewTextBoxColumn.DataPropertyName = "Internet FAX Number";
            resources.ApplyResources(this.internetFAXNumberDataGridViewTextBoxColumn, "internetFAXNumberDataGridViewTextBoxColumn");
            this.internetFAXNumberDataGridViewTextBoxColumn.Name = "internetFAXNumberDataGridViewTextBoxColumn";
            // 
            // isGroupDataGridViewCheckBoxColumn
            // 
            this.isGroupDataGridViewCheckBoxColumn.DataPropertyName = "IsGroup";
            resources.ApplyResources(this.isGroupDataGridViewCheckBoxColumn, "isGroupDataGridViewCheckBoxColumn");
            this.isGroupDataGridViewCheckBoxColumn.Name = "isGroupDataGridViewCheckBoxColumn";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemAddContact,
            this.groupToolStripMenuItemAddGroup,
            this.toolStripMenuItemRemovePerson,
            this.toolStripMenuItemProperties,
            this.toolStripMenuItemUpdateView,
            this.toolStripSeparator8,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripSeparator6,
            this.toolStripMenuItemHelp});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(this.ContextMenuStripClosed);
            this.contextMenuStrip.Opening += new CancelEventHandler(this.ContextMenuStripOpening);
            // 
            // toolStripMenuItemAddContact
            // 
            this.toolStripMenuItemAddContact.Name = "toolStripMenuItemAddContact";
            resources.ApplyResources(this.toolStripMenuItemAddContact, "toolStripMenuItemAddContact");
            this.toolStripMenuItemAddContact.Click += new System.EventHandler(this.ToolStripMenuItemAddContactClick);
            // 
            // groupToolStripMenuItemAddGroup
            // 
            this.groupToolStripMenuItemAddGroup.Name = "groupToolStripMenuItemAddGroup";
            resources.ApplyResources(this.groupToolStripMenuItemAddGroup, "groupToolStripMenuItemAddGroup");
            this.groupToolStripMenuItemAddGroup.Click += new System.EventHandler(this.GroupToolStripMenuItemAddGroupClick);
            // 
            // toolStripMenuItemRemovePerson
            // 
            this.toolStripMenuItemRemovePerson.Name = "toolStripMenuItemRemovePerson";
            resources.ApplyResources(this.toolStripMenuItemRemovePerson, "toolStripMenuItemRemovePerson");
            this.toolStripMenuItemRemovePerson.Click += new System.EventHandler(this.ToolStripMenuItemRemovePersonClick);
            // 
            // toolStripMenuItemProperties
            // 
            this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
            resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
            this.toolStripMenuItemProperties.Click += new System.EventHandler(this.ToolStripMenuItemPropertiesClick);
            // 
            // toolStripMenuItemUpdateView
            // 
            this.toolStripMenuItemUpdateView.Name = "toolStripMenuItemUpdateView";
            resources.ApplyResources(this.toolStripMenuItemUpdateView, "toolStripMenuItemUpdateView");
            this.toolStripMenuItemUpdateView.Click += new System.EventHandler(this.ToolStripMenuItemUpdateViewClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.ToolStripButtonCopyClick);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.ToolStripButtonPasteClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.ToolStripMenuItemHelpClick);
            // 
            // addressBookBindingSource
            // 
            this.addressBookBindingSource.AllowNew = true;
            this.addressBookBindingSource.DataMember = "AddressBookTable";
            this.addressBookBindingSource.DataSource = this.addressBookIndividualDataSet;
            // 
            // addressBookIndividualDataSet
            // 
            this.addressBookIndividualDataSet.DataSetName = "AddressBookIndividualDataSet";
            this.addressBookIndividualDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmnColumns
            // 
            this.cmnColumns.ImageScalingSize = new Size(20, 20);
            this.cmnColumns.Name = "cmnColumns";
            resources.ApplyResources(this.cmnColumns, "cmnColumns");
            this.cmnColumns.ItemClicked += new ToolStripItemClickedEventHandler(this.CmnColumnsItemClicked);
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.label3);
            this.panelInfo.Controls.Add(this.label2);
            this.panelInfo.Controls.Add(this.labelGroupCount);
            this.panelInfo.Controls.Add(this.labelPersonCount);
            this.panelInfo.Controls.Add(this.labelindvAddBookName);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.ProgressCanceled);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = SystemColors.ActiveCaptionText;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = SystemColors.ActiveCaptionText;
            this.label2.Name = "label2";
            // 
            // labelGroupCount
            // 
            resources.ApplyResources(this.labelGroupCount, "labelGroupCount");
            this.labelGroupCount.BackColor = Color.Transparent;
            this.labelGroupCount.ForeColor = SystemColors.ActiveCaptionText;
            this.labelGroupCount.Name = "labelGroupCount";
            // 
            // labelPersonCount
            // 
            resources.ApplyResources(this.labelPersonCount, "labelPersonCount");
            this.labelPersonCount.BackColor = Color.Transparent;
            this.labelPersonCount.ForeColor = SystemColors.ActiveCaptionText;
            this.labelPersonCount.Name = "labelPersonCount";
            // 
            // labelindvAddBookName
            // 
            resources.ApplyResources(this.labelindvAddBookName, "labelindvAddBookName");
            this.labelindvAddBookName.BackColor = Color.Transparent;
            this.labelindvAddBookName.ForeColor = SystemColors.ActiveCaptionText;
            this.labelindvAddBookName.Name = "labelindvAddBookName";
            // 
            // AddressBookPersonalGroupForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelInfo);
            this.Name = "AddressBookPersonalGroupForm";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.FormClosing += new FormClosingEventHandler(this.AddressBookFormFormClosing);
            this.FormClosed += new FormClosedEventHandler(this.AddressBookFormFormClosed);
            this.Load += new System.EventHandler(this.AddressBookFormLoad);
            this.Shown += new System.EventHandler(this.AddressBookFormShown);
            this.HelpRequested += new HelpEventHandler(this.AddressBookFormHelpRequested);
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewAddressBook)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)(this.addressBookBindingSource)).EndInit();
            ((ISupportInitialize)(this.addressBookIndividualDataSet)).EndInit();
            // sorted once initialized: Mono checks the sort column against the list, bound only at EndInit
            this.addressBookBindingSource.Sort = "Number ASC";
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panelInfo;
        private Label label3;
        private Label label2;
        private Label labelGroupCount;
        private Label labelPersonCount;
        private Label labelindvAddBookName;
        private Panel panelToolbox;
        private ToolStrip toolStrip;
        private Panel panelControl;
        private Button buttonCancel;
        private Panel panelData;
        private DataGridView dataGridViewAddressBook;
        private BindingSource addressBookBindingSource;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemRemovePerson;
        private ToolStripMenuItem toolStripMenuItemProperties;
        private ToolStripMenuItem toolStripMenuItemUpdateView;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonRemove;
        private ToolStripButton toolStripButtonEdit;
        private ToolStripButton toolStripButtonPaste;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox toolStripComboBoxFilter;
        private ToolStripTextBoxCtrlA toolStripTextBoxFilter;
        private ToolStripButton toolStripButtonApplyFilter;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonHelp;
        private ContextMenuStrip cmnColumns;
        private SimpleProgress progress;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripComboBox toolStripComboBoxContactGroupFilter;
        private ToolStripButton toolStripButtonAddContact;
        private ToolStripButton toolStripButtonAddGroup;
        private ToolStripMenuItem groupToolStripMenuItemAddGroup;
        private ToolStripMenuItem toolStripMenuItemAddContact;
        private Label labelSelectedCounter;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripButton tsbOneTouchKeys;
        private ToolStripSeparator toolStripSeparator4;
        private SaveFileDialog saveFileDialog;
        private ToolStripDropDownButton toolStripDropDownButtonCopy;
        private ToolStripMenuItem toolStripMenuCopyAddress;
        private ToolStripMenuItem toolStripMenuCopyfromCommonAB;
        private AddressBookIndividualDataSet addressBookIndividualDataSet;
        private DataGridViewImageColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn subnameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fTPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sMBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fAXNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn internetFAXNumberDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
    }
}
