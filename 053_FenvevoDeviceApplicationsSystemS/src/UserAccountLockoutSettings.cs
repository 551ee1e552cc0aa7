/*
 * A collapsible settings section lets the user switch account lockout on or off and set the retry
 * count, lockout duration and lockout target. Each row panel is tagged with the UIProperty key of
 * the setting it edits, and the section entity comes from the builder. While a load is in
 * progress, the radio buttons' change handlers are detached. Once loading finishes, the handlers
 * are reattached and the panels are enabled or disabled once to match the loaded choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{

    public class UserAccountLockoutSettings : CommonDeviceProperties.PropSectionControl
    {

        // The "Section ID" attribute of the Settings Section for this Dialog
        private const string _sectionId = "User account lockout settings";
        /// <summary>
        /// Created once in the constructor and used only by InitSectionEntity.
        /// </summary>
        private readonly UserAccountLockoutSettingsSectionEntityBuilder _sectionEntityBuilder;

        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        private IContainer components = null;
        private CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelLockout;
        private RadioButton radioButtonLockoutOff;
        private RadioButton radioButtonLockoutOn;
        private Label labelLockout;
        private Panel panelNumberOfRetriesUntilLocked;
        private Label labelNumberOfRetriesUntilLocked;
        private Panel panelLockoutDuration;
        private NumericUpDown numericUpDownLockoutDuration;
        private Panel panelLockoutTarget;
        private Label labelLockoutDuration;
        private NumericUpDown numericUpDownNumberOfRetriesUntilLocked;
        private Label labelLockoutTarget;
        private CommonDeviceProperties.ComboBoxExt comboBoxLockoutTarget;
        private Label labelLockoutDurationUnit;
        private Label lblTimes;

        public override string SectionId { get { return _sectionId; } }
        public override Panel SectionPanel { get { return cpnlSection; } }
        protected override Panel FlowPanel { get { return flowPanel; } }

        public UserAccountLockoutSettings()
            : base()
        {

            _sectionEntityBuilder = new UserAccountLockoutSettingsSectionEntityBuilder();
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        /// <summary>
        /// Removing a handler that was never attached does nothing, so the first load is harmless.
        /// With the handlers detached, radio values set during loading do not call EnableControls
        /// one change at a time.
        /// </summary>
        public override void StartLoading()
        {
            base.StartLoading();
            radioButtonLockoutOn.CheckedChanged -= RadioButtonLockoutCheckedChanged;
            radioButtonLockoutOff.CheckedChanged -= RadioButtonLockoutCheckedChanged;
        }

        public override void FinishLoading()
        {
            base.FinishLoading();
            // Reattaching before calling EnableControls means later user clicks keep the panels in
            // step. The single EnableControls call covers whatever value the load set.
            radioButtonLockoutOn.CheckedChanged += RadioButtonLockoutCheckedChanged;
            radioButtonLockoutOff.CheckedChanged += RadioButtonLockoutCheckedChanged;
            EnableControls();
        }

        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        #region Overiden Methods

        /// <summary>
        /// The tags are assigned before the builder runs. Each Tag holds the UIProperty key for the
        /// settings row that the panel contains.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            panelLockout.Tag = UIProperty.KMWS_ACCESS_LOCK;
            panelNumberOfRetriesUntilLocked.Tag = UIProperty.KMWS_ACCESS_LOCK_TIMES;
            panelLockoutDuration.Tag = UIProperty.KMWS_ACCESS_LOCK_LOCKTIME;
            panelLockoutTarget.Tag = UIProperty.KMWS_ACCESS_LOCK_LOCK_TARGET;

            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region EventHandlers
        private void RadioButtonLockoutCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        #endregion EventHandlers

        #region Private Methods

        /// <summary>
        /// If Off is checked, the retries, duration and target panels are all disabled, which also
        /// disables the controls inside them. If neither radio button is checked, Off is not
        /// checked, so all three panels stay enabled.
        /// </summary>
        private void EnableControls()
        {
            panelNumberOfRetriesUntilLocked.Enabled = !radioButtonLockoutOff.Checked;
            panelLockoutDuration.Enabled = !radioButtonLockoutOff.Checked;
            panelLockoutTarget.Enabled = !radioButtonLockoutOff.Checked;
        }
        #endregion Private Methods

        #region Component Designer generated code

        /// <summary>
        /// The retries spinner is capped at 10 and the duration spinner at 60. Both minimums stay
        /// at the NumericUpDown default of 0. The radio buttons carry the tags "On" and "Off".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserAccountLockoutSettings));
            this.cpnlSection = new CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.panelLockout = new Panel();
            this.radioButtonLockoutOff = new RadioButton();
            this.radioButtonLockoutOn = new RadioButton();
            this.labelLockout = new Label();
            this.panelNumberOfRetriesUntilLocked = new Panel();
            this.numericUpDownNumberOfRetriesUntilLocked = new NumericUpDown();
            this.labelNumberOfRetriesUntilLocked = new Label();
            this.panelLockoutDuration = new Panel();
            this.labelLockoutDurationUnit = new Label();
            this.numericUpDownLockoutDuration = new NumericUpDown();
            this.labelLockoutDuration = new Label();
            this.panelLockoutTarget = new Panel();
            this.comboBoxLockoutTarget = new CommonDeviceProperties.ComboBoxExt();
            this.labelLockoutTarget = new Label();
            this.lblTimes = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelLockout.SuspendLayout();
            this.panelNumberOfRetriesUntilLocked.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownNumberOfRetriesUntilLocked)).BeginInit();
            this.panelLockoutDuration.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownLockoutDuration)).BeginInit();
            this.panelLockoutTarget.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelLockout);
            this.flowPanel.Controls.Add(this.panelNumberOfRetriesUntilLocked);
            this.flowPanel.Controls.Add(this.panelLockoutDuration);
            this.flowPanel.Controls.Add(this.panelLockoutTarget);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelLockout
            // 
            this.panelLockout.BackColor = Color.Transparent;
            this.panelLockout.Controls.Add(this.radioButtonLockoutOff);
            this.panelLockout.Controls.Add(this.radioButtonLockoutOn);
            this.panelLockout.Controls.Add(this.labelLockout);
            resources.ApplyResources(this.panelLockout, "panelLockout");
            this.panelLockout.Name = "panelLockout";
            // 
            // radioButtonLockoutOff
            // 
            resources.ApplyResources(this.radioButtonLockoutOff, "radioButtonLockoutOff");
            this.radioButtonLockoutOff.Name = "radioButtonLockoutOff";
            this.radioButtonLockoutOff.TabStop = true;
            this.radioButtonLockoutOff.Tag = "Off";
            this.radioButtonLockoutOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonLockoutOn
            // 
            resources.ApplyResources(this.radioButtonLockoutOn, "radioButtonLockoutOn");
            this.radioButtonLockoutOn.Name = "radioButtonLockoutOn";
            this.radioButtonLockoutOn.TabStop = true;
            this.radioButtonLockoutOn.Tag = "On";
            this.radioButtonLockoutOn.UseVisualStyleBackColor = true;
            // 
            // labelLockout
            // 
            resources.ApplyResources(this.labelLockout, "labelLockout");
            this.labelLockout.Name = "labelLockout";
            // 
            // panelNumberOfRetriesUntilLocked
            // 
            this.panelNumberOfRetriesUntilLocked.BackColor = Color.Transparent;
            this.panelNumberOfRetriesUntilLocked.Controls.Add(this.lblTimes);
            this.panelNumberOfRetriesUntilLocked.Controls.Add(this.numericUpDownNumberOfRetriesUntilLocked);
            this.panelNumberOfRetriesUntilLocked.Controls.Add(this.labelNumberOfRetriesUntilLocked);
            resources.ApplyResources(this.panelNumberOfRetriesUntilLocked, "panelNumberOfRetriesUntilLocked");
            this.panelNumberOfRetriesUntilLocked.Name = "panelNumberOfRetriesUntilLocked";
            // 
            // numericUpDownNumberOfRetriesUntilLocked
            // 
            resources.ApplyResources(this.numericUpDownNumberOfRetriesUntilLocked, "numericUpDownNumberOfRetriesUntilLocked");
            this.numericUpDownNumberOfRetriesUntilLocked.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownNumberOfRetriesUntilLocked.Name = "numericUpDownNumberOfRetriesUntilLocked";
            // 
            // labelNumberOfRetriesUntilLocked
            // 
            resources.ApplyResources(this.labelNumberOfRetriesUntilLocked, "labelNumberOfRetriesUntilLocked");
            this.labelNumberOfRetriesUntilLocked.Name = "labelNumberOfRetriesUntilLocked";
            // 
            // panelLockoutDuration
            // 
            this.panelLockoutDuration.BackColor = Color.Transparent;
            this.panelLockoutDuration.Controls.Add(this.labelLockoutDurationUnit);
            this.panelLockoutDuration.Controls.Add(this.numericUpDownLockoutDuration);
            this.panelLockoutDuration.Controls.Add(this.labelLockoutDuration);
            resources.ApplyResources(this.panelLockoutDuration, "panelLockoutDuration");
            this.panelLockoutDuration.Name = "panelLockoutDuration";
            // 
            // labelLockoutDurationUnit
            // 
            resources.ApplyResources(this.labelLockoutDurationUnit, "labelLockoutDurationUnit");
            this.labelLockoutDurationUnit.Name = "labelLockoutDurationUnit";
            // 
            // numericUpDownLockoutDuration
            // 
            resources.ApplyResources(this.numericUpDownLockoutDuration, "numericUpDownLockoutDuration");
            this.numericUpDownLockoutDuration.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownLockoutDuration.Name = "numericUpDownLockoutDuration";
            // 
            // labelLockoutDuration
            // 
            resources.ApplyResources(this.labelLockoutDuration, "labelLockoutDuration");
            this.labelLockoutDuration.Name = "labelLockoutDuration";
            // 
            // panelLockoutTarget
            // 
            this.panelLockoutTarget.BackColor = Color.Transparent;
            this.panelLockoutTarget.Controls.Add(this.comboBoxLockoutTarget);
            this.panelLockoutTarget.Controls.Add(this.labelLockoutTarget);
            resources.ApplyResources(this.panelLockoutTarget, "panelLockoutTarget");
            this.panelLockoutTarget.Name = "panelLockoutTarget";
            // 
            // comboBoxLockoutTarget
            // 
            this.comboBoxLockoutTarget.DataSourceExt = null;
            this.comboBoxLockoutTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLockoutTarget.FormattingEnabled = true;
            this.comboBoxLockoutTarget.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxLockoutTarget, "comboBoxLockoutTarget");
            this.comboBoxLockoutTarget.Name = "comboBoxLockoutTarget";
            this.comboBoxLockoutTarget.SelectedIndexExt = -1;
            this.comboBoxLockoutTarget.SelectedLSItem = null;
            this.comboBoxLockoutTarget.SelectedLSString = null;
            // 
            // labelLockoutTarget
            // 
            resources.ApplyResources(this.labelLockoutTarget, "labelLockoutTarget");
            this.labelLockoutTarget.Name = "labelLockoutTarget";
            // 
            // lblTimes
            // 
            resources.ApplyResources(this.lblTimes, "lblTimes");
            this.lblTimes.Name = "lblTimes";
            // 
            // UserAccountLockoutSettings
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "UserAccountLockoutSettings";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelLockout.ResumeLayout(false);
            this.panelLockout.PerformLayout();
            this.panelNumberOfRetriesUntilLocked.ResumeLayout(false);
            this.panelNumberOfRetriesUntilLocked.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownNumberOfRetriesUntilLocked)).EndInit();
            this.panelLockoutDuration.ResumeLayout(false);
            this.panelLockoutDuration.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownLockoutDuration)).EndInit();
            this.panelLockoutTarget.ResumeLayout(false);
            this.panelLockoutTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
