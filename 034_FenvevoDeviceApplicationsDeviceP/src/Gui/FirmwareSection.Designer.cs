using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    sealed partial class FirmwareSection : UserControl, Fenvevo.Core.Common.Gui.IPropertiesSection
    {    
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareSection));
            this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblEngineFirmware = new System.Windows.Forms.Label();
            this.lblScannerFirmware = new System.Windows.Forms.Label();
            this.lblEngineFirmware1 = new System.Windows.Forms.Label();
            this.lblPanelFirmware1 = new System.Windows.Forms.Label();
            this.lblFaxFirmwarePort2 = new System.Windows.Forms.Label();
            this.lblNicFirmware1 = new System.Windows.Forms.Label();
            this.lblScannerFirmware1 = new System.Windows.Forms.Label();
            this.lblFaxFirmware = new System.Windows.Forms.Label();
            this.lblNicFirmware = new System.Windows.Forms.Label();
            this.lblSystemFirmware = new System.Windows.Forms.Label();
            this.lblSystemFirmware1 = new System.Windows.Forms.Label();
            this.lblPanelFirmware = new System.Windows.Forms.Label();
            this.lblFaxFirmwarePort21 = new System.Windows.Forms.Label();
            this.lblFaxFirmware1 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.pnlContent);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelCollapsing += new System.EventHandler(this.cpnlSection_PanelCollapsing);
            this.cpnlSection.PanelExpanded += new System.EventHandler(this.cpnlSection_PanelExpanded);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblBottom);
            this.pnlContent.Controls.Add(this.lblEngineFirmware);
            this.pnlContent.Controls.Add(this.lblScannerFirmware);
            this.pnlContent.Controls.Add(this.lblEngineFirmware1);
            this.pnlContent.Controls.Add(this.lblPanelFirmware1);
            this.pnlContent.Controls.Add(this.lblFaxFirmwarePort2);
            this.pnlContent.Controls.Add(this.lblNicFirmware1);
            this.pnlContent.Controls.Add(this.lblScannerFirmware1);
            this.pnlContent.Controls.Add(this.lblFaxFirmware);
            this.pnlContent.Controls.Add(this.lblNicFirmware);
            this.pnlContent.Controls.Add(this.lblSystemFirmware);
            this.pnlContent.Controls.Add(this.lblSystemFirmware1);
            this.pnlContent.Controls.Add(this.lblPanelFirmware);
            this.pnlContent.Controls.Add(this.lblFaxFirmwarePort21);
            this.pnlContent.Controls.Add(this.lblFaxFirmware1);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblBottom
            // 
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // lblEngineFirmware
            // 
            resources.ApplyResources(this.lblEngineFirmware, "lblEngineFirmware");
            this.lblEngineFirmware.Name = "lblEngineFirmware";
            // 
            // lblScannerFirmware
            // 
            resources.ApplyResources(this.lblScannerFirmware, "lblScannerFirmware");
            this.lblScannerFirmware.Name = "lblScannerFirmware";
            // 
            // lblEngineFirmware1
            // 
            resources.ApplyResources(this.lblEngineFirmware1, "lblEngineFirmware1");
            this.lblEngineFirmware1.Name = "lblEngineFirmware1";
            // 
            // lblPanelFirmware1
            // 
            resources.ApplyResources(this.lblPanelFirmware1, "lblPanelFirmware1");
            this.lblPanelFirmware1.Name = "lblPanelFirmware1";
            // 
            // lblFaxFirmwarePort2
            // 
            resources.ApplyResources(this.lblFaxFirmwarePort2, "lblFaxFirmwarePort2");
            this.lblFaxFirmwarePort2.Name = "lblFaxFirmwarePort2";
            // 
            // lblNicFirmware1
            // 
            resources.ApplyResources(this.lblNicFirmware1, "lblNicFirmware1");
            this.lblNicFirmware1.Name = "lblNicFirmware1";
            // 
            // lblScannerFirmware1
            // 
            resources.ApplyResources(this.lblScannerFirmware1, "lblScannerFirmware1");
            this.lblScannerFirmware1.Name = "lblScannerFirmware1";
            // 
            // lblFaxFirmware
            // 
            resources.ApplyResources(this.lblFaxFirmware, "lblFaxFirmware");
            this.lblFaxFirmware.Name = "lblFaxFirmware";
            // 
            // lblNicFirmware
            // 
            resources.ApplyResources(this.lblNicFirmware, "lblNicFirmware");
            this.lblNicFirmware.Name = "lblNicFirmware";
            // 
            // lblSystemFirmware
            // 
            resources.ApplyResources(this.lblSystemFirmware, "lblSystemFirmware");
            this.lblSystemFirmware.Name = "lblSystemFirmware";
            // 
            // lblSystemFirmware1
            // 
            resources.ApplyResources(this.lblSystemFirmware1, "lblSystemFirmware1");
            this.lblSystemFirmware1.Name = "lblSystemFirmware1";
            // 
            // lblPanelFirmware
            // 
            resources.ApplyResources(this.lblPanelFirmware, "lblPanelFirmware");
            this.lblPanelFirmware.Name = "lblPanelFirmware";
            // 
            // lblFaxFirmwarePort21
            // 
            resources.ApplyResources(this.lblFaxFirmwarePort21, "lblFaxFirmwarePort21");
            this.lblFaxFirmwarePort21.Name = "lblFaxFirmwarePort21";
            // 
            // lblFaxFirmware1
            // 
            resources.ApplyResources(this.lblFaxFirmware1, "lblFaxFirmware1");
            this.lblFaxFirmware1.Name = "lblFaxFirmware1";
            // 
            // FirmwareSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "FirmwareSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.Common.Gui.CollapsiblePanel cpnlSection;
        private Label lblEngineFirmware;
        private Label lblSystemFirmware1;
        private Label lblSystemFirmware;
        private Label lblEngineFirmware1;
        private Label lblFaxFirmware1;
        private Label lblScannerFirmware1;
        private Label lblScannerFirmware;
        private Label lblFaxFirmware;
        private Label lblNicFirmware1;
        private Label lblPanelFirmware1;
        private Label lblPanelFirmware;
        private Label lblNicFirmware;
        private Label lblBottom;
        private Label lblFaxFirmwarePort21;
        private Label lblFaxFirmwarePort2;
        private Panel pnlContent;

    }

}
