namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
	partial class PollingEntrySection
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the control.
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

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PollingEntrySection));
			this.cpPolling = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlStatusPolling = new System.Windows.Forms.Panel();
			this.cbStatus = new System.Windows.Forms.CheckBox();
			this.nStatusInterval = new System.Windows.Forms.NumericUpDown();
			this.lbStatusInterval = new System.Windows.Forms.Label();
			this.pnlCounterPolling = new System.Windows.Forms.Panel();
			this.cbCounter = new System.Windows.Forms.CheckBox();
			this.nCounterInterval = new System.Windows.Forms.NumericUpDown();
			this.lbCounterInterval = new System.Windows.Forms.Label();
			this.pnlTonerLevelPolling = new System.Windows.Forms.Panel();
			this.nTonerLevelInterval = new System.Windows.Forms.NumericUpDown();
			this.cbToner = new System.Windows.Forms.CheckBox();
			this.lbTonerLevelInterval = new System.Windows.Forms.Label();
			this.cpPolling.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.pnlStatusPolling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nStatusInterval)).BeginInit();
			this.pnlCounterPolling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nCounterInterval)).BeginInit();
			this.pnlTonerLevelPolling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nTonerLevelInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// cpPolling
			// 
			this.cpPolling.BackColor = System.Drawing.Color.White;
			this.cpPolling.Collapsed = false;
			this.cpPolling.Controls.Add(this.flowLayoutPanel1);
			resources.ApplyResources(this.cpPolling, "cpPolling");
			this.cpPolling.Name = "cpPolling";
			this.cpPolling.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpPolling.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.cpPolling.PanelExpanding += new System.EventHandler(this.cpPolling_PanelExpanding);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.pnlStatusPolling);
			this.flowLayoutPanel1.Controls.Add(this.pnlCounterPolling);
			this.flowLayoutPanel1.Controls.Add(this.pnlTonerLevelPolling);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// pnlStatusPolling
			// 
			this.pnlStatusPolling.Controls.Add(this.cbStatus);
			this.pnlStatusPolling.Controls.Add(this.nStatusInterval);
			this.pnlStatusPolling.Controls.Add(this.lbStatusInterval);
			resources.ApplyResources(this.pnlStatusPolling, "pnlStatusPolling");
			this.pnlStatusPolling.Name = "pnlStatusPolling";
			// 
			// cbStatus
			// 
			resources.ApplyResources(this.cbStatus, "cbStatus");
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.UseVisualStyleBackColor = true;
			this.cbStatus.CheckedChanged += new System.EventHandler(this.cbStatus_CheckedChanged);
			// 
			// nStatusInterval
			// 
			resources.ApplyResources(this.nStatusInterval, "nStatusInterval");
			this.nStatusInterval.Maximum = new decimal(new int[] {
			300,
			0,
			0,
			0});
			this.nStatusInterval.Minimum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nStatusInterval.Name = "nStatusInterval";
			this.nStatusInterval.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nStatusInterval.ValueChanged += new System.EventHandler(this.nStatusInterval_ValueChanged);
			// 
			// lbStatusInterval
			// 
			resources.ApplyResources(this.lbStatusInterval, "lbStatusInterval");
			this.lbStatusInterval.Name = "lbStatusInterval";
			// 
			// pnlCounterPolling
			// 
			this.pnlCounterPolling.Controls.Add(this.cbCounter);
			this.pnlCounterPolling.Controls.Add(this.nCounterInterval);
			this.pnlCounterPolling.Controls.Add(this.lbCounterInterval);
			resources.ApplyResources(this.pnlCounterPolling, "pnlCounterPolling");
			this.pnlCounterPolling.Name = "pnlCounterPolling";
			// 
			// cbCounter
			// 
			resources.ApplyResources(this.cbCounter, "cbCounter");
			this.cbCounter.Name = "cbCounter";
			this.cbCounter.UseVisualStyleBackColor = true;
			this.cbCounter.CheckedChanged += new System.EventHandler(this.cbCounter_CheckedChanged);
			// 
			// nCounterInterval
			// 
			resources.ApplyResources(this.nCounterInterval, "nCounterInterval");
			this.nCounterInterval.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nCounterInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nCounterInterval.Name = "nCounterInterval";
			this.nCounterInterval.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nCounterInterval.ValueChanged += new System.EventHandler(this.nCounterInterval_ValueChanged);
			// 
			// lbCounterInterval
			// 
			resources.ApplyResources(this.lbCounterInterval, "lbCounterInterval");
			this.lbCounterInterval.Name = "lbCounterInterval";
			// 
			// pnlTonerLevelPolling
			// 
			this.pnlTonerLevelPolling.Controls.Add(this.nTonerLevelInterval);
			this.pnlTonerLevelPolling.Controls.Add(this.cbToner);
			this.pnlTonerLevelPolling.Controls.Add(this.lbTonerLevelInterval);
			resources.ApplyResources(this.pnlTonerLevelPolling, "pnlTonerLevelPolling");
			this.pnlTonerLevelPolling.Name = "pnlTonerLevelPolling";
			// 
			// nTonerLevelInterval
			// 
			resources.ApplyResources(this.nTonerLevelInterval, "nTonerLevelInterval");
			this.nTonerLevelInterval.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nTonerLevelInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nTonerLevelInterval.Name = "nTonerLevelInterval";
			this.nTonerLevelInterval.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nTonerLevelInterval.ValueChanged += new System.EventHandler(this.nTonerLevelInterval_ValueChanged);
			// 
			// cbToner
			// 
			resources.ApplyResources(this.cbToner, "cbToner");
			this.cbToner.Name = "cbToner";
			this.cbToner.UseVisualStyleBackColor = true;
			this.cbToner.CheckedChanged += new System.EventHandler(this.cbToner_CheckedChanged);
			// 
			// lbTonerLevelInterval
			// 
			resources.ApplyResources(this.lbTonerLevelInterval, "lbTonerLevelInterval");
			this.lbTonerLevelInterval.Name = "lbTonerLevelInterval";
			// 
			// PollingEntrySection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpPolling);
			this.Name = "PollingEntrySection";
			resources.ApplyResources(this, "$this");
			this.cpPolling.ResumeLayout(false);
			this.cpPolling.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.pnlStatusPolling.ResumeLayout(false);
			this.pnlStatusPolling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nStatusInterval)).EndInit();
			this.pnlCounterPolling.ResumeLayout(false);
			this.pnlCounterPolling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nCounterInterval)).EndInit();
			this.pnlTonerLevelPolling.ResumeLayout(false);
			this.pnlTonerLevelPolling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nTonerLevelInterval)).EndInit();
			this.ResumeLayout(false);
		}

		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpPolling;
		private System.Windows.Forms.NumericUpDown nStatusInterval;
		private System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Label lbStatusInterval;
		private System.Windows.Forms.Label lbTonerLevelInterval;
		private System.Windows.Forms.NumericUpDown nTonerLevelInterval;
		private System.Windows.Forms.Label lbCounterInterval;
		private System.Windows.Forms.CheckBox cbToner;
		private System.Windows.Forms.NumericUpDown nCounterInterval;
		private System.Windows.Forms.CheckBox cbCounter;
		private System.Windows.Forms.Panel pnlTonerLevelPolling;
		private System.Windows.Forms.Panel pnlCounterPolling;
		private System.Windows.Forms.Panel pnlStatusPolling;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
	}
}
