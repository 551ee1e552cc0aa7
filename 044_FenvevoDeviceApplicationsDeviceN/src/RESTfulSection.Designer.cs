namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	partial class RESTfulSection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlRESTAPIService;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlRESTAPIUser;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbRESTAPIServiceOff;
		private System.Windows.Forms.RadioButton rbRESTAPIServiceOn;
		private System.Windows.Forms.RadioButton rbRESTAPIUserOff;
		private System.Windows.Forms.RadioButton rbRESTAPIUserOn;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RESTfulSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlRESTAPIService = new System.Windows.Forms.Panel();
			this.rbRESTAPIServiceOff = new System.Windows.Forms.RadioButton();
			this.rbRESTAPIServiceOn = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlRESTAPIUser = new System.Windows.Forms.Panel();
			this.rbRESTAPIUserOff = new System.Windows.Forms.RadioButton();
			this.rbRESTAPIUserOn = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlRESTAPIService.SuspendLayout();
			this.pnlRESTAPIUser.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.pnlRESTAPIService);
			this.flowPanel.Controls.Add(this.pnlRESTAPIUser);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlRESTAPIService
			// 
			this.pnlRESTAPIService.Controls.Add(this.rbRESTAPIServiceOff);
			this.pnlRESTAPIService.Controls.Add(this.rbRESTAPIServiceOn);
			this.pnlRESTAPIService.Controls.Add(this.label2);
			resources.ApplyResources(this.pnlRESTAPIService, "pnlRESTAPIService");
			this.pnlRESTAPIService.Name = "pnlRESTAPIService";
			// 
			// rbRESTAPIServiceOff
			// 
			resources.ApplyResources(this.rbRESTAPIServiceOff, "rbRESTAPIServiceOff");
			this.rbRESTAPIServiceOff.Name = "rbRESTAPIServiceOff";
			this.rbRESTAPIServiceOff.Tag = "OFF";
			this.rbRESTAPIServiceOff.UseVisualStyleBackColor = true;
			// 
			// rbRESTAPIServiceOn
			// 
			resources.ApplyResources(this.rbRESTAPIServiceOn, "rbRESTAPIServiceOn");
			this.rbRESTAPIServiceOn.Name = "rbRESTAPIServiceOn";
			this.rbRESTAPIServiceOn.Tag = "ON";
			this.rbRESTAPIServiceOn.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// pnlRESTAPIUser
			// 
			this.pnlRESTAPIUser.Controls.Add(this.rbRESTAPIUserOff);
			this.pnlRESTAPIUser.Controls.Add(this.rbRESTAPIUserOn);
			this.pnlRESTAPIUser.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlRESTAPIUser, "pnlRESTAPIUser");
			this.pnlRESTAPIUser.Name = "pnlRESTAPIUser";
			// 
			// rbRESTAPIUserOff
			// 
			resources.ApplyResources(this.rbRESTAPIUserOff, "rbRESTAPIUserOff");
			this.rbRESTAPIUserOff.Name = "rbRESTAPIUserOff";
			this.rbRESTAPIUserOff.Tag = "OFF";
			this.rbRESTAPIUserOff.UseVisualStyleBackColor = true;
			// 
			// rbRESTAPIUserOn
			// 
			resources.ApplyResources(this.rbRESTAPIUserOn, "rbRESTAPIUserOn");
			this.rbRESTAPIUserOn.Name = "rbRESTAPIUserOn";
			this.rbRESTAPIUserOn.Tag = "ON";
			this.rbRESTAPIUserOn.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// RESTfulSection
			// 
			this.Controls.Add(this.cpnlSection);
			this.Name = "RESTfulSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlRESTAPIService.ResumeLayout(false);
			this.pnlRESTAPIService.PerformLayout();
			this.pnlRESTAPIUser.ResumeLayout(false);
			this.pnlRESTAPIUser.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
