namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class WsdScanSection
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
            this.components = new System.ComponentModel.Container();
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlWsdsProtocol = new System.Windows.Forms.Panel();
            this.radioWsdsOff = new System.Windows.Forms.RadioButton();
            this.radioWsdsOn = new System.Windows.Forms.RadioButton();
            this.lblWsdsProtocol = new System.Windows.Forms.Label();
            this.pnlTimer = new System.Windows.Forms.Panel();
            this.numTimer = new System.Windows.Forms.NumericUpDown();
            this.lblTimer = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlWsdsProtocol.SuspendLayout();
            this.pnlTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cpnlSection.Location = new System.Drawing.Point(5, 5);
            this.cpnlSection.Margin = new System.Windows.Forms.Padding(0);
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.Size = new System.Drawing.Size(625, 95);
            this.cpnlSection.TabIndex = 1;
            this.cpnlSection.Text = "WSD-SCAN Settings";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            this.flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPanel.Controls.Add(this.pnlWsdsProtocol);
            this.flowPanel.Controls.Add(this.pnlTimer);
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(4, 28);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(618, 64);
            this.flowPanel.TabIndex = 1;
            // 
            // pnlWsdsProtocol
            // 
            this.pnlWsdsProtocol.Controls.Add(this.radioWsdsOff);
            this.pnlWsdsProtocol.Controls.Add(this.radioWsdsOn);
            this.pnlWsdsProtocol.Controls.Add(this.lblWsdsProtocol);
            this.pnlWsdsProtocol.Location = new System.Drawing.Point(3, 3);
            this.pnlWsdsProtocol.Name = "pnlWsdsProtocol";
            this.pnlWsdsProtocol.Size = new System.Drawing.Size(610, 25);
            this.pnlWsdsProtocol.TabIndex = 1;
            // 
            // radioWsdsOff
            // 
            this.radioWsdsOff.AutoSize = true;
            this.radioWsdsOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWsdsOff.Location = new System.Drawing.Point(436, 4);
            this.radioWsdsOff.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.radioWsdsOff.Name = "radioWsdsOff";
            this.radioWsdsOff.Size = new System.Drawing.Size(39, 17);
            this.radioWsdsOff.TabIndex = 2;
            this.radioWsdsOff.Tag = "OFF";
            this.radioWsdsOff.Text = "Off";
            this.radioWsdsOff.UseVisualStyleBackColor = true;
            // 
            // radioWsdsOn
            // 
            this.radioWsdsOn.AutoSize = true;
            this.radioWsdsOn.Checked = true;
            this.radioWsdsOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWsdsOn.Location = new System.Drawing.Point(347, 4);
            this.radioWsdsOn.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.radioWsdsOn.Name = "radioWsdsOn";
            this.radioWsdsOn.Size = new System.Drawing.Size(39, 17);
            this.radioWsdsOn.TabIndex = 1;
            this.radioWsdsOn.TabStop = true;
            this.radioWsdsOn.Tag = "ON";
            this.radioWsdsOn.Text = "On";
            this.radioWsdsOn.UseVisualStyleBackColor = true;
            // 
            // lblWsdsProtocol
            // 
            this.lblWsdsProtocol.AutoSize = true;
            this.lblWsdsProtocol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWsdsProtocol.Location = new System.Drawing.Point(5, 6);
            this.lblWsdsProtocol.Name = "lblWsdsProtocol";
            this.lblWsdsProtocol.Size = new System.Drawing.Size(68, 13);
            this.lblWsdsProtocol.TabIndex = 0;
            this.lblWsdsProtocol.Text = "WSD-SCAN:";
            // 
            // pnlTimer
            // 
            this.pnlTimer.Controls.Add(this.numTimer);
            this.pnlTimer.Controls.Add(this.lblTimer);
            this.pnlTimer.Location = new System.Drawing.Point(3, 34);
            this.pnlTimer.Name = "pnlTimer";
            this.pnlTimer.Size = new System.Drawing.Size(610, 25);
            this.pnlTimer.TabIndex = 2;
            // 
            // numTimer
            // 
            this.numTimer.Location = new System.Drawing.Point(347, 2);
            this.numTimer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTimer.Name = "numTimer";
            this.numTimer.Size = new System.Drawing.Size(212, 20);
            this.numTimer.TabIndex = 1;
            this.numTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTimer.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimer.Location = new System.Drawing.Point(5, 6);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(142, 13);
            this.lblTimer.TabIndex = 0;
            this.lblTimer.Text = "WSD-SCAN timer (seconds):";
            // 
            // WsdScanSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "WsdScanSection";
            this.Size = new System.Drawing.Size(635, 105);
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlWsdsProtocol.ResumeLayout(false);
            this.pnlWsdsProtocol.PerformLayout();
            this.pnlTimer.ResumeLayout(false);
            this.pnlTimer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlWsdsProtocol;
        private System.Windows.Forms.RadioButton radioWsdsOff;
        private System.Windows.Forms.RadioButton radioWsdsOn;
        private System.Windows.Forms.Label lblWsdsProtocol;
        private System.Windows.Forms.Panel pnlTimer;
        private System.Windows.Forms.NumericUpDown numTimer;
        private System.Windows.Forms.Label lblTimer;
    }
}
