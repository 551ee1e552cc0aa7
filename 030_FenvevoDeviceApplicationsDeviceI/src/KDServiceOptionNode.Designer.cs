namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
    partial class KDServiceOptionNode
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsPanel = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlKDSSettings = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblKdService = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txbTestMsg = new System.Windows.Forms.TextBox();
            this.settingsPanel.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlKDSSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.BackColor = System.Drawing.Color.White;
            this.settingsPanel.Collapsed = false;
            this.settingsPanel.Controls.Add(this.pnlContent);
            this.settingsPanel.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.settingsPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(624, 401);
            this.settingsPanel.TabIndex = 2;
            this.settingsPanel.Text = "KDService settings";
            this.settingsPanel.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.settingsPanel.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContent.Controls.Add(this.pnlKDSSettings);
            this.pnlContent.Controls.Add(this.checkBox1);
            this.pnlContent.Controls.Add(this.txbTestMsg);
            this.pnlContent.Location = new System.Drawing.Point(0, 25);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(624, 184);
            this.pnlContent.TabIndex = 16;
            // 
            // pnlKDSSettings
            // 
            this.pnlKDSSettings.Controls.Add(this.lblResult);
            this.pnlKDSSettings.Controls.Add(this.tbAddress);
            this.pnlKDSSettings.Controls.Add(this.lblKdService);
            this.pnlKDSSettings.Controls.Add(this.btnTest);
            this.pnlKDSSettings.Enabled = false;
            this.pnlKDSSettings.Location = new System.Drawing.Point(33, 39);
            this.pnlKDSSettings.Name = "pnlKDSSettings";
            this.pnlKDSSettings.Size = new System.Drawing.Size(567, 156);
            this.pnlKDSSettings.TabIndex = 19;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(10, 103);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(261, 39);
            this.lblResult.TabIndex = 19;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(169, 8);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(386, 20);
            this.tbAddress.TabIndex = 18;
            // 
            // lblKdService
            // 
            this.lblKdService.AutoSize = true;
            this.lblKdService.Location = new System.Drawing.Point(10, 11);
            this.lblKdService.Name = "lblKdService";
            this.lblKdService.Size = new System.Drawing.Size(142, 13);
            this.lblKdService.TabIndex = 17;
            this.lblKdService.Text = "KDService endpoint address";
            // 
            // btnTest
            // 
            this.btnTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTest.Location = new System.Drawing.Point(13, 61);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(177, 25);
            this.btnTest.TabIndex = 16;
            this.btnTest.Text = "Test connection";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(13, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(172, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Enable KDService notifications";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // txbTestMsg
            // 
            this.txbTestMsg.BackColor = System.Drawing.Color.White;
            this.txbTestMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbTestMsg.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txbTestMsg.Location = new System.Drawing.Point(13, 318);
            this.txbTestMsg.Multiline = true;
            this.txbTestMsg.Name = "txbTestMsg";
            this.txbTestMsg.ReadOnly = true;
            this.txbTestMsg.Size = new System.Drawing.Size(340, 42);
            this.txbTestMsg.TabIndex = 17;
            this.txbTestMsg.TabStop = false;
            // 
            // KDServiceOptionNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Name = "KDServiceOptionNode";
            this.Size = new System.Drawing.Size(633, 188);
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlKDSSettings.ResumeLayout(false);
            this.pnlKDSSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Core.Common.Gui.CollapsiblePanel settingsPanel;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.TextBox txbTestMsg;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblKdService;
        private System.Windows.Forms.Panel pnlKDSSettings;
        private System.Windows.Forms.Label lblResult;

    }
}
