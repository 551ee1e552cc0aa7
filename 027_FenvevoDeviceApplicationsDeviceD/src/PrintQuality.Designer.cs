namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class PrintQuality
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintQuality));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlEcoPrint = new System.Windows.Forms.Panel();
            this.cmbEcoPrint = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblEcoPrint = new System.Windows.Forms.Label();
            this.pnlEcoPrintLevel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trackEcoPrintLevel = new System.Windows.Forms.TrackBar();
            this.lblEcoPrintLevel = new System.Windows.Forms.Label();
            this.pnlResolution = new System.Windows.Forms.Panel();
            this.cmbResolution = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblResolution = new System.Windows.Forms.Label();
            this.panelTone = new System.Windows.Forms.Panel();
            this.comboBoxTone = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelTone = new System.Windows.Forms.Label();
            this.pnlKir = new System.Windows.Forms.Panel();
            this.cmbKir = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblKir = new System.Windows.Forms.Label();
            this.panelGlossMode = new System.Windows.Forms.Panel();
            this.comboBoxGlossMode = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelGlossMode = new System.Windows.Forms.Label();
            this.panelColorMode = new System.Windows.Forms.Panel();
            this.comboBox1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelColorMode = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlEcoPrint.SuspendLayout();
            this.pnlEcoPrintLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackEcoPrintLevel)).BeginInit();
            this.pnlResolution.SuspendLayout();
            this.panelTone.SuspendLayout();
            this.pnlKir.SuspendLayout();
            this.panelGlossMode.SuspendLayout();
            this.panelColorMode.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlEcoPrint);
            this.flowPanel.Controls.Add(this.pnlEcoPrintLevel);
            this.flowPanel.Controls.Add(this.pnlResolution);
            this.flowPanel.Controls.Add(this.panelTone);
            this.flowPanel.Controls.Add(this.pnlKir);
            this.flowPanel.Controls.Add(this.panelGlossMode);
            this.flowPanel.Controls.Add(this.panelColorMode);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlEcoPrint
            // 
            this.pnlEcoPrint.Controls.Add(this.cmbEcoPrint);
            this.pnlEcoPrint.Controls.Add(this.lblEcoPrint);
            resources.ApplyResources(this.pnlEcoPrint, "pnlEcoPrint");
            this.pnlEcoPrint.Name = "pnlEcoPrint";
            // 
            // cmbEcoPrint
            // 
            this.cmbEcoPrint.DataSourceExt = null;
            this.cmbEcoPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEcoPrint.FormattingEnabled = true;
            this.cmbEcoPrint.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbEcoPrint, "cmbEcoPrint");
            this.cmbEcoPrint.Name = "cmbEcoPrint";
            this.cmbEcoPrint.SelectedIndexExt = -1;
            this.cmbEcoPrint.SelectedLSItem = null;
            this.cmbEcoPrint.SelectedLSString = null;
            this.cmbEcoPrint.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEcoPrintSelectedIndexChanged);
            // 
            // lblEcoPrint
            // 
            resources.ApplyResources(this.lblEcoPrint, "lblEcoPrint");
            this.lblEcoPrint.Name = "lblEcoPrint";
            // 
            // pnlEcoPrintLevel
            // 
            this.pnlEcoPrintLevel.Controls.Add(this.label1);
            this.pnlEcoPrintLevel.Controls.Add(this.label10);
            this.pnlEcoPrintLevel.Controls.Add(this.trackEcoPrintLevel);
            this.pnlEcoPrintLevel.Controls.Add(this.lblEcoPrintLevel);
            resources.ApplyResources(this.pnlEcoPrintLevel, "pnlEcoPrintLevel");
            this.pnlEcoPrintLevel.Name = "pnlEcoPrintLevel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // trackEcoPrintLevel
            // 
            resources.ApplyResources(this.trackEcoPrintLevel, "trackEcoPrintLevel");
            this.trackEcoPrintLevel.LargeChange = 1;
            this.trackEcoPrintLevel.Maximum = 5;
            this.trackEcoPrintLevel.Minimum = 1;
            this.trackEcoPrintLevel.Name = "trackEcoPrintLevel";
            this.trackEcoPrintLevel.Value = 3;
            // 
            // lblEcoPrintLevel
            // 
            resources.ApplyResources(this.lblEcoPrintLevel, "lblEcoPrintLevel");
            this.lblEcoPrintLevel.Name = "lblEcoPrintLevel";
            // 
            // pnlResolution
            // 
            this.pnlResolution.Controls.Add(this.cmbResolution);
            this.pnlResolution.Controls.Add(this.lblResolution);
            resources.ApplyResources(this.pnlResolution, "pnlResolution");
            this.pnlResolution.Name = "pnlResolution";
            // 
            // cmbResolution
            // 
            this.cmbResolution.DataSourceExt = null;
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbResolution, "cmbResolution");
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.SelectedIndexExt = -1;
            this.cmbResolution.SelectedLSItem = null;
            this.cmbResolution.SelectedLSString = null;
            // 
            // lblResolution
            // 
            resources.ApplyResources(this.lblResolution, "lblResolution");
            this.lblResolution.Name = "lblResolution";
            // 
            // panelTone
            // 
            this.panelTone.Controls.Add(this.comboBoxTone);
            this.panelTone.Controls.Add(this.labelTone);
            resources.ApplyResources(this.panelTone, "panelTone");
            this.panelTone.Name = "panelTone";
            // 
            // comboBoxTone
            // 
            this.comboBoxTone.DataSourceExt = null;
            this.comboBoxTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTone.FormattingEnabled = true;
            this.comboBoxTone.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxTone, "comboBoxTone");
            this.comboBoxTone.Name = "comboBoxTone";
            this.comboBoxTone.SelectedIndexExt = -1;
            this.comboBoxTone.SelectedLSItem = null;
            this.comboBoxTone.SelectedLSString = null;
            // 
            // labelTone
            // 
            resources.ApplyResources(this.labelTone, "labelTone");
            this.labelTone.Name = "labelTone";
            // 
            // pnlKir
            // 
            this.pnlKir.Controls.Add(this.cmbKir);
            this.pnlKir.Controls.Add(this.lblKir);
            resources.ApplyResources(this.pnlKir, "pnlKir");
            this.pnlKir.Name = "pnlKir";
            // 
            // cmbKir
            // 
            this.cmbKir.DataSourceExt = null;
            this.cmbKir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKir.FormattingEnabled = true;
            this.cmbKir.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbKir, "cmbKir");
            this.cmbKir.Name = "cmbKir";
            this.cmbKir.SelectedIndexExt = -1;
            this.cmbKir.SelectedLSItem = null;
            this.cmbKir.SelectedLSString = null;
            // 
            // lblKir
            // 
            resources.ApplyResources(this.lblKir, "lblKir");
            this.lblKir.Name = "lblKir";
            // 
            // panelGlossMode
            // 
            this.panelGlossMode.Controls.Add(this.comboBoxGlossMode);
            this.panelGlossMode.Controls.Add(this.labelGlossMode);
            resources.ApplyResources(this.panelGlossMode, "panelGlossMode");
            this.panelGlossMode.Name = "panelGlossMode";
            // 
            // comboBoxGlossMode
            // 
            this.comboBoxGlossMode.DataSourceExt = null;
            this.comboBoxGlossMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGlossMode.FormattingEnabled = true;
            this.comboBoxGlossMode.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxGlossMode, "comboBoxGlossMode");
            this.comboBoxGlossMode.Name = "comboBoxGlossMode";
            this.comboBoxGlossMode.SelectedIndexExt = -1;
            this.comboBoxGlossMode.SelectedLSItem = null;
            this.comboBoxGlossMode.SelectedLSString = null;
            // 
            // labelGlossMode
            // 
            resources.ApplyResources(this.labelGlossMode, "labelGlossMode");
            this.labelGlossMode.Name = "labelGlossMode";
            // 
            // panelColorMode
            // 
            this.panelColorMode.Controls.Add(this.comboBox1);
            this.panelColorMode.Controls.Add(this.labelColorMode);
            resources.ApplyResources(this.panelColorMode, "panelColorMode");
            this.panelColorMode.Name = "panelColorMode";
            // 
            // comboBox1
            // 
            this.comboBox1.DataSourceExt = null;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexExt = -1;
            this.comboBox1.SelectedLSItem = null;
            this.comboBox1.SelectedLSString = null;
            // 
            // labelColorMode
            // 
            resources.ApplyResources(this.labelColorMode, "labelColorMode");
            this.labelColorMode.Name = "labelColorMode";
            // 
            // PrintQuality
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "PrintQuality";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlEcoPrint.ResumeLayout(false);
            this.pnlEcoPrint.PerformLayout();
            this.pnlEcoPrintLevel.ResumeLayout(false);
            this.pnlEcoPrintLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackEcoPrintLevel)).EndInit();
            this.pnlResolution.ResumeLayout(false);
            this.pnlResolution.PerformLayout();
            this.panelTone.ResumeLayout(false);
            this.panelTone.PerformLayout();
            this.pnlKir.ResumeLayout(false);
            this.pnlKir.PerformLayout();
            this.panelGlossMode.ResumeLayout(false);
            this.panelGlossMode.PerformLayout();
            this.panelColorMode.ResumeLayout(false);
            this.panelColorMode.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlEcoPrint;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbEcoPrint;
        private System.Windows.Forms.Label lblEcoPrint;
        private System.Windows.Forms.Panel pnlResolution;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbResolution;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Panel panelTone;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxTone;
        private System.Windows.Forms.Label labelTone;
        private System.Windows.Forms.Panel pnlKir;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbKir;
        private System.Windows.Forms.Label lblKir;
        private System.Windows.Forms.Panel panelGlossMode;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxGlossMode;
        private System.Windows.Forms.Label labelGlossMode;
        private System.Windows.Forms.Panel panelColorMode;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBox1;
        private System.Windows.Forms.Label labelColorMode;
        private System.Windows.Forms.Panel pnlEcoPrintLevel;
        private System.Windows.Forms.Label lblEcoPrintLevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar trackEcoPrintLevel;
        private System.Windows.Forms.Label label1;
    }
}
