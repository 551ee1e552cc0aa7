namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input
{
    partial class MediaInputPanel
    {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaInputPanel));
			this.toolTipLevel = new System.Windows.Forms.ToolTip(this.components);
			this.pnlInputLevel = new System.Windows.Forms.Panel();
			this.lbGrp3 = new System.Windows.Forms.Label();
			this.lbGrp2 = new System.Windows.Forms.Label();
			this.lbGroupSetting = new System.Windows.Forms.Label();
			this.lbGrp1 = new System.Windows.Forms.Label();
			this.cbGroup3 = new System.Windows.Forms.CheckBox();
			this.cbGroup2 = new System.Windows.Forms.CheckBox();
			this.cbGroup1 = new System.Windows.Forms.CheckBox();
			this.lbCapacity = new System.Windows.Forms.Label();
			this.lbPaperSize = new System.Windows.Forms.Label();
			this.groupCheckBox = new System.Windows.Forms.CheckBox();
			this.pictureBoxLevel = new System.Windows.Forms.PictureBox();
			this.cbMediaType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblInputName = new System.Windows.Forms.Label();
			this.cbPaperSize = new System.Windows.Forms.ComboBox();
			this.pnlInputLevel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevel)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInputLevel
			// 
			this.pnlInputLevel.Controls.Add(this.lbGrp3);
			this.pnlInputLevel.Controls.Add(this.lbGrp2);
			this.pnlInputLevel.Controls.Add(this.lbGroupSetting);
			this.pnlInputLevel.Controls.Add(this.lbGrp1);
			this.pnlInputLevel.Controls.Add(this.cbGroup3);
			this.pnlInputLevel.Controls.Add(this.cbGroup2);
			this.pnlInputLevel.Controls.Add(this.cbGroup1);
			this.pnlInputLevel.Controls.Add(this.lbCapacity);
			this.pnlInputLevel.Controls.Add(this.lbPaperSize);
			this.pnlInputLevel.Controls.Add(this.groupCheckBox);
			this.pnlInputLevel.Controls.Add(this.pictureBoxLevel);
			this.pnlInputLevel.Controls.Add(this.cbMediaType);
			this.pnlInputLevel.Controls.Add(this.lblInputName);
			this.pnlInputLevel.Controls.Add(this.cbPaperSize);
			resources.ApplyResources(this.pnlInputLevel, "pnlInputLevel");
			this.pnlInputLevel.Name = "pnlInputLevel";
			// 
			// lbGrp3
			// 
			resources.ApplyResources(this.lbGrp3, "lbGrp3");
			this.lbGrp3.Name = "lbGrp3";
			// 
			// lbGrp2
			// 
			resources.ApplyResources(this.lbGrp2, "lbGrp2");
			this.lbGrp2.Name = "lbGrp2";
			// 
			// lbGroupSetting
			// 
			resources.ApplyResources(this.lbGroupSetting, "lbGroupSetting");
			this.lbGroupSetting.Name = "lbGroupSetting";
			// 
			// lbGrp1
			// 
			resources.ApplyResources(this.lbGrp1, "lbGrp1");
			this.lbGrp1.Name = "lbGrp1";
			// 
			// cbGroup3
			// 
			resources.ApplyResources(this.cbGroup3, "cbGroup3");
			this.cbGroup3.Name = "cbGroup3";
			this.cbGroup3.UseVisualStyleBackColor = true;
			this.cbGroup3.Click += new System.EventHandler(this.cbGroup_Click);
			// 
			// cbGroup2
			// 
			resources.ApplyResources(this.cbGroup2, "cbGroup2");
			this.cbGroup2.Name = "cbGroup2";
			this.cbGroup2.UseVisualStyleBackColor = true;
			this.cbGroup2.Click += new System.EventHandler(this.cbGroup_Click);
			// 
			// cbGroup1
			// 
			resources.ApplyResources(this.cbGroup1, "cbGroup1");
			this.cbGroup1.Name = "cbGroup1";
			this.cbGroup1.UseVisualStyleBackColor = true;
			this.cbGroup1.Click += new System.EventHandler(this.cbGroup_Click);
			// 
			// lbCapacity
			// 
			resources.ApplyResources(this.lbCapacity, "lbCapacity");
			this.lbCapacity.Name = "lbCapacity";
			// 
			// lbPaperSize
			// 
			resources.ApplyResources(this.lbPaperSize, "lbPaperSize");
			this.lbPaperSize.Name = "lbPaperSize";
			// 
			// groupCheckBox
			// 
			resources.ApplyResources(this.groupCheckBox, "groupCheckBox");
			this.groupCheckBox.Name = "groupCheckBox";
			this.groupCheckBox.UseVisualStyleBackColor = true;
			// 
			// pictureBoxLevel
			// 
			resources.ApplyResources(this.pictureBoxLevel, "pictureBoxLevel");
			this.pictureBoxLevel.Name = "pictureBoxLevel";
			this.pictureBoxLevel.TabStop = false;
			// 
			// cbMediaType
			// 
			this.cbMediaType.DataSourceExt = null;
			this.cbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMediaType, "cbMediaType");
			this.cbMediaType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMediaType.FormattingEnabled = true;
			this.cbMediaType.IsMultiSetStyle = false;
			this.cbMediaType.Name = "cbMediaType";
			this.cbMediaType.SelectedIndexExt = -1;
			this.cbMediaType.SelectedLSItem = null;
			this.cbMediaType.SelectedLSString = null;
			// 
			// lblInputName
			// 
			resources.ApplyResources(this.lblInputName, "lblInputName");
			this.lblInputName.Name = "lblInputName";
			// 
			// cbPaperSize
			// 
			this.cbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbPaperSize, "cbPaperSize");
			this.cbPaperSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPaperSize.FormattingEnabled = true;
			this.cbPaperSize.Name = "cbPaperSize";
			// 
			// MediaInputPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlInputLevel);
			this.MinimumSize = new System.Drawing.Size(362, 0);
			this.Name = "MediaInputPanel";
			resources.ApplyResources(this, "$this");
			this.pnlInputLevel.ResumeLayout(false);
			this.pnlInputLevel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevel)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTipLevel;
		private System.Windows.Forms.Panel pnlInputLevel;
		private System.Windows.Forms.Label lbGrp3;
		private System.Windows.Forms.Label lbGrp2;
		private System.Windows.Forms.Label lbGroupSetting;
		private System.Windows.Forms.Label lbGrp1;
		internal System.Windows.Forms.CheckBox cbGroup3;
		internal System.Windows.Forms.CheckBox cbGroup2;
		internal System.Windows.Forms.CheckBox cbGroup1;
		private System.Windows.Forms.Label lbCapacity;
		private System.Windows.Forms.Label lbPaperSize;
		internal System.Windows.Forms.CheckBox groupCheckBox;
		private System.Windows.Forms.PictureBox pictureBoxLevel;
		private CommonDeviceProperties.ComboBoxExt cbMediaType;
		private System.Windows.Forms.Label lblInputName;
		private System.Windows.Forms.ComboBox cbPaperSize;
    }
}
