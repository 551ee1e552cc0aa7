namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    partial class AssignToProtocolsDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose method in this window
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignToProtocolsDlg));
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.clbProtocols = new System.Windows.Forms.CheckedListBox();
            this.cmbInstallationArea = new System.Windows.Forms.ComboBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblProtocols = new System.Windows.Forms.Label();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.CheckedListBox();
            this.panelForProtocols = new System.Windows.Forms.Panel();
            this.panelForFunctions = new System.Windows.Forms.Panel();
            this.pnlOkCancel.SuspendLayout();
            this.panelForProtocols.SuspendLayout();
            this.panelForFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.Controls.Add(this.btnOK);
            this.pnlOkCancel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlOkCancel, "pnlOkCancel");
            this.pnlOkCancel.Name = "pnlOkCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // clbProtocols
            // 
            this.clbProtocols.BackColor = System.Drawing.SystemColors.Window;
            this.clbProtocols.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbProtocols.CausesValidation = false;
            this.clbProtocols.CheckOnClick = true;
            resources.ApplyResources(this.clbProtocols, "clbProtocols");
            this.clbProtocols.FormattingEnabled = true;
            this.clbProtocols.MultiColumn = true;
            this.clbProtocols.Name = "clbProtocols";
            this.clbProtocols.ThreeDCheckBoxes = true;
            // 
            // cmbInstallationArea
            // 
            this.cmbInstallationArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstallationArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstallationArea, "cmbInstallationArea");
            this.cmbInstallationArea.Name = "cmbInstallationArea";
            this.cmbInstallationArea.SelectedIndexChanged += new System.EventHandler(this.cmbInstallationArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            resources.ApplyResources(this.lblArea, "lblArea");
            this.lblArea.Name = "lblArea";
            // 
            // lblProtocols
            // 
            resources.ApplyResources(this.lblProtocols, "lblProtocols");
            this.lblProtocols.Name = "lblProtocols";
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.Name = "lblFunction";
            // 
            // cbFunction
            // 
            this.cbFunction.BackColor = System.Drawing.SystemColors.Window;
            this.cbFunction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cbFunction.CausesValidation = false;
            this.cbFunction.CheckOnClick = true;
            resources.ApplyResources(this.cbFunction, "cbFunction");
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.MultiColumn = true;
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.ThreeDCheckBoxes = true;
            // 
            // panelForProtocols
            // 
            this.panelForProtocols.BackColor = System.Drawing.SystemColors.Window;
            this.panelForProtocols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForProtocols.Controls.Add(this.clbProtocols);
            resources.ApplyResources(this.panelForProtocols, "panelForProtocols");
            this.panelForProtocols.Name = "panelForProtocols";
            // 
            // panelForFunctions
            // 
            this.panelForFunctions.BackColor = System.Drawing.SystemColors.Window;
            this.panelForFunctions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForFunctions.Controls.Add(this.cbFunction);
            resources.ApplyResources(this.panelForFunctions, "panelForFunctions");
            this.panelForFunctions.Name = "panelForFunctions";
            // 
            // AssignToProtocolsDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelForFunctions);
            this.Controls.Add(this.panelForProtocols);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.lblProtocols);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cmbInstallationArea);
            this.Controls.Add(this.pnlOkCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignToProtocolsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AssignToProtocolsDlg_Load);
            this.pnlOkCancel.ResumeLayout(false);
            this.panelForProtocols.ResumeLayout(false);
            this.panelForFunctions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlOkCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckedListBox clbProtocols;
        private System.Windows.Forms.ComboBox cmbInstallationArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblProtocols;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.CheckedListBox cbFunction;
        private System.Windows.Forms.Panel panelForProtocols;
        private System.Windows.Forms.Panel panelForFunctions;
    }
}
