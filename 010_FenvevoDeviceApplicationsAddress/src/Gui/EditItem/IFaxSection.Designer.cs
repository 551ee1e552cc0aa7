namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    partial class IFaxSection
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IFaxSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxAddress = new System.Windows.Forms.Panel();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.tbxFaxNumber = new System.Windows.Forms.TextBox();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.rbnECMOff = new System.Windows.Forms.RadioButton();
            this.rbnECMOn = new System.Windows.Forms.RadioButton();
            this.lblECM = new System.Windows.Forms.Label();
            this.pnlFileFormat = new System.Windows.Forms.Panel();
            this.cmbEncriptionKeyNumber = new System.Windows.Forms.ComboBox();
            this.lblEncriptionKeyNumber = new System.Windows.Forms.Label();
            this.pnlResolution = new System.Windows.Forms.Panel();
            this.chb600x600 = new System.Windows.Forms.CheckBox();
            this.chb400x400 = new System.Windows.Forms.CheckBox();
            this.chb200x400 = new System.Windows.Forms.CheckBox();
            this.chb200x200 = new System.Windows.Forms.CheckBox();
            this.chb200x100 = new System.Windows.Forms.CheckBox();
            this.lblEncriptionBox = new System.Windows.Forms.Label();
            this.pnlPaperSize = new System.Windows.Forms.Panel();
            this.chbA3 = new System.Windows.Forms.CheckBox();
            this.chbB4 = new System.Windows.Forms.CheckBox();
            this.chbA4 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSendType = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lblsendtype = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxAddress.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlFileFormat.SuspendLayout();
            this.pnlResolution.SuspendLayout();
            this.pnlPaperSize.SuspendLayout();
            this.pnlSendType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFaxAddress);
            this.flowPanel.Controls.Add(this.pnlMode);
            this.flowPanel.Controls.Add(this.pnlFileFormat);
            this.flowPanel.Controls.Add(this.pnlResolution);
            this.flowPanel.Controls.Add(this.pnlPaperSize);
            this.flowPanel.Controls.Add(this.pnlSendType);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFaxAddress
            // 
            this.pnlFaxAddress.Controls.Add(this.lblFaxNumber);
            this.pnlFaxAddress.Controls.Add(this.tbxFaxNumber);
            resources.ApplyResources(this.pnlFaxAddress, "pnlFaxAddress");
            this.pnlFaxAddress.Name = "pnlFaxAddress";
            // 
            // lblFaxNumber
            // 
            resources.ApplyResources(this.lblFaxNumber, "lblFaxNumber");
            this.lblFaxNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFaxNumber.Name = "lblFaxNumber";
            // 
            // tbxFaxNumber
            // 
            this.tbxFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxFaxNumber, "tbxFaxNumber");
            this.tbxFaxNumber.Name = "tbxFaxNumber";
            // 
            // pnlMode
            // 
            this.pnlMode.Controls.Add(this.rbnECMOff);
            this.pnlMode.Controls.Add(this.rbnECMOn);
            this.pnlMode.Controls.Add(this.lblECM);
            resources.ApplyResources(this.pnlMode, "pnlMode");
            this.pnlMode.Name = "pnlMode";
            // 
            // rbnECMOff
            // 
            resources.ApplyResources(this.rbnECMOff, "rbnECMOff");
            this.rbnECMOff.Name = "rbnECMOff";
            this.rbnECMOff.TabStop = true;
            this.rbnECMOff.Tag = "Full";
            this.rbnECMOff.UseVisualStyleBackColor = true;
            // 
            // rbnECMOn
            // 
            resources.ApplyResources(this.rbnECMOn, "rbnECMOn");
            this.rbnECMOn.Name = "rbnECMOn";
            this.rbnECMOn.Tag = "Simple";
            this.rbnECMOn.UseVisualStyleBackColor = true;
            // 
            // lblECM
            // 
            resources.ApplyResources(this.lblECM, "lblECM");
            this.lblECM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblECM.Name = "lblECM";
            // 
            // pnlFileFormat
            // 
            this.pnlFileFormat.Controls.Add(this.cmbEncriptionKeyNumber);
            this.pnlFileFormat.Controls.Add(this.lblEncriptionKeyNumber);
            resources.ApplyResources(this.pnlFileFormat, "pnlFileFormat");
            this.pnlFileFormat.Name = "pnlFileFormat";
            // 
            // cmbEncriptionKeyNumber
            // 
            this.cmbEncriptionKeyNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncriptionKeyNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEncriptionKeyNumber.FormattingEnabled = true;
            this.cmbEncriptionKeyNumber.Items.AddRange(new object[] {
            resources.GetString("cmbEncriptionKeyNumber.Items"),
            resources.GetString("cmbEncriptionKeyNumber.Items1"),
            resources.GetString("cmbEncriptionKeyNumber.Items2"),
            resources.GetString("cmbEncriptionKeyNumber.Items3"),
            resources.GetString("cmbEncriptionKeyNumber.Items4"),
            resources.GetString("cmbEncriptionKeyNumber.Items5"),
            resources.GetString("cmbEncriptionKeyNumber.Items6"),
            resources.GetString("cmbEncriptionKeyNumber.Items7"),
            resources.GetString("cmbEncriptionKeyNumber.Items8"),
            resources.GetString("cmbEncriptionKeyNumber.Items9"),
            resources.GetString("cmbEncriptionKeyNumber.Items10"),
            resources.GetString("cmbEncriptionKeyNumber.Items11"),
            resources.GetString("cmbEncriptionKeyNumber.Items12"),
            resources.GetString("cmbEncriptionKeyNumber.Items13"),
            resources.GetString("cmbEncriptionKeyNumber.Items14"),
            resources.GetString("cmbEncriptionKeyNumber.Items15"),
            resources.GetString("cmbEncriptionKeyNumber.Items16"),
            resources.GetString("cmbEncriptionKeyNumber.Items17"),
            resources.GetString("cmbEncriptionKeyNumber.Items18"),
            resources.GetString("cmbEncriptionKeyNumber.Items19"),
            resources.GetString("cmbEncriptionKeyNumber.Items20")});
            resources.ApplyResources(this.cmbEncriptionKeyNumber, "cmbEncriptionKeyNumber");
            this.cmbEncriptionKeyNumber.Name = "cmbEncriptionKeyNumber";
            // 
            // lblEncriptionKeyNumber
            // 
            resources.ApplyResources(this.lblEncriptionKeyNumber, "lblEncriptionKeyNumber");
            this.lblEncriptionKeyNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionKeyNumber.Name = "lblEncriptionKeyNumber";
            // 
            // pnlResolution
            // 
            this.pnlResolution.Controls.Add(this.chb600x600);
            this.pnlResolution.Controls.Add(this.chb400x400);
            this.pnlResolution.Controls.Add(this.chb200x400);
            this.pnlResolution.Controls.Add(this.chb200x200);
            this.pnlResolution.Controls.Add(this.chb200x100);
            this.pnlResolution.Controls.Add(this.lblEncriptionBox);
            resources.ApplyResources(this.pnlResolution, "pnlResolution");
            this.pnlResolution.Name = "pnlResolution";
            // 
            // chb600x600
            // 
            resources.ApplyResources(this.chb600x600, "chb600x600");
            this.chb600x600.Name = "chb600x600";
            this.chb600x600.UseVisualStyleBackColor = true;
            // 
            // chb400x400
            // 
            resources.ApplyResources(this.chb400x400, "chb400x400");
            this.chb400x400.Name = "chb400x400";
            this.chb400x400.UseVisualStyleBackColor = true;
            // 
            // chb200x400
            // 
            resources.ApplyResources(this.chb200x400, "chb200x400");
            this.chb200x400.Name = "chb200x400";
            this.chb200x400.UseVisualStyleBackColor = true;
            // 
            // chb200x200
            // 
            resources.ApplyResources(this.chb200x200, "chb200x200");
            this.chb200x200.Checked = true;
            this.chb200x200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb200x200.Name = "chb200x200";
            this.chb200x200.UseVisualStyleBackColor = true;
            // 
            // chb200x100
            // 
            resources.ApplyResources(this.chb200x100, "chb200x100");
            this.chb200x100.Checked = true;
            this.chb200x100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb200x100.Name = "chb200x100";
            this.chb200x100.UseVisualStyleBackColor = true;
            // 
            // lblEncriptionBox
            // 
            resources.ApplyResources(this.lblEncriptionBox, "lblEncriptionBox");
            this.lblEncriptionBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionBox.Name = "lblEncriptionBox";
            // 
            // pnlPaperSize
            // 
            this.pnlPaperSize.Controls.Add(this.chbA3);
            this.pnlPaperSize.Controls.Add(this.chbB4);
            this.pnlPaperSize.Controls.Add(this.chbA4);
            this.pnlPaperSize.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlPaperSize, "pnlPaperSize");
            this.pnlPaperSize.Name = "pnlPaperSize";
            // 
            // chbA3
            // 
            resources.ApplyResources(this.chbA3, "chbA3");
            this.chbA3.Name = "chbA3";
            this.chbA3.UseVisualStyleBackColor = true;
            // 
            // chbB4
            // 
            resources.ApplyResources(this.chbB4, "chbB4");
            this.chbB4.Name = "chbB4";
            this.chbB4.UseVisualStyleBackColor = true;
            // 
            // chbA4
            // 
            resources.ApplyResources(this.chbA4, "chbA4");
            this.chbA4.Checked = true;
            this.chbA4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbA4.Name = "chbA4";
            this.chbA4.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // pnlSendType
            // 
            this.pnlSendType.Controls.Add(this.radioButton1);
            this.pnlSendType.Controls.Add(this.lblsendtype);
            this.pnlSendType.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.pnlSendType, "pnlSendType");
            this.pnlSendType.Name = "pnlSendType";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "IFAX";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // lblsendtype
            // 
            resources.ApplyResources(this.lblsendtype, "lblsendtype");
            this.lblsendtype.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblsendtype.Name = "lblsendtype";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Tag = "DIRECT_SMTP";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // IFaxSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "IFaxSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxAddress.ResumeLayout(false);
            this.pnlFaxAddress.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            this.pnlFileFormat.ResumeLayout(false);
            this.pnlFileFormat.PerformLayout();
            this.pnlResolution.ResumeLayout(false);
            this.pnlResolution.PerformLayout();
            this.pnlPaperSize.ResumeLayout(false);
            this.pnlPaperSize.PerformLayout();
            this.pnlSendType.ResumeLayout(false);
            this.pnlSendType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFaxAddress;
        private System.Windows.Forms.Label lblFaxNumber;
        private System.Windows.Forms.TextBox tbxFaxNumber;
        private System.Windows.Forms.Panel pnlFileFormat;
        private System.Windows.Forms.ComboBox cmbEncriptionKeyNumber;
        private System.Windows.Forms.Label lblEncriptionKeyNumber;
        private System.Windows.Forms.Panel pnlResolution;
        private System.Windows.Forms.Label lblEncriptionBox;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.RadioButton rbnECMOff;
        private System.Windows.Forms.RadioButton rbnECMOn;
        private System.Windows.Forms.Label lblECM;
        private System.Windows.Forms.CheckBox chb600x600;
        private System.Windows.Forms.CheckBox chb400x400;
        private System.Windows.Forms.CheckBox chb200x400;
        private System.Windows.Forms.CheckBox chb200x200;
        private System.Windows.Forms.CheckBox chb200x100;
        private System.Windows.Forms.Panel pnlPaperSize;
        private System.Windows.Forms.CheckBox chbA3;
        private System.Windows.Forms.CheckBox chbB4;
        private System.Windows.Forms.CheckBox chbA4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSendType;
        private System.Windows.Forms.Label lblsendtype;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
    }
}
