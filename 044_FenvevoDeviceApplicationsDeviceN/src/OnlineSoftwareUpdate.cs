/*
 * Edits one settings section: a user name and password, an On/Off "use default" choice, a
 * cascading set of certificate-verification checkboxes, a revocation-mode list and SHA1/SHA2 hash
 * checkboxes. The base class drives the cycle: InitSectionEntity tags the panels and builds the
 * entity, RenderPropertyValue fills controls from properties, GetPropertyValue reads them back,
 * and FinishLoading applies the "use default" state at the end. The four certificate checkboxes
 * form an ordered chain: expiration, hostname, chain, revocation, each enabled only while the one
 * before it is checked. The flag isCRLSupported is set while revocation properties render and is
 * later read by UpdateControlState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using DeviceSettings = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	internal partial class OnlineSoftwareUpdate : PropSectionControl
	{
		public OnlineSoftwareUpdate()
		{
			// Default section ID, replaceable through the SectionId setter.
			this.sectionId = "HttpSection";
			this.sectionEntityBuilder = new OnlineSoftwareUpdateSectionEntBuilder();

			this.InitializeComponent();
			// Subscribed after InitializeComponent because cpnlSection is created there.
			this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;

			// Starts with hostname, chain and revocation disabled until the box before each is
			// checked.
			this.UpdateCertificateValidationControl();
		}

        private string sectionId;
        /// <summary>
        /// Set by either "use default" radio handler and reset in InitSectionEntity; handed to
        /// RenderHashValue when the hash property renders.
        /// </summary>
        private bool isUseDefaultSettingChanged;
        private OnlineSoftwareUpdateSectionEntBuilder sectionEntityBuilder;

		public override string SectionId
		{
			get
			{
				return this.sectionId;
			}
			set
			{
				this.sectionId = value;
			}
		}

		public override Panel SectionPanel
		{
			get
			{
				return this.cpnlSection;
			}
		}

		protected override System.Windows.Forms.Panel FlowPanel
		{
			get { return flowPanel; }
		}

        /// <summary>
        /// These strings equal the Tag values the designer puts on the certificate and SHA1
        /// checkboxes, and RenderCertificateAutoVerifcation switches on them.
        /// </summary>
        private const string Off = "OFF";
        private const string validity = "Validity period";
        private const string server = "Server identity";
        private const string chain = "Chain";
        private const string revocation = "Revocation";
        private const string none = "None";
        private const string SHA1 = "SHA1";
        private const string SHA2 = "SHA2(256/384)";

        /// <summary>
        /// Device property IDs read or edited by this section; six of them are stored as panel tags
        /// in InitSectionEntity.
        /// </summary>
        private const int PROP_HTTP_EN = 5011;
        private const int PROP_PROXY_SERVER = 5085;
        private const int PROP_USER_NAME = 60751;
        private const int PROP_USER_PW = 60752;
        private const int PROP_USE_DEFAULT_SETTING = 60753;
        private const int PROP_VALIDARE_SERVER_CERT = 60754;
        private const int PROP_REVOCATION_CHK_MODE = 60755;
        private const int PROP_HASH = 60756;
        private const int PROP_SUPPORT_REVOCATION = 60762;


		protected override SectionEntity InitSectionEntity()
		{
			// Each panel's Tag carries the ID of the property it edits, so GetPropertyValue can
			// look up a property's panel by ID.
			this.pnlUsername.Tag = PROP_USER_NAME;
			this.pnlPassword.Tag = PROP_USER_PW;
			this.pnlUseDefaultSetting.Tag = PROP_USE_DEFAULT_SETTING;
			this.pnlCertVerification.Tag = PROP_VALIDARE_SERVER_CERT;
			this.panelRevocation.Tag = PROP_REVOCATION_CHK_MODE;
			this.panelHash.Tag = PROP_HASH;

			// Validation fails unless SHA1 or SHA2 is checked; the localized message is shown for
			// panelHash against lblHash.
			Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker c = new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker(new List<CheckBox>(new CheckBox[] { this.cbServSha1, this.cbServSha2 }), this.lblHash, LocalizeManager.GetLocalized("messageSelectOneOrMoreHash"), this.panelHash);
			this.AddValueChecker(c);

			isUseDefaultSettingChanged = false;
			BeyondXByteStringEditBoxChecker checker;
			// The password box is checked for byte length against the listed character patterns;
			// the user name box gets a separate character-set check below.
			checker = new BeyondXByteStringEditBoxChecker(CharSets.CharPatterns.PT_88 | CharSets.CharPatterns.PT_119 | CharSets.CharPatterns.PT_815, 1536, 256);
			checker.RegisterTextBox(this.tbAuthPw);
			this.AddBeyondXByteValueChecker(checker);
            TextBoxValueCharSetChecker autoAuthNameChecker;
            autoAuthNameChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.PT_9x);
            autoAuthNameChecker.RegisterTextBox(this.tbAuthName);
            this.AddValueChecker(autoAuthNameChecker);
			// The entity is built for the current multi-set style, so this must run after
			// MultiSetStyle is known.
			return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			this.SetStandartAdditinalMultiSetPanel();
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			this.GetSectionEntity();
			var listProp = property as ListPropertyEntity;

			switch (property.PropertyID)
			{
				// Properties with custom controls are rendered here; all others fall to the base
				// renderer.
				case PROP_VALIDARE_SERVER_CERT:
					this.RenderCertificateAutoVerifcation(listProp);
					break;

				case PROP_HASH:
					this.RenderHashValue(property as ListPropertyEntity, this.panelHash, this.cbServSha1, this.cbServSha2, true, this.isUseDefaultSettingChanged);
					break;

				case PROP_REVOCATION_CHK_MODE:
					this.RenderRevocationMode(property);
					break;

				// Both revocation properties share RenderRevocationMode, which itself calls the
				// base renderer after fixing the enabled state.
				case PROP_SUPPORT_REVOCATION:
					this.RenderRevocationMode(property);
					break;

				default:
					base.RenderPropertyValue(property);
					break;
			}

			// Rendering ticks checkboxes, and their handlers mark the certificate property
			// changed; this reset clears that so a freshly loaded value doesn't count as a user
			// edit.
			property.IsChanged = false;
			property.IsPropertyRendered = true;
		}

		protected override object GetPropertyValue(PropertyEntity property)
		{
			// A missing or disabled panel yields null, so properties greyed out by "use default"
			// or the revocation rules give no value.
			Panel panel = this.FindPanel(property.PropertyID) as Panel;
			if (panel == null || !panel.Enabled)
			{
				return null;
			}

			if (property.PropertyID.Equals(PROP_VALIDARE_SERVER_CERT))
			{
				return this.GetCertificateVerificationValue(property as ListPropertyEntity);
			}

			if (property.PropertyID.Equals(PROP_HASH))
			{
				return this.getHashValue(this.cbServSha1, this.cbServSha2);
			}

			return base.GetPropertyValue(property);
		}

		public override void FinishLoading()
		{
			// "On" disables the dependent panels and "Off" enables them; any other non-null value
			// leaves them as they are but still reapplies the checkbox chain rules. A null value
			// disables them.
			object useDefaultSetting = GetPropertyById(PROP_USE_DEFAULT_SETTING).Value;
			if (useDefaultSetting != null)
			{
				if (useDefaultSetting.ToString() == "On")
				{
					UpdateControlState(false);
				}

				if (useDefaultSetting.ToString() == "Off")
				{
					UpdateControlState(true);
				}

				UpdateCertificateValidationRestriction();
			}
			else
			{
				this.UpdateControlState(false);
			}

			base.FinishLoading();
		}

		/// <summary>
		/// Unchecking expiration disables the three later boxes and then unchecks them, which fires
		/// their own handlers in turn. Every certificate handler marks the certificate property
		/// changed and notifies a SectionsDialog owner.
		/// </summary>
		private void checkBox_Expiration_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_Expiration.Checked)
			{
				checkBox_Hostname.Enabled = true;
			}
			else
			{
				UpdateCertificateValidationControl();
				checkBox_Hostname.Checked = false;
				checkBox_Chain.Checked    = false;
				checkBox_Revocation.Checked = false;
			}

			PropertyEntity property = GetPropertyById(PROP_VALIDARE_SERVER_CERT);
			if (property != null) property.IsChanged = true;

			if (Owner is SectionsDialog)
				((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
		}

		private void checkBox_Hostname_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking hostname also clears chain and revocation, so no later box stays checked
			// once an earlier one is not.
			if (checkBox_Hostname.Checked)
			{
				checkBox_Chain.Enabled = true;
			}
			else
			{
				checkBox_Chain.Enabled = false;
				checkBox_Chain.Checked = false;
				checkBox_Revocation.Enabled = false;
				checkBox_Revocation.Checked = false;

			}

			PropertyEntity property = GetPropertyById(PROP_VALIDARE_SERVER_CERT);
			if (property != null) property.IsChanged = true;

			if (Owner is SectionsDialog)
				((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
		}

		private void checkBox_Chain_CheckedChanged(object sender, EventArgs e)
		{
			// Revocation can only be set while chain is checked.
			if (checkBox_Chain.Checked)
			{
				checkBox_Revocation.Enabled = true;
			}
			else
			{
				checkBox_Revocation.Enabled = false;
				checkBox_Revocation.Checked = false;
			}

			PropertyEntity property = GetPropertyById(PROP_VALIDARE_SERVER_CERT);
			if (property != null) property.IsChanged = true;

			if (Owner is SectionsDialog)
				((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
		}

		private void checkBox_Revocation_CheckedChanged(object sender, EventArgs e)
		{
			PropertyEntity property = GetPropertyById(PROP_VALIDARE_SERVER_CERT);
			if (property != null) property.IsChanged = true;

			if (Owner is SectionsDialog)
				((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
		}

		/// <summary>
		/// Disables every box after expiration; expiration itself stays usable.
		/// </summary>
		private void UpdateCertificateValidationControl()
		{
			checkBox_Hostname.Enabled = false;
			checkBox_Chain.Enabled = false;
			checkBox_Revocation.Enabled = false;
		}

		/// <summary>
		/// Recomputes enabled states from current checks. Example: expiration and hostname checked,
		/// chain unchecked gives hostname and chain enabled, revocation disabled.
		/// </summary>
		private void UpdateCertificateValidationRestriction()
		{
			if (checkBox_Expiration.Checked)
			{
				checkBox_Hostname.Enabled = true;
			}
			else
			{
				UpdateCertificateValidationControl();
			}

			if (checkBox_Hostname.Checked)
			{
				checkBox_Chain.Enabled = true;
			}
			else
			{
				checkBox_Chain.Enabled = false;
			}

			if (checkBox_Chain.Checked)
			{
				checkBox_Revocation.Enabled = true;
			}
			else
			{
				checkBox_Revocation.Enabled = false;
			}
		}

		/// <summary>
		/// Joins entries of prop.Values with '+' in chain order and stops at the first unchecked
		/// box. Example: Values A, B, C, D with expiration and hostname checked gives "A+B";
		/// nothing checked gives "None". Values needs one entry per checked box, in order.
		/// </summary>
		private string GetCertificateVerificationValue(ListPropertyEntity prop)
		{
			string value = none; 
			List<string> sublist = prop.Values;

			if (checkBox_Expiration.Checked)
			{
				value = sublist[0];

				if (checkBox_Hostname.Checked)
				{
					value = value + "+" + sublist[1];

					if (checkBox_Chain.Checked)
					{
						value = value + "+" + sublist[2];

						if (checkBox_Revocation.Checked)
						{
							value = value + "+" + sublist[3];
						}
					}
				}
			}

			return value;
		}

		private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
		{
            // Reads the "use default" property; its value is not used further here.
            PropertyEntity property = GetPropertyById(PROP_USE_DEFAULT_SETTING);
			object useDefaultSetting = property.Value;
			
			this.SetPropertyEnabled(prop);
			List<string> sublist = prop.Values;

			// Later boxes start disabled and are re-enabled by
			// UpdateCertificateValidationRestriction after the stored value is applied.
			UpdateCertificateValidationControl();
			if (prop.Value != null)
			{
				this.clearCertificateVerificationVal();

				// The stored value is the '+'-joined form built by
				// GetCertificateVerificationValue. Each checkbox is matched by its Tag and checked
				// if its Values entry is among the parts, so "A+B" checks expiration and hostname.
				string[] checkTypeValues = prop.Value.ToString().Split(new char[] { '+' });
				foreach (Control control in this.pnlCertVerification.Controls)
				{
					if (control is System.Windows.Forms.CheckBox)
					{
						switch (control.Tag.ToString())
						{
							case validity:
								(control as CheckBox).Checked = checkTypeValues.Contains(sublist[0]);
								break;
							case server:
								(control as CheckBox).Checked = checkTypeValues.Contains(sublist[1]);
								break;
							case chain:
								(control as CheckBox).Checked = checkTypeValues.Contains(sublist[2]);
								break;
							case revocation:
								(control as CheckBox).Checked = checkTypeValues.Contains(sublist[3]);
								break;
							default: break;
						}
					}
				}

				// Clearing and setting the boxes fired their handlers, so the enabled states are
				// rebuilt from the final checks.
				UpdateCertificateValidationRestriction();
			}
		}

		private void clearCertificateVerificationVal()
		{
			this.checkBox_Expiration.Checked = false;
			this.checkBox_Hostname.Checked = false;
			this.checkBox_Chain.Checked = false;
			this.checkBox_Revocation.Checked = false;
		}

		private CheckState getChkBxState(string ch)
		{
			if (ch == null)
			{
				if (this.MultiSetStyle)
				{
					return CheckState.Indeterminate;
				}

				return CheckState.Unchecked;
			}
			else if (ch.Equals("On"))
			{
				return CheckState.Checked;
			}

			return CheckState.Unchecked;
		}

		/// <summary>
		/// Checked maps to "On". Unchecked maps to "Off" only in multi-set style. Every other case
		/// gives null, which stands for no value.
		/// </summary>
		private string getChkBxState(CheckState ch)
		{
			if (ch.Equals(CheckState.Checked))
			{
				return "On";
			}

			if (this.MultiSetStyle && ch.Equals(CheckState.Unchecked))
			{
				return "Off";
			}

			return null;
		}

		/// <summary>
		/// Returns null when neither box yields a value. Otherwise only enabled boxes fill their
		/// field. Example: single-set style with SHA1 checked and SHA2 unchecked gives Sha1 "On"
		/// and leaves Sha2 unset.
		/// </summary>
		private Hash getHashValue(CheckBox sha1, CheckBox sha2)
		{
			string hashSha1 = this.getChkBxState(sha1.CheckState);
			string hashSha2 = this.getChkBxState(sha2.CheckState);

			Hash result = null;
			if (!string.IsNullOrEmpty(hashSha1) || !string.IsNullOrEmpty(hashSha2))
			{
				result = new Hash();

				if (sha1.Enabled)
				{
					result.Sha1 = hashSha1;
				}

				if (sha2.Enabled)
				{
					result.Sha2 = hashSha2;
				}
			}

			return result;
		}
        /// <summary>
        /// Becomes true once a FULL or DELTA revocation type is seen. Nothing here sets it back to
        /// false.
        /// </summary>
        private bool isCRLSupported;

        private void RenderRevocationMode(PropertyEntity property)
        {
            PropertyEntity HttpEnable = GetSectionEntity().GetProperty(PROP_HTTP_EN);
            PropertyEntity proxyServerName = GetSectionEntity().GetProperty(PROP_PROXY_SERVER);
            // HTTP counts as on only when property 5011 reads exactly "Yes". A proxy counts only
            // when its name is non-empty.
            bool isHttp = (HttpEnable != null) ? ((HttpEnable.Value != null) && (HttpEnable.Value.ToString().Equals("Yes"))) : false;
            bool isServer = (proxyServerName != null) ? ((proxyServerName.Value != null) && !(proxyServerName.Value.ToString().Equals(""))) : false;
            DeviceSettings.REVOCATION_TYPE[] revocationTypeMode = GetPropertyById(PROP_SUPPORT_REVOCATION).Value as DeviceSettings.REVOCATION_TYPE[];
            if (revocationTypeMode != null)
            {
                foreach (DeviceSettings.REVOCATION_TYPE mode in revocationTypeMode)
                {
                    if ((mode == DeviceSettings.REVOCATION_TYPE.FULL) || (mode == DeviceSettings.REVOCATION_TYPE.DELTA))
                    {
                        isCRLSupported = true;
                        break;
                    }
                }
            }
            // Multi-set style leaves the revocation-mode enabled state unchanged. In single-set
            // style, the support-revocation property enables it by CRL support, and any other
            // property enables it when HTTP is on or a proxy is named.
            if (!MultiSetStyle)
            {
                if (property.PropertyID==PROP_SUPPORT_REVOCATION)
                {
                    if (isCRLSupported)
                    {
                        SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, true);
                    }
                    else
                    {
                        SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, false);
                    }
                }
                else if (isHttp || isServer)
                {
                    SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, true);
                }
                else
                {
                    SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, false);
                }
            }

            base.RenderPropertyValue(property);
        }

		/// <summary>
		/// Turns the certificate, revocation-mode and hash panels on or off together. In single-set
		/// style, revocation mode also needs CRL support.
		/// </summary>
		private void UpdateControlState(bool enabled)
		{
			SetPropertyEnabled(PROP_VALIDARE_SERVER_CERT, enabled);
			if (!MultiSetStyle)
            {
                if (enabled && isCRLSupported) SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, true);
                else SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, false);
            }
			else
				SetPropertyEnabled(PROP_REVOCATION_CHK_MODE, enabled);
			
			SetPropertyEnabled(PROP_HASH, enabled);
				
			// Run last so the individual certificate boxes keep their chain rules after their
			// panel is enabled.
			UpdateCertificateValidationRestriction();
		}

		/// <summary>
		/// Runs on any change of this radio's Checked state, including being unchecked, and does
		/// not read Checked.
		/// </summary>
		private void radioButtonUseDefaultOn_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;
			UpdateControlState(false);
		}
		
		private void radioButtonUseDefaultOff_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;
			UpdateControlState(true);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container along with the components it holds.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
