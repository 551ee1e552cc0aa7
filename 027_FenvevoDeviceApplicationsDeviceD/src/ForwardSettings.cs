/*
 * A collapsible property section for fax forwarding: forward on/off, file format, an all-day or
 * timed window with start and end pickers, and print. The base PropSectionControl drives it
 * through InitSectionEntity, RenderPropertyValue and GetPropertyValue. Start and end times are
 * converted to and from strings here; every other property uses the base defaults. The
 * radio-button handlers keep enabled states consistent: the time, start, end and print rows follow
 * forward On, and start and end also require the time-specification radio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Threading;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public class ForwardSettings : PropSectionControl
    {
        private System.ComponentModel.IContainer components = null;

        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlForward;
        private Label lblForward;
        private RadioButton rbnForwardOn;
        private RadioButton rbnForwardOff;
        private Panel pnlFileFormat;
        private Label lblFileFormat;
        private ComboBoxExt cmbFileFormate;
        private Panel pnlTime;
        private Label lblForwardTime;
        private RadioButton btnTimeSpecification;
        private RadioButton rbnAllDay;
        private Panel pnlStartTime;
        private Label lblForwardStartTime;
        private DateTimePicker dtpickerForwardStartTime;
        private Panel pnlEndTime;
        private Label lblForwardEndTime;
        private DateTimePicker dtpickerForwardEndTime;
        private Panel pnlPrint;
        private Label lblPrint;
        private RadioButton rbnPrintOn;
        private RadioButton rbnPrintOff;

        /// <summary>
        /// Builds the section entity; it receives the base multi-set style when InitSectionEntity
        /// runs.
        /// </summary>
        private ForwardSettingsSectEntBuilder sectionEntityBuilder;

        #region Common section - HAVE TO IMPLEMENTED
        private string sectionId;

        /// <summary>
        /// Use this property to get/set section id. Use internally in intializing
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Assing main panel of section
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Only assign flow panel in you control
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Create section entity and then return the entity 
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each row panel gets as its Tag the property id it displays. These are the same ids
            // this class passes to SetPropertyEnabled.
            this.pnlForward.Tag = UIProperty.FAX_FORWARD_ENABLE;
            this.pnlFileFormat.Tag = UIProperty.FAX_FORWARD_FILE_FORMAT;
            this.pnlTime.Tag = UIProperty.FAX_FORWARD_TIME;
            this.pnlStartTime.Tag = UIProperty.FAX_FORWARD_TIME_START;
            this.pnlEndTime.Tag = UIProperty.FAX_FORWARD_TIME_END;
            this.pnlPrint.Tag = UIProperty.FAX_FORWARD_AND_PRINT;

            return this.sectionEntityBuilder.InitSectionEntity(base.MultiSetStyle);
        }

        /// <summary>
        /// Implement read property value from Device and render it to the UI
        /// </summary>
        /// <param name="property"></param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            bool bEnable;
            
            // Start and end are rendered here because the pickers need a DateTime value. Their
            // enabled state at render time follows only the time-specification radio. IsChanged is
            // cleared and IsPropertyRendered is set by hand, since the default render path is
            // bypassed.
            switch (property.PropertyID)
            {
                case UIProperty.FAX_FORWARD_TIME_START:
                    setText(this.dtpickerForwardStartTime, property.Value);
                    bEnable = this.btnTimeSpecification.Checked;
                    base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_START, bEnable);
                    property.IsChanged = false;
                    property.IsPropertyRendered = true;
                    bEnable = this.btnTimeSpecification.Checked;
                    break;
                case UIProperty.FAX_FORWARD_TIME_END:
                    setText(this.dtpickerForwardEndTime, property.Value);
                    bEnable = this.btnTimeSpecification.Checked;
                    base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_END, bEnable);
                    property.IsChanged = false;
                    property.IsPropertyRendered = true;
                    break;
                // Same handling as default: after the base renders the value, updateControlStates
                // re-applies the enable rules, because a radio may just have changed.
                case UIProperty.FAX_FORWARD_TIME:
                    base.DefaultRenderPropertyValue(property);
                    this.updateControlStates();
                    break;
                default:
                    base.DefaultRenderPropertyValue(property);
                    this.updateControlStates();
                    break;
            }

        }

        /// <summary>
        /// Implement get UI value and then return it to insert to PropertyEntity
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Times are returned as invariant "HH:mm" strings, e.g. a picker at 9:05 PM yields
            // "21:05"; other properties use the base default.
            switch (property.PropertyID)
            {
                case UIProperty.FAX_FORWARD_TIME_START:
                    return this.getText(this.dtpickerForwardStartTime);
                case UIProperty.FAX_FORWARD_TIME_END:
                    return this.getText(this.dtpickerForwardEndTime);
                default:
                    return base.DefaultReturnPropertyValue(property);
            }
        }

        /// <summary>
        /// Use this function to set invidual additional multiset panel
        /// </summary>
        protected override void SetAdditinalMultiSetPanel() { base.SetStandartAdditinalMultiSetPanel(); }
        
        #endregion end Common section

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForwardSettings));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlForward = new System.Windows.Forms.Panel();
            this.rbnForwardOff = new System.Windows.Forms.RadioButton();
            this.rbnForwardOn = new System.Windows.Forms.RadioButton();
            this.lblForward = new System.Windows.Forms.Label();
            this.pnlFileFormat = new System.Windows.Forms.Panel();
            this.cmbFileFormate = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.rbnAllDay = new System.Windows.Forms.RadioButton();
            this.btnTimeSpecification = new System.Windows.Forms.RadioButton();
            this.lblForwardTime = new System.Windows.Forms.Label();
            this.pnlStartTime = new System.Windows.Forms.Panel();
            this.dtpickerForwardStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblForwardStartTime = new System.Windows.Forms.Label();
            this.pnlEndTime = new System.Windows.Forms.Panel();
            this.dtpickerForwardEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblForwardEndTime = new System.Windows.Forms.Label();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.rbnPrintOff = new System.Windows.Forms.RadioButton();
            this.rbnPrintOn = new System.Windows.Forms.RadioButton();
            this.lblPrint = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlForward.SuspendLayout();
            this.pnlFileFormat.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlStartTime.SuspendLayout();
            this.pnlEndTime.SuspendLayout();
            this.pnlPrint.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlForward);
            this.flowPanel.Controls.Add(this.pnlFileFormat);
            this.flowPanel.Controls.Add(this.pnlTime);
            this.flowPanel.Controls.Add(this.pnlStartTime);
            this.flowPanel.Controls.Add(this.pnlEndTime);
            this.flowPanel.Controls.Add(this.pnlPrint);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlForward
            // 
            this.pnlForward.Controls.Add(this.rbnForwardOff);
            this.pnlForward.Controls.Add(this.rbnForwardOn);
            this.pnlForward.Controls.Add(this.lblForward);
            resources.ApplyResources(this.pnlForward, "pnlForward");
            this.pnlForward.Name = "pnlForward";
            // 
            // rbnForwardOff
            // 
            resources.ApplyResources(this.rbnForwardOff, "rbnForwardOff");
            this.rbnForwardOff.Name = "rbnForwardOff";
            this.rbnForwardOff.TabStop = true;
            this.rbnForwardOff.Tag = "Off";
            this.rbnForwardOff.UseVisualStyleBackColor = true;
            // 
            // rbnForwardOn
            // 
            resources.ApplyResources(this.rbnForwardOn, "rbnForwardOn");
            this.rbnForwardOn.Name = "rbnForwardOn";
            this.rbnForwardOn.Tag = "On";
            this.rbnForwardOn.UseVisualStyleBackColor = true;
            this.rbnForwardOn.CheckedChanged += new System.EventHandler(this.rbnForwardOn_CheckedChanged);
            // 
            // lblForward
            // 
            resources.ApplyResources(this.lblForward, "lblForward");
            this.lblForward.Name = "lblForward";
            // 
            // pnlFileFormat
            // 
            this.pnlFileFormat.Controls.Add(this.cmbFileFormate);
            this.pnlFileFormat.Controls.Add(this.lblFileFormat);
            resources.ApplyResources(this.pnlFileFormat, "pnlFileFormat");
            this.pnlFileFormat.Name = "pnlFileFormat";
            // 
            // cmbFileFormate
            // 
            this.cmbFileFormate.DataSourceExt = null;
            this.cmbFileFormate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileFormate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFileFormate.FormattingEnabled = true;
            this.cmbFileFormate.IsMultiSetStyle = false;
            this.cmbFileFormate.Items.AddRange(new object[] {
            resources.GetString("cmbFileFormate.Items"),
            resources.GetString("cmbFileFormate.Items1")});
            resources.ApplyResources(this.cmbFileFormate, "cmbFileFormate");
            this.cmbFileFormate.Name = "cmbFileFormate";
            this.cmbFileFormate.SelectedIndexExt = -1;
            this.cmbFileFormate.SelectedLSItem = null;
            this.cmbFileFormate.SelectedLSString = null;
            // 
            // lblFileFormat
            // 
            resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
            this.lblFileFormat.Name = "lblFileFormat";
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.rbnAllDay);
            this.pnlTime.Controls.Add(this.btnTimeSpecification);
            this.pnlTime.Controls.Add(this.lblForwardTime);
            resources.ApplyResources(this.pnlTime, "pnlTime");
            this.pnlTime.Name = "pnlTime";
            // 
            // rbnAllDay
            // 
            resources.ApplyResources(this.rbnAllDay, "rbnAllDay");
            this.rbnAllDay.Name = "rbnAllDay";
            this.rbnAllDay.TabStop = true;
            this.rbnAllDay.Tag = "AllDay";
            this.rbnAllDay.UseVisualStyleBackColor = true;
            this.rbnAllDay.CheckedChanged += new System.EventHandler(this.btnTimeSpecification_CheckedChanged);
            // 
            // btnTimeSpecification
            // 
            resources.ApplyResources(this.btnTimeSpecification, "btnTimeSpecification");
            this.btnTimeSpecification.Name = "btnTimeSpecification";
            this.btnTimeSpecification.Tag = "Time";
            this.btnTimeSpecification.UseVisualStyleBackColor = true;
            this.btnTimeSpecification.CheckedChanged += new System.EventHandler(this.btnTimeSpecification_CheckedChanged);
            // 
            // lblForwardTime
            // 
            resources.ApplyResources(this.lblForwardTime, "lblForwardTime");
            this.lblForwardTime.Name = "lblForwardTime";
            // 
            // pnlStartTime
            // 
            this.pnlStartTime.Controls.Add(this.dtpickerForwardStartTime);
            this.pnlStartTime.Controls.Add(this.lblForwardStartTime);
            resources.ApplyResources(this.pnlStartTime, "pnlStartTime");
            this.pnlStartTime.Name = "pnlStartTime";
            // 
            // dtpickerForwardStartTime
            // 
            resources.ApplyResources(this.dtpickerForwardStartTime, "dtpickerForwardStartTime");
            this.dtpickerForwardStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpickerForwardStartTime.Name = "dtpickerForwardStartTime";
            this.dtpickerForwardStartTime.ShowUpDown = true;
            // 
            // lblForwardStartTime
            // 
            resources.ApplyResources(this.lblForwardStartTime, "lblForwardStartTime");
            this.lblForwardStartTime.Name = "lblForwardStartTime";
            // 
            // pnlEndTime
            // 
            this.pnlEndTime.Controls.Add(this.dtpickerForwardEndTime);
            this.pnlEndTime.Controls.Add(this.lblForwardEndTime);
            resources.ApplyResources(this.pnlEndTime, "pnlEndTime");
            this.pnlEndTime.Name = "pnlEndTime";
            // 
            // dtpickerForwardEndTime
            // 
            resources.ApplyResources(this.dtpickerForwardEndTime, "dtpickerForwardEndTime");
            this.dtpickerForwardEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpickerForwardEndTime.Name = "dtpickerForwardEndTime";
            this.dtpickerForwardEndTime.ShowUpDown = true;
            // 
            // lblForwardEndTime
            // 
            resources.ApplyResources(this.lblForwardEndTime, "lblForwardEndTime");
            this.lblForwardEndTime.Name = "lblForwardEndTime";
            // 
            // pnlPrint
            // 
            this.pnlPrint.Controls.Add(this.rbnPrintOff);
            this.pnlPrint.Controls.Add(this.rbnPrintOn);
            this.pnlPrint.Controls.Add(this.lblPrint);
            resources.ApplyResources(this.pnlPrint, "pnlPrint");
            this.pnlPrint.Name = "pnlPrint";
            // 
            // rbnPrintOff
            // 
            resources.ApplyResources(this.rbnPrintOff, "rbnPrintOff");
            this.rbnPrintOff.Name = "rbnPrintOff";
            this.rbnPrintOff.TabStop = true;
            this.rbnPrintOff.Tag = "Off";
            this.rbnPrintOff.UseVisualStyleBackColor = true;
            // 
            // rbnPrintOn
            // 
            resources.ApplyResources(this.rbnPrintOn, "rbnPrintOn");
            this.rbnPrintOn.Name = "rbnPrintOn";
            this.rbnPrintOn.Tag = "On";
            this.rbnPrintOn.UseVisualStyleBackColor = true;
            // 
            // lblPrint
            // 
            resources.ApplyResources(this.lblPrint, "lblPrint");
            this.lblPrint.Name = "lblPrint";
            // 
            // ForwardSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ForwardSettings";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlForward.ResumeLayout(false);
            this.pnlForward.PerformLayout();
            this.pnlFileFormat.ResumeLayout(false);
            this.pnlFileFormat.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlStartTime.ResumeLayout(false);
            this.pnlStartTime.PerformLayout();
            this.pnlEndTime.ResumeLayout(false);
            this.pnlEndTime.PerformLayout();
            this.pnlPrint.ResumeLayout(false);
            this.pnlPrint.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Sets the picker formats after InitializeComponent so the current culture's short time
        /// pattern overrides the resource settings. Display therefore varies by culture, while
        /// saved values stay "HH:mm".
        /// </summary>
        public ForwardSettings()
        {
            base.Name = "Forward Settings Section";
            base.Description = "This control contains the forward settings section";
            components = null;

            sectionId = "ForwardSettings";
            this.sectionEntityBuilder = new ForwardSettingsSectEntBuilder();

            this.InitializeComponent();
            // Expanding the section is handled by the base class handler.
            this.cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;

            this.dtpickerForwardEndTime.ShowUpDown = true;
            this.dtpickerForwardEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpickerForwardEndTime.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;

            this.dtpickerForwardStartTime.ShowUpDown = true;
            this.dtpickerForwardStartTime.Format = DateTimePickerFormat.Custom;
            this.dtpickerForwardStartTime.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
             
        }

        /// <summary>
        /// Both rbnAllDay and btnTimeSpecification share this handler, so either radio changing
        /// re-evaluates the start and end rows.
        /// </summary>
        private void btnTimeSpecification_CheckedChanged(object sender, EventArgs e)
        {
            this.updateTimesEnable();
        }

        private void rbnForwardOn_CheckedChanged(object sender, EventArgs e)
        {
            this.updateControlStates();
        }

        /// <summary>
        /// set current value
        /// </summary>
        /// <param name="time"></param>
        /// <param name="val"></param>
        private void setText(DateTimePicker time, object val)
        {
            // A null value leaves the picker unchanged. Otherwise the string is parsed with the
            // current culture, so "08:30" becomes today's date at 08:30.
            if (val != null)
            {
                time.Value = Convert.ToDateTime(val.ToString());
            }
        }

        /// <summary>
        /// get current value
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string getText(DateTimePicker time)
        {
            // "HH" gives a 24-hour clock, and the invariant culture keeps the colon separator
            // whatever the user's culture.
            return time.Value.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// update controls times are enabled
        /// </summary>
        private void updateTimesEnable()
        {
            // With forwarding off, start and end are always disabled. With it on, they follow the
            // time-specification radio, so forwarding on with All day selected still leaves them
            // disabled.
            if (!this.isForwardEnabled())
            {
                base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_START, false);
                base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_END, false);
            }
            else
            {
                bool bEnable = this.btnTimeSpecification.Checked;
                base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_START, bEnable);
                base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_END, bEnable);
            }
        }
        /// <summary>
        /// get controls forward settings is enabled
        /// </summary>
        /// <returns>if forward on enabled ,return true,else return false.</returns>
        private bool isForwardEnabled()
        {
            bool bRet = false;

            bRet = this.rbnForwardOn.Checked;
            
            return bRet;
        }

        /// <summary>
        /// update controls state.
        /// </summary>
        private void updateControlStates()
        {
            // The four rows are first enabled from forward On, then updateTimesEnable narrows
            // start and end. In the reverse order, start and end would stay enabled while All day
            // is selected.
            bool enabled = this.rbnForwardOn.Checked;
            base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME, enabled);
            base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_START, enabled);
            base.SetPropertyEnabled(UIProperty.FAX_FORWARD_TIME_END, enabled);
            base.SetPropertyEnabled(UIProperty.FAX_FORWARD_AND_PRINT, enabled);
            this.updateTimesEnable();
        }


    }
}
