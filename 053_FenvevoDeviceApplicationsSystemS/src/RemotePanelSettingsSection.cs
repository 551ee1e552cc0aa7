/*
 * Builds a collapsible Windows Forms section for remote panel settings: on/off radio buttons, an
 * authentication combo box, a password box with a confirmation box, and a read-only VNC viewer
 * status pair. The constructor sets up the password checks. InitSectionEntity gives each panel a
 * property ID and gets the section entity from the builder. The base class then renders each
 * property through RenderPropertyValue, and FinishLoading runs FinishUpdate to set enabled states
 * and derive the VNC status. UpdateControlStates runs again whenever the on/off radio or the combo
 * box changes. GetSaveSection removes whitespace from the password before the section is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui; // uses CollapsiblePanel control
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.UtilitySection;
using System.Text.RegularExpressions;
namespace Fenvevo.Device.Applications.SystemSettings.Gui {
    public class RemotePanelSettingsSection : PropSectionControl {
        
        /// <summary>
        /// Set once in the constructor and returned by SectionId.
        /// </summary>
        private string _sectionId;
        private bool isCheckerRegistered;
        private int timesChanged_open;
        private int timesChanged_edit;
        /// <summary>
        /// Checks that the two password boxes are not empty. It is added to the section's checkers
        /// while the user edits a password, and RenderPropertyValue removes it again when a stored
        /// password is loaded.
        /// </summary>
        private readonly EmptyStringEditBoxChecker emptyStringEditBoxChecker;
        
        /// <summary>
        /// Authentication option that RenderUseRestiction removes from the list when property 60010
        /// is "Off". The same text is compared with the current value of property 60015.
        /// </summary>
        public const string administratorOnly = "Administrator only";
        
        private readonly RemotePanelSectionEntBuilder _sectionEntityBuilder;
        
        public override string SectionId => _sectionId;
        
        public override Panel SectionPanel => cpnlSection;
        
        protected override Panel FlowPanel => flowPanel;
        
        public RemotePanelSettingsSection() {
            this._sectionId = "RemotePanelSettingsSection";
            // The checker exists for the section's whole life, but no text box is registered with
            // it until passwordBoxesCheckChanged runs.
            this.emptyStringEditBoxChecker = new EmptyStringEditBoxChecker(true);
            this._sectionEntityBuilder = new RemotePanelSectionEntBuilder();
            this.InitializeComponent();
            // subscribe CollapsePanel event
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
            
            // Limits the main password box to the characters in the OnlyAsciiPrintableButBackslash
            // pattern. The confirmation box is not registered with this checker.
            TextBoxValueCharSetChecker textBoxValueCharSetChecker = new TextBoxValueCharSetChecker(CharPatterns.OnlyAsciiPrintableButBackslash);
            textBoxValueCharSetChecker.RegisterTextBox(tbxRemotePanelPassword);
            AddValueChecker(textBoxValueCharSetChecker);
            
            // Built on the main password box and registered with the confirmation box, so the
            // checker pairs the two boxes' contents.
            PasswordMatchValueChecker re = new PasswordMatchValueChecker(tbxRemotePanelPassword);
            re.RegisterTextBox(passwordTextBox1);
            AddValueChecker(re);
        }
        
        public override void Collapse(bool isCollapsed) {
            cpnlSection.Collapsed = isCollapsed;
        }
        
        /// <summary>
        /// Sets section ID and other init parameters.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        protected override SectionEntity InitSectionEntity() {
            // These tags carry the same property IDs that RenderPropertyValue, UpdateControlStates
            // and getVNCSoftwareStatus look up.
            this.pnlRemotePanel.Tag = 60013;
            this.pnllRemotePanelAuthentication.Tag = 60015;
            this.pnlPassword.Tag = 60016;
            this.pnlVNCViewerStatus.Tag = 60039;
            // Starts disabled. UpdateControlStates and the EnabledChanged handler later make it
            // follow pnlPassword.
            this.pnlConfirmPassword.Enabled = false;
            return this._sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }
        
        public override void FinishLoading() {
            // Saves each property's rendered and changed flags and clears them, so FinishUpdate
            // runs with every property marked unrendered and unchanged. The original flags are put
            // back afterwards by index.
            SectionEntity sectionEntity = this.GetSectionEntity();
            List<bool> isRenderedList = new System.Collections.Generic.List<bool>();
            List<bool> isChangedList = new System.Collections.Generic.List<bool>();
            foreach (PropertyEntity item in sectionEntity.Properties) {
                isRenderedList.Add(item.IsPropertyRendered);
                isChangedList.Add(item.IsChanged);
                item.IsPropertyRendered = false;
                item.IsChanged = false;
            }
            // Controls may only be touched on the thread that created them, so a call from another
            // thread is marshalled through Invoke using the DUpdateResolution delegate.
            if (this.InvokeRequired) {
                DUpdateResolution d = new DUpdateResolution(this.FinishUpdate);
                this.Invoke(d);
            }
            else {
                this.FinishUpdate();
            }
            // The restore pairs flags with properties by position. It relies on Properties keeping
            // the same count and order while FinishUpdate runs.
            for (int i = 0; (i < isRenderedList.Count); i = (i + 1)) {
                sectionEntity.Properties[i].IsPropertyRendered = isRenderedList[i];
                sectionEntity.Properties[i].IsChanged = isChangedList[i];
            }
            base.FinishLoading();
        }
        
        protected override void SetAdditinalMultiSetPanel() {
            base.SetStandartAdditinalMultiSetPanel();
        }
        
        /// <summary>
        /// Finilize rendering after a single property is rendered by BERenderer.
        /// </summary>
        /// <param name="property">UI property entity being rendered.</param>
        protected override void RenderPropertyValue(PropertyEntity property) {
            // Nothing is added to this list, so the reset loop below runs zero times.
            List<bool> isUnrenderedStatuses = new System.Collections.Generic.List<bool>();
            SectionEntity sectionEntity = this.GetSectionEntity();
            int propertyId = property.PropertyID;
            
            // Property 60015 filters its option list before the base class renders it.
            if (propertyId == 60015) {
                this.RenderUseRestiction(property);
            }
            else if ((propertyId == 60016)) {
                // Assigning Text raises TextChanged, and that handler registers the empty-string
                // checker. The lines after it must come after this assignment so they undo that
                // registration: a loaded password does not count as an edit.
                passwordTextBox1.Text = (property.Value as string);
                this.unregisterPasswordControlsFromChecker();
                RemoveValueChecker(this.emptyStringEditBoxChecker);
                this.isCheckerRegistered = false;
                this.timesChanged_edit = 0;
            }
            
            for (int i = 0; (i < isUnrenderedStatuses.Count); i = (i + 1)) {
                sectionEntity.Properties[i].IsPropertyRendered = isUnrenderedStatuses[i];
                sectionEntity.Properties[i].IsChanged = false;
            }
            
            // The base rendering comes first, and only then is the property marked rendered.
            base.RenderPropertyValue(property);
            property.IsPropertyRendered = true;
        }
        
        private void unregisterPasswordControlsFromChecker() {
            this.emptyStringEditBoxChecker.UnregisterTextBox(this.tbxRemotePanelPassword);
            this.emptyStringEditBoxChecker.UnregisterTextBox(this.passwordTextBox1);
        }
        
        /// <summary>
        /// Runs on every keystroke in either password box and on each UpdateControlStates call
        /// while password authentication is selected. Removing the checker before adding it keeps
        /// repeated calls from adding it more than once, provided RemoveValueChecker drops the
        /// earlier entry.
        /// </summary>
        private void passwordBoxesCheckChanged() {
            this.emptyStringEditBoxChecker.RegisterTextBox(this.tbxRemotePanelPassword);
            this.emptyStringEditBoxChecker.RegisterTextBox(this.passwordTextBox1);
            RemoveValueChecker(this.emptyStringEditBoxChecker);
            AddValueChecker(this.emptyStringEditBoxChecker);
            this.isCheckerRegistered = true;
        }

        private void UpdateControlStates() {
            PropertyEntity remotePanelEntity = this.GetPropertyById(60013);
            // Both sides are localized before the substring test, so the match works in the active
            // UI language. For example, any selected option whose localized text contains the
            // localized "Use password" counts.
            string str = LocalizeManager.GetLocalized("Use password");
            bool usesPassword = false;
            if (this.comboBoxRemotePanelAuthentication.SelectedLSString != null && LocalizeManager.GetLocalized(this.comboBoxRemotePanelAuthentication.SelectedLSString).Contains(str)) {
                usesPassword = true;
                this.passwordBoxesCheckChanged();
            }
            // When the remote panel property is supported: 60015 is enabled only while On is
            // checked, and 60016 only while On is checked and a password option is selected. For
            // example, On with a non-password option disables the password panel, and the
            // confirmation panel follows it. The VNC status panel is always disabled here, so it
            // only displays the state.
            if (remotePanelEntity.Access != PropertyEntity.PropertyAccess.NotSupported) {
                this.SetPropertyEnabled(60015, this.radioRemotePanelOn.Checked);
                this.SetPropertyEnabled(60016, (this.radioRemotePanelOn.Checked && usesPassword));
                this.pnlConfirmPassword.Enabled = this.pnlPassword.Enabled;
                pnlVNCViewerStatus.Enabled = false;
                return;
            }
            // When the property is not supported, the enabled states are left alone apart from
            // mirroring the confirmation panel.
            this.pnlConfirmPassword.Enabled = this.pnlPassword.Enabled;
        }
        
        private void radioRemotePanelOn_CheckedChanged(object sender, System.EventArgs e) {
            this.UpdateControlStates();
        }
        
        private void FinishUpdate() {
            this.UpdateControlStates();
            
            // Runs after UpdateControlStates, so the VNC status is derived after the enabled
            // states are set.
            this.getVNCSoftwareStatus();
        }
        
        private void comboBoxRemotePanelAuthentication_SelectedIndexChanged(object sender, System.EventArgs e) {

            this.UpdateControlStates();
        }
        
        private void RenderUseRestiction(PropertyEntity property) {
            ListPropertyEntity listPropertyEntity = (property as ListPropertyEntity);
            // Skipped in multi-set style, where several devices share one view.
            if (!MultiSetStyle && listPropertyEntity != null && listPropertyEntity.Values != null) {
                PropertyEntity property1 = this.GetPropertyById(60010);
                PropertyEntity propertyById2 = this.GetPropertyById(60015);
                // Removing the option from Values changes the list shown for 60015. A current
                // value that is no longer offered is reset to "Off".
                if (property1 != null && property1.Value.ToString().Equals("Off")) {
                    listPropertyEntity.Values.Remove(administratorOnly);
                    if (propertyById2.Value.ToString().Equals(administratorOnly)) {
                        propertyById2.Value = "Off";
                    }
                }
            }
        }
        
        private void getVNCSoftwareStatus() {
            if (!this.MultiSetStyle) {
                PropertyEntity useLoginPasswordEntity = this.GetPropertyById(60016);
                PropertyEntity localRemotePanelEntity = this.GetPropertyById(60013);
                PropertyEntity vncUpgradeFlagProperty = this.GetPropertyById(10200);
                PropertyEntity vncAccessModeProperty = this.GetPropertyById(60007);
                PropertyEntity vncAuthAlwaysProperty = this.GetPropertyById(10469);
                // When the remote panel is "Off", the status shows disabled whatever the other
                // three properties hold. The comparisons are ordinal, so "off" in lower case would
                // not match.
                if (localRemotePanelEntity.Value.ToString().Equals("Off", StringComparison.Ordinal)) {
                    this.radioVNCStatDisable.Checked = true;
                    return;
                }
                // With three On/Off values there are eight combinations. Five check Enable:
                // (upgrade, access, auth) = (Off,On,Off), (Off,On,On), (On,Off,On), (On,On,Off),
                // (On,On,On). The other three check Disable, for example On, Off, Off. Any other
                // value leaves both assignments false.
                if ((vncUpgradeFlagProperty != null) && (vncAccessModeProperty != null) && (vncAuthAlwaysProperty != null)) {
                    // The non-short-circuit & evaluates every comparison in a row. Checking one
                    // radio button unchecks the other because both sit in pnlVNCViewerStatus.
                    this.radioVNCStatEnable.Checked = (vncUpgradeFlagProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("Off", StringComparison.Ordinal))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("On", StringComparison.Ordinal))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("On", StringComparison.Ordinal))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("Off", StringComparison.Ordinal))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("On", StringComparison.Ordinal));
                    this.radioVNCStatDisable.Checked = (((vncUpgradeFlagProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("Off", StringComparison.Ordinal))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("On", StringComparison.Ordinal)))
                                || (vncUpgradeFlagProperty.Value.ToString().Equals("On", StringComparison.Ordinal) & vncAccessModeProperty.Value.ToString().Equals("Off", StringComparison.Ordinal) & vncAuthAlwaysProperty.Value.ToString().Equals("Off", StringComparison.Ordinal)));
                }
            }
        }
        
        private void tbxRemotePanelPassword_TextChanged(object sender, System.EventArgs e) {
            
            this.passwordBoxesCheckChanged();
        }
        
        private void tbxRemotePanelPassword_EnabledChanged(object sender, System.EventArgs e) {
            // A child's EnabledChanged also fires when its parent panel's enabled state changes.
            // Disabling pnlPassword therefore reaches this handler and disables the confirmation
            // panel too.
            this.pnlConfirmPassword.Enabled = this.pnlPassword.Enabled;
        }
        
        private void passwordTextBox1_TextChanged(object sender, System.EventArgs e) {
            
            this.passwordBoxesCheckChanged();
        }

        /// <summary>
        /// The base class builds the entity to save, and only the password property 60016 is
        /// adjusted afterwards.
        /// </summary>
        public override SectionEntity GetSaveSection() {
            var ent = base.GetSaveSection();
            
            foreach (var p in ent.Properties.Where(x => x.PropertyID.Equals(60016))) {
                // Any whitespace triggers a one-time notice, and then all whitespace runs are
                // removed. For example, "ab c\t" becomes "abc".
                if (p.Value != null && Regex.IsMatch(p.Value.ToString(), @"\s")) {
                    MessageBox.Show(LocalizeManager.GetLocalized("passwd_white_spaces"),
                        LocalizeManager.GetLocalized("tool_system_prop"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    p.Value = Regex.Replace(p.Value.ToString(), @"\s+", "");
                }
            }

            return ent;
        }
        
        /// <summary>
        /// Parameterless signature used by FinishLoading to call FinishUpdate through Invoke.
        /// </summary>
        private delegate void DUpdateResolution();
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnllRemotePanelAuthentication;
        private ComboBoxExt comboBoxRemotePanelAuthentication;
        private System.Windows.Forms.Label lblRemotePanelAuthentication;
        private System.Windows.Forms.Panel pnlRemotePanel;
        private System.Windows.Forms.Panel pnlVNCViewerStatus;
        private System.Windows.Forms.Label lblVNCViewerStatus;
        private System.Windows.Forms.Label lblRemotePanel;
        private System.Windows.Forms.Panel pnlPassword;
        private PasswordTextBox tbxRemotePanelPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnlConfirmPassword;
        private PasswordTextBox passwordTextBox1;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// The Off and On radio buttons share pnlRemotePanel, which makes them one exclusive group.
        /// Only On has a CheckedChanged handler, and it fires when either button is toggled.
        /// </summary>
        private System.Windows.Forms.RadioButton radioRemotePanelOff;
        private System.Windows.Forms.RadioButton radioRemotePanelOn;
        /// <summary>
        /// Set only by getVNCSoftwareStatus. The user cannot change them because their panel is
        /// disabled.
        /// </summary>
        private System.Windows.Forms.RadioButton radioVNCStatDisable;
        private System.Windows.Forms.RadioButton radioVNCStatEnable;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components holds only designer-created parts such as cpnlSection. The child controls
            // are disposed through the base call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemotePanelSettingsSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRemotePanel = new System.Windows.Forms.Panel();
            this.radioRemotePanelOff = new System.Windows.Forms.RadioButton();
            this.radioRemotePanelOn = new System.Windows.Forms.RadioButton();
            this.lblRemotePanel = new System.Windows.Forms.Label();
            this.pnllRemotePanelAuthentication = new System.Windows.Forms.Panel();
            this.comboBoxRemotePanelAuthentication = new ComboBoxExt();
            this.lblRemotePanelAuthentication = new System.Windows.Forms.Label();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.tbxRemotePanelPassword = new PasswordTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.pnlConfirmPassword = new System.Windows.Forms.Panel();
            this.passwordTextBox1 = new PasswordTextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.pnlVNCViewerStatus = new System.Windows.Forms.Panel();
            this.radioVNCStatDisable = new System.Windows.Forms.RadioButton();
            this.radioVNCStatEnable = new System.Windows.Forms.RadioButton();
            this.lblVNCViewerStatus = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlRemotePanel.SuspendLayout();
            this.pnllRemotePanelAuthentication.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlConfirmPassword.SuspendLayout();
            this.pnlVNCViewerStatus.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlRemotePanel);
            this.flowPanel.Controls.Add(this.pnllRemotePanelAuthentication);
            this.flowPanel.Controls.Add(this.pnlPassword);
            this.flowPanel.Controls.Add(this.pnlConfirmPassword);
            this.flowPanel.Controls.Add(this.pnlVNCViewerStatus);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlRemotePanel
            // 
            this.pnlRemotePanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlRemotePanel.Controls.Add(this.radioRemotePanelOff);
            this.pnlRemotePanel.Controls.Add(this.radioRemotePanelOn);
            this.pnlRemotePanel.Controls.Add(this.lblRemotePanel);
            resources.ApplyResources(this.pnlRemotePanel, "pnlRemotePanel");
            this.pnlRemotePanel.Name = "pnlRemotePanel";
            // 
            // radioRemotePanelOff
            // 
            resources.ApplyResources(this.radioRemotePanelOff, "radioRemotePanelOff");
            this.radioRemotePanelOff.Name = "radioRemotePanelOff";
            this.radioRemotePanelOff.Tag = "OFF";
            this.radioRemotePanelOff.UseVisualStyleBackColor = true;
            // 
            // radioRemotePanelOn
            // 
            resources.ApplyResources(this.radioRemotePanelOn, "radioRemotePanelOn");
            this.radioRemotePanelOn.Name = "radioRemotePanelOn";
            this.radioRemotePanelOn.Tag = "ON";
            this.radioRemotePanelOn.UseVisualStyleBackColor = true;
            this.radioRemotePanelOn.CheckedChanged += this.radioRemotePanelOn_CheckedChanged;
            // 
            // lblRemotePanel
            // 
            resources.ApplyResources(this.lblRemotePanel, "lblRemotePanel");
            this.lblRemotePanel.Name = "lblRemotePanel";

            // 
            // pnllRemotePanelAuthentication
            // 
            this.pnllRemotePanelAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.pnllRemotePanelAuthentication.Controls.Add(this.comboBoxRemotePanelAuthentication);
            this.pnllRemotePanelAuthentication.Controls.Add(this.lblRemotePanelAuthentication);
            resources.ApplyResources(this.pnllRemotePanelAuthentication, "pnllRemotePanelAuthentication");
            this.pnllRemotePanelAuthentication.Name = "pnllRemotePanelAuthentication";
            // 
            // comboBoxRemotePanelAuthentication
            // 
            this.comboBoxRemotePanelAuthentication.AllowDrop = true;
            this.comboBoxRemotePanelAuthentication.DataSourceExt = null;
            this.comboBoxRemotePanelAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRemotePanelAuthentication.FormattingEnabled = true;
            this.comboBoxRemotePanelAuthentication.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxRemotePanelAuthentication, "comboBoxRemotePanelAuthentication");
            this.comboBoxRemotePanelAuthentication.Name = "comboBoxRemotePanelAuthentication";
            this.comboBoxRemotePanelAuthentication.SelectedIndexExt = -1;
            this.comboBoxRemotePanelAuthentication.SelectedLSItem = null;
            this.comboBoxRemotePanelAuthentication.SelectedLSString = null;
            this.comboBoxRemotePanelAuthentication.SelectedIndexChanged += this.comboBoxRemotePanelAuthentication_SelectedIndexChanged;
            // 
            // lblRemotePanelAuthentication
            // 
            resources.ApplyResources(this.lblRemotePanelAuthentication, "lblRemotePanelAuthentication");
            this.lblRemotePanelAuthentication.Name = "lblRemotePanelAuthentication";
            // 
            // pnlPassword
            // 
            this.pnlPassword.BackColor = System.Drawing.Color.Transparent;
            this.pnlPassword.Controls.Add(this.tbxRemotePanelPassword);
            this.pnlPassword.Controls.Add(this.lblPassword);
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Name = "pnlPassword";
            // 
            // tbxRemotePanelPassword
            // 
            this.tbxRemotePanelPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxRemotePanelPassword, "tbxRemotePanelPassword");
            this.tbxRemotePanelPassword.IsChanged = false;
            this.tbxRemotePanelPassword.Name = "tbxRemotePanelPassword";
            this.tbxRemotePanelPassword.UseSystemPasswordChar = true;
            this.tbxRemotePanelPassword.EnabledChanged += this.tbxRemotePanelPassword_EnabledChanged;
            this.tbxRemotePanelPassword.TextChanged += this.tbxRemotePanelPassword_TextChanged;
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // pnlConfirmPassword
            // 
            this.pnlConfirmPassword.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfirmPassword.Controls.Add(this.passwordTextBox1);
            this.pnlConfirmPassword.Controls.Add(this.lblConfirmPassword);
            resources.ApplyResources(this.pnlConfirmPassword, "pnlConfirmPassword");
            this.pnlConfirmPassword.Name = "pnlConfirmPassword";
            // 
            // passwordTextBox1
            // 
            this.passwordTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.passwordTextBox1, "passwordTextBox1");
            this.passwordTextBox1.IsChanged = false;
            this.passwordTextBox1.Name = "passwordTextBox1";
            this.passwordTextBox1.UseSystemPasswordChar = true;
            this.passwordTextBox1.TextChanged += this.passwordTextBox1_TextChanged;
            // 
            // lblConfirmPassword
            // 
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // pnlVNCViewerStatus
            // 
            this.pnlVNCViewerStatus.BackColor = System.Drawing.Color.Transparent;
            this.pnlVNCViewerStatus.Controls.Add(this.radioVNCStatDisable);
            this.pnlVNCViewerStatus.Controls.Add(this.radioVNCStatEnable);
            this.pnlVNCViewerStatus.Controls.Add(this.lblVNCViewerStatus);
            resources.ApplyResources(this.pnlVNCViewerStatus, "pnlVNCViewerStatus");
            this.pnlVNCViewerStatus.Name = "pnlVNCViewerStatus";
            // 
            // radioVNCStatDisable
            // 
            resources.ApplyResources(this.radioVNCStatDisable, "radioVNCStatDisable");
            this.radioVNCStatDisable.Name = "radioVNCStatDisable";
            this.radioVNCStatDisable.Tag = "OFF";
            this.radioVNCStatDisable.UseVisualStyleBackColor = true;

            // 
            // radioVNCStatEnable
            // 
            resources.ApplyResources(this.radioVNCStatEnable, "radioVNCStatEnable");
            this.radioVNCStatEnable.Name = "radioVNCStatEnable";
            this.radioVNCStatEnable.Tag = "ON";
            this.radioVNCStatEnable.UseVisualStyleBackColor = true;
            // 
            // lblVNCViewerStatus
            // 
            resources.ApplyResources(this.lblVNCViewerStatus, "lblVNCViewerStatus");
            this.lblVNCViewerStatus.Name = "lblVNCViewerStatus";
            // 
            // RemotePanelSettingsSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "RemotePanelSettingsSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlRemotePanel.ResumeLayout(false);
            this.pnlRemotePanel.PerformLayout();
            this.pnllRemotePanelAuthentication.ResumeLayout(false);
            this.pnllRemotePanelAuthentication.PerformLayout();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlConfirmPassword.ResumeLayout(false);
            this.pnlConfirmPassword.PerformLayout();
            this.pnlVNCViewerStatus.ResumeLayout(false);
            this.pnlVNCViewerStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
