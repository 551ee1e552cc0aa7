namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	partial class WelcomeControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonExpress;
		private System.Windows.Forms.Label labelCustom;
		private System.Windows.Forms.Label labelExpress;
		private System.Windows.Forms.Button buttonCustomMode;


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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeControl));
			this.buttonExpress = new System.Windows.Forms.Button();
			this.labelExpress = new System.Windows.Forms.Label();
			this.buttonCustomMode = new System.Windows.Forms.Button();
			this.labelCustom = new System.Windows.Forms.Label();
			this.panelCenter.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTopCaption
			// 
			resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.Add(this.labelCustom);
			this.panelCenter.Controls.Add(this.labelExpress);
			this.panelCenter.Controls.Add(this.buttonCustomMode);
			this.panelCenter.Controls.Add(this.buttonExpress);
			// 
			// labelTopDescription
			// 
			resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
			// 
			// buttonExpress
			// 
			resources.ApplyResources(this.buttonExpress, "buttonExpress");
			this.buttonExpress.Name = "buttonExpress";
			this.buttonExpress.UseVisualStyleBackColor = true;
			this.buttonExpress.Click += new System.EventHandler(this.buttonExpress_Click);
			// 
			// labelExpress
			// 
			resources.ApplyResources(this.labelExpress, "labelExpress");
			this.labelExpress.Name = "labelExpress";
			// 
			// buttonCustomMode
			// 
			resources.ApplyResources(this.buttonCustomMode, "buttonCustomMode");
			this.buttonCustomMode.Name = "buttonCustomMode";
			this.buttonCustomMode.UseVisualStyleBackColor = true;
			this.buttonCustomMode.Click += new System.EventHandler(this.buttonCustomMode_Click);
			// 
			// labelCustom
			// 
			resources.ApplyResources(this.labelCustom, "labelCustom");
			this.labelCustom.Name = "labelCustom";
			// 
			// WelcomeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "WelcomeControl";
			this.panelCenter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
