namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    partial class RestrictionsSection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestrictionsSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlName = new System.Windows.Forms.Panel();
            this.buttonProhibitAll = new System.Windows.Forms.Button();
            this.buttonPermitAll = new System.Windows.Forms.Button();
            this.restrictionControlPrintBW = new RestrictionControl();
            this.restrictionControlPrintFc = new RestrictionControl();
            this.restrictionControlCopyBW = new RestrictionControl();
            this.restrictionControlCopySc = new RestrictionControl();
            this.restrictionControlCopyFc = new RestrictionControl();
            this.restrictionControlSend = new RestrictionControl();
            this.restrictionControlFaxTX = new RestrictionControl();
            this.restrictionControlStoreInBox = new RestrictionControl();
            this.restrictionControlSoringInMem = new RestrictionControl();
            this.restrictionControlDuplex = new RestrictionComboBoxControl();
            this.restrictionComboBoxControl1 = new RestrictionComboBoxControl();
            this.restrictionControlEcoPrint = new RestrictionComboBoxControl();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlName.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlName);
            this.flowPanel.Controls.Add(this.restrictionControlPrintBW);
            this.flowPanel.Controls.Add(this.restrictionControlPrintFc);
            this.flowPanel.Controls.Add(this.restrictionControlCopyBW);
            this.flowPanel.Controls.Add(this.restrictionControlCopySc);
            this.flowPanel.Controls.Add(this.restrictionControlCopyFc);
            this.flowPanel.Controls.Add(this.restrictionControlSend);
            this.flowPanel.Controls.Add(this.restrictionControlFaxTX);
            this.flowPanel.Controls.Add(this.restrictionControlStoreInBox);
            this.flowPanel.Controls.Add(this.restrictionControlSoringInMem);
            this.flowPanel.Controls.Add(this.restrictionControlDuplex);
            this.flowPanel.Controls.Add(this.restrictionComboBoxControl1);
            this.flowPanel.Controls.Add(this.restrictionControlEcoPrint);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.buttonProhibitAll);
            this.pnlName.Controls.Add(this.buttonPermitAll);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // buttonProhibitAll
            // 
            this.buttonProhibitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonProhibitAll, "buttonProhibitAll");
            this.buttonProhibitAll.Name = "buttonProhibitAll";
            this.buttonProhibitAll.UseVisualStyleBackColor = false;
            this.buttonProhibitAll.Click += new System.EventHandler(this.buttonProhibitAll_Click);
            // 
            // buttonPermitAll
            // 
            this.buttonPermitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonPermitAll, "buttonPermitAll");
            this.buttonPermitAll.Name = "buttonPermitAll";
            this.buttonPermitAll.UseVisualStyleBackColor = false;
            this.buttonPermitAll.Click += new System.EventHandler(this.buttonPermitAll_Click);
            // 
            // restrictionControlPrintBW
            // 
            this.restrictionControlPrintBW.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlPrintBW, "restrictionControlPrintBW");
            this.restrictionControlPrintBW.Name = "restrictionControlPrintBW";
            this.restrictionControlPrintBW.Value = false;
            // 
            // restrictionControlPrintFc
            // 
            this.restrictionControlPrintFc.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlPrintFc, "restrictionControlPrintFc");
            this.restrictionControlPrintFc.Name = "restrictionControlPrintFc";
            this.restrictionControlPrintFc.Value = true;
            // 
            // restrictionControlCopyBW
            // 
            this.restrictionControlCopyBW.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlCopyBW, "restrictionControlCopyBW");
            this.restrictionControlCopyBW.Name = "restrictionControlCopyBW";
            this.restrictionControlCopyBW.Value = true;
            // 
            // restrictionControlCopySc
            // 
            this.restrictionControlCopySc.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlCopySc, "restrictionControlCopySc");
            this.restrictionControlCopySc.Name = "restrictionControlCopySc";
            this.restrictionControlCopySc.Value = true;
            // 
            // restrictionControlCopyFc
            // 
            this.restrictionControlCopyFc.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlCopyFc, "restrictionControlCopyFc");
            this.restrictionControlCopyFc.Name = "restrictionControlCopyFc";
            this.restrictionControlCopyFc.Value = true;
            // 
            // restrictionControlSend
            // 
            this.restrictionControlSend.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlSend, "restrictionControlSend");
            this.restrictionControlSend.Name = "restrictionControlSend";
            this.restrictionControlSend.Value = false;
            // 
            // restrictionControlFaxTX
            // 
            this.restrictionControlFaxTX.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlFaxTX, "restrictionControlFaxTX");
            this.restrictionControlFaxTX.Name = "restrictionControlFaxTX";
            this.restrictionControlFaxTX.Value = true;
            // 
            // restrictionControlStoreInBox
            // 
            this.restrictionControlStoreInBox.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlStoreInBox, "restrictionControlStoreInBox");
            this.restrictionControlStoreInBox.Name = "restrictionControlStoreInBox";
            this.restrictionControlStoreInBox.Value = true;
            // 
            // restrictionControlSoringInMem
            // 
            this.restrictionControlSoringInMem.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlSoringInMem, "restrictionControlSoringInMem");
            this.restrictionControlSoringInMem.Name = "restrictionControlSoringInMem";
            this.restrictionControlSoringInMem.Value = true;
            // 
            // restrictionControlDuplex
            // 
            this.restrictionControlDuplex.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlDuplex, "restrictionControlDuplex");
            this.restrictionControlDuplex.Name = "restrictionControlDuplex";
            this.restrictionControlDuplex.Value = 0;
            // 
            // restrictionComboBoxControl1
            // 
            this.restrictionComboBoxControl1.isCheckedChanged = false;
            this.restrictionComboBoxControl1.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionComboBoxControl1, "restrictionComboBoxControl1");
            this.restrictionComboBoxControl1.Name = "restrictionComboBoxControl1";
            this.restrictionComboBoxControl1.Value = 0;
            // 
            // restrictionControlEcoPrint
            // 
            this.restrictionControlEcoPrint.isCheckedChanged = false;
            this.restrictionControlEcoPrint.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlEcoPrint, "restrictionControlEcoPrint");
            this.restrictionControlEcoPrint.Name = "restrictionControlEcoPrint";
            this.restrictionControlEcoPrint.Value = 0;
            // 
            // RestrictionsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "RestrictionsSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private RestrictionControl restrictionControlSoringInMem;
        private RestrictionControl restrictionControlStoreInBox;
        private RestrictionControl restrictionControlSend;
        private RestrictionControl restrictionControlFaxTX;
        private RestrictionControl restrictionControlCopyFc;
        private RestrictionControl restrictionControlCopySc;
        private RestrictionControl restrictionControlCopyBW;
        private RestrictionControl restrictionControlPrintBW;
        private RestrictionControl restrictionControlPrintFc;
        private System.Windows.Forms.Button buttonProhibitAll;
        private System.Windows.Forms.Button buttonPermitAll;
        private RestrictionComboBoxControl restrictionComboBoxControl1;
        private RestrictionComboBoxControl restrictionControlDuplex;
        private RestrictionComboBoxControl restrictionControlEcoPrint;
    }
}
