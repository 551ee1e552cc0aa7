namespace Fenvevo.Device.Applications.DevicePAC.Gui {
    partial class FunctionLogin2SettingsDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionLogin2SettingsDlg));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flpContent = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDefUserName = new System.Windows.Forms.Panel();
            this.tbDefUserName = new System.Windows.Forms.TextBox();
            this.lblDefUserName = new System.Windows.Forms.Label();
            this.pnlDefUserNameFurigana = new System.Windows.Forms.Panel();
            this.tbDefUserNameFurigana = new System.Windows.Forms.TextBox();
            this.lblDefUserNameFurigana = new System.Windows.Forms.Label();
            this.pnlAccountCode = new System.Windows.Forms.Panel();
            this.textAccountCode = new System.Windows.Forms.TextBox();
            this.nudAccountCode = new System.Windows.Forms.NumericUpDown();
            this.lblAccountCode = new System.Windows.Forms.Label();
            this.pnlPrintRestriction = new System.Windows.Forms.Panel();
            this.rbPrintRestrictionProhibit = new System.Windows.Forms.RadioButton();
            this.rbPrintRestrictionPermit = new System.Windows.Forms.RadioButton();
            this.lblPrintRestriction = new System.Windows.Forms.Label();
            this.pnlPrintRestrictionClr = new System.Windows.Forms.Panel();
            this.rbPrintRestrictionClrProhibit = new System.Windows.Forms.RadioButton();
            this.rbPrintRestrictionClrPermit = new System.Windows.Forms.RadioButton();
            this.lblPrintRestrictionClr = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.flpContent.SuspendLayout();
            this.pnlDefUserName.SuspendLayout();
            this.pnlDefUserNameFurigana.SuspendLayout();
            this.pnlAccountCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccountCode)).BeginInit();
            this.pnlPrintRestriction.SuspendLayout();
            this.pnlPrintRestrictionClr.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // flpContent
            // 
            resources.ApplyResources(this.flpContent, "flpContent");
            this.flpContent.BackColor = System.Drawing.Color.White;
            this.flpContent.Controls.Add(this.pnlDefUserName);
            this.flpContent.Controls.Add(this.pnlDefUserNameFurigana);
            this.flpContent.Controls.Add(this.pnlAccountCode);
            this.flpContent.Controls.Add(this.pnlPrintRestriction);
            this.flpContent.Controls.Add(this.pnlPrintRestrictionClr);
            this.flpContent.Name = "flpContent";
            // 
            // pnlDefUserName
            // 
            this.pnlDefUserName.Controls.Add(this.tbDefUserName);
            this.pnlDefUserName.Controls.Add(this.lblDefUserName);
            resources.ApplyResources(this.pnlDefUserName, "pnlDefUserName");
            this.pnlDefUserName.Name = "pnlDefUserName";
            // 
            // tbDefUserName
            // 
            resources.ApplyResources(this.tbDefUserName, "tbDefUserName");
            this.tbDefUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDefUserName.Name = "tbDefUserName";
            // 
            // lblDefUserName
            // 
            resources.ApplyResources(this.lblDefUserName, "lblDefUserName");
            this.lblDefUserName.Name = "lblDefUserName";
            // 
            // pnlDefUserNameFurigana
            // 
            this.pnlDefUserNameFurigana.Controls.Add(this.tbDefUserNameFurigana);
            this.pnlDefUserNameFurigana.Controls.Add(this.lblDefUserNameFurigana);
            resources.ApplyResources(this.pnlDefUserNameFurigana, "pnlDefUserNameFurigana");
            this.pnlDefUserNameFurigana.Name = "pnlDefUserNameFurigana";
            // 
            // tbDefUserNameFurigana
            // 
            resources.ApplyResources(this.tbDefUserNameFurigana, "tbDefUserNameFurigana");
            this.tbDefUserNameFurigana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDefUserNameFurigana.Name = "tbDefUserNameFurigana";
            // 
            // lblDefUserNameFurigana
            // 
            resources.ApplyResources(this.lblDefUserNameFurigana, "lblDefUserNameFurigana");
            this.lblDefUserNameFurigana.Name = "lblDefUserNameFurigana";
            // 
            // pnlAccountCode
            // 
            this.pnlAccountCode.Controls.Add(this.textAccountCode);
            this.pnlAccountCode.Controls.Add(this.nudAccountCode);
            this.pnlAccountCode.Controls.Add(this.lblAccountCode);
            resources.ApplyResources(this.pnlAccountCode, "pnlAccountCode");
            this.pnlAccountCode.Name = "pnlAccountCode";
            // 
            // textAccountCode
            // 
            resources.ApplyResources(this.textAccountCode, "textAccountCode");
            this.textAccountCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textAccountCode.Name = "textAccountCode";
            this.textAccountCode.TextChanged += new System.EventHandler(this.textAccountCode_TextChanged);
            this.textAccountCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textAccountCode_KeyPress);
            // 
            // nudAccountCode
            // 
            resources.ApplyResources(this.nudAccountCode, "nudAccountCode");
            this.nudAccountCode.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudAccountCode.Name = "nudAccountCode";
            this.nudAccountCode.Value = new decimal(new int[] { 100000000, 0, 0, 0 });
            // 
            // lblAccountCode
            // 
            resources.ApplyResources(this.lblAccountCode, "lblAccountCode");
            this.lblAccountCode.Name = "lblAccountCode";
            // 
            // pnlPrintRestriction
            // 
            this.pnlPrintRestriction.Controls.Add(this.rbPrintRestrictionProhibit);
            this.pnlPrintRestriction.Controls.Add(this.rbPrintRestrictionPermit);
            this.pnlPrintRestriction.Controls.Add(this.lblPrintRestriction);
            resources.ApplyResources(this.pnlPrintRestriction, "pnlPrintRestriction");
            this.pnlPrintRestriction.Name = "pnlPrintRestriction";
            // 
            // rbPrintRestrictionProhibit
            // 
            resources.ApplyResources(this.rbPrintRestrictionProhibit, "rbPrintRestrictionProhibit");
            this.rbPrintRestrictionProhibit.Name = "rbPrintRestrictionProhibit";
            this.rbPrintRestrictionProhibit.Tag = "Prohibit";
            this.rbPrintRestrictionProhibit.UseVisualStyleBackColor = true;
            // 
            // rbPrintRestrictionPermit
            // 
            resources.ApplyResources(this.rbPrintRestrictionPermit, "rbPrintRestrictionPermit");
            this.rbPrintRestrictionPermit.Name = "rbPrintRestrictionPermit";
            this.rbPrintRestrictionPermit.Tag = "Permit";
            this.rbPrintRestrictionPermit.UseVisualStyleBackColor = true;
            // 
            // lblPrintRestriction
            // 
            resources.ApplyResources(this.lblPrintRestriction, "lblPrintRestriction");
            this.lblPrintRestriction.Name = "lblPrintRestriction";
            // 
            // pnlPrintRestrictionClr
            // 
            this.pnlPrintRestrictionClr.Controls.Add(this.rbPrintRestrictionClrProhibit);
            this.pnlPrintRestrictionClr.Controls.Add(this.rbPrintRestrictionClrPermit);
            this.pnlPrintRestrictionClr.Controls.Add(this.lblPrintRestrictionClr);
            resources.ApplyResources(this.pnlPrintRestrictionClr, "pnlPrintRestrictionClr");
            this.pnlPrintRestrictionClr.Name = "pnlPrintRestrictionClr";
            // 
            // rbPrintRestrictionClrProhibit
            // 
            resources.ApplyResources(this.rbPrintRestrictionClrProhibit, "rbPrintRestrictionClrProhibit");
            this.rbPrintRestrictionClrProhibit.Name = "rbPrintRestrictionClrProhibit";
            this.rbPrintRestrictionClrProhibit.Tag = "Prohibit";
            this.rbPrintRestrictionClrProhibit.UseVisualStyleBackColor = true;
            // 
            // rbPrintRestrictionClrPermit
            // 
            resources.ApplyResources(this.rbPrintRestrictionClrPermit, "rbPrintRestrictionClrPermit");
            this.rbPrintRestrictionClrPermit.Name = "rbPrintRestrictionClrPermit";
            this.rbPrintRestrictionClrPermit.Tag = "Permit";
            this.rbPrintRestrictionClrPermit.UseVisualStyleBackColor = true;
            // 
            // lblPrintRestrictionClr
            // 
            resources.ApplyResources(this.lblPrintRestrictionClr, "lblPrintRestrictionClr");
            this.lblPrintRestrictionClr.Name = "lblPrintRestrictionClr";
            // 
            // FunctionLogin2SettingsDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpContent);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FunctionLogin2SettingsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlButtons.ResumeLayout(false);
            this.flpContent.ResumeLayout(false);
            this.pnlDefUserName.ResumeLayout(false);
            this.pnlDefUserName.PerformLayout();
            this.pnlDefUserNameFurigana.ResumeLayout(false);
            this.pnlDefUserNameFurigana.PerformLayout();
            this.pnlAccountCode.ResumeLayout(false);
            this.pnlAccountCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccountCode)).EndInit();
            this.pnlPrintRestriction.ResumeLayout(false);
            this.pnlPrintRestriction.PerformLayout();
            this.pnlPrintRestrictionClr.ResumeLayout(false);
            this.pnlPrintRestrictionClr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flpContent;
        private System.Windows.Forms.Panel pnlDefUserName;
        private System.Windows.Forms.TextBox tbDefUserName;
        private System.Windows.Forms.Label lblDefUserName;
        private System.Windows.Forms.Panel pnlDefUserNameFurigana;
        private System.Windows.Forms.TextBox tbDefUserNameFurigana;
        private System.Windows.Forms.Label lblDefUserNameFurigana;
        private System.Windows.Forms.Panel pnlPrintRestriction;
        private System.Windows.Forms.Label lblPrintRestriction;
        private System.Windows.Forms.RadioButton rbPrintRestrictionProhibit;
        private System.Windows.Forms.RadioButton rbPrintRestrictionPermit;
        private System.Windows.Forms.Panel pnlPrintRestrictionClr;
        private System.Windows.Forms.RadioButton rbPrintRestrictionClrProhibit;
        private System.Windows.Forms.RadioButton rbPrintRestrictionClrPermit;
        private System.Windows.Forms.Label lblPrintRestrictionClr;
        private System.Windows.Forms.Panel pnlAccountCode;
        private System.Windows.Forms.NumericUpDown nudAccountCode;
        private System.Windows.Forms.Label lblAccountCode;
        private System.Windows.Forms.TextBox textAccountCode;
    }
}
