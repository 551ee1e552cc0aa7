namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	partial class IppOverSslSection
	{
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlIPP;
		private System.Windows.Forms.RadioButton radioIppOff;
		private System.Windows.Forms.RadioButton radioIppOn;
		private System.Windows.Forms.Label lblIPP;
		private System.Windows.Forms.Panel pnlPort;
		private System.Windows.Forms.NumericUpDown numPort;
		private System.Windows.Forms.Label lblPort;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			this.pnlIPP = new System.Windows.Forms.Panel();
			this.radioIppOff = new System.Windows.Forms.RadioButton();
			this.radioIppOn = new System.Windows.Forms.RadioButton();
			this.lblIPP = new System.Windows.Forms.Label();
			this.pnlPort = new System.Windows.Forms.Panel();
			this.numPort = new System.Windows.Forms.NumericUpDown();
			this.lblPort = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlIPP.SuspendLayout();
			this.pnlPort.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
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
			this.cpnlSection.Size = new System.Drawing.Size(625, 99);
			this.cpnlSection.TabIndex = 1;
			this.cpnlSection.Text = "IPP over SSL";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			this.flowPanel.AutoSize = true;
			this.flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowPanel.Controls.Add(this.pnlIPP);
			this.flowPanel.Controls.Add(this.pnlPort);
			this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowPanel.Location = new System.Drawing.Point(4, 28);
			this.flowPanel.Name = "flowPanel";
			this.flowPanel.Size = new System.Drawing.Size(616, 62);
			this.flowPanel.TabIndex = 1;
			// 
			// pnlIPP
			// 
			this.pnlIPP.Controls.Add(this.radioIppOff);
			this.pnlIPP.Controls.Add(this.radioIppOn);
			this.pnlIPP.Controls.Add(this.lblIPP);
			this.pnlIPP.Location = new System.Drawing.Point(3, 3);
			this.pnlIPP.Name = "pnlIPP";
			this.pnlIPP.Size = new System.Drawing.Size(610, 25);
			this.pnlIPP.TabIndex = 1;
			// 
			// radioIppOff
			// 
			this.radioIppOff.AutoSize = true;
			this.radioIppOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioIppOff.Location = new System.Drawing.Point(436, 4);
			this.radioIppOff.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.radioIppOff.Name = "radioIppOff";
			this.radioIppOff.Size = new System.Drawing.Size(39, 17);
			this.radioIppOff.TabIndex = 2;
			this.radioIppOff.Tag = "Off";
			this.radioIppOff.Text = "Off";
			this.radioIppOff.UseVisualStyleBackColor = true;
			// 
			// radioIppOn
			// 
			this.radioIppOn.AutoSize = true;
			this.radioIppOn.Checked = true;
			this.radioIppOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioIppOn.Location = new System.Drawing.Point(347, 4);
			this.radioIppOn.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.radioIppOn.Name = "radioIppOn";
			this.radioIppOn.Size = new System.Drawing.Size(39, 17);
			this.radioIppOn.TabIndex = 1;
			this.radioIppOn.TabStop = true;
			this.radioIppOn.Tag = "Collate";
			this.radioIppOn.Text = "On";
			this.radioIppOn.UseVisualStyleBackColor = true;
			// 
			// lblIPP
			// 
			this.lblIPP.AutoSize = true;
			this.lblIPP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblIPP.Location = new System.Drawing.Point(5, 6);
			this.lblIPP.Name = "lblIPP";
			this.lblIPP.Size = new System.Drawing.Size(74, 13);
			this.lblIPP.TabIndex = 0;
			this.lblIPP.Text = "IPP over SSL:";
			// 
			// pnlPort
			// 
			this.pnlPort.Controls.Add(this.numPort);
			this.pnlPort.Controls.Add(this.lblPort);
			this.pnlPort.Location = new System.Drawing.Point(3, 34);
			this.pnlPort.Name = "pnlPort";
			this.pnlPort.Size = new System.Drawing.Size(610, 25);
			this.pnlPort.TabIndex = 2;
			// 
			// numPort
			// 
			this.numPort.Location = new System.Drawing.Point(347, 2);
			this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numPort.Name = "numPort";
			this.numPort.Size = new System.Drawing.Size(212, 20);
			this.numPort.TabIndex = 1;
			this.numPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPort.Value = new decimal(new int[] {
            443,
            0,
            0,
            0});
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPort.Location = new System.Drawing.Point(5, 6);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(133, 13);
			this.lblPort.TabIndex = 0;
			this.lblPort.Text = "IPP over SSL port number:";
			// 
			// IppOverSslSection
			// 
			this.Controls.Add(this.cpnlSection);
			this.Name = "IppOverSslSection";
			this.Size = new System.Drawing.Size(635, 110);
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlIPP.ResumeLayout(false);
			this.pnlIPP.PerformLayout();
			this.pnlPort.ResumeLayout(false);
			this.pnlPort.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
