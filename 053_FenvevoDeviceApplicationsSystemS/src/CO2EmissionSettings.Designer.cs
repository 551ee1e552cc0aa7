namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class CO2EmissionSettings
    {
        /// <summary>
        /// Potrebná premenná dizajnéra.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvoľnenie všetkých používaných prostriedkov.
        /// </summary>
        /// <param name="disposing">Hodnota true, ak sa majú spravované prostriedky odstrániť; inak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocou Návrhára komponentov

        /// <summary>
        /// Metóda vyžadovaná pre podporu Návrhára - neupravovať
        /// obsah tejto metódy v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO2EmissionSettings));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSettingsLabel = new System.Windows.Forms.Panel();
            this.lblSettings = new System.Windows.Forms.Label();
            this.pnlDisplayInformation = new System.Windows.Forms.Panel();
            this.cmbDisplayInformation = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblDisplayInformation = new System.Windows.Forms.Label();
            this.pnlCumulativeUnit = new System.Windows.Forms.Panel();
            this.cmbCumulativeUnit = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblCumulativeUnit = new System.Windows.Forms.Label();
            this.pnlCO2EmissionFactor = new System.Windows.Forms.Panel();
            this.numCO2EmissionFactor = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblCO2EmissionFactor = new System.Windows.Forms.Label();
            this.pnlSendCSV = new System.Windows.Forms.Panel();
            this.lblSendCSV = new System.Windows.Forms.Label();
            this.pnlAutoSending = new System.Windows.Forms.Panel();
            this.cboAutoSending = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblAutoSending = new System.Windows.Forms.Label();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubjet = new System.Windows.Forms.Label();
            this.pnlRunImmediately = new System.Windows.Forms.Panel();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblRunImmediately = new System.Windows.Forms.Label();
            this.pnlDataResetHeadr = new System.Windows.Forms.Panel();
            this.lblDataResetHeader = new System.Windows.Forms.Label();
            this.pnlDataResetButton = new System.Windows.Forms.Panel();
            this.btnDataReset = new System.Windows.Forms.Button();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSettingsLabel.SuspendLayout();
            this.pnlDisplayInformation.SuspendLayout();
            this.pnlCumulativeUnit.SuspendLayout();
            this.pnlCO2EmissionFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCO2EmissionFactor)).BeginInit();
            this.pnlSendCSV.SuspendLayout();
            this.pnlAutoSending.SuspendLayout();
            this.pnlDestination.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlRunImmediately.SuspendLayout();
            this.pnlDataResetHeadr.SuspendLayout();
            this.pnlDataResetButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlSettingsLabel);
            this.flowPanel.Controls.Add(this.pnlDisplayInformation);
            this.flowPanel.Controls.Add(this.pnlCumulativeUnit);
            this.flowPanel.Controls.Add(this.pnlCO2EmissionFactor);
            this.flowPanel.Controls.Add(this.pnlSendCSV);
            this.flowPanel.Controls.Add(this.pnlAutoSending);
            this.flowPanel.Controls.Add(this.pnlDestination);
            this.flowPanel.Controls.Add(this.pnlSubject);
            this.flowPanel.Controls.Add(this.pnlRunImmediately);
            this.flowPanel.Controls.Add(this.pnlDataResetHeadr);
            this.flowPanel.Controls.Add(this.pnlDataResetButton);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSettingsLabel
            // 
            this.pnlSettingsLabel.BackColor = System.Drawing.Color.Transparent;
            this.pnlSettingsLabel.Controls.Add(this.lblSettings);
            resources.ApplyResources(this.pnlSettingsLabel, "pnlSettingsLabel");
            this.pnlSettingsLabel.Name = "pnlSettingsLabel";
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // pnlDisplayInformation
            // 
            this.pnlDisplayInformation.BackColor = System.Drawing.Color.Transparent;
            this.pnlDisplayInformation.Controls.Add(this.cmbDisplayInformation);
            this.pnlDisplayInformation.Controls.Add(this.lblDisplayInformation);
            resources.ApplyResources(this.pnlDisplayInformation, "pnlDisplayInformation");
            this.pnlDisplayInformation.Name = "pnlDisplayInformation";
            // 
            // cmbDisplayInformation
            // 
            this.cmbDisplayInformation.DataSourceExt = null;
            this.cmbDisplayInformation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayInformation.FormattingEnabled = true;
            this.cmbDisplayInformation.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDisplayInformation, "cmbDisplayInformation");
            this.cmbDisplayInformation.Name = "cmbDisplayInformation";
            this.cmbDisplayInformation.SelectedIndexExt = -1;
            this.cmbDisplayInformation.SelectedLSItem = null;
            this.cmbDisplayInformation.SelectedLSString = null;
            // 
            // lblDisplayInformation
            // 
            resources.ApplyResources(this.lblDisplayInformation, "lblDisplayInformation");
            this.lblDisplayInformation.Name = "lblDisplayInformation";
            // 
            // pnlCumulativeUnit
            // 
            this.pnlCumulativeUnit.BackColor = System.Drawing.Color.Transparent;
            this.pnlCumulativeUnit.Controls.Add(this.cmbCumulativeUnit);
            this.pnlCumulativeUnit.Controls.Add(this.lblCumulativeUnit);
            resources.ApplyResources(this.pnlCumulativeUnit, "pnlCumulativeUnit");
            this.pnlCumulativeUnit.Name = "pnlCumulativeUnit";
            // 
            // cmbCumulativeUnit
            // 
            this.cmbCumulativeUnit.DataSourceExt = null;
            this.cmbCumulativeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCumulativeUnit.FormattingEnabled = true;
            this.cmbCumulativeUnit.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbCumulativeUnit, "cmbCumulativeUnit");
            this.cmbCumulativeUnit.Name = "cmbCumulativeUnit";
            this.cmbCumulativeUnit.SelectedIndexExt = -1;
            this.cmbCumulativeUnit.SelectedLSItem = null;
            this.cmbCumulativeUnit.SelectedLSString = null;
            // 
            // lblCumulativeUnit
            // 
            resources.ApplyResources(this.lblCumulativeUnit, "lblCumulativeUnit");
            this.lblCumulativeUnit.Name = "lblCumulativeUnit";
            // 
            // pnlCO2EmissionFactor
            // 
            this.pnlCO2EmissionFactor.BackColor = System.Drawing.Color.Transparent;
            this.pnlCO2EmissionFactor.Controls.Add(this.numCO2EmissionFactor);
            this.pnlCO2EmissionFactor.Controls.Add(this.lblCO2EmissionFactor);
            resources.ApplyResources(this.pnlCO2EmissionFactor, "pnlCO2EmissionFactor");
            this.pnlCO2EmissionFactor.Name = "pnlCO2EmissionFactor";
            // 
            // numCO2EmissionFactor
            // 
            this.numCO2EmissionFactor.Format = null;
            resources.ApplyResources(this.numCO2EmissionFactor, "numCO2EmissionFactor");
            this.numCO2EmissionFactor.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numCO2EmissionFactor.Name = "numCO2EmissionFactor";
            // 
            // lblCO2EmissionFactor
            // 
            resources.ApplyResources(this.lblCO2EmissionFactor, "lblCO2EmissionFactor");
            this.lblCO2EmissionFactor.Name = "lblCO2EmissionFactor";
            // 
            // pnlSendCSV
            // 
            this.pnlSendCSV.BackColor = System.Drawing.Color.Transparent;
            this.pnlSendCSV.Controls.Add(this.lblSendCSV);
            resources.ApplyResources(this.pnlSendCSV, "pnlSendCSV");
            this.pnlSendCSV.Name = "pnlSendCSV";
            // 
            // lblSendCSV
            // 
            resources.ApplyResources(this.lblSendCSV, "lblSendCSV");
            this.lblSendCSV.Name = "lblSendCSV";
            // 
            // pnlAutoSending
            // 
            this.pnlAutoSending.BackColor = System.Drawing.Color.Transparent;
            this.pnlAutoSending.Controls.Add(this.cboAutoSending);
            this.pnlAutoSending.Controls.Add(this.lblAutoSending);
            resources.ApplyResources(this.pnlAutoSending, "pnlAutoSending");
            this.pnlAutoSending.Name = "pnlAutoSending";
            // 
            // cboAutoSending
            // 
            this.cboAutoSending.DataSourceExt = null;
            this.cboAutoSending.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoSending.FormattingEnabled = true;
            this.cboAutoSending.IsMultiSetStyle = false;
            resources.ApplyResources(this.cboAutoSending, "cboAutoSending");
            this.cboAutoSending.Name = "cboAutoSending";
            this.cboAutoSending.SelectedIndexExt = -1;
            this.cboAutoSending.SelectedLSItem = null;
            this.cboAutoSending.SelectedLSString = null;
            // 
            // lblAutoSending
            // 
            resources.ApplyResources(this.lblAutoSending, "lblAutoSending");
            this.lblAutoSending.Name = "lblAutoSending";
            // 
            // pnlDestination
            // 
            this.pnlDestination.BackColor = System.Drawing.Color.Transparent;
            this.pnlDestination.Controls.Add(this.txtDestination);
            this.pnlDestination.Controls.Add(this.lblDestination);
            resources.ApplyResources(this.pnlDestination, "pnlDestination");
            this.pnlDestination.Name = "pnlDestination";
            // 
            // txtDestination
            // 
            resources.ApplyResources(this.txtDestination, "txtDestination");
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.TextChanged += new System.EventHandler(this.txtDestination_TextChanged);
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // pnlSubject
            // 
            this.pnlSubject.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubject.Controls.Add(this.txtSubject);
            this.pnlSubject.Controls.Add(this.lblSubjet);
            resources.ApplyResources(this.pnlSubject, "pnlSubject");
            this.pnlSubject.Name = "pnlSubject";
            // 
            // txtSubject
            // 
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // lblSubjet
            // 
            resources.ApplyResources(this.lblSubjet, "lblSubjet");
            this.lblSubjet.Name = "lblSubjet";
            // 
            // pnlRunImmediately
            // 
            this.pnlRunImmediately.BackColor = System.Drawing.Color.Transparent;
            this.pnlRunImmediately.Controls.Add(this.btnSend);
            this.pnlRunImmediately.Controls.Add(this.lblRunImmediately);
            resources.ApplyResources(this.pnlRunImmediately, "pnlRunImmediately");
            this.pnlRunImmediately.Name = "pnlRunImmediately";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblRunImmediately
            // 
            resources.ApplyResources(this.lblRunImmediately, "lblRunImmediately");
            this.lblRunImmediately.Name = "lblRunImmediately";
            // 
            // pnlDataResetHeadr
            // 
            this.pnlDataResetHeadr.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataResetHeadr.Controls.Add(this.lblDataResetHeader);
            resources.ApplyResources(this.pnlDataResetHeadr, "pnlDataResetHeadr");
            this.pnlDataResetHeadr.Name = "pnlDataResetHeadr";
            // 
            // lblDataResetHeader
            // 
            resources.ApplyResources(this.lblDataResetHeader, "lblDataResetHeader");
            this.lblDataResetHeader.Name = "lblDataResetHeader";
            // 
            // pnlDataResetButton
            // 
            this.pnlDataResetButton.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataResetButton.Controls.Add(this.btnDataReset);
            resources.ApplyResources(this.pnlDataResetButton, "pnlDataResetButton");
            this.pnlDataResetButton.Name = "pnlDataResetButton";
            // 
            // btnDataReset
            // 
            resources.ApplyResources(this.btnDataReset, "btnDataReset");
            this.btnDataReset.Name = "btnDataReset";
            this.btnDataReset.UseVisualStyleBackColor = true;
            this.btnDataReset.Click += new System.EventHandler(this.btnDataReset_Click);
            // 
            // CO2EmissionSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CO2EmissionSettings";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSettingsLabel.ResumeLayout(false);
            this.pnlSettingsLabel.PerformLayout();
            this.pnlDisplayInformation.ResumeLayout(false);
            this.pnlDisplayInformation.PerformLayout();
            this.pnlCumulativeUnit.ResumeLayout(false);
            this.pnlCumulativeUnit.PerformLayout();
            this.pnlCO2EmissionFactor.ResumeLayout(false);
            this.pnlCO2EmissionFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCO2EmissionFactor)).EndInit();
            this.pnlSendCSV.ResumeLayout(false);
            this.pnlSendCSV.PerformLayout();
            this.pnlAutoSending.ResumeLayout(false);
            this.pnlAutoSending.PerformLayout();
            this.pnlDestination.ResumeLayout(false);
            this.pnlDestination.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlRunImmediately.ResumeLayout(false);
            this.pnlRunImmediately.PerformLayout();
            this.pnlDataResetHeadr.ResumeLayout(false);
            this.pnlDataResetHeadr.PerformLayout();
            this.pnlDataResetButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlDisplayInformation;
        private System.Windows.Forms.Label lblDisplayInformation;
        private System.Windows.Forms.Panel pnlCumulativeUnit;
        private System.Windows.Forms.Label lblCumulativeUnit;
        private System.Windows.Forms.Panel pnlCO2EmissionFactor;
        private System.Windows.Forms.Label lblCO2EmissionFactor;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbDisplayInformation;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbCumulativeUnit;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numCO2EmissionFactor;
        private System.Windows.Forms.Panel pnlSettingsLabel;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Panel pnlSendCSV;
        private System.Windows.Forms.Label lblSendCSV;
        private System.Windows.Forms.Panel pnlAutoSending;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cboAutoSending;
        private System.Windows.Forms.Label lblAutoSending;
        private System.Windows.Forms.Panel pnlDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Label lblSubjet;
        private System.Windows.Forms.Panel pnlRunImmediately;
        private System.Windows.Forms.Label lblRunImmediately;
        private System.Windows.Forms.Panel pnlDataResetHeadr;
        private System.Windows.Forms.Label lblDataResetHeader;
        private System.Windows.Forms.Panel pnlDataResetButton;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnDataReset;
    }
}
