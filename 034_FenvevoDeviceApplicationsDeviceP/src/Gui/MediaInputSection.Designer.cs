namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	using System.Windows.Forms;
	
	sealed partial class MediaInputSection
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (		disposing
				&&	(components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// ÉfÉUÉCÉiÉTÉ|Å[ÉgÇ™ïKóvÇ∆Ç∑ÇÈÉÅÉ\ÉbÉhÅ` Ç±ÇÃÉÅÉ\ÉbÉhÇÃì‡óeÇéñÇ‡Ç∆ÇÃÉRÅ[Éh ï“èWÉçÅ[É_Ç≈
		/// è„èëÇ´ÇµÇ»Ç¢Ç≈â∫Ç≥Ç¢ÅB
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaInputSection));
			this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.lblBottom = new System.Windows.Forms.Label();
			this.lvMediaInput = new System.Windows.Forms.ListView();
			this.Tray = new System.Windows.Forms.ColumnHeader();
			this.MediaSize = new System.Windows.Forms.ColumnHeader();
			this.MediaType = new System.Windows.Forms.ColumnHeader();
			this.Capacity = new System.Windows.Forms.ColumnHeader();
			this.Level = new System.Windows.Forms.ColumnHeader();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.pnlContent);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_PanelExpanding);
			this.cpnlSection.PanelCollapsing += new System.EventHandler(this.cpnlSection_PanelCollapsing);
			this.cpnlSection.PanelExpanded += new System.EventHandler(this.cpnlSection_PanelExpanded);
			// 
			// pnlContent
			// 
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Controls.Add(this.lblBottom);
			this.pnlContent.Controls.Add(this.lvMediaInput);
			this.pnlContent.Name = "pnlContent";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// lvMediaInput
			// 
			resources.ApplyResources(this.lvMediaInput, "lvMediaInput");
			this.lvMediaInput.AutoArrange = false;
			this.lvMediaInput.BackColor = System.Drawing.Color.White;
			this.lvMediaInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.Tray,
			this.MediaSize,
			this.MediaType,
			this.Capacity,
			this.Level});
			this.lvMediaInput.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMediaInput.MultiSelect = false;
			this.lvMediaInput.Name = "lvMediaInput";
			this.lvMediaInput.UseCompatibleStateImageBehavior = false;
			this.lvMediaInput.View = System.Windows.Forms.View.Details;
			// 
			// Tray
			// 
			resources.ApplyResources(this.Tray, "Tray");
			// 
			// MediaSize
			// 
			resources.ApplyResources(this.MediaSize, "MediaSize");
			// 
			// MediaType
			// 
			resources.ApplyResources(this.MediaType, "MediaType");
			// 
			// Capacity
			// 
			resources.ApplyResources(this.Capacity, "Capacity");
			// 
			// Level
			// 
			resources.ApplyResources(this.Level, "Level");
			// 
			// MediaInputSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.DoubleBuffered = true;
			this.Name = "MediaInputSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion

		private System.ComponentModel.IContainer components = null;
	}
}
