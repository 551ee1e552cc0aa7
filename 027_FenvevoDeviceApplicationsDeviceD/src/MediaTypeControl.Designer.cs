namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	partial class MediaTypeControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaTypeControl));
			this.labelName = new System.Windows.Forms.Label();
			this.panelControls = new System.Windows.Forms.Panel();
			this.panelDuplex = new System.Windows.Forms.Panel();
			this.chbDuplex = new System.Windows.Forms.CheckBox();
			this.panelDensity = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.trackDensity = new System.Windows.Forms.TrackBar();
			this.panelTemperature = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackTemperature = new System.Windows.Forms.TrackBar();
			this.panelWeight = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.trackWeight = new System.Windows.Forms.TrackBar();
			this.panelControls.SuspendLayout();
			this.panelDuplex.SuspendLayout();
			this.panelDensity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackDensity)).BeginInit();
			this.panelTemperature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackTemperature)).BeginInit();
			this.panelWeight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackWeight)).BeginInit();
			this.SuspendLayout();
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// panelControls
			// 
			resources.ApplyResources(this.panelControls, "panelControls");
			this.panelControls.Controls.Add(this.panelDuplex);
			this.panelControls.Controls.Add(this.panelDensity);
			this.panelControls.Controls.Add(this.panelTemperature);
			this.panelControls.Controls.Add(this.panelWeight);
			this.panelControls.Name = "panelControls";
			// 
			// panelDuplex
			// 
			this.panelDuplex.Controls.Add(this.chbDuplex);
			resources.ApplyResources(this.panelDuplex, "panelDuplex");
			this.panelDuplex.Name = "panelDuplex";
			// 
			// chbDuplex
			// 
			resources.ApplyResources(this.chbDuplex, "chbDuplex");
			this.chbDuplex.Checked = true;
			this.chbDuplex.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chbDuplex.Name = "chbDuplex";
			this.chbDuplex.UseVisualStyleBackColor = true;
			this.chbDuplex.CheckedChanged += new System.EventHandler(this.rbnDuplexOn_CheckedChanged);
			// 
			// panelDensity
			// 
			this.panelDensity.Controls.Add(this.label7);
			this.panelDensity.Controls.Add(this.label3);
			this.panelDensity.Controls.Add(this.label4);
			this.panelDensity.Controls.Add(this.trackDensity);
			resources.ApplyResources(this.panelDensity, "panelDensity");
			this.panelDensity.Name = "panelDensity";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// trackDensity
			// 
			resources.ApplyResources(this.trackDensity, "trackDensity");
			this.trackDensity.LargeChange = 1;
			this.trackDensity.Maximum = 5;
			this.trackDensity.Minimum = 1;
			this.trackDensity.Name = "trackDensity";
			this.trackDensity.Value = 1;
			this.trackDensity.ValueChanged += new System.EventHandler(this.trackDensity_ValueChanged);
			// 
			// panelTemperature
			// 
			this.panelTemperature.Controls.Add(this.label6);
			this.panelTemperature.Controls.Add(this.label1);
			this.panelTemperature.Controls.Add(this.label2);
			this.panelTemperature.Controls.Add(this.trackTemperature);
			resources.ApplyResources(this.panelTemperature, "panelTemperature");
			this.panelTemperature.Name = "panelTemperature";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// trackTemperature
			// 
			resources.ApplyResources(this.trackTemperature, "trackTemperature");
			this.trackTemperature.LargeChange = 1;
			this.trackTemperature.Maximum = 4;
			this.trackTemperature.Minimum = 1;
			this.trackTemperature.Name = "trackTemperature";
			this.trackTemperature.Value = 1;
			this.trackTemperature.ValueChanged += new System.EventHandler(this.trackTemperature_ValueChanged);
			// 
			// panelWeight
			// 
			this.panelWeight.Controls.Add(this.label5);
			this.panelWeight.Controls.Add(this.label15);
			this.panelWeight.Controls.Add(this.label10);
			this.panelWeight.Controls.Add(this.trackWeight);
			resources.ApplyResources(this.panelWeight, "panelWeight");
			this.panelWeight.Name = "panelWeight";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// trackWeight
			// 
			resources.ApplyResources(this.trackWeight, "trackWeight");
			this.trackWeight.LargeChange = 1;
			this.trackWeight.Maximum = 17;
			this.trackWeight.Minimum = 10;
			this.trackWeight.Name = "trackWeight";
			this.trackWeight.Value = 10;
			this.trackWeight.ValueChanged += new System.EventHandler(this.trackWeight_ValueChanged);
			// 
			// MediaTypeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.panelControls);
			this.Name = "MediaTypeControl";
			this.panelControls.ResumeLayout(false);
			this.panelDuplex.ResumeLayout(false);
			this.panelDuplex.PerformLayout();
			this.panelDensity.ResumeLayout(false);
			this.panelDensity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackDensity)).EndInit();
			this.panelTemperature.ResumeLayout(false);
			this.panelTemperature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackTemperature)).EndInit();
			this.panelWeight.ResumeLayout(false);
			this.panelWeight.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackWeight)).EndInit();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Panel panelControls;
		private System.Windows.Forms.Panel panelDensity;
		private System.Windows.Forms.Panel panelTemperature;
		private System.Windows.Forms.Panel panelWeight;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar trackDensity;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackTemperature;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TrackBar trackWeight;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelDuplex;
		private System.Windows.Forms.CheckBox chbDuplex;
	}
}
