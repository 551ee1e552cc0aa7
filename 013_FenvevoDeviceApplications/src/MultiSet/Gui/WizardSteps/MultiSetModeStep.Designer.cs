namespace Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps
{
	partial class MultiSetModeStep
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSetModeStep));
			this.pnlModes = new System.Windows.Forms.Panel();
			this.pnlScreen = new System.Windows.Forms.Panel();
			this.rbQuickMode = new System.Windows.Forms.RadioButton();
			this.rbCustomMode = new System.Windows.Forms.RadioButton();
			this.labelQuickModeDescription = new System.Windows.Forms.Label();
			this.labelCustomModeDescription = new System.Windows.Forms.Label();
			this.pnlModes.SuspendLayout();
			this.pnlScreen.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlModes
			// 
			resources.ApplyResources(this.pnlModes, "pnlModes");
			this.pnlModes.Controls.Add(this.pnlScreen);
			this.pnlModes.Name = "pnlModes";
			// 
			// pnlScreen
			// 
			resources.ApplyResources(this.pnlScreen, "pnlScreen");
			this.pnlScreen.BackColor = System.Drawing.Color.White;
			this.pnlScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScreen.Controls.Add(this.labelCustomModeDescription);
			this.pnlScreen.Controls.Add(this.labelQuickModeDescription);
			this.pnlScreen.Controls.Add(this.rbQuickMode);
			this.pnlScreen.Controls.Add(this.rbCustomMode);
			this.pnlScreen.Name = "pnlScreen";
			// 
			// rbQuickMode
			// 
			resources.ApplyResources(this.rbQuickMode, "rbQuickMode");
			this.rbQuickMode.Checked = true;
			this.rbQuickMode.Name = "rbQuickMode";
			this.rbQuickMode.TabStop = true;
			this.rbQuickMode.UseVisualStyleBackColor = true;
			this.rbQuickMode.CheckedChanged += new System.EventHandler(this.rbMultiSetMode_CheckedChanged);
			// 
			// rbCustomMode
			// 
			resources.ApplyResources(this.rbCustomMode, "rbCustomMode");
			this.rbCustomMode.Name = "rbCustomMode";
			this.rbCustomMode.UseVisualStyleBackColor = true;
			this.rbCustomMode.CheckedChanged += new System.EventHandler(this.rbMultiSetMode_CheckedChanged);
			// 
			// labelQuickModeDescription
			// 
			resources.ApplyResources(this.labelQuickModeDescription, "labelQuickModeDescription");
			this.labelQuickModeDescription.Name = "labelQuickModeDescription";
			// 
			// labelCustomModeDescription
			// 
			resources.ApplyResources(this.labelCustomModeDescription, "labelCustomModeDescription");
			this.labelCustomModeDescription.Name = "labelCustomModeDescription";
			// 
			// MultiSetModeStep
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlModes);
			this.Name = "MultiSetModeStep";
			this.pnlModes.ResumeLayout(false);
			this.pnlScreen.ResumeLayout(false);
			this.pnlScreen.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Panel pnlModes;
		private System.Windows.Forms.Panel pnlScreen;
		private System.Windows.Forms.RadioButton rbCustomMode;
		private System.Windows.Forms.RadioButton rbQuickMode;
		private System.Windows.Forms.Label labelCustomModeDescription;
		private System.Windows.Forms.Label labelQuickModeDescription;
		#endregion
	}
}
