using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class RESTSection
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RESTSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlREST = new System.Windows.Forms.Panel();
            this.radioRESTOff = new System.Windows.Forms.RadioButton();
            this.radioRESTOn = new System.Windows.Forms.RadioButton();
            this.lblREST = new System.Windows.Forms.Label();
            this.pnlRESTPort = new System.Windows.Forms.Panel();
            this.numPortREST = new System.Windows.Forms.NumericUpDown();
            this.lblRESTPort = new System.Windows.Forms.Label();
            this.pnlREST_ssl = new System.Windows.Forms.Panel();
            this.radioREST_sslOff = new System.Windows.Forms.RadioButton();
            this.radioREST_sslOn = new System.Windows.Forms.RadioButton();
            this.lblESCL_ssl = new System.Windows.Forms.Label();
            this.pnlRESTPort_ssl = new System.Windows.Forms.Panel();
            this.numPortRESTssl = new System.Windows.Forms.NumericUpDown();
            this.lblRESTPORT_ssl = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlREST.SuspendLayout();
            this.pnlRESTPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortREST)).BeginInit();
            this.pnlREST_ssl.SuspendLayout();
            this.pnlRESTPort_ssl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortRESTssl)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlREST);
            this.flowPanel.Controls.Add(this.pnlRESTPort);
            this.flowPanel.Controls.Add(this.pnlREST_ssl);
            this.flowPanel.Controls.Add(this.pnlRESTPort_ssl);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlREST
            // 
            this.pnlREST.Controls.Add(this.radioRESTOff);
            this.pnlREST.Controls.Add(this.radioRESTOn);
            this.pnlREST.Controls.Add(this.lblREST);
            resources.ApplyResources(this.pnlREST, "pnlREST");
            this.pnlREST.Name = "pnlREST";
            // 
            // radioRESTOff
            // 
            resources.ApplyResources(this.radioRESTOff, "radioRESTOff");
            this.radioRESTOff.Name = "radioRESTOff";
            this.radioRESTOff.Tag = "OFF";
            this.radioRESTOff.UseVisualStyleBackColor = true;
            // 
            // radioRESTOn
            // 
            resources.ApplyResources(this.radioRESTOn, "radioRESTOn");
            this.radioRESTOn.Name = "radioRESTOn";
            this.radioRESTOn.Tag = "ON";
            this.radioRESTOn.UseVisualStyleBackColor = true;
            // 
            // lblREST
            // 
            resources.ApplyResources(this.lblREST, "lblREST");
            this.lblREST.Name = "lblREST";
            // 
            // pnlRESTPort
            // 
            this.pnlRESTPort.Controls.Add(this.numPortREST);
            this.pnlRESTPort.Controls.Add(this.lblRESTPort);
            resources.ApplyResources(this.pnlRESTPort, "pnlRESTPort");
            this.pnlRESTPort.Name = "pnlRESTPort";
            // 
            // numPortREST
            // 
            resources.ApplyResources(this.numPortREST, "numPortREST");
            this.numPortREST.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numPortREST.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPortREST.Name = "numPortREST";
            this.numPortREST.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRESTPort
            // 
            resources.ApplyResources(this.lblRESTPort, "lblRESTPort");
            this.lblRESTPort.Name = "lblRESTPort";
            // 
            // pnlREST_ssl
            // 
            this.pnlREST_ssl.Controls.Add(this.radioREST_sslOff);
            this.pnlREST_ssl.Controls.Add(this.radioREST_sslOn);
            this.pnlREST_ssl.Controls.Add(this.lblESCL_ssl);
            resources.ApplyResources(this.pnlREST_ssl, "pnlREST_ssl");
            this.pnlREST_ssl.Name = "pnlREST_ssl";
            // 
            // radioREST_sslOff
            // 
            resources.ApplyResources(this.radioREST_sslOff, "radioREST_sslOff");
            this.radioREST_sslOff.Name = "radioREST_sslOff";
            this.radioREST_sslOff.Tag = "OFF";
            this.radioREST_sslOff.UseVisualStyleBackColor = true;
            // 
            // radioREST_sslOn
            // 
            resources.ApplyResources(this.radioREST_sslOn, "radioREST_sslOn");
            this.radioREST_sslOn.Name = "radioREST_sslOn";
            this.radioREST_sslOn.Tag = "ON";
            this.radioREST_sslOn.UseVisualStyleBackColor = true;
            // 
            // lblESCL_ssl
            // 
            resources.ApplyResources(this.lblESCL_ssl, "lblESCL_ssl");
            this.lblESCL_ssl.Name = "lblESCL_ssl";
            // 
            // pnlRESTPort_ssl
            // 
            this.pnlRESTPort_ssl.Controls.Add(this.numPortRESTssl);
            this.pnlRESTPort_ssl.Controls.Add(this.lblRESTPORT_ssl);
            resources.ApplyResources(this.pnlRESTPort_ssl, "pnlRESTPort_ssl");
            this.pnlRESTPort_ssl.Name = "pnlRESTPort_ssl";
            // 
            // numPortRESTssl
            // 
            resources.ApplyResources(this.numPortRESTssl, "numPortRESTssl");
            this.numPortRESTssl.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numPortRESTssl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPortRESTssl.Name = "numPortRESTssl";
            this.numPortRESTssl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRESTPORT_ssl
            // 
            resources.ApplyResources(this.lblRESTPORT_ssl, "lblRESTPORT_ssl");
            this.lblRESTPORT_ssl.Name = "lblRESTPORT_ssl";
            // 
            // RESTSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "RESTSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlREST.ResumeLayout(false);
            this.pnlREST.PerformLayout();
            this.pnlRESTPort.ResumeLayout(false);
            this.pnlRESTPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortREST)).EndInit();
            this.pnlREST_ssl.ResumeLayout(false);
            this.pnlREST_ssl.PerformLayout();
            this.pnlRESTPort_ssl.ResumeLayout(false);
            this.pnlRESTPort_ssl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortRESTssl)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlREST;
        private RadioButton radioRESTOff;
        private RadioButton radioRESTOn;
        private Label lblREST;
        private Panel pnlRESTPort;
        private NumericUpDown numPortREST;
        private Label lblRESTPort;
        private Panel pnlREST_ssl;
        private RadioButton radioREST_sslOff;
        private RadioButton radioREST_sslOn;
        private Label lblESCL_ssl;
        private Panel pnlRESTPort_ssl;
        private NumericUpDown numPortRESTssl;
        private Label lblRESTPORT_ssl;
        }
    }
