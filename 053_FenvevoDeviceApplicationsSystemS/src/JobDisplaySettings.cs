/*
 * A collapsible WinForms settings section for job display options that moves device property
 * values into its controls and back. InitSectionEntity tags each row panel with a property ID and
 * asks the entity builder for the section entity. RenderPropertyValue lets the base class render
 * each property. For the six printing, sending and storing column properties, it then selects the
 * entry at position 0 or 1 of the property's list value and recomputes which rows and headings are
 * visible. GetPropertyValue does the reverse, packing a group's two column selections into one
 * two-element list of untranslated strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public class JobDisplaySettings : PropSectionControl
    {
        #region Members
        /// <summary>
        /// Constant identifier of this section, returned by SectionId.
        /// </summary>
        private const string _sectionId = "Job display settings";
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;

        private Panel panelJobName;
        private Panel panelUserName;
        private Panel panelCustomizeStatusDisplay;
        private Panel panelPrintingJobs;
        private Panel panelPrintingJobsColumn1;
        private Panel panelPrintingJobsColumn2;
        private Panel panelSendingJobs;
        private Panel panelSendingJobsColumn1;
        private Panel panelSendingJobsColumn2;
        private Panel panelStoringJobs;
        private Panel panelStoringJobsColumn1;
        private Panel panelStoringJobsColumn2;
        private Panel panelJobDetailedStatusAccessLevel;
        private Panel panelDisplayJobsLog;
	    
        private RadioButton radioButtonUserNameOff;
        private RadioButton radioButtonUserNameOn;
	    
        private Label labelJobName;
        private Label labelUserName;
        private Label labelCustomizeStatusDisplay;
        private Label labelPrintingJobs;
        private Label labelPrintingJobsColumn1;
        private Label labelPrintingJobsColumn2;
        private Label labelSendingJobs;
        private Label labelSendingJobsColumn1;
        private Label labelSendingJobsColumn2;
        private Label labelStoringJobs;
        private Label labelStoringJobsColumn1;
        private Label labelStoringJobsColumn2;
        private Label labelDisplayJobsDetailStatus;
        private Label labelDisplayJobsLog;

        private ComboBoxExt comboBoxJobName;
        private ComboBoxExt comboBoxPrintingJobsColumn1;
        private ComboBoxExt comboBoxPrintingJobsColumn2;
        private ComboBoxExt comboBoxSendingJobsColumn1;
        private ComboBoxExt comboBoxSendingJobsColumn2;
        private ComboBoxExt comboBoxStoringJobsColumn1;
        private ComboBoxExt comboBoxStoringJobsColumn2;
        private ComboBoxExt comboBoxJobDetailedStatusAccessLevel;
        private ComboBoxExt comboBoxDisplayJobsLog;

        /// <summary>
        /// Builds the section entity; its only use here is in InitSectionEntity, which passes the
        /// current MultiSetStyle.
        /// </summary>
        private readonly JobDisplaySettingsEntityBuilder _sectionEntityBuilder = new JobDisplaySettingsEntityBuilder();
        
        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");
        #endregion Members

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container, which was passed to cpnlSection's constructor, before
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended, and takes sizes, positions and texts from
        /// resources. The order of flowPanel.Controls.Add sets the order in which rows flow. The
        /// radio buttons carry the Tags "Off" and "On". Every combo box is a DropDownList, so only
        /// listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JobDisplaySettings));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.panelJobName = new Panel();
            this.comboBoxJobName = new ComboBoxExt();
            this.labelJobName = new Label();
            this.panelUserName = new Panel();
            this.labelUserName = new Label();
            this.radioButtonUserNameOff = new RadioButton();
            this.radioButtonUserNameOn = new RadioButton();
            this.panelCustomizeStatusDisplay = new Panel();
            this.labelCustomizeStatusDisplay = new Label();
            this.panelPrintingJobs = new Panel();
            this.labelPrintingJobs = new Label();
            this.panelPrintingJobsColumn1 = new Panel();
            this.comboBoxPrintingJobsColumn1 = new ComboBoxExt();
            this.labelPrintingJobsColumn1 = new Label();
            this.panelPrintingJobsColumn2 = new Panel();
            this.comboBoxPrintingJobsColumn2 = new ComboBoxExt();
            this.labelPrintingJobsColumn2 = new Label();
            this.panelSendingJobs = new Panel();
            this.labelSendingJobs = new Label();
            this.panelSendingJobsColumn1 = new Panel();
            this.comboBoxSendingJobsColumn1 = new ComboBoxExt();
            this.labelSendingJobsColumn1 = new Label();
            this.panelSendingJobsColumn2 = new Panel();
            this.comboBoxSendingJobsColumn2 = new ComboBoxExt();
            this.labelSendingJobsColumn2 = new Label();
            this.panelStoringJobs = new Panel();
            this.labelStoringJobs = new Label();
            this.panelStoringJobsColumn1 = new Panel();
            this.comboBoxStoringJobsColumn1 = new ComboBoxExt();
            this.labelStoringJobsColumn1 = new Label();
            this.panelStoringJobsColumn2 = new Panel();
            this.comboBoxStoringJobsColumn2 = new ComboBoxExt();
            this.labelStoringJobsColumn2 = new Label();
            this.panelJobDetailedStatusAccessLevel = new Panel();
            this.comboBoxJobDetailedStatusAccessLevel = new ComboBoxExt();
            this.labelDisplayJobsDetailStatus = new Label();
            this.panelDisplayJobsLog = new Panel();
            this.comboBoxDisplayJobsLog = new ComboBoxExt();
            this.labelDisplayJobsLog = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelJobName.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelCustomizeStatusDisplay.SuspendLayout();
            this.panelPrintingJobs.SuspendLayout();
            this.panelPrintingJobsColumn1.SuspendLayout();
            this.panelPrintingJobsColumn2.SuspendLayout();
            this.panelSendingJobs.SuspendLayout();
            this.panelSendingJobsColumn1.SuspendLayout();
            this.panelSendingJobsColumn2.SuspendLayout();
            this.panelStoringJobs.SuspendLayout();
            this.panelStoringJobsColumn1.SuspendLayout();
            this.panelStoringJobsColumn2.SuspendLayout();
            this.panelJobDetailedStatusAccessLevel.SuspendLayout();
            this.panelDisplayJobsLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.panelJobName);
            this.flowPanel.Controls.Add(this.panelUserName);
            this.flowPanel.Controls.Add(this.panelCustomizeStatusDisplay);
            this.flowPanel.Controls.Add(this.panelPrintingJobs);
            this.flowPanel.Controls.Add(this.panelPrintingJobsColumn1);
            this.flowPanel.Controls.Add(this.panelPrintingJobsColumn2);
            this.flowPanel.Controls.Add(this.panelSendingJobs);
            this.flowPanel.Controls.Add(this.panelSendingJobsColumn1);
            this.flowPanel.Controls.Add(this.panelSendingJobsColumn2);
            this.flowPanel.Controls.Add(this.panelStoringJobs);
            this.flowPanel.Controls.Add(this.panelStoringJobsColumn1);
            this.flowPanel.Controls.Add(this.panelStoringJobsColumn2);
            this.flowPanel.Controls.Add(this.panelJobDetailedStatusAccessLevel);
            this.flowPanel.Controls.Add(this.panelDisplayJobsLog);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelJobName
            // 
            this.panelJobName.BackColor = Color.Transparent;
            this.panelJobName.Controls.Add(this.comboBoxJobName);
            this.panelJobName.Controls.Add(this.labelJobName);
            resources.ApplyResources(this.panelJobName, "panelJobName");
            this.panelJobName.Name = "panelJobName";
            // 
            // comboBoxJobName
            // 
            this.comboBoxJobName.DataSourceExt = null;
            this.comboBoxJobName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJobName.FormattingEnabled = true;
            this.comboBoxJobName.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxJobName, "comboBoxJobName");
            this.comboBoxJobName.Name = "comboBoxJobName";
            this.comboBoxJobName.SelectedIndexExt = -1;
            this.comboBoxJobName.SelectedLSItem = null;
            this.comboBoxJobName.SelectedLSString = null;
            // 
            // labelJobName
            // 
            resources.ApplyResources(this.labelJobName, "labelJobName");
            this.labelJobName.Name = "labelJobName";
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = Color.Transparent;
            this.panelUserName.Controls.Add(this.labelUserName);
            this.panelUserName.Controls.Add(this.radioButtonUserNameOff);
            this.panelUserName.Controls.Add(this.radioButtonUserNameOn);
            resources.ApplyResources(this.panelUserName, "panelUserName");
            this.panelUserName.Name = "panelUserName";
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.Name = "labelUserName";
            // 
            // radioButtonUserNameOff
            // 
            resources.ApplyResources(this.radioButtonUserNameOff, "radioButtonUserNameOff");
            this.radioButtonUserNameOff.Name = "radioButtonUserNameOff";
            this.radioButtonUserNameOff.TabStop = true;
            this.radioButtonUserNameOff.Tag = "Off";
            this.radioButtonUserNameOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonUserNameOn
            // 
            resources.ApplyResources(this.radioButtonUserNameOn, "radioButtonUserNameOn");
            this.radioButtonUserNameOn.Name = "radioButtonUserNameOn";
            this.radioButtonUserNameOn.TabStop = true;
            this.radioButtonUserNameOn.Tag = "On";
            this.radioButtonUserNameOn.UseVisualStyleBackColor = true;
            // 
            // panelCustomizeStatusDisplay
            // 
            this.panelCustomizeStatusDisplay.BackColor = Color.Transparent;
            this.panelCustomizeStatusDisplay.Controls.Add(this.labelCustomizeStatusDisplay);
            resources.ApplyResources(this.panelCustomizeStatusDisplay, "panelCustomizeStatusDisplay");
            this.panelCustomizeStatusDisplay.Name = "panelCustomizeStatusDisplay";
            // 
            // labelCustomizeStatusDisplay
            // 
            resources.ApplyResources(this.labelCustomizeStatusDisplay, "labelCustomizeStatusDisplay");
            this.labelCustomizeStatusDisplay.Name = "labelCustomizeStatusDisplay";
            // 
            // panelPrintingJobs
            // 
            this.panelPrintingJobs.BackColor = Color.Transparent;
            this.panelPrintingJobs.Controls.Add(this.labelPrintingJobs);
            resources.ApplyResources(this.panelPrintingJobs, "panelPrintingJobs");
            this.panelPrintingJobs.Name = "panelPrintingJobs";
            // 
            // labelPrintingJobs
            // 
            resources.ApplyResources(this.labelPrintingJobs, "labelPrintingJobs");
            this.labelPrintingJobs.Name = "labelPrintingJobs";
            // 
            // panelPrintingJobsColumn1
            // 
            this.panelPrintingJobsColumn1.BackColor = Color.Transparent;
            this.panelPrintingJobsColumn1.Controls.Add(this.comboBoxPrintingJobsColumn1);
            this.panelPrintingJobsColumn1.Controls.Add(this.labelPrintingJobsColumn1);
            resources.ApplyResources(this.panelPrintingJobsColumn1, "panelPrintingJobsColumn1");
            this.panelPrintingJobsColumn1.Name = "panelPrintingJobsColumn1";
            // 
            // comboBoxPrintingJobsColumn1
            // 
            this.comboBoxPrintingJobsColumn1.DataSourceExt = null;
            this.comboBoxPrintingJobsColumn1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingJobsColumn1.FormattingEnabled = true;
            this.comboBoxPrintingJobsColumn1.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxPrintingJobsColumn1, "comboBoxPrintingJobsColumn1");
            this.comboBoxPrintingJobsColumn1.Name = "comboBoxPrintingJobsColumn1";
            this.comboBoxPrintingJobsColumn1.SelectedIndexExt = -1;
            this.comboBoxPrintingJobsColumn1.SelectedLSItem = null;
            this.comboBoxPrintingJobsColumn1.SelectedLSString = null;
            // 
            // labelPrintingJobsColumn1
            // 
            resources.ApplyResources(this.labelPrintingJobsColumn1, "labelPrintingJobsColumn1");
            this.labelPrintingJobsColumn1.Name = "labelPrintingJobsColumn1";
            // 
            // panelPrintingJobsColumn2
            // 
            this.panelPrintingJobsColumn2.BackColor = Color.Transparent;
            this.panelPrintingJobsColumn2.Controls.Add(this.comboBoxPrintingJobsColumn2);
            this.panelPrintingJobsColumn2.Controls.Add(this.labelPrintingJobsColumn2);
            resources.ApplyResources(this.panelPrintingJobsColumn2, "panelPrintingJobsColumn2");
            this.panelPrintingJobsColumn2.Name = "panelPrintingJobsColumn2";
            // 
            // comboBoxPrintingJobsColumn2
            // 
            this.comboBoxPrintingJobsColumn2.DataSourceExt = null;
            this.comboBoxPrintingJobsColumn2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingJobsColumn2.FormattingEnabled = true;
            this.comboBoxPrintingJobsColumn2.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxPrintingJobsColumn2, "comboBoxPrintingJobsColumn2");
            this.comboBoxPrintingJobsColumn2.Name = "comboBoxPrintingJobsColumn2";
            this.comboBoxPrintingJobsColumn2.SelectedIndexExt = -1;
            this.comboBoxPrintingJobsColumn2.SelectedLSItem = null;
            this.comboBoxPrintingJobsColumn2.SelectedLSString = null;
            // 
            // labelPrintingJobsColumn2
            // 
            resources.ApplyResources(this.labelPrintingJobsColumn2, "labelPrintingJobsColumn2");
            this.labelPrintingJobsColumn2.Name = "labelPrintingJobsColumn2";
            // 
            // panelSendingJobs
            // 
            this.panelSendingJobs.BackColor = Color.Transparent;
            this.panelSendingJobs.Controls.Add(this.labelSendingJobs);
            resources.ApplyResources(this.panelSendingJobs, "panelSendingJobs");
            this.panelSendingJobs.Name = "panelSendingJobs";
            // 
            // labelSendingJobs
            // 
            resources.ApplyResources(this.labelSendingJobs, "labelSendingJobs");
            this.labelSendingJobs.Name = "labelSendingJobs";
            // 
            // panelSendingJobsColumn1
            // 
            this.panelSendingJobsColumn1.BackColor = Color.Transparent;
            this.panelSendingJobsColumn1.Controls.Add(this.comboBoxSendingJobsColumn1);
            this.panelSendingJobsColumn1.Controls.Add(this.labelSendingJobsColumn1);
            resources.ApplyResources(this.panelSendingJobsColumn1, "panelSendingJobsColumn1");
            this.panelSendingJobsColumn1.Name = "panelSendingJobsColumn1";
            // 
            // comboBoxSendingJobsColumn1
            // 
            this.comboBoxSendingJobsColumn1.DataSourceExt = null;
            this.comboBoxSendingJobsColumn1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSendingJobsColumn1.FormattingEnabled = true;
            this.comboBoxSendingJobsColumn1.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxSendingJobsColumn1, "comboBoxSendingJobsColumn1");
            this.comboBoxSendingJobsColumn1.Name = "comboBoxSendingJobsColumn1";
            this.comboBoxSendingJobsColumn1.SelectedIndexExt = -1;
            this.comboBoxSendingJobsColumn1.SelectedLSItem = null;
            this.comboBoxSendingJobsColumn1.SelectedLSString = null;
            // 
            // labelSendingJobsColumn1
            // 
            resources.ApplyResources(this.labelSendingJobsColumn1, "labelSendingJobsColumn1");
            this.labelSendingJobsColumn1.Name = "labelSendingJobsColumn1";
            // 
            // panelSendingJobsColumn2
            // 
            this.panelSendingJobsColumn2.BackColor = Color.Transparent;
            this.panelSendingJobsColumn2.Controls.Add(this.comboBoxSendingJobsColumn2);
            this.panelSendingJobsColumn2.Controls.Add(this.labelSendingJobsColumn2);
            resources.ApplyResources(this.panelSendingJobsColumn2, "panelSendingJobsColumn2");
            this.panelSendingJobsColumn2.Name = "panelSendingJobsColumn2";
            // 
            // comboBoxSendingJobsColumn2
            // 
            this.comboBoxSendingJobsColumn2.DataSourceExt = null;
            this.comboBoxSendingJobsColumn2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSendingJobsColumn2.FormattingEnabled = true;
            this.comboBoxSendingJobsColumn2.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxSendingJobsColumn2, "comboBoxSendingJobsColumn2");
            this.comboBoxSendingJobsColumn2.Name = "comboBoxSendingJobsColumn2";
            this.comboBoxSendingJobsColumn2.SelectedIndexExt = -1;
            this.comboBoxSendingJobsColumn2.SelectedLSItem = null;
            this.comboBoxSendingJobsColumn2.SelectedLSString = null;
            // 
            // labelSendingJobsColumn2
            // 
            resources.ApplyResources(this.labelSendingJobsColumn2, "labelSendingJobsColumn2");
            this.labelSendingJobsColumn2.Name = "labelSendingJobsColumn2";
            // 
            // panelStoringJobs
            // 
            this.panelStoringJobs.BackColor = Color.Transparent;
            this.panelStoringJobs.Controls.Add(this.labelStoringJobs);
            resources.ApplyResources(this.panelStoringJobs, "panelStoringJobs");
            this.panelStoringJobs.Name = "panelStoringJobs";
            // 
            // labelStoringJobs
            // 
            resources.ApplyResources(this.labelStoringJobs, "labelStoringJobs");
            this.labelStoringJobs.Name = "labelStoringJobs";
            // 
            // panelStoringJobsColumn1
            // 
            this.panelStoringJobsColumn1.BackColor = Color.Transparent;
            this.panelStoringJobsColumn1.Controls.Add(this.comboBoxStoringJobsColumn1);
            this.panelStoringJobsColumn1.Controls.Add(this.labelStoringJobsColumn1);
            resources.ApplyResources(this.panelStoringJobsColumn1, "panelStoringJobsColumn1");
            this.panelStoringJobsColumn1.Name = "panelStoringJobsColumn1";
            // 
            // comboBoxStoringJobsColumn1
            // 
            this.comboBoxStoringJobsColumn1.DataSourceExt = null;
            this.comboBoxStoringJobsColumn1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStoringJobsColumn1.FormattingEnabled = true;
            this.comboBoxStoringJobsColumn1.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxStoringJobsColumn1, "comboBoxStoringJobsColumn1");
            this.comboBoxStoringJobsColumn1.Name = "comboBoxStoringJobsColumn1";
            this.comboBoxStoringJobsColumn1.SelectedIndexExt = -1;
            this.comboBoxStoringJobsColumn1.SelectedLSItem = null;
            this.comboBoxStoringJobsColumn1.SelectedLSString = null;
            // 
            // labelStoringJobsColumn1
            // 
            resources.ApplyResources(this.labelStoringJobsColumn1, "labelStoringJobsColumn1");
            this.labelStoringJobsColumn1.Name = "labelStoringJobsColumn1";
            // 
            // panelStoringJobsColumn2
            // 
            this.panelStoringJobsColumn2.BackColor = Color.Transparent;
            this.panelStoringJobsColumn2.Controls.Add(this.comboBoxStoringJobsColumn2);
            this.panelStoringJobsColumn2.Controls.Add(this.labelStoringJobsColumn2);
            resources.ApplyResources(this.panelStoringJobsColumn2, "panelStoringJobsColumn2");
            this.panelStoringJobsColumn2.Name = "panelStoringJobsColumn2";
            // 
            // comboBoxStoringJobsColumn2
            // 
            this.comboBoxStoringJobsColumn2.DataSourceExt = null;
            this.comboBoxStoringJobsColumn2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStoringJobsColumn2.FormattingEnabled = true;
            this.comboBoxStoringJobsColumn2.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxStoringJobsColumn2, "comboBoxStoringJobsColumn2");
            this.comboBoxStoringJobsColumn2.Name = "comboBoxStoringJobsColumn2";
            this.comboBoxStoringJobsColumn2.SelectedIndexExt = -1;
            this.comboBoxStoringJobsColumn2.SelectedLSItem = null;
            this.comboBoxStoringJobsColumn2.SelectedLSString = null;
            // 
            // labelStoringJobsColumn2
            // 
            resources.ApplyResources(this.labelStoringJobsColumn2, "labelStoringJobsColumn2");
            this.labelStoringJobsColumn2.Name = "labelStoringJobsColumn2";
            // 
            // panelJobDetailedStatusAccessLevel
            // 
            this.panelJobDetailedStatusAccessLevel.BackColor = Color.Transparent;
            this.panelJobDetailedStatusAccessLevel.Controls.Add(this.comboBoxJobDetailedStatusAccessLevel);
            this.panelJobDetailedStatusAccessLevel.Controls.Add(this.labelDisplayJobsDetailStatus);
            resources.ApplyResources(this.panelJobDetailedStatusAccessLevel, "panelJobDetailedStatusAccessLevel");
            this.panelJobDetailedStatusAccessLevel.Name = "panelJobDetailedStatusAccessLevel";
            // 
            // comboBoxJobDetailedStatusAccessLevel
            // 
            this.comboBoxJobDetailedStatusAccessLevel.DataSourceExt = null;
            this.comboBoxJobDetailedStatusAccessLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJobDetailedStatusAccessLevel.FormattingEnabled = true;
            this.comboBoxJobDetailedStatusAccessLevel.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxJobDetailedStatusAccessLevel, "comboBoxJobDetailedStatusAccessLevel");
            this.comboBoxJobDetailedStatusAccessLevel.Name = "comboBoxJobDetailedStatusAccessLevel";
            this.comboBoxJobDetailedStatusAccessLevel.SelectedIndexExt = -1;
            this.comboBoxJobDetailedStatusAccessLevel.SelectedLSItem = null;
            this.comboBoxJobDetailedStatusAccessLevel.SelectedLSString = null;
            // 
            // labelDisplayJobsDetailStatus
            // 
            resources.ApplyResources(this.labelDisplayJobsDetailStatus, "labelDisplayJobsDetailStatus");
            this.labelDisplayJobsDetailStatus.Name = "labelDisplayJobsDetailStatus";
            // 
            // panelDisplayJobsLog
            // 
            this.panelDisplayJobsLog.BackColor = Color.Transparent;
            this.panelDisplayJobsLog.Controls.Add(this.comboBoxDisplayJobsLog);
            this.panelDisplayJobsLog.Controls.Add(this.labelDisplayJobsLog);
            resources.ApplyResources(this.panelDisplayJobsLog, "panelDisplayJobsLog");
            this.panelDisplayJobsLog.Name = "panelDisplayJobsLog";
            // 
            // comboBoxDisplayJobsLog
            // 
            this.comboBoxDisplayJobsLog.DataSourceExt = null;
            this.comboBoxDisplayJobsLog.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDisplayJobsLog.FormattingEnabled = true;
            this.comboBoxDisplayJobsLog.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxDisplayJobsLog, "comboBoxDisplayJobsLog");
            this.comboBoxDisplayJobsLog.Name = "comboBoxDisplayJobsLog";
            this.comboBoxDisplayJobsLog.SelectedIndexExt = -1;
            this.comboBoxDisplayJobsLog.SelectedLSItem = null;
            this.comboBoxDisplayJobsLog.SelectedLSString = null;
            // 
            // labelDisplayJobsLog
            // 
            resources.ApplyResources(this.labelDisplayJobsLog, "labelDisplayJobsLog");
            this.labelDisplayJobsLog.Name = "labelDisplayJobsLog";
            // 
            // JobDisplaySettings
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "JobDisplaySettings";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelJobName.ResumeLayout(false);
            this.panelJobName.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelCustomizeStatusDisplay.ResumeLayout(false);
            this.panelCustomizeStatusDisplay.PerformLayout();
            this.panelPrintingJobs.ResumeLayout(false);
            this.panelPrintingJobs.PerformLayout();
            this.panelPrintingJobsColumn1.ResumeLayout(false);
            this.panelPrintingJobsColumn1.PerformLayout();
            this.panelPrintingJobsColumn2.ResumeLayout(false);
            this.panelPrintingJobsColumn2.PerformLayout();
            this.panelSendingJobs.ResumeLayout(false);
            this.panelSendingJobs.PerformLayout();
            this.panelSendingJobsColumn1.ResumeLayout(false);
            this.panelSendingJobsColumn1.PerformLayout();
            this.panelSendingJobsColumn2.ResumeLayout(false);
            this.panelSendingJobsColumn2.PerformLayout();
            this.panelStoringJobs.ResumeLayout(false);
            this.panelStoringJobs.PerformLayout();
            this.panelStoringJobsColumn1.ResumeLayout(false);
            this.panelStoringJobsColumn1.PerformLayout();
            this.panelStoringJobsColumn2.ResumeLayout(false);
            this.panelStoringJobsColumn2.PerformLayout();
            this.panelJobDetailedStatusAccessLevel.ResumeLayout(false);
            this.panelJobDetailedStatusAccessLevel.PerformLayout();
            this.panelDisplayJobsLog.ResumeLayout(false);
            this.panelDisplayJobsLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #region PropSectionControl Implementation

        /// <summary>
        /// Returns the fixed section identifier constant.
        /// </summary>
        public override string SectionId
        {
            get { return _sectionId; }
        }

        /// <summary>
        /// The collapsible panel is the outer panel exposed for this section.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// The flow panel holds every row panel in display order.
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        #endregion PropSectionControl Implementation

        #region Static Methods
        /// <summary>
        /// Copies the enumerable value into a list so it can be indexed, then localizes the
        /// ToString of the item at index. It returns null when the value is not enumerable or index
        /// is past the end. For example, a value of two items gives a localized text at index 1 and
        /// null at index 2.
        /// </summary>
        private static string GetLocalizedItemByIndex(PropertyEntity property, int index)
        {
            string result = null;
            var collection = property.Value as IEnumerable;
            if (collection != null)
            {
                var list = new List<object>();
                foreach (var enumItem in collection)
                {
                    list.Add(enumItem);
                }

                if (index < list.Count)
                {
                    result = LocalizeManager.Instance.getLocalizedObjectsList(new[] {list[index].ToString()})[0].Localized;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the untranslated Original of the selected LocalizedString, or null when nothing
        /// is selected or the item is not a LocalizedString; GetPropertyValue stores this text
        /// rather than the displayed translation.
        /// </summary>
        private static string GetSelectedOriginalString(ComboBoxExt combobox)
        {
            string s = null;
            var lstring = combobox.SelectedItem as LocalizedString;
            if (lstring != null)
            {
                s = lstring.Original;
            }
            return s;
        }
        #endregion Static Methods

        /// <summary>
        /// Hooks up the expand handler after InitializeComponent, because cpnlSection exists only
        /// from then on.
        /// </summary>
        public JobDisplaySettings()
        {
            components = null;
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region PropSectionControl Override Methods

        /// <summary>
        /// Forwards the collapsed state straight to the collapsible panel.
        /// </summary>
        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Only rows that edit a property get a Tag; the customize heading and the three group
            // header panels get none, and their visibility is derived in RenderPropertyValue
            // instead.
            panelJobName.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_NAME;
            panelUserName.Tag = UIProperty.KMWS_JOB_DISPLAY_USER_NAME;
            panelPrintingJobsColumn1.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1;
            panelPrintingJobsColumn2.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2;
            panelSendingJobsColumn1.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1;
            panelSendingJobsColumn2.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2;
            panelStoringJobsColumn1.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1;
            panelStoringJobsColumn2.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2;
            panelJobDetailedStatusAccessLevel.Tag = UIProperty.KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL;
            panelDisplayJobsLog.Tag = 5164;
            
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Each column case first lets the base class render, then overrides the selection with one
        /// element of the property's list. Column 1 reads position 0 and column 2 reads position 1,
        /// matching the pair that GetPropertyValue builds. For example, a value of ["X","Y"] on
        /// ITEM_2 selects "Y" in the column 2 box.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            switch (property.PropertyID)
            {
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxPrintingJobsColumn1,
                                               property,
                                               0);
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxPrintingJobsColumn2,
                                               property,
                                               1);
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxSendingJobsColumn1,
                                               property,
                                               0);
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxSendingJobsColumn2,
                                               property,
                                               1);
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxStoringJobsColumn1,
                                               property,
                                               0);
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2:
                    base.RenderPropertyValue(property);
                    SetComboboxLocalizedString(comboBoxStoringJobsColumn2,
                                               property,
                                               1);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }

            // Runs after every property. A column panel follows its combo box's visibility, a
            // group header shows if either of its columns does, and the customize heading shows if
            // any group does. For example, if both printing columns are hidden and only sending
            // column 1 is visible, the sending header and the heading show while the printing
            // header hides.
            panelPrintingJobsColumn1.Visible = comboBoxPrintingJobsColumn1.Visible;
            panelPrintingJobsColumn2.Visible = comboBoxPrintingJobsColumn2.Visible;
            panelPrintingJobs.Visible = panelPrintingJobsColumn1.Visible || panelPrintingJobsColumn2.Visible;

            panelSendingJobsColumn1.Visible = comboBoxSendingJobsColumn1.Visible;
            panelSendingJobsColumn2.Visible = comboBoxSendingJobsColumn2.Visible;
            panelSendingJobs.Visible = panelSendingJobsColumn1.Visible || panelSendingJobsColumn2.Visible;

            panelStoringJobsColumn1.Visible = comboBoxStoringJobsColumn1.Visible;
            panelStoringJobsColumn2.Visible = comboBoxStoringJobsColumn2.Visible;
            panelStoringJobs.Visible = panelStoringJobsColumn1.Visible || panelStoringJobsColumn2.Visible;

            panelCustomizeStatusDisplay.Visible = panelStoringJobs.Visible || panelSendingJobs.Visible || panelPrintingJobs.Visible;
        }

        /// <summary>
        /// Reads the string at index from an ArrayList value, or otherwise from a
        /// List&lt;string&gt; value. Out-of-range indexes and a value of neither type raise
        /// exceptions. These are caught and logged at Debug level, and the method returns null.
        /// </summary>
        private string GetPropertyStringByIndex(PropertyEntity property, int index)
        {
            string result = null;
            var isReManagement = false;
            var arrList = property.Value as ArrayList;
            // This empty list is only a starting value; it is replaced whenever the ArrayList cast
            // fails.
            var strList = new List<string>();
            if (arrList == null)
            {
                isReManagement = true;
                strList = property.Value as List<string>;
            }
            if (isReManagement)
            {
                try
                {
                    result = strList[index];
                }
                catch (Exception ex)
                {
                    _logger.Debug("JobDisplaySetings.GetPropertyStringByIndex exception", ex);
                }
            }
            else
            {
                try
                {
                    result = arrList[index] as string;
                }
                catch (Exception ex)
                {
                    _logger.Debug("JobDisplaySetings.GetPropertyStringByIndex exception", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// The localized lookup only decides whether position index exists; the combo box is then
        /// selected by the raw string at that position.
        /// </summary>
        private void SetComboboxLocalizedString(ComboBoxExt combobox,
                                                PropertyEntity property,
                                                int index)
        {
            var localizedItem = GetLocalizedItemByIndex(property, index);
            if (localizedItem != null)
            {
                // IsPropertyRendered is cleared while the selection is set programmatically and
                // restored afterwards. IsChanged is then reset, so rendering leaves the property
                // marked unchanged.
                property.IsPropertyRendered = false;
                combobox.SelectedLSString = GetPropertyStringByIndex(property, index);
                property.IsPropertyRendered = true;
                property.IsChanged = false;
            }
        }

        /// <summary>
        /// Either property ID of a group yields the same two-element list [column 1, column 2] of
        /// untranslated strings, with null for a column that has no selection. For example, sending
        /// selections "A" and none give ["A", null] for both sending IDs.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            object result;
            switch (property.PropertyID)
            {
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1:
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2:
                    result = new List<string>(new[]
                        {
                            GetSelectedOriginalString(comboBoxPrintingJobsColumn1), 
                            GetSelectedOriginalString(comboBoxPrintingJobsColumn2)
                        });
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1:
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2:
                    result = new List<string>(new[]
                        {
                            GetSelectedOriginalString(comboBoxSendingJobsColumn1), 
                            GetSelectedOriginalString(comboBoxSendingJobsColumn2)
                        });
                    break;
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1:
                case UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2:
                    result = new List<string>(new[]
                        {
                            GetSelectedOriginalString(comboBoxStoringJobsColumn1), 
                            GetSelectedOriginalString(comboBoxStoringJobsColumn2)
                        });
                    break;
                default:
                    result = base.GetPropertyValue(property);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Uses the base class's standard multi-set panel setup unchanged.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
        #endregion PropSectionControl Override Methods
    }
}
