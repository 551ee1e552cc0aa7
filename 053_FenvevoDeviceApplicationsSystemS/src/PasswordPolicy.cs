/*
 * A WinForms property section that edits a device's password policy. It offers an on/off switch, a
 * maximum password age and a minimum password length (each an off/on radio pair with a numeric
 * box), and a set of complexity check boxes. It plugs into PropSectionControl: InitSectionEntity
 * tags panels with property IDs and builds the section entity, RenderPropertyValue writes incoming
 * values into the controls, and GetPropertyValue reads them back. Age and length each travel as
 * one integer, where 0 means off and a positive value is the limit. The _isRendering flag, set
 * while code writes into controls, keeps the change handlers from reporting those writes as user
 * edits, and StartLoading must precede FinishLoading so the age and length handlers are detached
 * and then attached once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using Fenvevo.Core.Common.Gui;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui {
    public class PasswordPolicy : PropSectionControl {
        /// <summary>
        /// Identifier returned by SectionId.
        /// </summary>
        private const string _sectionId = "Password policy";
        /// <summary>
        /// Integer meaning "limit disabled" for age and length: rendering maps 0 to the Off radio
        /// and positive values to On, and GetPropertyValue returns it whenever On is not selected.
        /// </summary>
        private const int OffState = 0;
        private readonly PasswordPolicyEntityBuilder _sectionEntityBuilder;
        private readonly ILog _logger;
        /// <summary>
        /// True only inside RenderPropertyValue and TrueRefreshPane; while it is set,
        /// NotifyAboutPropertyChanged ignores radio changes, so programmatic updates are not
        /// flagged as edits.
        /// </summary>
        private bool _isRendering;
        /// <summary>
        /// Designer container; Dispose releases it.
        /// </summary>
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelPasswordPolicy;
        private Label labelPasswordPolicy;
        private Panel panelMaximumPasswordAgeState;
        private Label labelMaximumPasswordAge;
        private Panel panelMaximumPasswordAge;
        private Panel panelMinimumPasswordLengthState;
        private Label labelMinimumPasswordLength;
        private RadioButton radioButtonPasswordPolicyOff;
        private RadioButton radioButtonPasswordPolicyOn;
        private RadioButton radioButtonMaximumPasswordAgeStateOff;
        private RadioButton radioButtonMaximumPasswordAgeStateOn;
        private NumericUpDown numericUpDownMaximumPasswordAge;
        private RadioButton radioButtonMinimumPasswordLengthOff;
        private RadioButton radioButtonMinimumPasswordLengthLengthLimit;
        private Panel panelMinimumPasswordLength;
        private NumericUpDown numericUpDownMinimumPasswordLength;
        private Panel panelPasswordComplexity;
        private Label labelPasswordComplexity;
        private Panel panelRejectContinuousStringOf3CharactersOrMore;
        private CheckBox checkBoxRejectContinuousStringOf3CharactersOrMore;
        private Panel panelUseUpperCaseCharacters;
        private CheckBox checkBoxUseUpperCaseCharacters;
        private Panel panelUseLowerCaseCharacters;
        private CheckBox checkBoxUseLowerCaseCharacters;
        private Panel panelUseNumericCharacters;
        private CheckBox checkBoxUseNumericCharacters;
        private Panel panelUseSymbolicCharacters;
        private CheckBox checkBoxUseSymboricCharacters;
        private Label labelMaximumPasswordAgeUnit;
        private Label labelMinimumPasswordLengthUnit;

        public override string SectionId {
            get { return _sectionId; }
        }

        public override Panel SectionPanel {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel {
            get { return flowPanel; }
        }

        /// <summary>
        /// The PanelExpanding subscription must come after InitializeComponent, because cpnlSection
        /// is created there.
        /// </summary>
        public PasswordPolicy() {
            _sectionEntityBuilder = new PasswordPolicyEntityBuilder();
            _logger = LogManager.GetLogger("fenvevo.log");
            InitializeComponent();

            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }


        public override void Collapse(bool isCollapsed) {
            cpnlSection.Collapsed = isCollapsed;
        }

        /// <summary>
        /// Each value panel gets, in its Tag, the UIProperty ID of the setting it shows; then the
        /// builder creates the section entity for the current MultiSetStyle.
        /// </summary>
        protected override SectionEntity InitSectionEntity() {
            panelPasswordPolicy.Tag = UIProperty.KMWS_PASSWORD_POLICY;
            panelMaximumPasswordAge.Tag = UIProperty.KMWS_PASSWORD_POLICY_VALIDITY_PERIOD;
            panelMinimumPasswordLength.Tag = UIProperty.KMWS_PASSWORD_POLICY_PASSWORD_LENGTH;
            panelRejectContinuousStringOf3CharactersOrMore.Tag = UIProperty.KMWS_PASSWORD_POLICY_COMPLEXITY_REJECT_CONTINUOUS_STRING_OF_3_CHARACTERS_OR_MORE;
            panelUseUpperCaseCharacters.Tag = UIProperty.KMWS_PASSWORD_POLICY_COMPLEXITY_USE_UPPER_CASE;
            panelUseLowerCaseCharacters.Tag = UIProperty.KMWS_PASSWORD_POLICY_COMPLEXITY_USE_LOWER_CASE;
            panelUseNumericCharacters.Tag = UIProperty.KMWS_PASSWORD_POLICY_COMPLEXITY_USE_NUMERIC;
            panelUseSymbolicCharacters.Tag = UIProperty.KMWS_PASSWORD_POLICY_COMPLEXITY_USE_SYMBORIC;

            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel() {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// After the base refresh, both radio pairs are cleared with the rendering flag raised, so
        /// the clearing is not reported as a change; the finally block lowers the flag even if
        /// setting Checked throws.
        /// </summary>
        public override bool TrueRefreshPane(ISectionRefreshedListener sectionRefreshedListener) {
            var result = base.TrueRefreshPane(sectionRefreshedListener);
            _isRendering = true;
            try {
                // Chained assignment sets both radios of each pair to false, leaving neither
                // selected until a value is rendered.
                radioButtonMaximumPasswordAgeStateOn.Checked = radioButtonMaximumPasswordAgeStateOff.Checked = false;
                radioButtonMinimumPasswordLengthLengthLimit.Checked = radioButtonMinimumPasswordLengthOff.Checked = false;
            } finally {
                _isRendering = false;
            }

            return result;
        }

        /// <summary>
        /// Detaches the age and length handlers so that values rendered during loading neither
        /// reset the numeric boxes to 1 nor mark properties as changed. Removing a handler that is
        /// not attached does nothing. Both state panels stay disabled until FinishLoading decides.
        /// </summary>
        public override void StartLoading() {
            base.StartLoading();
            radioButtonMaximumPasswordAgeStateOn.CheckedChanged -= ValidityPeriodCheckedChanged;
            radioButtonMaximumPasswordAgeStateOff.CheckedChanged -= ValidityPeriodCheckedChanged;

            radioButtonMinimumPasswordLengthOff.CheckedChanged -= PasswordLengthLengthLimitCheckedChanged;
            radioButtonMinimumPasswordLengthLengthLimit.CheckedChanged -=
                PasswordLengthLengthLimitCheckedChanged;

            panelMaximumPasswordAgeState.Enabled = false;
            panelMinimumPasswordLengthState.Enabled = false;
        }

        /// <summary>
        /// If the policy panel is disabled, every dependent control is disabled and the handlers
        /// stay detached. Otherwise the handlers are reattached; a FinishLoading without a
        /// preceding StartLoading would attach them twice and each change would be handled twice.
        /// </summary>
        public override void FinishLoading() {
            base.FinishLoading();
            if (!panelPasswordPolicy.Enabled) {
                EnableControls(false);
                EnableSubControlsMaximumPasswordAge(false);
                EnableSubControlMinimumPwdLength(false);
            } else {
                radioButtonMaximumPasswordAgeStateOn.CheckedChanged += ValidityPeriodCheckedChanged;
                radioButtonMaximumPasswordAgeStateOff.CheckedChanged += ValidityPeriodCheckedChanged;

                radioButtonMinimumPasswordLengthOff.CheckedChanged += PasswordLengthLengthLimitCheckedChanged;
                radioButtonMinimumPasswordLengthLengthLimit.CheckedChanged +=
                    PasswordLengthLengthLimitCheckedChanged;
                
                // With the policy Off, EnableControls also forces both Off radios on, which now
                // fires the reattached handlers.
                if (radioButtonPasswordPolicyOff.Checked) {
                    EnableControls(false);
                } else {
                    EnableControls(true);
                }

                // A numeric box is enabled unless its Off radio is checked; when neither radio is
                // checked, as after TrueRefreshPane, the box ends up enabled.
                EnableSubControlsMaximumPasswordAge(!radioButtonMaximumPasswordAgeStateOff.Checked);
                EnableSubControlMinimumPwdLength(!radioButtonMinimumPasswordLengthOff.Checked);
            }
        }

        /// <summary>
        /// Age and length need custom rendering because one integer drives both a radio pair and a
        /// numeric box; every other property uses the default rendering. The flag is reset in
        /// finally so a throwing renderer cannot leave notifications suppressed.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property) {
            _isRendering = true;
            try {
                switch (property.PropertyID) {
                    case UIProperty.KMWS_PASSWORD_POLICY_VALIDITY_PERIOD: {
                        RenderValidityPeriod(property);
                        break;
                    }
                    case UIProperty.KMWS_PASSWORD_POLICY_PASSWORD_LENGTH: {
                        RenderPasswordLength(property);
                        break;
                    }
                    default: {
                        DefaultRenderPropertyValue(property);
                        break;
                    }
                }
            } finally {
                _isRendering = false;
            }
        }

        /// <summary>
        /// Runs the default rendering first, then derives the radios from the value. TryParse
        /// failure leaves value at 0, so unparseable text renders as Off. Example: "8" checks
        /// LengthLimit and enables the box; "0" checks Off; "-1" checks neither radio.
        /// </summary>
        private void RenderPasswordLength(PropertyEntity property) {
            DefaultRenderPropertyValue(property);
            if (property.Value != null) {
                int value;
                int.TryParse(property.Value.ToString(), out value);

                radioButtonMinimumPasswordLengthLengthLimit.Checked = (value > OffState);
                radioButtonMinimumPasswordLengthOff.Checked = (value == OffState);

                // The box's enabled state is set through the property's panel description rather
                // than only on the control.
                PropertyPanelDescription propertyPanelDescription = GetPropertyPanelDescription(
                    UIProperty.KMWS_PASSWORD_POLICY_PASSWORD_LENGTH);
                propertyPanelDescription.SetControlEnabled(numericUpDownMinimumPasswordLength,
                                                           radioButtonMinimumPasswordLengthLengthLimit.Checked);
            }
        }

        /// <summary>
        /// Same scheme as RenderPasswordLength; here the box's Enabled is also set directly before
        /// the panel description applies the same state.
        /// </summary>
        private void RenderValidityPeriod(PropertyEntity property) {
            DefaultRenderPropertyValue(property);
            if (property.Value != null) {
                int value;
                int.TryParse(property.Value.ToString(), out value);

                radioButtonMaximumPasswordAgeStateOn.Checked = (value > OffState);
                radioButtonMaximumPasswordAgeStateOff.Checked = (value == OffState);

                numericUpDownMaximumPasswordAge.Enabled = radioButtonMaximumPasswordAgeStateOn.Checked;

                PropertyPanelDescription propertyPanelDescription = GetPropertyPanelDescription(
                    UIProperty.KMWS_PASSWORD_POLICY_VALIDITY_PERIOD);
                propertyPanelDescription.SetControlEnabled(numericUpDownMaximumPasswordAge,
                                                           radioButtonMaximumPasswordAgeStateOn.Checked);
            }
        }

        /// <summary>
        /// With On checked, the numeric value is cast to int, which truncates any fraction (30.7
        /// becomes 30); with Off or neither radio checked, 0 is returned. Other properties come
        /// from the base class.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property) {
            object result;
            switch (property.PropertyID) {
                case UIProperty.KMWS_PASSWORD_POLICY_VALIDITY_PERIOD: {
                    result = radioButtonMaximumPasswordAgeStateOn.Checked
                                 ? (int) numericUpDownMaximumPasswordAge.Value
                                 : OffState;
                    break;
                }
                case UIProperty.KMWS_PASSWORD_POLICY_PASSWORD_LENGTH: {
                    result = radioButtonMinimumPasswordLengthLengthLimit.Checked
                                 ? (int) numericUpDownMinimumPasswordLength.Value
                                 : OffState;
                    break;
                }
                default: {
                    result = base.GetPropertyValue(property);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Both radios of the pair carry this handler, so one click runs it twice, once for the
        /// radio losing its check and once for the one gaining it. When On is checked the box is
        /// reset to 1; setting Value throws if 1 is outside the Minimum..Maximum range loaded from
        /// resources.
        /// </summary>
        private void ValidityPeriodCheckedChanged(object sender, EventArgs e) {
            numericUpDownMaximumPasswordAge.Enabled = radioButtonMaximumPasswordAgeStateOn.Checked;
            if (radioButtonMaximumPasswordAgeStateOn.Checked) {
                numericUpDownMaximumPasswordAge.Value = 1;
            }
            PropertyEntity propertyEntity = GetSectionEntity().GetProperty(UIProperty.KMWS_PASSWORD_POLICY_VALIDITY_PERIOD);
            // An emptied text box is refilled with Minimum so the displayed text and Value agree
            // before the change is reported.
            if (numericUpDownMaximumPasswordAge.Text.Equals(string.Empty))
                numericUpDownMaximumPasswordAge.Text = numericUpDownMaximumPasswordAge.Minimum.ToString();
            NotifyAboutPropertyChanged(propertyEntity);
        }

        /// <summary>
        /// Mirror of ValidityPeriodCheckedChanged for the minimum length: enables the box per the
        /// LengthLimit radio, resets it to 1 when selected, refills empty text with Minimum and
        /// reports the change.
        /// </summary>
        private void PasswordLengthLengthLimitCheckedChanged(object sender, EventArgs e) {
            numericUpDownMinimumPasswordLength.Enabled = radioButtonMinimumPasswordLengthLengthLimit.Checked;
            if (radioButtonMinimumPasswordLengthLengthLimit.Checked) {
                numericUpDownMinimumPasswordLength.Value = 1;
            }
            PropertyEntity propertyEntity = GetSectionEntity().GetProperty(UIProperty.KMWS_PASSWORD_POLICY_PASSWORD_LENGTH);
            if (numericUpDownMinimumPasswordLength.Text.Equals(string.Empty))
                numericUpDownMinimumPasswordLength.Text = numericUpDownMinimumPasswordLength.Minimum.ToString();
            NotifyAboutPropertyChanged(propertyEntity);
        }

        /// <summary>
        /// A null property, or any call while rendering, is ignored. Otherwise the property is
        /// marked changed and rendered, and is forwarded only when Owner is a SectionsDialog; any
        /// other owner gets no notice.
        /// </summary>
        private void NotifyAboutPropertyChanged(PropertyEntity property) {
            if (property != null && !_isRendering) {
                property.IsChanged = true;
                property.IsPropertyRendered = true;
                SectionsDialog sectionsPanel = Owner as SectionsDialog;
                if (sectionsPanel != null) {
                    sectionsPanel.NotifyAboutPropertyChanged(property);
                }
            }
        }

        /// <summary>
        /// Attached by the designer to both policy radios and never detached during loading, so it
        /// also runs when rendered values flip the policy switch.
        /// </summary>
        private void RadioButtonPasswordPolicyCheckedChanged(object sender, EventArgs e) {
            EnableControls(!radioButtonPasswordPolicyOff.Checked);
        }

        private void EnableSubControlsMaximumPasswordAge(bool enable) {
            numericUpDownMaximumPasswordAge.Enabled = enable;
        }

        private void EnableSubControlMinimumPwdLength(bool enable) {
            numericUpDownMinimumPasswordLength.Enabled = enable;
        }

        /// <summary>
        /// Enables or disables every panel below the policy switch. When the policy is Off, the age
        /// and length pairs are forced to Off, so GetPropertyValue then returns 0 for both.
        /// Example: the user picks policy Off, the panels are disabled, both Off radios become
        /// checked, and the attached handlers report both properties as changed.
        /// </summary>
        private void EnableControls(bool enable) {
            panelMaximumPasswordAgeState.Enabled = enable;
            panelMaximumPasswordAge.Enabled = enable;
            panelMinimumPasswordLengthState.Enabled = enable;
            panelMinimumPasswordLength.Enabled = enable;
            panelPasswordComplexity.Enabled = enable;
            panelRejectContinuousStringOf3CharactersOrMore.Enabled = enable;
            panelUseUpperCaseCharacters.Enabled = enable;
            panelUseLowerCaseCharacters.Enabled = enable;
            panelUseNumericCharacters.Enabled = enable;
            panelUseSymbolicCharacters.Enabled = enable;

            // The Enabled checks read the state just assigned, so with the policy Off both Off
            // radios are forced.
            if (radioButtonPasswordPolicyOff.Checked) {
                if (!panelMaximumPasswordAgeState.Enabled) {
                    radioButtonMaximumPasswordAgeStateOff.Checked = true;
                }
                if (!panelMinimumPasswordLengthState.Enabled) {
                    radioButtonMinimumPasswordLengthOff.Checked = true;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The designer container is released only on explicit disposal; the base class
            // disposes the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordPolicy));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPasswordPolicy = new System.Windows.Forms.Panel();
            this.radioButtonPasswordPolicyOff = new System.Windows.Forms.RadioButton();
            this.radioButtonPasswordPolicyOn = new System.Windows.Forms.RadioButton();
            this.labelPasswordPolicy = new System.Windows.Forms.Label();
            this.panelMaximumPasswordAgeState = new System.Windows.Forms.Panel();
            this.radioButtonMaximumPasswordAgeStateOff = new System.Windows.Forms.RadioButton();
            this.radioButtonMaximumPasswordAgeStateOn = new System.Windows.Forms.RadioButton();
            this.labelMaximumPasswordAge = new System.Windows.Forms.Label();
            this.panelMaximumPasswordAge = new System.Windows.Forms.Panel();
            this.labelMaximumPasswordAgeUnit = new System.Windows.Forms.Label();
            this.numericUpDownMaximumPasswordAge = new System.Windows.Forms.NumericUpDown();
            this.panelMinimumPasswordLengthState = new System.Windows.Forms.Panel();
            this.radioButtonMinimumPasswordLengthOff = new System.Windows.Forms.RadioButton();
            this.labelMinimumPasswordLength = new System.Windows.Forms.Label();
            this.radioButtonMinimumPasswordLengthLengthLimit = new System.Windows.Forms.RadioButton();
            this.panelMinimumPasswordLength = new System.Windows.Forms.Panel();
            this.labelMinimumPasswordLengthUnit = new System.Windows.Forms.Label();
            this.numericUpDownMinimumPasswordLength = new System.Windows.Forms.NumericUpDown();
            this.panelPasswordComplexity = new System.Windows.Forms.Panel();
            this.labelPasswordComplexity = new System.Windows.Forms.Label();
            this.panelRejectContinuousStringOf3CharactersOrMore = new System.Windows.Forms.Panel();
            this.checkBoxRejectContinuousStringOf3CharactersOrMore = new System.Windows.Forms.CheckBox();
            this.panelUseUpperCaseCharacters = new System.Windows.Forms.Panel();
            this.checkBoxUseUpperCaseCharacters = new System.Windows.Forms.CheckBox();
            this.panelUseLowerCaseCharacters = new System.Windows.Forms.Panel();
            this.checkBoxUseLowerCaseCharacters = new System.Windows.Forms.CheckBox();
            this.panelUseNumericCharacters = new System.Windows.Forms.Panel();
            this.checkBoxUseNumericCharacters = new System.Windows.Forms.CheckBox();
            this.panelUseSymbolicCharacters = new System.Windows.Forms.Panel();
            this.checkBoxUseSymboricCharacters = new System.Windows.Forms.CheckBox();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelPasswordPolicy.SuspendLayout();
            this.panelMaximumPasswordAgeState.SuspendLayout();
            this.panelMaximumPasswordAge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumPasswordAge)).BeginInit();
            this.panelMinimumPasswordLengthState.SuspendLayout();
            this.panelMinimumPasswordLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumPasswordLength)).BeginInit();
            this.panelPasswordComplexity.SuspendLayout();
            this.panelRejectContinuousStringOf3CharactersOrMore.SuspendLayout();
            this.panelUseUpperCaseCharacters.SuspendLayout();
            this.panelUseLowerCaseCharacters.SuspendLayout();
            this.panelUseNumericCharacters.SuspendLayout();
            this.panelUseSymbolicCharacters.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelPasswordPolicy);
            this.flowPanel.Controls.Add(this.panelMaximumPasswordAgeState);
            this.flowPanel.Controls.Add(this.panelMaximumPasswordAge);
            this.flowPanel.Controls.Add(this.panelMinimumPasswordLengthState);
            this.flowPanel.Controls.Add(this.panelMinimumPasswordLength);
            this.flowPanel.Controls.Add(this.panelPasswordComplexity);
            this.flowPanel.Controls.Add(this.panelRejectContinuousStringOf3CharactersOrMore);
            this.flowPanel.Controls.Add(this.panelUseUpperCaseCharacters);
            this.flowPanel.Controls.Add(this.panelUseLowerCaseCharacters);
            this.flowPanel.Controls.Add(this.panelUseNumericCharacters);
            this.flowPanel.Controls.Add(this.panelUseSymbolicCharacters);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelPasswordPolicy
            // 
            this.panelPasswordPolicy.BackColor = System.Drawing.Color.Transparent;
            this.panelPasswordPolicy.Controls.Add(this.radioButtonPasswordPolicyOff);
            this.panelPasswordPolicy.Controls.Add(this.radioButtonPasswordPolicyOn);
            this.panelPasswordPolicy.Controls.Add(this.labelPasswordPolicy);
            resources.ApplyResources(this.panelPasswordPolicy, "panelPasswordPolicy");
            this.panelPasswordPolicy.Name = "panelPasswordPolicy";
            // 
            // radioButtonPasswordPolicyOff
            // 
            resources.ApplyResources(this.radioButtonPasswordPolicyOff, "radioButtonPasswordPolicyOff");
            this.radioButtonPasswordPolicyOff.Name = "radioButtonPasswordPolicyOff";
            this.radioButtonPasswordPolicyOff.TabStop = true;
            this.radioButtonPasswordPolicyOff.Tag = "Off";
            this.radioButtonPasswordPolicyOff.UseVisualStyleBackColor = true;
            this.radioButtonPasswordPolicyOff.CheckedChanged += new System.EventHandler(this.RadioButtonPasswordPolicyCheckedChanged);
            // 
            // radioButtonPasswordPolicyOn
            // 
            resources.ApplyResources(this.radioButtonPasswordPolicyOn, "radioButtonPasswordPolicyOn");
            this.radioButtonPasswordPolicyOn.Name = "radioButtonPasswordPolicyOn";
            this.radioButtonPasswordPolicyOn.TabStop = true;
            this.radioButtonPasswordPolicyOn.Tag = "On";
            this.radioButtonPasswordPolicyOn.UseVisualStyleBackColor = true;
            this.radioButtonPasswordPolicyOn.CheckedChanged += new System.EventHandler(this.RadioButtonPasswordPolicyCheckedChanged);
            // 
            // labelPasswordPolicy
            // 
            resources.ApplyResources(this.labelPasswordPolicy, "labelPasswordPolicy");
            this.labelPasswordPolicy.Name = "labelPasswordPolicy";
            // 
            // panelMaximumPasswordAgeState
            // 
            this.panelMaximumPasswordAgeState.BackColor = System.Drawing.Color.Transparent;
            this.panelMaximumPasswordAgeState.Controls.Add(this.radioButtonMaximumPasswordAgeStateOff);
            this.panelMaximumPasswordAgeState.Controls.Add(this.radioButtonMaximumPasswordAgeStateOn);
            this.panelMaximumPasswordAgeState.Controls.Add(this.labelMaximumPasswordAge);
            resources.ApplyResources(this.panelMaximumPasswordAgeState, "panelMaximumPasswordAgeState");
            this.panelMaximumPasswordAgeState.Name = "panelMaximumPasswordAgeState";
            // 
            // radioButtonMaximumPasswordAgeStateOff
            // 
            resources.ApplyResources(this.radioButtonMaximumPasswordAgeStateOff, "radioButtonMaximumPasswordAgeStateOff");
            this.radioButtonMaximumPasswordAgeStateOff.Name = "radioButtonMaximumPasswordAgeStateOff";
            this.radioButtonMaximumPasswordAgeStateOff.TabStop = true;
            this.radioButtonMaximumPasswordAgeStateOff.Tag = "Off";
            this.radioButtonMaximumPasswordAgeStateOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonMaximumPasswordAgeStateOn
            // 
            resources.ApplyResources(this.radioButtonMaximumPasswordAgeStateOn, "radioButtonMaximumPasswordAgeStateOn");
            this.radioButtonMaximumPasswordAgeStateOn.Name = "radioButtonMaximumPasswordAgeStateOn";
            this.radioButtonMaximumPasswordAgeStateOn.TabStop = true;
            this.radioButtonMaximumPasswordAgeStateOn.Tag = "On";
            this.radioButtonMaximumPasswordAgeStateOn.UseVisualStyleBackColor = true;
            // 
            // labelMaximumPasswordAge
            // 
            resources.ApplyResources(this.labelMaximumPasswordAge, "labelMaximumPasswordAge");
            this.labelMaximumPasswordAge.Name = "labelMaximumPasswordAge";
            // 
            // panelMaximumPasswordAge
            // 
            this.panelMaximumPasswordAge.BackColor = System.Drawing.Color.Transparent;
            this.panelMaximumPasswordAge.Controls.Add(this.labelMaximumPasswordAgeUnit);
            this.panelMaximumPasswordAge.Controls.Add(this.numericUpDownMaximumPasswordAge);
            resources.ApplyResources(this.panelMaximumPasswordAge, "panelMaximumPasswordAge");
            this.panelMaximumPasswordAge.Name = "panelMaximumPasswordAge";
            // 
            // labelMaximumPasswordAgeUnit
            // 
            resources.ApplyResources(this.labelMaximumPasswordAgeUnit, "labelMaximumPasswordAgeUnit");
            this.labelMaximumPasswordAgeUnit.Name = "labelMaximumPasswordAgeUnit";
            // 
            // numericUpDownMaximumPasswordAge
            // 
            resources.ApplyResources(this.numericUpDownMaximumPasswordAge, "numericUpDownMaximumPasswordAge");
            this.numericUpDownMaximumPasswordAge.Name = "numericUpDownMaximumPasswordAge";
            // 
            // panelMinimumPasswordLengthState
            // 
            this.panelMinimumPasswordLengthState.BackColor = System.Drawing.Color.Transparent;
            this.panelMinimumPasswordLengthState.Controls.Add(this.radioButtonMinimumPasswordLengthOff);
            this.panelMinimumPasswordLengthState.Controls.Add(this.labelMinimumPasswordLength);
            this.panelMinimumPasswordLengthState.Controls.Add(this.radioButtonMinimumPasswordLengthLengthLimit);
            resources.ApplyResources(this.panelMinimumPasswordLengthState, "panelMinimumPasswordLengthState");
            this.panelMinimumPasswordLengthState.Name = "panelMinimumPasswordLengthState";
            // 
            // radioButtonMinimumPasswordLengthOff
            // 
            resources.ApplyResources(this.radioButtonMinimumPasswordLengthOff, "radioButtonMinimumPasswordLengthOff");
            this.radioButtonMinimumPasswordLengthOff.Name = "radioButtonMinimumPasswordLengthOff";
            this.radioButtonMinimumPasswordLengthOff.TabStop = true;
            this.radioButtonMinimumPasswordLengthOff.Tag = "Off";
            this.radioButtonMinimumPasswordLengthOff.UseVisualStyleBackColor = true;
            // 
            // labelMinimumPasswordLength
            // 
            resources.ApplyResources(this.labelMinimumPasswordLength, "labelMinimumPasswordLength");
            this.labelMinimumPasswordLength.Name = "labelMinimumPasswordLength";
            // 
            // radioButtonMinimumPasswordLengthLengthLimit
            // 
            resources.ApplyResources(this.radioButtonMinimumPasswordLengthLengthLimit, "radioButtonMinimumPasswordLengthLengthLimit");
            this.radioButtonMinimumPasswordLengthLengthLimit.Name = "radioButtonMinimumPasswordLengthLengthLimit";
            this.radioButtonMinimumPasswordLengthLengthLimit.TabStop = true;
            this.radioButtonMinimumPasswordLengthLengthLimit.Tag = "On";
            this.radioButtonMinimumPasswordLengthLengthLimit.UseVisualStyleBackColor = true;
            // 
            // panelMinimumPasswordLength
            // 
            this.panelMinimumPasswordLength.BackColor = System.Drawing.Color.Transparent;
            this.panelMinimumPasswordLength.Controls.Add(this.labelMinimumPasswordLengthUnit);
            this.panelMinimumPasswordLength.Controls.Add(this.numericUpDownMinimumPasswordLength);
            resources.ApplyResources(this.panelMinimumPasswordLength, "panelMinimumPasswordLength");
            this.panelMinimumPasswordLength.Name = "panelMinimumPasswordLength";
            // 
            // labelMinimumPasswordLengthUnit
            // 
            resources.ApplyResources(this.labelMinimumPasswordLengthUnit, "labelMinimumPasswordLengthUnit");
            this.labelMinimumPasswordLengthUnit.Name = "labelMinimumPasswordLengthUnit";
            // 
            // numericUpDownMinimumPasswordLength
            // 
            resources.ApplyResources(this.numericUpDownMinimumPasswordLength, "numericUpDownMinimumPasswordLength");
            this.numericUpDownMinimumPasswordLength.Name = "numericUpDownMinimumPasswordLength";
            // 
            // panelPasswordComplexity
            // 
            this.panelPasswordComplexity.BackColor = System.Drawing.Color.Transparent;
            this.panelPasswordComplexity.Controls.Add(this.labelPasswordComplexity);
            resources.ApplyResources(this.panelPasswordComplexity, "panelPasswordComplexity");
            this.panelPasswordComplexity.Name = "panelPasswordComplexity";
            // 
            // labelPasswordComplexity
            // 
            resources.ApplyResources(this.labelPasswordComplexity, "labelPasswordComplexity");
            this.labelPasswordComplexity.Name = "labelPasswordComplexity";
            // 
            // panelRejectContinuousStringOf3CharactersOrMore
            // 
            this.panelRejectContinuousStringOf3CharactersOrMore.BackColor = System.Drawing.Color.Transparent;
            this.panelRejectContinuousStringOf3CharactersOrMore.Controls.Add(this.checkBoxRejectContinuousStringOf3CharactersOrMore);
            resources.ApplyResources(this.panelRejectContinuousStringOf3CharactersOrMore, "panelRejectContinuousStringOf3CharactersOrMore");
            this.panelRejectContinuousStringOf3CharactersOrMore.Name = "panelRejectContinuousStringOf3CharactersOrMore";
            // 
            // checkBoxRejectContinuousStringOf3CharactersOrMore
            // 
            resources.ApplyResources(this.checkBoxRejectContinuousStringOf3CharactersOrMore, "checkBoxRejectContinuousStringOf3CharactersOrMore");
            this.checkBoxRejectContinuousStringOf3CharactersOrMore.Name = "checkBoxRejectContinuousStringOf3CharactersOrMore";
            // 
            // panelUseUpperCaseCharacters
            // 
            this.panelUseUpperCaseCharacters.BackColor = System.Drawing.Color.Transparent;
            this.panelUseUpperCaseCharacters.Controls.Add(this.checkBoxUseUpperCaseCharacters);
            resources.ApplyResources(this.panelUseUpperCaseCharacters, "panelUseUpperCaseCharacters");
            this.panelUseUpperCaseCharacters.Name = "panelUseUpperCaseCharacters";
            // 
            // checkBoxUseUpperCaseCharacters
            // 
            resources.ApplyResources(this.checkBoxUseUpperCaseCharacters, "checkBoxUseUpperCaseCharacters");
            this.checkBoxUseUpperCaseCharacters.Name = "checkBoxUseUpperCaseCharacters";
            // 
            // panelUseLowerCaseCharacters
            // 
            this.panelUseLowerCaseCharacters.BackColor = System.Drawing.Color.Transparent;
            this.panelUseLowerCaseCharacters.Controls.Add(this.checkBoxUseLowerCaseCharacters);
            resources.ApplyResources(this.panelUseLowerCaseCharacters, "panelUseLowerCaseCharacters");
            this.panelUseLowerCaseCharacters.Name = "panelUseLowerCaseCharacters";
            // 
            // checkBoxUseLowerCaseCharacters
            // 
            resources.ApplyResources(this.checkBoxUseLowerCaseCharacters, "checkBoxUseLowerCaseCharacters");
            this.checkBoxUseLowerCaseCharacters.Name = "checkBoxUseLowerCaseCharacters";
            // 
            // panelUseNumericCharacters
            // 
            this.panelUseNumericCharacters.BackColor = System.Drawing.Color.Transparent;
            this.panelUseNumericCharacters.Controls.Add(this.checkBoxUseNumericCharacters);
            resources.ApplyResources(this.panelUseNumericCharacters, "panelUseNumericCharacters");
            this.panelUseNumericCharacters.Name = "panelUseNumericCharacters";
            // 
            // checkBoxUseNumericCharacters
            // 
            resources.ApplyResources(this.checkBoxUseNumericCharacters, "checkBoxUseNumericCharacters");
            this.checkBoxUseNumericCharacters.Name = "checkBoxUseNumericCharacters";
            // 
            // panelUseSymbolicCharacters
            // 
            this.panelUseSymbolicCharacters.BackColor = System.Drawing.Color.Transparent;
            this.panelUseSymbolicCharacters.Controls.Add(this.checkBoxUseSymboricCharacters);
            resources.ApplyResources(this.panelUseSymbolicCharacters, "panelUseSymbolicCharacters");
            this.panelUseSymbolicCharacters.Name = "panelUseSymbolicCharacters";
            // 
            // checkBoxUseSymboricCharacters
            // 
            resources.ApplyResources(this.checkBoxUseSymboricCharacters, "checkBoxUseSymboricCharacters");
            this.checkBoxUseSymboricCharacters.Name = "checkBoxUseSymboricCharacters";
            // 
            // PasswordPolicy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "PasswordPolicy";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelPasswordPolicy.ResumeLayout(false);
            this.panelPasswordPolicy.PerformLayout();
            this.panelMaximumPasswordAgeState.ResumeLayout(false);
            this.panelMaximumPasswordAgeState.PerformLayout();
            this.panelMaximumPasswordAge.ResumeLayout(false);
            this.panelMaximumPasswordAge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumPasswordAge)).EndInit();
            this.panelMinimumPasswordLengthState.ResumeLayout(false);
            this.panelMinimumPasswordLengthState.PerformLayout();
            this.panelMinimumPasswordLength.ResumeLayout(false);
            this.panelMinimumPasswordLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumPasswordLength)).EndInit();
            this.panelPasswordComplexity.ResumeLayout(false);
            this.panelPasswordComplexity.PerformLayout();
            this.panelRejectContinuousStringOf3CharactersOrMore.ResumeLayout(false);
            this.panelRejectContinuousStringOf3CharactersOrMore.PerformLayout();
            this.panelUseUpperCaseCharacters.ResumeLayout(false);
            this.panelUseUpperCaseCharacters.PerformLayout();
            this.panelUseLowerCaseCharacters.ResumeLayout(false);
            this.panelUseLowerCaseCharacters.PerformLayout();
            this.panelUseNumericCharacters.ResumeLayout(false);
            this.panelUseNumericCharacters.PerformLayout();
            this.panelUseSymbolicCharacters.ResumeLayout(false);
            this.panelUseSymbolicCharacters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
