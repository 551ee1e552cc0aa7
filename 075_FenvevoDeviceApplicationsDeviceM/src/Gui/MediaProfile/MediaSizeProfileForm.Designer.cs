using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile
{
    partial class MediaSizeProfileForm
    {
        private System.Windows.Forms.Panel panelInfo;
        private SimpleProgress progress;
        private System.Windows.Forms.Label labelModelInfo;
        private System.Windows.Forms.Panel panelDetail;
        private System.Windows.Forms.DataGridView dataGridViewMediaProfile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMenu;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblProfilesAllowed;
        private System.Windows.Forms.BindingSource profileBindingSource;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton toolStripButtonProperties;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDimensionY;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDimensionX;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDimensionUnit;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSizeProfileForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labelModelInfo = new System.Windows.Forms.Label();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewMediaProfile = new System.Windows.Forms.DataGridView();
            this.contextMenuStripMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblProfilesAllowed = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.progress = new SimpleProgress();
            this.profileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDimensionY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDimensionX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDimensionUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelInfo.SuspendLayout();
            this.panelDetail.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMediaProfile)).BeginInit();
            this.contextMenuStripMenu.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.labelModelInfo);
            this.panelInfo.Name = "panelInfo";
            // 
            // labelModelInfo
            // 
            resources.ApplyResources(this.labelModelInfo, "labelModelInfo");
            this.labelModelInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelModelInfo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelInfo.Name = "labelModelInfo";
            // 
            // panelDetail
            // 
            resources.ApplyResources(this.panelDetail, "panelDetail");
            this.panelDetail.Controls.Add(this.toolStripMenu);
            this.panelDetail.Controls.Add(this.dataGridViewMediaProfile);
            this.panelDetail.Name = "panelDetail";
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.BackColor = System.Drawing.Color.White;
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonProperties});
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonProperties
            // 
            this.toolStripButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonProperties, "toolStripButtonProperties");
            this.toolStripButtonProperties.Name = "toolStripButtonProperties";
            this.toolStripButtonProperties.Click += new System.EventHandler(this.toolStripButtonProperties_Click);
            // 
            // dataGridViewMediaProfile
            // 
            this.dataGridViewMediaProfile.AllowUserToAddRows = false;
            this.dataGridViewMediaProfile.AllowUserToDeleteRows = false;
            this.dataGridViewMediaProfile.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridViewMediaProfile.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewMediaProfile, "dataGridViewMediaProfile");
            this.dataGridViewMediaProfile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewMediaProfile.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMediaProfile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMediaProfile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMediaProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMediaProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.columnDimensionY,
            this.columnDimensionX,
            this.columnDimensionUnit});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMediaProfile.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMediaProfile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewMediaProfile.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewMediaProfile.Name = "dataGridViewMediaProfile";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMediaProfile.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewMediaProfile.RowHeadersVisible = false;
            this.dataGridViewMediaProfile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridViewMediaProfile.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewMediaProfile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMediaProfile.ShowCellErrors = false;
            this.dataGridViewMediaProfile.ShowEditingIcon = false;
            this.dataGridViewMediaProfile.ShowRowErrors = false;
            this.dataGridViewMediaProfile.StandardTab = true;
            this.dataGridViewMediaProfile.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMediaProfile_CellMouseClick);
            this.dataGridViewMediaProfile.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewMediaProfile_RowStateChanged);
            // 
            // contextMenuStripMenu
            // 
            this.contextMenuStripMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem});
            this.contextMenuStripMenu.Name = "contextMenuStripMenu";
            resources.ApplyResources(this.contextMenuStripMenu, "contextMenuStripMenu");
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.lblProfilesAllowed);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblProfilesAllowed
            // 
            resources.ApplyResources(this.lblProfilesAllowed, "lblProfilesAllowed");
            this.lblProfilesAllowed.Name = "lblProfilesAllowed";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // profileBindingSource
            // 
            this.profileBindingSource.DataSource = typeof(Fenvevo.Device.Controllers.MediaCatalogController.MediaGroupObj);
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnName, columnNameStr);
            this.columnName.Name = columnNameStr;
            this.columnName.ReadOnly = true;
            // 
            // columnDimensionY
            // 
            this.columnDimensionY.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnDimensionY, "columnDimensionY");
            this.columnDimensionY.Name = "columnDimensionY";
            // 
            // columnDimensionX
            // 
            this.columnDimensionX.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnDimensionX, "columnDimensionX");
            this.columnDimensionX.Name = "columnDimensionX";
            // 
            // columnDimensionUnit
            // 
            this.columnDimensionUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnDimensionUnit, "columnDimensionUnit");
            this.columnDimensionUnit.Name = "columnDimensionUnit";
            // 
            // MediaSizeProfileForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.panelInfo);
            this.Name = "MediaSizeProfileForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MediaSizeProfileForm_FormClosed);
            this.Load += new System.EventHandler(this.MediaSizeProfileForm_Load);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelDetail.ResumeLayout(false);
            this.panelDetail.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMediaProfile)).EndInit();
            this.contextMenuStripMenu.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
