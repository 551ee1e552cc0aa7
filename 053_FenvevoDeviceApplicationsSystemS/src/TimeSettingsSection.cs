/*
 * Presents a collapsible settings section for a device's date format, time zone, summer time and
 * time server, and declares three plain exception types. The section tags each row panel with a
 * property ID, gets its section entity from a builder, and leaves loading and saving to the base
 * class. It overrides only the rendering and reading of the time zone property, converting between
 * the device value and the displayed one. A list of zones that have summer time is loaded when the
 * entity is built. Once loading has finished, the summer time row is enabled only when the
 * selected zone is in that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Core.Common;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Applications.CommonDeviceProperties.Helpers;
using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public class TimeSettingsSection : PropSectionControl
    {
        /// <summary>
        /// Supplies the section entity returned by InitSectionEntity.
        /// </summary>
        private readonly TimeSettingsSectionEntityBuilder _sectionEntityBuilder;
        /// <summary>
        /// Starts as "Time Settings Section" and can be replaced through the SectionId setter.
        /// </summary>
        private string _sectionId;

        /// <summary>
        /// Checks the time server text box against the CharPatterns.MainSet character set; it is
        /// registered in InitValueCheckers.
        /// </summary>
        private readonly TextBoxValueCharSetChecker _a1Checker;
        /// <summary>
        /// Starts empty so that Contains simply returns false if UpdateSummerTimeEnabled runs
        /// before GetTimeZonesWithSummerTime has filled it.
        /// </summary>
        private List<string> _timeZonesWithSummerTime;
        /// <summary>
        /// Cleared by StartLoading and set by FinishLoading, so time zone selection changes made
        /// while values are being filled do not toggle the summer time row.
        /// </summary>
        private bool _sectionIsLoaded;

        /// <summary>
        /// Order matters: the checker must exist before InitValueCheckers, and InitializeComponent
        /// must create the controls before the expand handler is attached and the time server box
        /// is registered.
        /// </summary>
        public TimeSettingsSection()
        {
            _sectionId = "Time Settings Section";
            _sectionEntityBuilder = new TimeSettingsSectionEntityBuilder();
            _a1Checker = new TextBoxValueCharSetChecker(CharPatterns.MainSet);
            _timeZonesWithSummerTime = new List<string>();

            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
            InitValueCheckers();
        }

        public override string SectionId
        {
            get => _sectionId;
            set => _sectionId = value;
        }

        public override Panel SectionPanel => cpnlSection;

        protected override Panel FlowPanel => flowPanel;

        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each tag links a row panel to its property ID; 31203 is the ID that
            // UpdateSummerTimeEnabled enables or disables.
            pnlDataFormat.Tag = 31200; // "DataFormat"
            pnlTimeZone.Tag = 31201; // "TimeZone"
            pnlSummerTime.Tag = 31203; // "SummerTime"
            pnlTimeServer.Tag = 31204; // "TimeServer"

            // Loads the summer-time zone list each time the entity is initialised; no exception
            // from the load is caught here.
            GetTimeZonesWithSummerTime();


            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Only property 31201 is rewritten before the base class renders it; a null value, and
        /// every other property, is rendered unchanged.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == 31201)
            {
                if (property.Value != null)
                {
                    // The device generation chooses between a list-based conversion and a name
                    // lookup.
                    var deviceBasedVersion = GetFlowController().GetDeviceGeneration();
                    if (deviceBasedVersion != DeviceGeneration.Rt6140)
                    {
                        var convertor = new TimeZoneConvertor();
                        // A list entity with ID -1 is used only to load the values of property
                        // 2128353, which Vo2Ui uses to map the device value to its display form.
                        var listPr = new ListPropertyEntity(-1)
                        {
                            ValuesPropertyId = 2128353
                        };
                        GetFlowController().LoadSingleProperty(listPr);
                        property.Value = convertor.Vo2Ui(property.Value, listPr.Values);
                    }
                    else
                    {
                        TimeTimeZoneNameOp timeZone = new TimeTimeZoneNameOp();
                        object volImpl = property.Value;
                        // In single-set style the raw value goes straight to the name lookup.
                        if (!MultiSetStyle)
                        {
                            property.Value = timeZone.GetTimezoneName(volImpl);
                        }
                        else
                        {
                            // The type check is exact, so a boxed int 3 goes straight to the name
                            // lookup, while a long 3 or a string "3" is first turned into its text
                            // "3" and passed to GetTimezoneIndex.
                            if(volImpl.GetType() != typeof(int))
                            {
                                volImpl = timeZone.GetTimezoneIndex(volImpl.ToString());
                            }
                            property.Value = timeZone.GetTimezoneName(volImpl);
                        }                     
                    }
                }
                // Returns so the base renders the rewritten value only once.
                base.RenderPropertyValue(property);
                return;
            }
            base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Performs the reverse of RenderPropertyValue: for property 31201 it reads the displayed
        /// value from the base and turns it into a device value with Ui2Vo, and any other property
        /// is returned as read.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            object volValue;
            if (property.PropertyID == 31201)
            {
                var uiTimeZone = base.GetPropertyValue(property);
                var convertor = new TimeZoneConvertor();
                volValue = convertor.Ui2Vo(uiTimeZone);
            }
            else
            {
                volValue = base.GetPropertyValue(property);
            }
            return volValue;
        }

        public override void StartLoading()
        {
            _sectionIsLoaded = false;
            base.StartLoading();
        }

        public override void FinishLoading()
        {
            base.FinishLoading();
            _sectionIsLoaded = true;
            // Runs after the flag is set, because UpdateSummerTimeEnabled does nothing while the
            // section is not loaded.
            UpdateSummerTimeEnabled();
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        private void InitValueCheckers()
        {
            _a1Checker.RegisterTextBox(txtbxTimeServer);
            AddValueChecker(_a1Checker);
        }

        /// <summary>
        /// Replaces the list with the values of property 2128354, loaded through a list entity with
        /// ID -1.
        /// </summary>
        private void GetTimeZonesWithSummerTime()
        {
            var listPr = new ListPropertyEntity(-1)
            {
                ValuesPropertyId = 2128354
            };
            GetFlowController().LoadSingleProperty(listPr);
            _timeZonesWithSummerTime = listPr.Values;
        }

        /// <summary>
        /// For example, in single-set style a selected LocalizedString whose Original is in the
        /// list enables row 31203, while a null or non-LocalizedString selection disables it. In
        /// multi-set style, an index of -1 (no single selection) leaves the row enabled.
        /// </summary>
        private void UpdateSummerTimeEnabled()
        {
            if (_sectionIsLoaded)
            {
                if (!MultiSetStyle || cmbTimeZone.SelectedIndex != -1)
                {
                    SetPropertyEnabled(31203,
                        cmbTimeZone.SelectedItem is LocalizedString selectedZone &&
                        _timeZonesWithSummerTime.Contains(selectedZone.Original));
                }
                else
                {
                    SetPropertyEnabled(31203, true);
                }
            }
        }

        /// <summary>
        /// Wired to cmbTimeZone in InitializeComponent.
        /// </summary>
        private void cmbTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSummerTimeEnabled();
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Owns components such as the collapsible panel; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlDataFormat;
        private Panel pnlTimeZone;
        private Panel pnlSummerTime;
        private Panel pnlTimeServer;
        private TextBox txtbxTimeServer;
        private Label label1;
        private Label label2;
        private Label label3;
        private RadioButton rbtnSummerTimeOff;
        private RadioButton rbtnSummerTimeOn;
        private Label label4;
        private ComboBoxExt cmbDateFormat;
        private ComboBoxExt cmbTimeZone;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSettingsSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDataFormat = new System.Windows.Forms.Panel();
            this.cmbDateFormat = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTimeZone = new System.Windows.Forms.Panel();
            this.cmbTimeZone = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSummerTime = new System.Windows.Forms.Panel();
            this.rbtnSummerTimeOff = new System.Windows.Forms.RadioButton();
            this.rbtnSummerTimeOn = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTimeServer = new System.Windows.Forms.Panel();
            this.txtbxTimeServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDataFormat.SuspendLayout();
            this.pnlTimeZone.SuspendLayout();
            this.pnlSummerTime.SuspendLayout();
            this.pnlTimeServer.SuspendLayout();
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
            this.cpnlSection.TitleBackColor = System.Drawing.Color.FromArgb(((byte)(185)), ((byte)(210)), ((byte)(240)));
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlDataFormat);
            this.flowPanel.Controls.Add(this.pnlTimeZone);
            this.flowPanel.Controls.Add(this.pnlSummerTime);
            this.flowPanel.Controls.Add(this.pnlTimeServer);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDataFormat
            // 
            this.pnlDataFormat.Controls.Add(this.cmbDateFormat);
            this.pnlDataFormat.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlDataFormat, "pnlDataFormat");
            this.pnlDataFormat.Name = "pnlDataFormat";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.DataSourceExt = null;
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
            this.cmbDateFormat.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDateFormat, "cmbDateFormat");
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.SelectedIndexExt = -1;
            this.cmbDateFormat.SelectedLSItem = null;
            this.cmbDateFormat.SelectedLSString = null;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlTimeZone
            // 
            this.pnlTimeZone.Controls.Add(this.cmbTimeZone);
            this.pnlTimeZone.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlTimeZone, "pnlTimeZone");
            this.pnlTimeZone.Name = "pnlTimeZone";
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DataSourceExt = null;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbTimeZone, "cmbTimeZone");
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.SelectedIndexExt = -1;
            this.cmbTimeZone.SelectedLSItem = null;
            this.cmbTimeZone.SelectedLSString = null;
            this.cmbTimeZone.SelectedIndexChanged += new System.EventHandler(this.cmbTimeZone_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlSummerTime
            // 
            this.pnlSummerTime.Controls.Add(this.rbtnSummerTimeOff);
            this.pnlSummerTime.Controls.Add(this.rbtnSummerTimeOn);
            this.pnlSummerTime.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlSummerTime, "pnlSummerTime");
            this.pnlSummerTime.Name = "pnlSummerTime";
            // 
            // rbtnSummerTimeOff
            // 
            resources.ApplyResources(this.rbtnSummerTimeOff, "rbtnSummerTimeOff");
            this.rbtnSummerTimeOff.Name = "rbtnSummerTimeOff";
            this.rbtnSummerTimeOff.TabStop = true;
            this.rbtnSummerTimeOff.Tag = "Off";
            this.rbtnSummerTimeOff.UseVisualStyleBackColor = true;
            // 
            // rbtnSummerTimeOn
            // 
            resources.ApplyResources(this.rbtnSummerTimeOn, "rbtnSummerTimeOn");
            this.rbtnSummerTimeOn.Name = "rbtnSummerTimeOn";
            this.rbtnSummerTimeOn.TabStop = true;
            this.rbtnSummerTimeOn.Tag = "On";
            this.rbtnSummerTimeOn.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlTimeServer
            // 
            this.pnlTimeServer.Controls.Add(this.txtbxTimeServer);
            this.pnlTimeServer.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlTimeServer, "pnlTimeServer");
            this.pnlTimeServer.Name = "pnlTimeServer";
            // 
            // txtbxTimeServer
            // 
            resources.ApplyResources(this.txtbxTimeServer, "txtbxTimeServer");
            this.txtbxTimeServer.Name = "txtbxTimeServer";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TimeSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "TimeSettingsSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDataFormat.ResumeLayout(false);
            this.pnlDataFormat.PerformLayout();
            this.pnlTimeZone.ResumeLayout(false);
            this.pnlTimeZone.PerformLayout();
            this.pnlSummerTime.ResumeLayout(false);
            this.pnlSummerTime.PerformLayout();
            this.pnlTimeServer.ResumeLayout(false);
            this.pnlTimeServer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Plain exception whose three constructors pass straight to Exception.
    /// </summary>
    public class DuplicateFunctionKeyException : Exception
    {
        public DuplicateFunctionKeyException(){}

        public DuplicateFunctionKeyException(string message)
            : base(message){}

        public DuplicateFunctionKeyException(string message, Exception inner)
            : base(message, inner){}
    }

    /// <summary>
    /// Plain exception whose three constructors pass straight to Exception.
    /// </summary>
    public class UtilButtonsLimitException : Exception
    {
        public UtilButtonsLimitException(){}

        public UtilButtonsLimitException(string message)
            : base(message){}

        public UtilButtonsLimitException(string message, Exception inner)
            : base(message, inner){}

    }

    /// <summary>
    /// Plain exception whose three constructors pass straight to Exception.
    /// </summary>
    public class InvalidValueException : Exception
    {
        public InvalidValueException(){}

        public InvalidValueException(string message)
            : base(message){}

        public InvalidValueException(string message, Exception inner)
            : base(message, inner){}
    }
}
