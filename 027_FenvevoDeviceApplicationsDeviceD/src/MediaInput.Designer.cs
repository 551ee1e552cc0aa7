using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class MediaInput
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaInput));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDefaultInput = new System.Windows.Forms.Panel();
            this.cbMediaType = new ComboBoxExt();
            this.lblDefaultInput = new System.Windows.Forms.Label();
            this.panelAutoSwitch = new System.Windows.Forms.Panel();
            this.radioButtonAutoSwitchOff = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoSwitchOn = new System.Windows.Forms.RadioButton();
            this.labelAutoSwitch = new System.Windows.Forms.Label();
            this.pnlMpTrayMode = new System.Windows.Forms.Panel();
            this.cmbMpTrayMode = new ComboBoxExt();
            this.lblMpTrayMode = new System.Windows.Forms.Label();
            this.pnlAutoCassetteChange = new System.Windows.Forms.Panel();
            this.rbCassetteChangeOff = new System.Windows.Forms.RadioButton();
            this.rbCassetteChangeOn = new System.Windows.Forms.RadioButton();
            this.lblAutoCassetteChange = new System.Windows.Forms.Label();
            this.pnlInputs = new System.Windows.Forms.Panel();
            this.pnlGroups = new System.Windows.Forms.Panel();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.cbxGroup = new System.Windows.Forms.CheckBox();
            this.pnlGroupSize = new System.Windows.Forms.Panel();
            this.cbxSize = new System.Windows.Forms.CheckBox();
            this.lblPaperSelection = new System.Windows.Forms.Label();
            this.cbPaperSelection = new ComboBoxExt();
            this.pnlPaperSelection = new System.Windows.Forms.Panel();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDefaultInput.SuspendLayout();
            this.panelAutoSwitch.SuspendLayout();
            this.pnlMpTrayMode.SuspendLayout();
            this.pnlAutoCassetteChange.SuspendLayout();
            this.pnlGroups.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.pnlGroupSize.SuspendLayout();
            this.pnlPaperSelection.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlDefaultInput);
            this.flowPanel.Controls.Add(this.panelAutoSwitch);
            this.flowPanel.Controls.Add(this.pnlMpTrayMode);
            this.flowPanel.Controls.Add(this.pnlPaperSelection);
            this.flowPanel.Controls.Add(this.pnlAutoCassetteChange);
            this.flowPanel.Controls.Add(this.pnlInputs);
            this.flowPanel.Controls.Add(this.pnlGroups);
            this.flowPanel.Controls.Add(this.pnlGroup);
            this.flowPanel.Controls.Add(this.pnlGroupSize);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDefaultInput
            // 
            this.pnlDefaultInput.Controls.Add(this.cbMediaType);
            this.pnlDefaultInput.Controls.Add(this.lblDefaultInput);
            resources.ApplyResources(this.pnlDefaultInput, "pnlDefaultInput");
            this.pnlDefaultInput.Name = "pnlDefaultInput";
            // 
            // cbMediaType
            // 
            this.cbMediaType.DataSourceExt = null;
            this.cbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbMediaType, "cbMediaType");
            this.cbMediaType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMediaType.FormattingEnabled = true;
            this.cbMediaType.IsMultiSetStyle = false;
            this.cbMediaType.Name = "cbMediaType";
            this.cbMediaType.SelectedIndexExt = -1;
            this.cbMediaType.SelectedLSItem = null;
            this.cbMediaType.SelectedLSString = null;
            this.cbMediaType.SelectedIndexChanged += new System.EventHandler(this.CbMediaTypeSelectedIndexChanged);
            // 
            // lblDefaultInput
            // 
            resources.ApplyResources(this.lblDefaultInput, "lblDefaultInput");
            this.lblDefaultInput.Name = "lblDefaultInput";
            // 
            // panelAutoSwitch
            // 
            this.panelAutoSwitch.Controls.Add(this.radioButtonAutoSwitchOff);
            this.panelAutoSwitch.Controls.Add(this.radioButtonAutoSwitchOn);
            this.panelAutoSwitch.Controls.Add(this.labelAutoSwitch);
            resources.ApplyResources(this.panelAutoSwitch, "panelAutoSwitch");
            this.panelAutoSwitch.Name = "panelAutoSwitch";
            // 
            // radioButtonAutoSwitchOff
            // 
            resources.ApplyResources(this.radioButtonAutoSwitchOff, "radioButtonAutoSwitchOff");
            this.radioButtonAutoSwitchOff.Name = "radioButtonAutoSwitchOff";
            this.radioButtonAutoSwitchOff.TabStop = true;
            this.radioButtonAutoSwitchOff.Tag = "Off";
            this.radioButtonAutoSwitchOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutoSwitchOn
            // 
            resources.ApplyResources(this.radioButtonAutoSwitchOn, "radioButtonAutoSwitchOn");
            this.radioButtonAutoSwitchOn.Name = "radioButtonAutoSwitchOn";
            this.radioButtonAutoSwitchOn.TabStop = true;
            this.radioButtonAutoSwitchOn.Tag = "On";
            this.radioButtonAutoSwitchOn.UseVisualStyleBackColor = true;
            this.radioButtonAutoSwitchOn.CheckedChanged += new System.EventHandler(this.radioButtonAutoSwitchOn_CheckedChanged);
            // 
            // labelAutoSwitch
            // 
            resources.ApplyResources(this.labelAutoSwitch, "labelAutoSwitch");
            this.labelAutoSwitch.Name = "labelAutoSwitch";
            // 
            // pnlMpTrayMode
            // 
            this.pnlMpTrayMode.Controls.Add(this.cmbMpTrayMode);
            this.pnlMpTrayMode.Controls.Add(this.lblMpTrayMode);
            resources.ApplyResources(this.pnlMpTrayMode, "pnlMpTrayMode");
            this.pnlMpTrayMode.Name = "pnlMpTrayMode";
            // 
            // cmbMpTrayMode
            // 
            this.cmbMpTrayMode.DataSourceExt = null;
            this.cmbMpTrayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMpTrayMode, "cmbMpTrayMode");
            this.cmbMpTrayMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMpTrayMode.FormattingEnabled = true;
            this.cmbMpTrayMode.IsMultiSetStyle = false;
            this.cmbMpTrayMode.Name = "cmbMpTrayMode";
            this.cmbMpTrayMode.SelectedIndexExt = -1;
            this.cmbMpTrayMode.SelectedLSItem = null;
            this.cmbMpTrayMode.SelectedLSString = null;
            this.cmbMpTrayMode.SelectedIndexChanged += new System.EventHandler(this.CmbMpTrayModeSelectedIndexChanged);
            // 
            // lblMpTrayMode
            // 
            resources.ApplyResources(this.lblMpTrayMode, "lblMpTrayMode");
            this.lblMpTrayMode.Name = "lblMpTrayMode";
            // 
            // pnlAutoCassetteChange
            // 
            this.pnlAutoCassetteChange.Controls.Add(this.rbCassetteChangeOff);
            this.pnlAutoCassetteChange.Controls.Add(this.rbCassetteChangeOn);
            this.pnlAutoCassetteChange.Controls.Add(this.lblAutoCassetteChange);
            resources.ApplyResources(this.pnlAutoCassetteChange, "pnlAutoCassetteChange");
            this.pnlAutoCassetteChange.Name = "pnlAutoCassetteChange";
            // 
            // rbCassetteChangeOff
            // 
            resources.ApplyResources(this.rbCassetteChangeOff, "rbCassetteChangeOff");
            this.rbCassetteChangeOff.Name = "rbCassetteChangeOff";
            this.rbCassetteChangeOff.TabStop = true;
            this.rbCassetteChangeOff.Tag = "Off";
            this.rbCassetteChangeOff.UseVisualStyleBackColor = true;
            // 
            // rbCassetteChangeOn
            // 
            resources.ApplyResources(this.rbCassetteChangeOn, "rbCassetteChangeOn");
            this.rbCassetteChangeOn.Name = "rbCassetteChangeOn";
            this.rbCassetteChangeOn.TabStop = true;
            this.rbCassetteChangeOn.Tag = "On";
            this.rbCassetteChangeOn.UseVisualStyleBackColor = true;
            // 
            // lblAutoCassetteChange
            // 
            resources.ApplyResources(this.lblAutoCassetteChange, "lblAutoCassetteChange");
            this.lblAutoCassetteChange.Name = "lblAutoCassetteChange";
            // 
            // pnlInputs
            // 
            resources.ApplyResources(this.pnlInputs, "pnlInputs");
            this.pnlInputs.Name = "pnlInputs";
            // 
            // pnlGroups
            // 
            this.pnlGroups.Controls.Add(this.pnlCaption);
            resources.ApplyResources(this.pnlGroups, "pnlGroups");
            this.pnlGroups.Name = "pnlGroups";
            // 
            // pnlCaption
            // 
            this.pnlCaption.Controls.Add(this.lblGroup);
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Name = "pnlCaption";
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.Name = "lblGroup";
            // 
            // pnlGroup
            // 
            this.pnlGroup.Controls.Add(this.cbxGroup);
            resources.ApplyResources(this.pnlGroup, "pnlGroup");
            this.pnlGroup.Name = "pnlGroup";
            // 
            // cbxGroup
            // 
            resources.ApplyResources(this.cbxGroup, "cbxGroup");
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.UseVisualStyleBackColor = true;
            this.cbxGroup.CheckedChanged += new System.EventHandler(this.CbxGroupCheckedChanged);
            this.cbxGroup.CheckStateChanged += new System.EventHandler(this.CbxGroupCheckStateChanged);
            // 
            // pnlGroupSize
            // 
            this.pnlGroupSize.Controls.Add(this.cbxSize);
            resources.ApplyResources(this.pnlGroupSize, "pnlGroupSize");
            this.pnlGroupSize.Name = "pnlGroupSize";
            // 
            // cbxSize
            // 
            resources.ApplyResources(this.cbxSize, "cbxSize");
            this.cbxSize.Name = "cbxSize";
            this.cbxSize.UseVisualStyleBackColor = true;
            this.cbxSize.CheckStateChanged += new System.EventHandler(this.CbxGroupCheckStateChanged);
            // 
            // lblPaperSelection
            // 
            resources.ApplyResources(this.lblPaperSelection, "lblPaperSelection");
            this.lblPaperSelection.Name = "lblPaperSelection";
            // 
            // cbPaperSelection
            // 
            this.cbPaperSelection.DataSourceExt = null;
            this.cbPaperSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPaperSelection, "cbPaperSelection");
            this.cbPaperSelection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPaperSelection.FormattingEnabled = true;
            this.cbPaperSelection.IsMultiSetStyle = false;
            this.cbPaperSelection.Name = "cbPaperSelection";
            this.cbPaperSelection.SelectedIndexExt = -1;
            this.cbPaperSelection.SelectedLSItem = null;
            this.cbPaperSelection.SelectedLSString = null;
            // 
            // pnlPaperSelection
            // 
            this.pnlPaperSelection.Controls.Add(this.cbPaperSelection);
            this.pnlPaperSelection.Controls.Add(this.lblPaperSelection);
            resources.ApplyResources(this.pnlPaperSelection, "pnlPaperSelection");
            this.pnlPaperSelection.Name = "pnlPaperSelection";
            // 
            // MediaInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MediaInput";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDefaultInput.ResumeLayout(false);
            this.pnlDefaultInput.PerformLayout();
            this.panelAutoSwitch.ResumeLayout(false);
            this.panelAutoSwitch.PerformLayout();
            this.pnlMpTrayMode.ResumeLayout(false);
            this.pnlMpTrayMode.PerformLayout();
            this.pnlAutoCassetteChange.ResumeLayout(false);
            this.pnlAutoCassetteChange.PerformLayout();
            this.pnlGroups.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            this.pnlGroupSize.ResumeLayout(false);
            this.pnlGroupSize.PerformLayout();
            this.pnlPaperSelection.ResumeLayout(false);
            this.pnlPaperSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlDefaultInput;
        private System.Windows.Forms.Label lblDefaultInput;
        private ComboBoxExt cbMediaType;
        private System.Windows.Forms.Panel pnlGroup;
        private System.Windows.Forms.Panel pnlGroupSize;
        private System.Windows.Forms.CheckBox cbxSize;
        private System.Windows.Forms.Panel pnlInputs;
        private System.Windows.Forms.CheckBox cbxGroup;
        private System.Windows.Forms.Panel pnlMpTrayMode;
        private ComboBoxExt cmbMpTrayMode;
        private System.Windows.Forms.Label lblMpTrayMode;
        private System.Windows.Forms.Panel panelAutoSwitch;
        private System.Windows.Forms.RadioButton radioButtonAutoSwitchOff;
        private System.Windows.Forms.RadioButton radioButtonAutoSwitchOn;
        private System.Windows.Forms.Label labelAutoSwitch;
        private System.Windows.Forms.Panel pnlAutoCassetteChange;
        private System.Windows.Forms.RadioButton rbCassetteChangeOff;
        private System.Windows.Forms.RadioButton rbCassetteChangeOn;
        private System.Windows.Forms.Label lblAutoCassetteChange;
        private System.Windows.Forms.Panel pnlGroups;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Panel pnlPaperSelection;
        private ComboBoxExt cbPaperSelection;
        private System.Windows.Forms.Label lblPaperSelection;

    }
}
