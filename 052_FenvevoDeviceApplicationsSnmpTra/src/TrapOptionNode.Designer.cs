namespace Fenvevo.Device.Applications.SnmpTrap
{
	partial class TrapOptionNode
	{
		protected override void Dispose(bool disposing)
		{
			if (!disposing || (components == null)) {
				base.Dispose(disposing);
				return;
			}
			components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support – do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrapOptionNode));
			this.pnTrap = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnStartStop = new System.Windows.Forms.Button();
			this.lbCommunity = new System.Windows.Forms.Label();
			this.cbAutoStart = new System.Windows.Forms.CheckBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.tbCommunity = new System.Windows.Forms.TextBox();
			this.pnTrap.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnTrap
			// 
			this.pnTrap.BackColor = System.Drawing.Color.White;
			this.pnTrap.Collapsed = false;
			this.pnTrap.Controls.Add(this.pnlContent);
			this.pnTrap.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.pnTrap, "pnTrap");
			this.pnTrap.Name = "pnTrap";
			this.pnTrap.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.pnTrap.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// pnlContent
			// 
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Controls.Add(this.label1);
			this.pnlContent.Controls.Add(this.btnStartStop);
			this.pnlContent.Controls.Add(this.lbCommunity);
			this.pnlContent.Controls.Add(this.cbAutoStart);
			this.pnlContent.Controls.Add(this.lbStatus);
			this.pnlContent.Controls.Add(this.tbCommunity);
			this.pnlContent.Name = "pnlContent";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnStartStop
			// 
			resources.ApplyResources(this.btnStartStop, "btnStartStop");
			this.btnStartStop.Name = "btnStartStop";
			this.btnStartStop.UseVisualStyleBackColor = true;
			this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
			// 
			// lbCommunity
			// 
			resources.ApplyResources(this.lbCommunity, "lbCommunity");
			this.lbCommunity.Name = "lbCommunity";
			// 
			// cbAutoStart
			// 
			resources.ApplyResources(this.cbAutoStart, "cbAutoStart");
			this.cbAutoStart.Name = "cbAutoStart";
			this.cbAutoStart.UseVisualStyleBackColor = true;
			// 
			// lbStatus
			// 
			resources.ApplyResources(this.lbStatus, "lbStatus");
			this.lbStatus.Name = "lbStatus";
			// 
			// tbCommunity
			// 
			resources.ApplyResources(this.tbCommunity, "tbCommunity");
			this.tbCommunity.Name = "tbCommunity";
			// 
			// TrapOptionNode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnTrap);
			this.Name = "TrapOptionNode";
			resources.ApplyResources(this, "$this");
			this.pnTrap.ResumeLayout(false);
			this.pnTrap.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;
		private Core.Common.Gui.CollapsiblePanel pnTrap;
		private System.Windows.Forms.Button btnStartStop;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.TextBox tbCommunity;
		private System.Windows.Forms.Label lbCommunity;
		private System.Windows.Forms.CheckBox cbAutoStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlContent;
	}
}
