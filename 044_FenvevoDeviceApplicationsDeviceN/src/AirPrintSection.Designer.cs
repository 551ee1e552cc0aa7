namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class AirPrintSection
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirPrintSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAirPrintEnabled = new System.Windows.Forms.Panel();
            this.radioAirPrintOff = new System.Windows.Forms.RadioButton();
            this.radioAirPrintOn = new System.Windows.Forms.RadioButton();
            this.lblAirPrint = new System.Windows.Forms.Label();
            this.pnlGeolocation = new System.Windows.Forms.Panel();
            this.radioGeolocationOff = new System.Windows.Forms.RadioButton();
            this.radioGeolocationOn = new System.Windows.Forms.RadioButton();
            this.labelGeolocation = new System.Windows.Forms.Label();
            this.pnlLatitude = new System.Windows.Forms.Panel();
            this.numLatitude = new System.Windows.Forms.NumericUpDown();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.pnlLongitude = new System.Windows.Forms.Panel();
            this.numLongitude = new System.Windows.Forms.NumericUpDown();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.pnlAltitude = new System.Windows.Forms.Panel();
            this.numAltitude = new System.Windows.Forms.NumericUpDown();
            this.lblAltitudel = new System.Windows.Forms.Label();
            this.lblLatitudeUnit = new System.Windows.Forms.Label();
            this.lblLongitudeUnit = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlAirPrintEnabled.SuspendLayout();
            this.pnlGeolocation.SuspendLayout();
            this.pnlLatitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            this.pnlLongitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            this.pnlAltitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlAirPrintEnabled);
            this.flowPanel.Controls.Add(this.pnlGeolocation);
            this.flowPanel.Controls.Add(this.pnlLatitude);
            this.flowPanel.Controls.Add(this.pnlLongitude);
            this.flowPanel.Controls.Add(this.pnlAltitude);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlAirPrintEnabled
            // 
            this.pnlAirPrintEnabled.Controls.Add(this.radioAirPrintOff);
            this.pnlAirPrintEnabled.Controls.Add(this.radioAirPrintOn);
            this.pnlAirPrintEnabled.Controls.Add(this.lblAirPrint);
            resources.ApplyResources(this.pnlAirPrintEnabled, "pnlAirPrintEnabled");
            this.pnlAirPrintEnabled.Name = "pnlAirPrintEnabled";
            // 
            // radioAirPrintOff
            // 
            resources.ApplyResources(this.radioAirPrintOff, "radioAirPrintOff");
            this.radioAirPrintOff.Name = "radioAirPrintOff";
            this.radioAirPrintOff.Tag = "Off";
            this.radioAirPrintOff.UseVisualStyleBackColor = true;
            // 
            // radioAirPrintOn
            // 
            resources.ApplyResources(this.radioAirPrintOn, "radioAirPrintOn");
            this.radioAirPrintOn.Name = "radioAirPrintOn";
            this.radioAirPrintOn.Tag = "On";
            this.radioAirPrintOn.UseVisualStyleBackColor = true;
            this.radioAirPrintOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.radioAirPrintOn_MouseUp);
            // 
            // lblAirPrint
            // 
            resources.ApplyResources(this.lblAirPrint, "lblAirPrint");
            this.lblAirPrint.Name = "lblAirPrint";
            // 
            // pnlGeolocation
            // 
            this.pnlGeolocation.Controls.Add(this.radioGeolocationOff);
            this.pnlGeolocation.Controls.Add(this.radioGeolocationOn);
            this.pnlGeolocation.Controls.Add(this.labelGeolocation);
            resources.ApplyResources(this.pnlGeolocation, "pnlGeolocation");
            this.pnlGeolocation.Name = "pnlGeolocation";
            // 
            // radioGeolocationOff
            // 
            resources.ApplyResources(this.radioGeolocationOff, "radioGeolocationOff");
            this.radioGeolocationOff.Name = "radioGeolocationOff";
            this.radioGeolocationOff.Tag = "Off";
            this.radioGeolocationOff.UseVisualStyleBackColor = true;
            this.radioGeolocationOff.CheckedChanged += new System.EventHandler(this.radioGeolocationOn_CheckedChanged);
            // 
            // radioGeolocationOn
            // 
            resources.ApplyResources(this.radioGeolocationOn, "radioGeolocationOn");
            this.radioGeolocationOn.Name = "radioGeolocationOn";
            this.radioGeolocationOn.Tag = "On";
            this.radioGeolocationOn.UseVisualStyleBackColor = true;
            this.radioGeolocationOn.CheckedChanged += new System.EventHandler(this.radioGeolocationOn_CheckedChanged);
            // 
            // labelGeolocation
            // 
            resources.ApplyResources(this.labelGeolocation, "labelGeolocation");
            this.labelGeolocation.Name = "labelGeolocation";
            // 
            // pnlLatitude
            // 
            this.pnlLatitude.Controls.Add(this.lblLatitudeUnit);
            this.pnlLatitude.Controls.Add(this.numLatitude);
            this.pnlLatitude.Controls.Add(this.lblLatitude);
            resources.ApplyResources(this.pnlLatitude, "pnlLatitude");
            this.pnlLatitude.Name = "pnlLatitude";
            // 
            // numLatitude
            // 
            this.numLatitude.DecimalPlaces = 6;
            this.numLatitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            resources.ApplyResources(this.numLatitude, "numLatitude");
            this.numLatitude.Maximum = new decimal(new int[] {
            90000000,
            0,
            0,
            393216});
            this.numLatitude.Minimum = new decimal(new int[] {
            90000000,
            0,
            0,
            -2147090432});
            this.numLatitude.Name = "numLatitude";
            this.numLatitude.ValueChanged += new System.EventHandler(this.radioGeolocationOn_CheckedChanged);
            // 
            // lblLatitude
            // 
            resources.ApplyResources(this.lblLatitude, "lblLatitude");
            this.lblLatitude.Name = "lblLatitude";
            // 
            // pnlLongitude
            // 
            this.pnlLongitude.Controls.Add(this.lblLongitudeUnit);
            this.pnlLongitude.Controls.Add(this.numLongitude);
            this.pnlLongitude.Controls.Add(this.lblLongitude);
            resources.ApplyResources(this.pnlLongitude, "pnlLongitude");
            this.pnlLongitude.Name = "pnlLongitude";
            // 
            // numLongitude
            // 
            this.numLongitude.DecimalPlaces = 6;
            this.numLongitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            resources.ApplyResources(this.numLongitude, "numLongitude");
            this.numLongitude.Maximum = new decimal(new int[] {
            180000000,
            0,
            0,
            393216});
            this.numLongitude.Minimum = new decimal(new int[] {
            180000000,
            0,
            0,
            -2147090432});
            this.numLongitude.Name = "numLongitude";
            this.numLongitude.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numLongitude.ValueChanged += new System.EventHandler(this.radioGeolocationOn_CheckedChanged);
            // 
            // lblLongitude
            // 
            resources.ApplyResources(this.lblLongitude, "lblLongitude");
            this.lblLongitude.Name = "lblLongitude";
            // 
            // pnlAltitude
            // 
            this.pnlAltitude.Controls.Add(this.lblAltitude);
            this.pnlAltitude.Controls.Add(this.numAltitude);
            this.pnlAltitude.Controls.Add(this.lblAltitudel);
            resources.ApplyResources(this.pnlAltitude, "pnlAltitude");
            this.pnlAltitude.Name = "pnlAltitude";
            // 
            // numAltitude
            // 
            resources.ApplyResources(this.numAltitude, "numAltitude");
            this.numAltitude.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.ValueChanged += new System.EventHandler(this.radioGeolocationOn_CheckedChanged);
            // 
            // lblAltitudel
            // 
            resources.ApplyResources(this.lblAltitudel, "lblAltitudel");
            this.lblAltitudel.Name = "lblAltitudel";
            // 
            // lblLatitudeUnit
            // 
            resources.ApplyResources(this.lblLatitudeUnit, "lblLatitudeUnit");
            this.lblLatitudeUnit.Name = "lblLatitudeUnit";
            // 
            // lblLongitudeUnit
            // 
            resources.ApplyResources(this.lblLongitudeUnit, "lblLongitudeUnit");
            this.lblLongitudeUnit.Name = "lblLongitudeUnit";
            // 
            // lblAltitude
            // 
            resources.ApplyResources(this.lblAltitude, "lblAltitude");
            this.lblAltitude.Name = "lblAltitude";
            // 
            // AirPrintSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "AirPrintSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlAirPrintEnabled.ResumeLayout(false);
            this.pnlAirPrintEnabled.PerformLayout();
            this.pnlGeolocation.ResumeLayout(false);
            this.pnlGeolocation.PerformLayout();
            this.pnlLatitude.ResumeLayout(false);
            this.pnlLatitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            this.pnlLongitude.ResumeLayout(false);
            this.pnlLongitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            this.pnlAltitude.ResumeLayout(false);
            this.pnlAltitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlAirPrintEnabled;
        private System.Windows.Forms.RadioButton radioAirPrintOff;
        private System.Windows.Forms.RadioButton radioAirPrintOn;
        private System.Windows.Forms.Label lblAirPrint;
        private System.Windows.Forms.Panel pnlGeolocation;
        private System.Windows.Forms.RadioButton radioGeolocationOff;
        private System.Windows.Forms.RadioButton radioGeolocationOn;
        private System.Windows.Forms.Label labelGeolocation;
        private System.Windows.Forms.Panel pnlLatitude;
        private System.Windows.Forms.NumericUpDown numLatitude;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Panel pnlLongitude;
        private System.Windows.Forms.NumericUpDown numLongitude;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.Panel pnlAltitude;
        private System.Windows.Forms.NumericUpDown numAltitude;
        private System.Windows.Forms.Label lblAltitudel;
        private System.Windows.Forms.Label lblLatitudeUnit;
        private System.Windows.Forms.Label lblLongitudeUnit;
        private System.Windows.Forms.Label lblAltitude;
    }
}
