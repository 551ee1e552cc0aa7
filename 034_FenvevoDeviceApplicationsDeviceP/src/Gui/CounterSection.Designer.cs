namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	partial class CounterSection
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">
		/// 	<c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterSection));
			this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.tlpCounters = new System.Windows.Forms.TableLayoutPanel();
			this.lblBottom = new System.Windows.Forms.Label();
			this.lvCounters = new System.Windows.Forms.ListView();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.tlpCounters.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.pnlContent);
			this.cpnlSection.Controls.Add(this.lblBottom);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSectionPanelExpanding);
			this.cpnlSection.PanelCollapsing += new System.EventHandler(this.CpnlSectionPanelCollapsing);
			this.cpnlSection.PanelExpanded += new System.EventHandler(this.CpnlSectionPanelExpanded);
			// 
			// pnlContent
			// 
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Controls.Add(this.tlpCounters);
			this.pnlContent.Name = "pnlContent";
			// 
			// tlpCounters
			// 
			resources.ApplyResources(this.tlpCounters, "tlpCounters");
			this.tlpCounters.Controls.Add(this.lvCounters, 0, 2);
			this.tlpCounters.Name = "tlpCounters";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// lvCounters
			// 
			resources.ApplyResources(this.lvCounters, "lvCounters");
			this.lvCounters.Name = "lvCounters";
			this.lvCounters.UseCompatibleStateImageBehavior = false;
			this.lvCounters.View = System.Windows.Forms.View.Details;
			// 
			// CounterSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "CounterSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.tlpCounters.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlSection;
		private System.Windows.Forms.Label lblBottom;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.TableLayoutPanel tlpCounters;
		private System.Windows.Forms.ListView lvCounters;
	}
}
