namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Printer
{
	partial class EmulationPanel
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
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmulationPanel));
			this.panelEmulation = new System.Windows.Forms.Panel();
			this.cmbEmulationValue = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.labelEmulationType = new System.Windows.Forms.Label();
			this.panelEmulation.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEmulation
			// 
			this.panelEmulation.Controls.Add(this.cmbEmulationValue);
			this.panelEmulation.Controls.Add(this.labelEmulationType);
			resources.ApplyResources(this.panelEmulation, "panelEmulation");
			this.panelEmulation.Name = "panelEmulation";
			// 
			// cmbEmulationValue
			// 
			resources.ApplyResources(this.cmbEmulationValue, "cmbEmulationValue");
			this.cmbEmulationValue.DataSourceExt = null;
			this.cmbEmulationValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEmulationValue.FormattingEnabled = true;
			this.cmbEmulationValue.IsMultiSetStyle = false;
			this.cmbEmulationValue.Name = "cmbEmulationValue";
			this.cmbEmulationValue.SelectedIndexExt = -1;
			this.cmbEmulationValue.SelectedLSItem = null;
			this.cmbEmulationValue.SelectedLSString = null;
			// 
			// labelEmulationType
			// 
			resources.ApplyResources(this.labelEmulationType, "labelEmulationType");
			this.labelEmulationType.Name = "labelEmulationType";
			// 
			// EmulationPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panelEmulation);
			this.Name = "EmulationPanel";
			resources.ApplyResources(this, "$this");
			this.panelEmulation.ResumeLayout(false);
			this.panelEmulation.PerformLayout();
			this.ResumeLayout(false);
		}

        private System.Windows.Forms.Panel panelEmulation;
        private System.Windows.Forms.Label labelEmulationType;
        public Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbEmulationValue;
	}
}
