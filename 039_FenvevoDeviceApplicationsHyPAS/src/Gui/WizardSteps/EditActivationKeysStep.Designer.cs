namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
	partial class EditActivationKeysStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditActivationKeysStep));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grdDevices = new System.Windows.Forms.DataGridView();
			this.displayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.hostNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.activationKeyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnImportKeys = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.lblNameValue = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.rdbUse = new System.Windows.Forms.RadioButton();
			this.rdbWhithout = new System.Windows.Forms.RadioButton();
			this.txbKey = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.grdDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// grdDevices
			// 
			this.grdDevices.AllowUserToAddRows = false;
			this.grdDevices.AllowUserToDeleteRows = false;
			this.grdDevices.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			this.grdDevices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.grdDevices, "grdDevices");
			this.grdDevices.BackgroundColor = System.Drawing.Color.White;
			this.grdDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grdDevices.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.grdDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.displayNameColumn,
									this.ipAddressColumn,
									this.hostNameColumn,
									this.modelNameColumn,
									this.activationKeyColumn});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdDevices.DefaultCellStyle = dataGridViewCellStyle3;
			this.grdDevices.GridColor = System.Drawing.Color.LightGray;
			this.grdDevices.MultiSelect = false;
			this.grdDevices.Name = "grdDevices";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdDevices.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.grdDevices.RowHeadersVisible = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			this.grdDevices.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.grdDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDevices.ShowCellErrors = false;
			this.grdDevices.ShowEditingIcon = false;
			this.grdDevices.ShowRowErrors = false;
			this.grdDevices.StandardTab = true;
			this.grdDevices.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdDevices_CellMouseDoubleClick);
			this.grdDevices.SelectionChanged += new System.EventHandler(this.grdDevices_SelectionChanged);
			// 
			// displayNameColumn
			// 
			this.displayNameColumn.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.displayNameColumn, "displayNameColumn");
			this.displayNameColumn.Name = "displayNameColumn";
			this.displayNameColumn.ReadOnly = true;
			// 
			// ipAddressColumn
			// 
			this.ipAddressColumn.DataPropertyName = "IpAddress";
			resources.ApplyResources(this.ipAddressColumn, "ipAddressColumn");
			this.ipAddressColumn.Name = "ipAddressColumn";
			this.ipAddressColumn.ReadOnly = true;
			// 
			// hostNameColumn
			// 
			this.hostNameColumn.DataPropertyName = "HostName";
			resources.ApplyResources(this.hostNameColumn, "hostNameColumn");
			this.hostNameColumn.Name = "hostNameColumn";
			this.hostNameColumn.ReadOnly = true;
			// 
			// modelNameColumn
			// 
			this.modelNameColumn.DataPropertyName = "Model";
			resources.ApplyResources(this.modelNameColumn, "modelNameColumn");
			this.modelNameColumn.Name = "modelNameColumn";
			this.modelNameColumn.ReadOnly = true;
			// 
			// activationKeyColumn
			// 
			this.activationKeyColumn.DataPropertyName = "ActivationKeyView";
			resources.ApplyResources(this.activationKeyColumn, "activationKeyColumn");
			this.activationKeyColumn.Name = "activationKeyColumn";
			this.activationKeyColumn.ReadOnly = true;
			// 
			// btnImportKeys
			// 
			resources.ApplyResources(this.btnImportKeys, "btnImportKeys");
			this.btnImportKeys.Name = "btnImportKeys";
			this.btnImportKeys.UseVisualStyleBackColor = true;
			this.btnImportKeys.Click += new System.EventHandler(this.btnImportKeys_Click);
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialog.RestoreDirectory = true;
			// 
			// lblNameValue
			// 
			resources.ApplyResources(this.lblNameValue, "lblNameValue");
			this.lblNameValue.Name = "lblNameValue";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// rdbUse
			// 
			resources.ApplyResources(this.rdbUse, "rdbUse");
			this.rdbUse.Name = "rdbUse";
			this.rdbUse.UseVisualStyleBackColor = true;
			// 
			// rdbWhithout
			// 
			resources.ApplyResources(this.rdbWhithout, "rdbWhithout");
			this.rdbWhithout.Checked = true;
			this.rdbWhithout.Name = "rdbWhithout";
			this.rdbWhithout.TabStop = true;
			this.rdbWhithout.UseVisualStyleBackColor = true;
			this.rdbWhithout.CheckedChanged += new System.EventHandler(this.rdbOption_Changed);
			// 
			// txbKey
			// 
			resources.ApplyResources(this.txbKey, "txbKey");
			this.txbKey.Name = "txbKey";
			this.txbKey.TextChanged += new System.EventHandler(this.TextBoxKeyTextChanged);
			// 
			// EditActivationKeysStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.txbKey);
			this.Controls.Add(this.rdbWhithout);
			this.Controls.Add(this.rdbUse);
			this.Controls.Add(this.lblNameValue);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnImportKeys);
			this.Controls.Add(this.grdDevices);
			this.Name = "EditActivationKeysStep";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.grdDevices)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.DataGridView grdDevices;
		private System.Windows.Forms.Button btnImportKeys;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.DataGridViewTextBoxColumn displayNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn hostNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn modelNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn activationKeyColumn;
		private System.Windows.Forms.Label lblNameValue;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.RadioButton rdbUse;
		private System.Windows.Forms.RadioButton rdbWhithout;
		private System.Windows.Forms.TextBox txbKey;
	}
}
