namespace Fenvevo.Device.Applications.MultiSet.Gui
{
	partial class DestinationDeviceStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlDevices;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Panel pnlScreen;
		private System.Windows.Forms.Label lblNoDevice;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DestinationDeviceStep));
			this.pnlDevices = new System.Windows.Forms.Panel();
			this.pnlScreen = new System.Windows.Forms.Panel();
			this.lblNoDevice = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.pnlDevices.SuspendLayout();
			this.pnlScreen.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDevices
			// 
			resources.ApplyResources(this.pnlDevices, "pnlDevices");
			this.pnlDevices.Controls.Add(this.pnlScreen);
			this.pnlDevices.Name = "pnlDevices";
			// 
			// pnlScreen
			// 
			resources.ApplyResources(this.pnlScreen, "pnlScreen");
			this.pnlScreen.BackColor = System.Drawing.Color.White;
			this.pnlScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScreen.Controls.Add(this.lblNoDevice);
			this.pnlScreen.Name = "pnlScreen";
			this.pnlScreen.Click += new System.EventHandler(this.PanelScreenClick);
			// 
			// lblNoDevice
			// 
			resources.ApplyResources(this.lblNoDevice, "lblNoDevice");
			this.lblNoDevice.Name = "lblNoDevice";
			// 
			// saveFileDialog
			// 
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// DestinationDeviceStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlDevices);
			this.Name = "DestinationDeviceStep";
			resources.ApplyResources(this, "$this");
			this.pnlDevices.ResumeLayout(false);
			this.pnlScreen.ResumeLayout(false);
			this.pnlScreen.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
