/*
 * A collapsible WinForms section that edits a wireless link's 802.1x settings: authentication
 * type, inner protocol, login user name and password, common name with its match rule, and
 * certificate validation. The constructor builds the controls, hooks the panel-expanding event and
 * attaches a character-set checker to the three text boxes. InitSectionEntity tags each row panel
 * with a numeric id, and UpdateControlStates uses those same numbers to enable or disable rows.
 * UpdateControlStates runs whenever the authentication type changes and once in FinishLoading,
 * which first moves itself onto the UI thread. Outside multi-set style, the wireless security
 * value also gates every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.DeviceInfo;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	/// <summary>
	/// 802.1x Settings(for Wireless Link)
	/// </summary>
	public class Ieee802_1xWirelessSection : PropSectionControl
	{
		// Event handler delegate
		private delegate void UpdateControlsDelegate();

		/// <summary>
		/// Default id, returned by SectionId; the setter can replace it.
		/// </summary>
		private string sectionId = "Ieee802_1xWirelessSection";

		/// <summary>
		/// Used only by InitSectionEntity, and only when a Wi-Fi card is installed.
		/// </summary>
		private Ieee802_1xWirelessSectionEntBuilder sectionEntityBuilder = new Ieee802_1xWirelessSectionEntBuilder();

		// Stores the index value of the EAP-TLS element in cmbAuthenticationTypeWireless ComboBox
		private int EapTtlsTypeIndex = -1;

		private System.ComponentModel.IContainer components = null;

		private AutoSizeCollapsible cpnlSection;

		private FlowLayoutPanel flowPanel;

		private Panel pnlAuthenticationTypeWireless;

		private ComboBoxExt cmbAuthenticationTypeWireless;

		private Label lblAuthenticationTypeWireless;

		private Panel panelLoginUserNameWireless;

		private TextBox textBoxLoginUserNameWireless;

		private Label labelLoginUserNameWireless;

		private Panel panelLoginPasswordWireless;

		private PasswordTextBox textBoxLoginPasswordWireless;

		private Label labelLoginPasswordWireless;

		private Panel panelCommonNameWireless;

		private TextBox textBoxCommonNameWireless;

		private Label labelCommonNameWireless;

		private Panel panelMatchRuleOfCommonNameWireless;

		private ComboBoxExt comboBoxMatchRuleOfCommonNameWireless;

		private Label labelMatchRuleOfCommonNameWireless;

		private Panel panelCertificateValidationWireless;

		private RadioButton radioButtonCertificateValidationWirelessOff;

		private RadioButton radioButtonCertificateValidationWirelessOn;

		private Label labelCertificateValidationWireless;

		private Panel pnlInnerWirelessProtocol;

		private ComboBoxExt cbInnerWirelessProtocol;

		private Label lblInnerWirelessProtocol;

		public Ieee802_1xWirelessSection()
		{
			InitializeComponent();

			cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

			// One checker holds all three text boxes, the password box included, so each is
			// limited to the same UsernameWindows character pattern. AddValueChecker hands the
			// checker to the base section.
			var inputChecker = new TextBoxValueCharSetChecker(CharPatterns.UsernameWindows);
			inputChecker.RegisterTextBox(textBoxLoginUserNameWireless);
			inputChecker.RegisterTextBox(textBoxLoginPasswordWireless);
			inputChecker.RegisterTextBox(textBoxCommonNameWireless);
			AddValueChecker(inputChecker);
		}

		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		// Overridden in order to return cpnlSection for Move handle.
		public override Panel SectionPanel => cpnlSection;

		// Overridden in order to return flowPanel for autosizing handler.
		protected override Panel FlowPanel => flowPanel;

		protected override SectionEntity InitSectionEntity()
		{
			// These numbers are the ids that UpdateControlStates passes to GetPropertyById and
			// SetPropertyEnabled. For example, 10603 is both this password panel's tag and the
			// password property it looks up. The tags are set before any entity is built,
			// whichever branch follows.
			pnlAuthenticationTypeWireless.Tag = 10601;
			panelLoginUserNameWireless.Tag = 10602;
			panelLoginPasswordWireless.Tag = 10603;
			panelCommonNameWireless.Tag = 10604;
			pnlInnerWirelessProtocol.Tag = 10607;
			panelMatchRuleOfCommonNameWireless.Tag = 10605;
			panelCertificateValidationWireless.Tag = 10606;
			// Without a Wi-Fi card the section gets an empty entity instead of the builder's.
			if (IsWifiCardInstalled())
				return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
			return new SectionEntity();
		}

		// Sets additional MultiSettings  panel for the current Section object properties.
		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		/// <summary>
		/// Updates the states of the relevant control fields depending
		/// on the Authentication Type.
		/// </summary>
		private void UpdateControlStates()
		{
			// Returns early when the entity has no property 10603, as with the empty entity built
			// when no Wi-Fi card is installed.
			if (GetPropertyById(10603) == null)
				return;
			// Check if three EAP item based authentication types are being used 
			// which means we need to update the state of user name and password
			bool isPropertyRequired = false;
			bool isEapTtls = false;
			bool isEapFast = false;

			// Only evaluate when an item is currently selected in the combo box
			if (cmbAuthenticationTypeWireless.SelectedLSString != null)
			{
				// The selected text is compared with the localized form of each name, so matching
				// follows the current UI language. Having no selection (index -1) counts the same
				// as PEAP or EAP-TLS.
				isPropertyRequired = cmbAuthenticationTypeWireless.SelectedLSString.Equals(LocalizeManager.GetLocalized("PEAP(EAP-MS-CHAPv2)")) ||
					cmbAuthenticationTypeWireless.SelectedIndexExt == -1 ||
					cmbAuthenticationTypeWireless.SelectedLSString.Equals(LocalizeManager.GetLocalized("EAP-TLS"));
				isEapTtls = cmbAuthenticationTypeWireless.SelectedLSString.Equals(LocalizeManager.GetLocalized("EAP-TTLS"));
				isEapFast = cmbAuthenticationTypeWireless.SelectedLSString.Equals(LocalizeManager.GetLocalized("EAP-FAST"));
			}

			PropertyEntity propLoginPassword = GetPropertyById(10603);
			PropertyEntity propCommonName = GetPropertyById(10604);
			PropertyEntity propMatchingRuleOfCommonName = GetPropertyById(10605);

			// Each result is ANDed with IsPropertyEnabled, so a property that check rejects stays
			// disabled whatever the type. For example, EAP-FAST turns on the password, common name
			// and match rule rows but not the inner protocol row, which needs EAP-TTLS.
			SetPropertyEnabled(propLoginPassword.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propLoginPassword));
			SetPropertyEnabled(propCommonName.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propCommonName));
			SetPropertyEnabled(propMatchingRuleOfCommonName.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propMatchingRuleOfCommonName));

			// Inner Wireless Protocol only applies when we have selected EAP-TTLS
			PropertyEntity propInnerWirelessProtocol = GetPropertyById(10607);
			SetPropertyEnabled(propInnerWirelessProtocol.PropertyID, isEapTtls && IsPropertyEnabled(propInnerWirelessProtocol));

			// In multi-set style the security-mode gate is skipped, and only the
			// authentication-type rules above apply.
			if (!MultiSetStyle)
			{
				PropertyEntity propWirelessSecurity = GetPropertyById(10393);
				if (propWirelessSecurity.Value != null)
				{
					// It only makes sense to enable 802.1x controls for WPA-based encryption methods.
					// Therefore, check if the list value is any of the five options that use WPA encryption with "enterprise" authentication:
					// WPA2/WPA-EAP, WPA2-EAP, WPA3/WPA2-Enterprise, WPA3-Enterprise, WPA3-EAP-192BIT
					string securityValue = propWirelessSecurity.Value.ToString();
					bool setEnabled = securityValue.Equals("WPA2/WPA-EAP") || securityValue.Equals("WPA2-EAP") ||
						securityValue.Equals("WPA3/WPA2-Enterprise") || securityValue.Equals("WPA3-Enterprise") ||
						securityValue.Equals("WPA3-EAP-192BIT");
					// The authentication type is always disabled in WPA3-EAP-192BIT mode and
					// then forced to EAP-TLS below.
					bool isEeap192 = securityValue.Equals("WPA3-EAP-192BIT");

					// For a security value outside the five listed, setEnabled is false and every
					// row here is disabled. The user name (10602) and certificate validation
					// (10606) rows depend only on the security mode, not on the authentication
					// type.
					SetPropertyEnabled(10601, setEnabled && !isEeap192);
					SetPropertyEnabled(10602, setEnabled);
					// These repeat the earlier calls with setEnabled added and run after them, so
					// they win. IsPropertyEnabled is read again after the earlier calls have taken
					// effect.
					SetPropertyEnabled(propLoginPassword.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propLoginPassword) && setEnabled);
					SetPropertyEnabled(propCommonName.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propCommonName) && setEnabled);
					SetPropertyEnabled(propInnerWirelessProtocol.PropertyID, (isEapTtls && IsPropertyEnabled(propInnerWirelessProtocol)) && setEnabled);
					SetPropertyEnabled(propMatchingRuleOfCommonName.PropertyID, (isPropertyRequired || isEapTtls || isEapFast) && IsPropertyEnabled(propMatchingRuleOfCommonName) && setEnabled);
					SetPropertyEnabled(10606, setEnabled);

					// 'EAP-TLS' only applies when in the 'WPA3-EAP-192BIT' mode. Otherwise the task is fulfilled by
					// 'PEAP(EAP-MS-CHAPv2)'.
					if (isEeap192)
					{
						// Setting SelectedIndex raises SelectedIndexChanged, which calls this
						// method again with EAP-TLS selected. That inner call sets the same index,
						// and WinForms raises no event when the index is unchanged, so the
						// re-entry stops after one level.
						EapTtlsTypeIndex = FindIndexEx(cmbAuthenticationTypeWireless, "EAP-TLS");
						cmbAuthenticationTypeWireless.SelectedIndex = EapTtlsTypeIndex;
					}
				}
			}
		}

		/// <summary>
		/// Returns the index of item in the specified combo box with the lowest level localised original text.
		/// 
		/// Compares the 'original' text object, meaning this is being compared independently of culture.
		/// </summary>
		/// <param name="comboBox">Combo box object</param>
		/// <param name="searchText">Original value of searched option</param>
		/// <returns>Index value, otherwise -1 if item not found or there are no options.</returns>
		private int FindIndexEx(ComboBoxExt comboBox, string searchText)
		{
			// Stays -1 when the combo box or its data source is null, or when no entry matches.
			int indexFound = -1;

			if (comboBox != null)
			{
				// The data source must be a List<LocalizedString>, since the cast is direct.
				var robotComboSource = (List<LocalizedString>)comboBox.DataSource;
				if (robotComboSource != null)
				{
					int index = 0;
					foreach (LocalizedString lstring in robotComboSource)
					{
						if (lstring != null)
						{
							// Compares against Original with string.Equals, an ordinal,
							// case-sensitive match that does not depend on the UI language.
							if (lstring.Original != null && lstring.Original.Equals(searchText))
							{
								indexFound = index;
								break;
							}
							index++;
						}
					}
				}
			}
			return indexFound;
		}

		/// <summary>
		/// Wired in InitializeComponent. It also fires when UpdateControlStates sets SelectedIndex
		/// itself.
		/// </summary>
		private void cmbAuthenticationType_SelectedIndexChanged(Object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void panelLoginPassword_EnabledChanged(object sender, EventArgs e)
		{

		}

		public override void FinishLoading()
		{
			// UpdateControlStates touches controls, so it has to run on the UI thread. The
			// marshalled call re-enters FinishLoading there, so base.FinishLoading runs only on
			// the UI thread.
			if (InvokeRequired)
			{
				Invoke(new UpdateControlsDelegate(FinishLoading));
				return;
			}
			else
			{
				UpdateControlStates();
			}

			// Reached only on the UI thread, after the control states are set.
			base.FinishLoading();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container owns cpnlSection, because InitializeComponent constructs it
			// with that container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order in which panels are added to flowPanel fixes their on-screen order, so the
		/// inner-protocol row sits directly below the authentication type. Text and layout come
		/// from the resource manager, each combo box starts with two resource items, and the radio
		/// buttons carry the Tags "ON" and "OFF". Layout is suspended while controls are added and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ieee802_1xWirelessSection));
			this.cpnlSection = new AutoSizeCollapsible(this.components);
			this.flowPanel = new FlowLayoutPanel();
			this.pnlAuthenticationTypeWireless = new Panel();
			this.cmbAuthenticationTypeWireless = new ComboBoxExt();
			this.lblAuthenticationTypeWireless = new Label();
			this.pnlInnerWirelessProtocol = new Panel();
			this.cbInnerWirelessProtocol = new ComboBoxExt();
			this.lblInnerWirelessProtocol = new Label();
			this.panelLoginUserNameWireless = new Panel();
			this.textBoxLoginUserNameWireless = new TextBox();
			this.labelLoginUserNameWireless = new Label();
			this.panelLoginPasswordWireless = new Panel();
			this.textBoxLoginPasswordWireless = new PasswordTextBox();
			this.labelLoginPasswordWireless = new Label();
			this.panelCommonNameWireless = new Panel();
			this.textBoxCommonNameWireless = new TextBox();
			this.labelCommonNameWireless = new Label();
			this.panelMatchRuleOfCommonNameWireless = new Panel();
			this.comboBoxMatchRuleOfCommonNameWireless = new ComboBoxExt();
			this.labelMatchRuleOfCommonNameWireless = new Label();
			this.panelCertificateValidationWireless = new Panel();
			this.radioButtonCertificateValidationWirelessOff = new RadioButton();
			this.radioButtonCertificateValidationWirelessOn = new RadioButton();
			this.labelCertificateValidationWireless = new Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlAuthenticationTypeWireless.SuspendLayout();
			this.pnlInnerWirelessProtocol.SuspendLayout();
			this.panelLoginUserNameWireless.SuspendLayout();
			this.panelLoginPasswordWireless.SuspendLayout();
			this.panelCommonNameWireless.SuspendLayout();
			this.panelMatchRuleOfCommonNameWireless.SuspendLayout();
			this.panelCertificateValidationWireless.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = Color.AliceBlue;
			this.cpnlSection.TitleForeColor = SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlAuthenticationTypeWireless);
			this.flowPanel.Controls.Add(this.pnlInnerWirelessProtocol);
			this.flowPanel.Controls.Add(this.panelLoginUserNameWireless);
			this.flowPanel.Controls.Add(this.panelLoginPasswordWireless);
			this.flowPanel.Controls.Add(this.panelCommonNameWireless);
			this.flowPanel.Controls.Add(this.panelMatchRuleOfCommonNameWireless);
			this.flowPanel.Controls.Add(this.panelCertificateValidationWireless);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlAuthenticationTypeWireless
			// 
			this.pnlAuthenticationTypeWireless.Controls.Add(this.cmbAuthenticationTypeWireless);
			this.pnlAuthenticationTypeWireless.Controls.Add(this.lblAuthenticationTypeWireless);
			resources.ApplyResources(this.pnlAuthenticationTypeWireless, "pnlAuthenticationTypeWireless");
			this.pnlAuthenticationTypeWireless.Name = "pnlAuthenticationTypeWireless";
			// 
			// cmbAuthenticationTypeWireless
			// 
			this.cmbAuthenticationTypeWireless.DataSourceExt = null;
			this.cmbAuthenticationTypeWireless.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAuthenticationTypeWireless.FormattingEnabled = true;
			this.cmbAuthenticationTypeWireless.IsMultiSetStyle = false;
			this.cmbAuthenticationTypeWireless.Items.AddRange(new object[] {
				resources.GetString("cmbAuthenticationTypeWireless.Items"),
				resources.GetString("cmbAuthenticationTypeWireless.Items1")});
			resources.ApplyResources(this.cmbAuthenticationTypeWireless, "cmbAuthenticationTypeWireless");
			this.cmbAuthenticationTypeWireless.Name = "cmbAuthenticationTypeWireless";
			this.cmbAuthenticationTypeWireless.SelectedIndexExt = -1;
			this.cmbAuthenticationTypeWireless.SelectedLSItem = null;
			this.cmbAuthenticationTypeWireless.SelectedLSString = null;
			this.cmbAuthenticationTypeWireless.SelectedIndexChanged += new EventHandler(this.cmbAuthenticationType_SelectedIndexChanged);
			// 
			// lblAuthenticationTypeWireless
			// 
			resources.ApplyResources(this.lblAuthenticationTypeWireless, "lblAuthenticationTypeWireless");
			this.lblAuthenticationTypeWireless.Name = "lblAuthenticationTypeWireless";
			// 
			// pnlInnerWirelessProtocol
			// 
			this.pnlInnerWirelessProtocol.Controls.Add(this.cbInnerWirelessProtocol);
			this.pnlInnerWirelessProtocol.Controls.Add(this.lblInnerWirelessProtocol);
			resources.ApplyResources(this.pnlInnerWirelessProtocol, "pnlInnerWirelessProtocol");
			this.pnlInnerWirelessProtocol.Name = "pnlInnerWirelessProtocol";
			// 
			// cbInnerWirelessProtocol
			// 
			this.cbInnerWirelessProtocol.DataSourceExt = null;
			this.cbInnerWirelessProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbInnerWirelessProtocol.FormattingEnabled = true;
			this.cbInnerWirelessProtocol.IsMultiSetStyle = false;
			this.cbInnerWirelessProtocol.Items.AddRange(new object[] {
				resources.GetString("cbInnerWirelessProtocol.Items"),
				resources.GetString("cbInnerWirelessProtocol.Items1")});
			resources.ApplyResources(this.cbInnerWirelessProtocol, "cbInnerWirelessProtocol");
			this.cbInnerWirelessProtocol.Name = "cbInnerWirelessProtocol";
			this.cbInnerWirelessProtocol.SelectedIndexExt = -1;
			this.cbInnerWirelessProtocol.SelectedLSItem = null;
			this.cbInnerWirelessProtocol.SelectedLSString = null;
			// 
			// lblInnerWirelessProtocol
			// 
			resources.ApplyResources(this.lblInnerWirelessProtocol, "lblInnerWirelessProtocol");
			this.lblInnerWirelessProtocol.Name = "lblInnerWirelessProtocol";
			// 
			// panelLoginUserNameWireless
			// 
			this.panelLoginUserNameWireless.Controls.Add(this.textBoxLoginUserNameWireless);
			this.panelLoginUserNameWireless.Controls.Add(this.labelLoginUserNameWireless);
			resources.ApplyResources(this.panelLoginUserNameWireless, "panelLoginUserNameWireless");
			this.panelLoginUserNameWireless.Name = "panelLoginUserNameWireless";
			// 
			// textBoxLoginUserNameWireless
			// 
			this.textBoxLoginUserNameWireless.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxLoginUserNameWireless, "textBoxLoginUserNameWireless");
			this.textBoxLoginUserNameWireless.Name = "textBoxLoginUserNameWireless";
			// 
			// labelLoginUserNameWireless
			// 
			resources.ApplyResources(this.labelLoginUserNameWireless, "labelLoginUserNameWireless");
			this.labelLoginUserNameWireless.Name = "labelLoginUserNameWireless";
			// 
			// panelLoginPasswordWireless
			// 
			this.panelLoginPasswordWireless.Controls.Add(this.textBoxLoginPasswordWireless);
			this.panelLoginPasswordWireless.Controls.Add(this.labelLoginPasswordWireless);
			resources.ApplyResources(this.panelLoginPasswordWireless, "panelLoginPasswordWireless");
			this.panelLoginPasswordWireless.Name = "panelLoginPasswordWireless";
			this.panelLoginPasswordWireless.EnabledChanged += new EventHandler(this.panelLoginPassword_EnabledChanged);
			// 
			// textBoxLoginPasswordWireless
			// 
			this.textBoxLoginPasswordWireless.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxLoginPasswordWireless.IsChanged = false;
			resources.ApplyResources(this.textBoxLoginPasswordWireless, "textBoxLoginPasswordWireless");
			this.textBoxLoginPasswordWireless.Name = "textBoxLoginPasswordWireless";
			this.textBoxLoginPasswordWireless.UseSystemPasswordChar = true;
			// 
			// labelLoginPasswordWireless
			// 
			resources.ApplyResources(this.labelLoginPasswordWireless, "labelLoginPasswordWireless");
			this.labelLoginPasswordWireless.Name = "labelLoginPasswordWireless";
			// 
			// panelCommonNameWireless
			// 
			this.panelCommonNameWireless.Controls.Add(this.textBoxCommonNameWireless);
			this.panelCommonNameWireless.Controls.Add(this.labelCommonNameWireless);
			resources.ApplyResources(this.panelCommonNameWireless, "panelCommonNameWireless");
			this.panelCommonNameWireless.Name = "panelCommonNameWireless";
			// 
			// textBoxCommonNameWireless
			// 
			this.textBoxCommonNameWireless.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxCommonNameWireless, "textBoxCommonNameWireless");
			this.textBoxCommonNameWireless.Name = "textBoxCommonNameWireless";
			// 
			// labelCommonNameWireless
			// 
			resources.ApplyResources(this.labelCommonNameWireless, "labelCommonNameWireless");
			this.labelCommonNameWireless.Name = "labelCommonNameWireless";
			// 
			// panelMatchRuleOfCommonNameWireless
			// 
			this.panelMatchRuleOfCommonNameWireless.Controls.Add(this.comboBoxMatchRuleOfCommonNameWireless);
			this.panelMatchRuleOfCommonNameWireless.Controls.Add(this.labelMatchRuleOfCommonNameWireless);
			resources.ApplyResources(this.panelMatchRuleOfCommonNameWireless, "panelMatchRuleOfCommonNameWireless");
			this.panelMatchRuleOfCommonNameWireless.Name = "panelMatchRuleOfCommonNameWireless";
			// 
			// comboBoxMatchRuleOfCommonNameWireless
			// 
			this.comboBoxMatchRuleOfCommonNameWireless.DataSourceExt = null;
			this.comboBoxMatchRuleOfCommonNameWireless.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMatchRuleOfCommonNameWireless.FormattingEnabled = true;
			this.comboBoxMatchRuleOfCommonNameWireless.IsMultiSetStyle = false;
			this.comboBoxMatchRuleOfCommonNameWireless.Items.AddRange(new object[] {
				resources.GetString("comboBoxMatchRuleOfCommonNameWireless.Items"),
				resources.GetString("comboBoxMatchRuleOfCommonNameWireless.Items1")});
			resources.ApplyResources(this.comboBoxMatchRuleOfCommonNameWireless, "comboBoxMatchRuleOfCommonNameWireless");
			this.comboBoxMatchRuleOfCommonNameWireless.Name = "comboBoxMatchRuleOfCommonNameWireless";
			this.comboBoxMatchRuleOfCommonNameWireless.SelectedIndexExt = -1;
			this.comboBoxMatchRuleOfCommonNameWireless.SelectedLSItem = null;
			this.comboBoxMatchRuleOfCommonNameWireless.SelectedLSString = null;
			// 
			// labelMatchRuleOfCommonNameWireless
			// 
			resources.ApplyResources(this.labelMatchRuleOfCommonNameWireless, "labelMatchRuleOfCommonNameWireless");
			this.labelMatchRuleOfCommonNameWireless.Name = "labelMatchRuleOfCommonNameWireless";
			// 
			// panelCertificateValidationWireless
			// 
			this.panelCertificateValidationWireless.Controls.Add(this.radioButtonCertificateValidationWirelessOff);
			this.panelCertificateValidationWireless.Controls.Add(this.radioButtonCertificateValidationWirelessOn);
			this.panelCertificateValidationWireless.Controls.Add(this.labelCertificateValidationWireless);
			resources.ApplyResources(this.panelCertificateValidationWireless, "panelCertificateValidationWireless");
			this.panelCertificateValidationWireless.Name = "panelCertificateValidationWireless";
			// 
			// radioButtonCertificateValidationWirelessOff
			// 
			resources.ApplyResources(this.radioButtonCertificateValidationWirelessOff, "radioButtonCertificateValidationWirelessOff");
			this.radioButtonCertificateValidationWirelessOff.Name = "radioButtonCertificateValidationWirelessOff";
			this.radioButtonCertificateValidationWirelessOff.Tag = "OFF";
			this.radioButtonCertificateValidationWirelessOff.UseVisualStyleBackColor = true;
			// 
			// radioButtonCertificateValidationWirelessOn
			// 
			resources.ApplyResources(this.radioButtonCertificateValidationWirelessOn, "radioButtonCertificateValidationWirelessOn");
			this.radioButtonCertificateValidationWirelessOn.Name = "radioButtonCertificateValidationWirelessOn";
			this.radioButtonCertificateValidationWirelessOn.Tag = "ON";
			this.radioButtonCertificateValidationWirelessOn.UseVisualStyleBackColor = true;
			// 
			// labelCertificateValidationWireless
			// 
			resources.ApplyResources(this.labelCertificateValidationWireless, "labelCertificateValidationWireless");
			this.labelCertificateValidationWireless.Name = "labelCertificateValidationWireless";
			// 
			// Ieee802_1xWirelessSection
			// 
			this.Controls.Add(this.cpnlSection);
			this.Name = "Ieee802_1xWirelessSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlAuthenticationTypeWireless.ResumeLayout(false);
			this.pnlAuthenticationTypeWireless.PerformLayout();
			this.pnlInnerWirelessProtocol.ResumeLayout(false);
			this.pnlInnerWirelessProtocol.PerformLayout();
			this.panelLoginUserNameWireless.ResumeLayout(false);
			this.panelLoginUserNameWireless.PerformLayout();
			this.panelLoginPasswordWireless.ResumeLayout(false);
			this.panelLoginPasswordWireless.PerformLayout();
			this.panelCommonNameWireless.ResumeLayout(false);
			this.panelCommonNameWireless.PerformLayout();
			this.panelMatchRuleOfCommonNameWireless.ResumeLayout(false);
			this.panelMatchRuleOfCommonNameWireless.PerformLayout();
			this.panelCertificateValidationWireless.ResumeLayout(false);
			this.panelCertificateValidationWireless.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
