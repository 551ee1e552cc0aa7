namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    partial class AddressBookForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonAddContact = new System.Windows.Forms.ToolStripButton();
            this.buttonAddGroup = new System.Windows.Forms.ToolStripButton();
            this.buttonEdit = new System.Windows.Forms.ToolStripButton();
            this.buttonDelete = new System.Windows.Forms.ToolStripButton();
            this.buttonRefresh = new System.Windows.Forms.ToolStripButton();
            this.buttonOneTouchKeys = new System.Windows.Forms.ToolStripButton();
            this.grid = new System.Windows.Forms.DataGridView();
            this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smbColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.faxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.addressBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.addressBookDataSet = new global::Fenvevo.Device.Applications.AddressBook.AddressBookDataSet();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookDataSet)).BeginInit();
            this.SuspendLayout();
            // toolStrip
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.buttonAddContact, this.buttonAddGroup, this.buttonEdit, this.buttonDelete, this.buttonRefresh, this.buttonOneTouchKeys});
            this.toolStrip.Name = "toolStrip";
            // the buttons: Add contact, Add group, Edit, Delete, Refresh, One-touch keys
            this.buttonAddContact.Name = "buttonAddContact";
            this.buttonAddContact.Text = resources.GetString("buttonAddContact.Text");
            this.buttonAddContact.Click += new System.EventHandler(this.buttonAddContact_Click);
            this.buttonAddGroup.Name = "buttonAddGroup";
            this.buttonAddGroup.Text = resources.GetString("buttonAddGroup.Text");
            this.buttonAddGroup.Click += new System.EventHandler(this.buttonAddGroup_Click);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Text = resources.GetString("buttonEdit.Text");
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Text = resources.GetString("buttonDelete.Text");
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = resources.GetString("buttonRefresh.Text");
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            this.buttonOneTouchKeys.Name = "buttonOneTouchKeys";
            this.buttonOneTouchKeys.Text = resources.GetString("buttonOneTouchKeys.Text");
            this.buttonOneTouchKeys.Click += new System.EventHandler(this.buttonOneTouchKeys_Click);
            // grid: Number, Name, E-mail, FTP, SMB, Fax number, Group
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.numberColumn, this.nameColumn, this.mailColumn, this.ftpColumn, this.smbColumn, this.faxColumn, this.groupColumn});
            this.grid.DataSource = this.addressBookBindingSource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.numberColumn.DataPropertyName = "Number";
            this.numberColumn.HeaderText = resources.GetString("numberColumn.HeaderText");
            this.numberColumn.Name = "numberColumn";
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = resources.GetString("nameColumn.HeaderText");
            this.nameColumn.Name = "nameColumn";
            this.mailColumn.DataPropertyName = "E-mail";
            this.mailColumn.HeaderText = resources.GetString("mailColumn.HeaderText");
            this.mailColumn.Name = "mailColumn";
            this.ftpColumn.DataPropertyName = "FTP";
            this.ftpColumn.HeaderText = resources.GetString("ftpColumn.HeaderText");
            this.ftpColumn.Name = "ftpColumn";
            this.smbColumn.DataPropertyName = "SMB";
            this.smbColumn.HeaderText = resources.GetString("smbColumn.HeaderText");
            this.smbColumn.Name = "smbColumn";
            this.faxColumn.DataPropertyName = "FAX Number";
            this.faxColumn.HeaderText = resources.GetString("faxColumn.HeaderText");
            this.faxColumn.Name = "faxColumn";
            this.groupColumn.DataPropertyName = "IsGroup";
            this.groupColumn.HeaderText = resources.GetString("groupColumn.HeaderText");
            this.groupColumn.Name = "groupColumn";
            // addressBookBindingSource
            this.addressBookBindingSource.DataMember = "AddressBookTable";
            this.addressBookBindingSource.DataSource = this.addressBookDataSet;
            // AddressBookForm: "Address Book for {0}", the device's name
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolStrip);
            this.Name = "AddressBookForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = resources.GetString("$this.Text");
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton buttonAddContact;
        private System.Windows.Forms.ToolStripButton buttonAddGroup;
        private System.Windows.Forms.ToolStripButton buttonEdit;
        private System.Windows.Forms.ToolStripButton buttonDelete;
        private System.Windows.Forms.ToolStripButton buttonRefresh;
        private System.Windows.Forms.ToolStripButton buttonOneTouchKeys;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn smbColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn faxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn groupColumn;
        private System.Windows.Forms.BindingSource addressBookBindingSource;
        private global::Fenvevo.Device.Applications.AddressBook.AddressBookDataSet addressBookDataSet;
    }
}
