using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using log4net;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
	partial class GroupSettings
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region FENVEVO Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( GroupSettings ) );
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.groupUsers = new System.Windows.Forms.BindingSource( this.components );
			this.groupMembersDataSet = new global::Fenvevo.Device.Applications.AddressBook.Gui.GroupMembersDataSet();
			this.panelToolbox = new System.Windows.Forms.Panel();
			this.gridMembers = new System.Windows.Forms.DataGridView();
			this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.subnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.iTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBoxFilter = new global::Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
			this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButton_Add = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.cmbxNumber = new System.Windows.Forms.ComboBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblNumber = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxSubname = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.progress = new global::Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
			( (System.ComponentModel.ISupportInitialize)( this.groupUsers ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.groupMembersDataSet ) ).BeginInit();
			this.panelToolbox.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.gridMembers ) ).BeginInit();
			this.toolStrip.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources( this.btnCancel, "btnCancel" );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// btnOk
			// 
			resources.ApplyResources( this.btnOk, "btnOk" );
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// groupUsers
			// 
			this.groupUsers.DataMember = "GroupMembersTable";
			this.groupUsers.DataSource = this.groupMembersDataSet;
			// 
			// groupMembersDataSet
			// 
			this.groupMembersDataSet.DataSetName = "GroupMembersDataSet";
			this.groupMembersDataSet.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panelToolbox
			// 
			resources.ApplyResources( this.panelToolbox, "panelToolbox" );
			this.panelToolbox.Controls.Add( this.gridMembers );
			this.panelToolbox.Controls.Add( this.toolStrip );
			this.panelToolbox.Name = "panelToolbox";
			// 
			// gridMembers
			// 
			this.gridMembers.AllowUserToAddRows = false;
			this.gridMembers.AllowUserToDeleteRows = false;
			this.gridMembers.AllowUserToOrderColumns = true;
			this.gridMembers.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding( 2 );
			this.gridMembers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridMembers.AutoGenerateColumns = false;
			this.gridMembers.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMembers.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.subnameDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn,
            this.iTypeDataGridViewTextBoxColumn} );
			this.gridMembers.DataSource = this.groupUsers;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources( this.gridMembers, "gridMembers" );
			this.gridMembers.GridColor = System.Drawing.Color.LightGray;
			this.gridMembers.Name = "gridMembers";
			this.gridMembers.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = global::System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 225 ) ) ) ), ( (int)( ( (byte)( 225 ) ) ) ), ( (int)( ( (byte)( 225 ) ) ) ) );
			dataGridViewCellStyle4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = global::System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 225 ) ) ) ), ( (int)( ( (byte)( 225 ) ) ) ), ( (int)( ( (byte)( 225 ) ) ) ) );
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.gridMembers.RowTemplate.Height = 23;
			this.gridMembers.RowHeadersVisible = false;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding( 2 );
			this.gridMembers.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.gridMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridMembers.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler( this.gridMembers_RowStateChanged );
			// 
			// numberDataGridViewTextBoxColumn
			// 
			this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
			resources.ApplyResources( this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn" );
			this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
			this.numberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources( this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn" );
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// subnameDataGridViewTextBoxColumn
			// 
			this.subnameDataGridViewTextBoxColumn.DataPropertyName = "Subname";
			resources.ApplyResources( this.subnameDataGridViewTextBoxColumn, "subnameDataGridViewTextBoxColumn" );
			this.subnameDataGridViewTextBoxColumn.Name = "subnameDataGridViewTextBoxColumn";
			this.subnameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// addressDataGridViewTextBoxColumn
			// 
			this.addressDataGridViewTextBoxColumn.DataPropertyName = "Address";
			resources.ApplyResources( this.addressDataGridViewTextBoxColumn, "addressDataGridViewTextBoxColumn" );
			this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
			this.addressDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// typeDataGridViewTextBoxColumn
			// 
			this.typeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
			resources.ApplyResources( this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn" );
			this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
			this.typeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// iTypeDataGridViewTextBoxColumn
			// 
			this.iTypeDataGridViewTextBoxColumn.DataPropertyName = "IType";
			resources.ApplyResources( this.iTypeDataGridViewTextBoxColumn, "iTypeDataGridViewTextBoxColumn" );
			this.iTypeDataGridViewTextBoxColumn.Name = "iTypeDataGridViewTextBoxColumn";
			this.iTypeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripComboBoxFilter,
            this.toolStripButton_Add,
            this.toolStripButton_Delete} );
			resources.ApplyResources( this.toolStrip, "toolStrip" );
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.TabStop = true;
			// 
			// toolStripButtonApplyFilter
			// 
			this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyFilter.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Clear_Quick_Search;
			resources.ApplyResources( this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter" );
			this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
			// 
			// toolStripTextBoxFilter
			// 
			this.toolStripTextBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources( this.toolStripTextBoxFilter, "toolStripTextBoxFilter" );
			this.toolStripTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
			// 
			// toolStripComboBoxFilter
			// 
			this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
			resources.ApplyResources( this.toolStripComboBoxFilter, "toolStripComboBoxFilter" );
			// 
			// toolStripButton_Add
			// 
			this.toolStripButton_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Add.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.add_user_envelope;
			resources.ApplyResources( this.toolStripButton_Add, "toolStripButton_Add" );
			this.toolStripButton_Add.Name = "toolStripButton_Add";
			this.toolStripButton_Add.Click += new System.EventHandler( this.toolStripButton_Add_Click );
			// 
			// toolStripButton_Delete
			// 
			this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Delete.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.delete_user_envelope_brown;
			resources.ApplyResources( this.toolStripButton_Delete, "toolStripButton_Delete" );
			this.toolStripButton_Delete.Name = "toolStripButton_Delete";
			this.toolStripButton_Delete.Click += new System.EventHandler( this.toolStripButton_Delete_Click );
			// 
			// panelHeader
			// 
			resources.ApplyResources( this.panelHeader, "panelHeader" );
			this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panelHeader.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
			this.panelHeader.Controls.Add( this.splitContainer );
			this.panelHeader.Controls.Add( this.pnlProgress );
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Resize += new System.EventHandler( this.panelNameSubname_Resize );
			// 
			// splitContainer
			// 
			this.splitContainer.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.splitContainer, "splitContainer" );
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Panel1.Controls.Add( this.cmbxNumber );
			this.splitContainer.Panel1.Controls.Add( this.txtName );
			this.splitContainer.Panel1.Controls.Add( this.lblNumber );
			this.splitContainer.Panel1.Controls.Add( this.label1 );
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Panel2.Controls.Add( this.textBoxSubname );
			this.splitContainer.Panel2.Controls.Add( this.label2 );
			this.splitContainer.TabStop = false;
			// 
			// cmbxNumber
			// 
			resources.ApplyResources( this.cmbxNumber, "cmbxNumber" );
			this.cmbxNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxNumber.FormattingEnabled = true;
			this.cmbxNumber.Name = "cmbxNumber";
			this.cmbxNumber.SelectedIndexChanged += new System.EventHandler( this.cmbxNumber_SelectedIndexChanged );
			// 
			// txtName
			// 
			resources.ApplyResources( this.txtName, "txtName" );
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Name = "txtName";
			this.txtName.TextChanged += new System.EventHandler( this.txtName_TextChanged );
			this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txtName_OnKeyDown );
			// 
			// lblNumber
			// 
			resources.ApplyResources( this.lblNumber, "lblNumber" );
			this.lblNumber.Name = "lblNumber";
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// textBoxSubname
			// 
			resources.ApplyResources( this.textBoxSubname, "textBoxSubname" );
			this.textBoxSubname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSubname.Name = "textBoxSubname";
			this.textBoxSubname.TextChanged += new System.EventHandler( this.txtSubname_TextChanged );
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.Name = "label2";
			// 
			// pnlProgress
			// 
			this.pnlProgress.BackColor = System.Drawing.Color.Transparent;
			this.pnlProgress.Controls.Add( this.progress );
			resources.ApplyResources( this.pnlProgress, "pnlProgress" );
			this.pnlProgress.Name = "pnlProgress";
			// 
			// progress
			// 
			resources.ApplyResources( this.progress, "progress" );
			this.progress.BackColor = System.Drawing.Color.Transparent;
			this.progress.Name = "progress";
			this.progress.VisibleChanged += new System.EventHandler( this.progress_VisibleChanged );
			// 
			// GroupSettings
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.panelHeader );
			this.Controls.Add( this.panelToolbox );
			this.Controls.Add( this.btnOk );
			this.Controls.Add( this.btnCancel );
			this.MinimizeBox = false;
			this.Name = "GroupSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler( this.GroupSettings_Load );
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.GroupSettings_HelpRequested );
			( (System.ComponentModel.ISupportInitialize)( this.groupUsers ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.groupMembersDataSet ) ).EndInit();
			this.panelToolbox.ResumeLayout( false );
			this.panelToolbox.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.gridMembers ) ).EndInit();
			this.toolStrip.ResumeLayout( false );
			this.toolStrip.PerformLayout();
			this.panelHeader.ResumeLayout( false );
			this.splitContainer.Panel1.ResumeLayout( false );
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout( false );
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout( false );
			this.pnlProgress.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.BindingSource groupUsers;
		private GroupMembersDataSet groupMembersDataSet;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.ToolStrip toolStrip;
		private CommonDeviceProperties.ToolStripTextBoxCtrlA toolStripTextBoxFilter;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
		private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
		private System.Windows.Forms.DataGridView gridMembers;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.ToolStripButton toolStripButton_Add;
		private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
		private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn subnameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iTypeDataGridViewTextBoxColumn;
		private EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker( true );
		private System.Windows.Forms.Panel pnlProgress;
		private SimpleProgress progress;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.ComboBox cmbxNumber;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxSubname;
		private System.Windows.Forms.Label label2;
	}
}
