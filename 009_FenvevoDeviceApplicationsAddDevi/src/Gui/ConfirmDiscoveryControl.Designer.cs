namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	partial class ConfirmDiscoveryControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBoxSettings;
		private System.Windows.Forms.Label labelPrompt;

		#region Component Designer generated code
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDiscoveryControl));
			this.labelPrompt = new System.Windows.Forms.Label();
			this.textBoxSettings = new System.Windows.Forms.TextBox();
			this.panelCenter.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTopCaption
			// 
			resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.Add(this.textBoxSettings);
			this.panelCenter.Controls.Add(this.labelPrompt);
			resources.ApplyResources(this.panelCenter, "panelCenter");
			// 
			// labelTopDescription
			// 
			resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
			// 
			// labelPrompt
			// 
			resources.ApplyResources(this.labelPrompt, "labelPrompt");
			this.labelPrompt.Name = "labelPrompt";
			// 
			// textBoxSettings
			// 
			resources.ApplyResources(this.textBoxSettings, "textBoxSettings");
			this.textBoxSettings.BackColor = System.Drawing.Color.White;
			this.textBoxSettings.Name = "textBoxSettings";
			this.textBoxSettings.ReadOnly = true;
			// 
			// ConfirmDiscoveryControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "ConfirmDiscoveryControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ConfirmDiscoveryDlg_Shown);
			this.panelCenter.ResumeLayout(false);
			this.panelCenter.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
