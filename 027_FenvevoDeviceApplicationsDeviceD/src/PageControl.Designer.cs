namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class PageControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageControl));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDuplex = new System.Windows.Forms.Panel();
            this.cmbDuplex = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblDuplex = new System.Windows.Forms.Label();
            this.pnlCopies = new System.Windows.Forms.Panel();
            this.numCopies = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblCopies = new System.Windows.Forms.Label();
            this.pnlOrientation = new System.Windows.Forms.Panel();
            this.cmbOrientation = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.panelReductionPrint = new System.Windows.Forms.Panel();
            this.comboBoxReductionPrint = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelReductionPrint = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDuplex.SuspendLayout();
            this.pnlCopies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCopies)).BeginInit();
            this.pnlOrientation.SuspendLayout();
            this.panelReductionPrint.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlDuplex);
            this.flowPanel.Controls.Add(this.pnlCopies);
            this.flowPanel.Controls.Add(this.pnlOrientation);
            this.flowPanel.Controls.Add(this.panelReductionPrint);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDuplex
            // 
            this.pnlDuplex.Controls.Add(this.cmbDuplex);
            this.pnlDuplex.Controls.Add(this.lblDuplex);
            resources.ApplyResources(this.pnlDuplex, "pnlDuplex");
            this.pnlDuplex.Name = "pnlDuplex";
            // 
            // cmbDuplex
            // 
            this.cmbDuplex.DataSourceExt = null;
            this.cmbDuplex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuplex.FormattingEnabled = true;
            this.cmbDuplex.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDuplex, "cmbDuplex");
            this.cmbDuplex.Name = "cmbDuplex";
            this.cmbDuplex.SelectedIndexExt = -1;
            // 
            // lblDuplex
            // 
            resources.ApplyResources(this.lblDuplex, "lblDuplex");
            this.lblDuplex.Name = "lblDuplex";
            // 
            // pnlCopies
            // 
            this.pnlCopies.Controls.Add(this.numCopies);
            this.pnlCopies.Controls.Add(this.lblCopies);
            resources.ApplyResources(this.pnlCopies, "pnlCopies");
            this.pnlCopies.Name = "pnlCopies";
            // 
            // numCopies
            // 
            this.numCopies.Format = null;
            resources.ApplyResources(this.numCopies, "numCopies");
            this.numCopies.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCopies.Name = "numCopies";
            this.numCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCopies
            // 
            resources.ApplyResources(this.lblCopies, "lblCopies");
            this.lblCopies.Name = "lblCopies";
            // 
            // pnlOrientation
            // 
            this.pnlOrientation.Controls.Add(this.cmbOrientation);
            this.pnlOrientation.Controls.Add(this.lblOrientation);
            resources.ApplyResources(this.pnlOrientation, "pnlOrientation");
            this.pnlOrientation.Name = "pnlOrientation";
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DataSourceExt = null;
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrientation.FormattingEnabled = true;
            this.cmbOrientation.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbOrientation, "cmbOrientation");
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.SelectedIndexExt = -1;
            // 
            // lblOrientation
            // 
            resources.ApplyResources(this.lblOrientation, "lblOrientation");
            this.lblOrientation.Name = "lblOrientation";
            // 
            // panelReductionPrint
            // 
            this.panelReductionPrint.Controls.Add(this.comboBoxReductionPrint);
            this.panelReductionPrint.Controls.Add(this.labelReductionPrint);
            resources.ApplyResources(this.panelReductionPrint, "panelReductionPrint");
            this.panelReductionPrint.Name = "panelReductionPrint";
            // 
            // comboBoxReductionPrint
            // 
            this.comboBoxReductionPrint.DataSourceExt = null;
            this.comboBoxReductionPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReductionPrint.FormattingEnabled = true;
            this.comboBoxReductionPrint.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxReductionPrint, "comboBoxReductionPrint");
            this.comboBoxReductionPrint.Name = "comboBoxReductionPrint";
            this.comboBoxReductionPrint.SelectedIndexExt = -1;
            // 
            // labelReductionPrint
            // 
            resources.ApplyResources(this.labelReductionPrint, "labelReductionPrint");
            this.labelReductionPrint.Name = "labelReductionPrint";
            // 
            // PageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "PageControl";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDuplex.ResumeLayout(false);
            this.pnlDuplex.PerformLayout();
            this.pnlCopies.ResumeLayout(false);
            this.pnlCopies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCopies)).EndInit();
            this.pnlOrientation.ResumeLayout(false);
            this.pnlOrientation.PerformLayout();
            this.panelReductionPrint.ResumeLayout(false);
            this.panelReductionPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlDuplex;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbDuplex;
        private System.Windows.Forms.Label lblDuplex;
        private System.Windows.Forms.Panel pnlCopies;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.Panel pnlOrientation;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbOrientation;
        private System.Windows.Forms.Label lblOrientation;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelReductionPrint;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxReductionPrint;
        private System.Windows.Forms.Label labelReductionPrint;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numCopies;

        #endregion

    }
}
