/*
 * A Windows Forms property section for SOAP connection settings: a use-default switch, a cascade
 * of four certificate verification checkboxes, a revocation check combo and two server identity
 * hash checkboxes. InitSectionEntity tags each panel with the property id it edits and registers
 * the hash checker. The RenderPropertyValue and GetPropertyValue overrides move values between
 * property entities and controls, sending the certificate, hash and revocation ids to their own
 * helpers. FinishLoading and the use-default radio buttons enable or disable the dependent
 * settings through UpdateControlState. The isCRLSupported field, filled while rendering revocation
 * support, gates the revocation control in single-set mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;

using Fenvevo.Core.Common.Gui;
using System.Linq;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController.Types;
using DeviceSettings = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class SOAPSection : PropSectionControl
	{
        /// <summary>
        /// These match the Tag strings of the four verification checkboxes.
        /// RenderCertificateAutoVerifcation switches on a box's Tag to choose which entry of the
        /// property's Values list to compare against. none is the result when the validity box is
        /// unchecked.
        /// </summary>
        const string validity = "Validity period";
        const string server = "Server identity";
        const string chain = "Chain";
        const string revocation = "Revocation";
        const string none = "None";
        const string SHA1 = "SHA1";
        const string SHA2 = "SHA2(256/384)";
        
		/// <summary>
		/// Set by either use-default radio handler, reset in InitSectionEntity, and passed to
		/// RenderHashValue when the hash property is rendered.
		/// </summary>
		private bool isUseDefaultSettingChanged;
        /// <summary>
        /// Set true in RenderRevocationMode when the device's support list includes a CRL mode.
        /// UpdateControlState and RenderRevocationMode read it to decide whether the revocation
        /// control may be enabled.
        /// </summary>
        private bool isCRLSupported; // whether CRL is supported in the certificate validation

		private string sectionId = "SOAPSection";
		/// <summary>
		/// Builds the SectionEntity returned from InitSectionEntity, given the current
		/// MultiSetStyle.
		/// </summary>
		private SOAPSectionEntBuilder sectionEntityBuilder = new SOAPSectionEntBuilder();
        
		/// <summary>
		/// Gets or sets section identifier
		/// </summary>
		public override string SectionId {
			get { return sectionId; }
			set { sectionId = value; }
		}

		/// <summary>
		/// Gets section panel for adding in section base
		/// </summary>
		public override Panel SectionPanel {
			get { return cpnlSection; }
		}

		/// <summary>
		/// Gets panel representers dlgSection window
		/// </summary>
		protected override Panel FlowPanel {
			get { return flowPanel; }
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SOAPSection" /> class.
		/// </summary>
		public SOAPSection() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();  
			
			// Hooks the collapsible section panel's expanding event.
			cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
		}
		#region PropertiesToRender
		/// <summary>
		/// The Tag on each panel carries the property id that panel edits, so a property id can be
		/// resolved back to its panel.
		/// </summary>
		protected override SectionEntity InitSectionEntity() {
			pnlUseDefaultSetting.Tag = DeviceSettingsPropertiesList.PROP_SECTION_SOAP_USE_DEFAULT_SETTING;
			pnlCertVerification.Tag = DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE;
			panelRevocation.Tag = DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK;
			panelHash.Tag = DeviceSettingsPropertiesList.PROP_SECTION_SOAP_SERVER_IDENTITY_HASH;

            // Validation fails unless at least one of the SHA1/SHA2 boxes is checked. The checker
            // uses lblHash and panelHash to show the localized message.
            TextBoxValueChecker tbNameChecker = new AtLeastOneCheckBoxIsCheckedChecker(new List<CheckBox>(new CheckBox[] { this.cbServSha1, this.cbServSha2 }), this.lblHash, LocalizeManager.GetLocalized("messageSelectOneOrMoreHash"), panelHash);
            AddValueChecker(tbNameChecker);
			GetPropertyById(DeviceSettingsPropertiesList.PROP_ADVANCED_AGENT_TYPE);
			// A fresh section starts with no pending use-default change.
			isUseDefaultSettingChanged = false;
			
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		/// <summary>
		/// renders PropertyEntity.Value to dlg interface.
		/// </summary>
		/// <param name="property"></param>
		protected override void RenderPropertyValue(PropertyEntity property) {
			// Saves every property's IsPropertyRendered flag and clears it, so code run during
			// this render sees no property as rendered yet. The flags are restored afterwards by
			// list position, which relies on Properties keeping the same count and order during
			// the render.
			SectionEntity secEnt = GetSectionEntity();
			List<bool> renderedList = new List<bool>();
			foreach (PropertyEntity prop in secEnt.Properties)
			{
				renderedList.Add(prop.IsPropertyRendered);
				prop.IsPropertyRendered = false;
			}
			// The as-cast yields null when the property is not a list property; only the
			// certificate and hash branches use this.
			ListPropertyEntity listProp = property as ListPropertyEntity;
			switch (property.PropertyID)
			{
				case DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE: RenderCertificateAutoVerifcation(listProp); break;
				case DeviceSettingsPropertiesList.PROP_SECTION_SOAP_SERVER_IDENTITY_HASH: RenderHashValue(property as ListPropertyEntity, panelHash, cbServSha1, cbServSha2, true, isUseDefaultSettingChanged); break;
				case DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK: 
				// Both the revocation check and its support list go to one handler, which decides
				// the enabled state of the revocation control.
				case DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK_SUPPORT: RenderRevocationMode(property); break;
				default: base.RenderPropertyValue(property); break;
			}
			for (int i = 0; i < renderedList.Count; i++)
			{
				secEnt.Properties[i].IsPropertyRendered = renderedList[i];
			}
			
			// Marked after the restore loop so this property stays rendered even though its saved
			// flag was overwritten.
			property.IsPropertyRendered = true;
		}
		

		protected override object GetPropertyValue(PropertyEntity property)
		{
			// A missing or disabled panel gives null, so settings disabled by the use-default
			// switch or by missing CRL support are not read back.
			Panel currentPanel = FindPanel(property.PropertyID) as Panel;
            if (currentPanel == null || !currentPanel.Enabled)
			{
				return null;
			}			
			if (property.PropertyID.Equals(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE))
			{
				return GetCertificateVerificationValue(property as ListPropertyEntity);
			}
			if (property.PropertyID.Equals(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_SERVER_IDENTITY_HASH))
			{
				// Returns a Hash object, or null when neither box yields a value.
				return getHashValue(cbServSha1, cbServSha2);
			}

            return base.GetPropertyValue(property);
		}
		
		#endregion PropertiesToRender
		#region drawingControl
		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		/// <summary>
		/// A use-default value of "On" disables the dependent settings and "Off" enables them. Any
		/// other non-null string leaves them as they are but still reapplies the checkbox cascade.
		/// A null value disables them.
		/// </summary>
		public override void FinishLoading() {
			Object obj = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_USE_DEFAULT_SETTING).Value;
			if (obj != null)
			{
				if (obj.ToString() == "On") UpdateControlState(false);
				else if (obj.ToString() == "Off") UpdateControlState(true);

				UpdateCertificateValidationRestriction();
			}
			else
			{
				UpdateControlState(false);
			}

			base.FinishLoading();
		}

        /// <summary>
        /// Checking validity unlocks the hostname box. Unchecking it disables the three later boxes
        /// and clears them, and each cleared box fires its own handler in turn. Either way the
        /// verification property is flagged as changed and the owning dialog is told.
        /// </summary>
        private void checkBox_Expiration_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Expiration.Checked)
            {
                checkBox_Hostname.Enabled = true;
            }
            else
            {               
                // Disables before clearing, so the later boxes are already disabled when their
                // handlers run.
                UpdateCertificateValidationControl();
                checkBox_Hostname.Checked = false;
                checkBox_Chain.Checked = false;
                checkBox_Revocation.Checked = false;
            }
            PropertyEntity property = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE);
            if (property != null)
            {
                property.IsChanged = true;
            }
            if (this.Owner is SectionsDialog)
            {
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
            }
        }

        /// <summary>
        /// Hostname gates chain. Unchecking it disables and clears chain and revocation, leaving
        /// the cascade consistent.
        /// </summary>
        private void checkBox_Hostname_CheckedChanged(object sender, EventArgs e)
        {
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
            PropertyEntity property = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE);
            if (property != null)
            {
                property.IsChanged = true;
            }
            if (this.Owner is SectionsDialog)
            {
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
            }
        }

        /// <summary>
        /// Chain gates revocation. Unchecking it disables and clears the revocation box.
        /// </summary>
        private void checkBox_Chain_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Chain.Checked)
            {
                checkBox_Revocation.Enabled = true;
            }
            else
            {
                checkBox_Revocation.Enabled = false;
                checkBox_Revocation.Checked = false;
            }
            PropertyEntity property = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE);
            if (property != null)
            {
                property.IsChanged = true;
            }
            if (this.Owner is SectionsDialog)
            {
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
            }
        }

        /// <summary>
        /// Revocation is the last step of the cascade, so it only flags the verification property
        /// as changed and notifies the dialog.
        /// </summary>
        private void checkBox_Revocation_CheckedChanged(object sender, EventArgs e)
        {           
            PropertyEntity property = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE);
            if (property != null)
            {
                property.IsChanged = true;
            }
            if (this.Owner is SectionsDialog)
            {
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
            }
        }

        
        /// <summary>
        /// Disables the three dependent boxes without touching any checked state. The validity box
        /// stays enabled.
        /// </summary>
        private void UpdateCertificateValidationControl()
        {            
			checkBox_Hostname.Enabled = false;
			checkBox_Chain.Enabled = false;
			checkBox_Revocation.Enabled = false;
		}

        /// <summary>
        /// Recomputes Enabled for each box from the checked state of the one before it, without
        /// changing any check. For example, with validity and hostname checked and chain unchecked,
        /// hostname and chain become enabled and revocation disabled.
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
        #endregion drawingControl

        /// <summary>
        /// Joins, with '+', the Values entries for the unbroken run of checked boxes starting at
        /// validity. For example, with Values [A,B,C,D] and validity plus hostname checked, the
        /// result is "A+B". If validity is unchecked, the result is none whatever the other boxes
        /// show. Values must hold an entry for each index that is reached.
        /// </summary>
        private string GetCertificateVerificationValue(ListPropertyEntity prop)
		{
			string strRes = none;
			
			List<string> labelCells = prop.Values;
			if (checkBox_Expiration.Checked)
			{
				strRes = labelCells[0];
				if (checkBox_Hostname.Checked)
				{
					strRes +=  "+" + labelCells[1];
					if (checkBox_Chain.Checked)
					{
						strRes += "+" + labelCells[2];
						if (checkBox_Revocation.Checked)
						{
							strRes += "+" + labelCells[3];
						}
					}
				}
			}
			return strRes;
		}

		/// <summary>
		/// Disables the dependent boxes first. With a null value, the boxes keep their checked
		/// state. Otherwise every box is cleared, the value is split on '+', and each box is
		/// checked if its Values entry is among the parts.
		/// </summary>
		private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
		{
			PropertyEntity dependecyProperty = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_USE_DEFAULT_SETTING);
			object val = dependecyProperty.Value;
			SetPropertyEnabled(prop);
			
			List<string> labelCells = prop.Values;
			UpdateCertificateValidationControl();
			if (prop.Value != null)
			{
				// Clearing fires the checkbox handlers, which flag the verification property as
				// changed and notify the dialog.
				clearCertificateVerificationVal();
				
				String[] values = prop.Value.ToString().Split('+');
				foreach (Control c in pnlCertVerification.Controls)
				{
					if (c is CheckBox)
					{
						// Only checkboxes are matched, and only by Tag. A box whose Tag matches
						// none of the four constants is left cleared.
						switch (c.Tag.ToString())
						{
							case validity:
								((CheckBox)c).Checked = values.Contains(labelCells[0]);
								break;
							case server:
								((CheckBox)c).Checked = values.Contains(labelCells[1]);
								break;
							case chain:
								((CheckBox)c).Checked = values.Contains(labelCells[2]);
								break;
							case revocation:
								((CheckBox)c).Checked = values.Contains(labelCells[3]);
								break;
						}
					}
					// Runs after each control in the panel, so Enabled is recomputed as each box
					// is set.
					UpdateCertificateValidationRestriction();
				}
			}
		}

		private void clearCertificateVerificationVal()
		{
			checkBox_Expiration.Checked = false;
			checkBox_Hostname.Checked = false;
			checkBox_Chain.Checked = false;
			checkBox_Revocation.Checked = false;
		}

        /// <summary>
        /// Type patching - string to CheckState (used in getHashValue method)
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private CheckState getChkBxState(string ch)
        {
            // A null state maps to Indeterminate in multi-set mode and Unchecked otherwise. "On"
            // maps to Checked, and any other string to Unchecked.
            if (ch == null)
            {
                if(MultiSetStyle)
                    return CheckState.Indeterminate;
                else
                    return CheckState.Unchecked;
            }
            else if (ch.Equals("On"))
                return CheckState.Checked;
            else
                return CheckState.Unchecked;
        }
        
        /// <summary>
        /// Type patching - CheckState to string (used in getHashValue method)
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string getChkBxState(CheckState ch)
        {
            // Checked becomes "On". Unchecked becomes "Off" only in multi-set mode and null
            // otherwise. Indeterminate always becomes null.
            if (ch.Equals(CheckState.Checked))
                return "On";
            else if (MultiSetStyle && ch.Equals(CheckState.Unchecked))
                return "Off";
            else
                return null;
        }

        /// <summary>
        /// For example, in single-set mode with SHA1 checked and SHA2 unchecked, the values are
        /// "On" and null, so the Hash gets Sha1 = "On". With both unchecked, both values are null
        /// and the result is null. A disabled box leaves its field unset.
        /// </summary>
        private Hash getHashValue(CheckBox sha1, CheckBox sha2)
        {
            string sha1Val = getChkBxState(sha1.CheckState);
            string sha2Val = getChkBxState(sha2.CheckState);
            Hash result = null;
            if (!string.IsNullOrEmpty(sha1Val) || !string.IsNullOrEmpty(sha2Val))
            {
                result = new Hash();
                if (sha1.Enabled)
                    result.Sha1 = sha1Val;
                if (sha2.Enabled)
                    result.Sha2 = sha2Val;
            }
            return result;
        }


        private void RenderRevocationMode(PropertyEntity property)
        {
            PropertyEntity agentType = GetSectionEntity().GetProperty(DeviceSettingsPropertiesList.PROP_ADVANCED_AGENT_TYPE);
            PropertyEntity managementServer = GetSectionEntity().GetProperty(DeviceSettingsPropertiesList.PROP_ADVANCED_MANAGEMENT_SERVER_ADDRESS);

            // The device counts as a server agent only when the agent type value is the string
            // "Yes". It counts as a management server when the address value is non-empty.
            bool isServerAgent = agentType != null ? agentType.Value != null && (agentType.Value).ToString().Equals("Yes") : false;
            bool isManagementServer = managementServer != null ? managementServer.Value != null && !((managementServer.Value).ToString().Equals("")) : false;

            // The as-cast gives null when the support value is not a REVOCATION_TYPE array, and
            // the scan is then skipped.
            DeviceSettings.REVOCATION_TYPE[] types = GetPropertyById(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK_SUPPORT).Value as DeviceSettings.REVOCATION_TYPE[];
            if (types != null)
            {
                foreach (DeviceSettings.REVOCATION_TYPE type in types)
                {
                    if (type == DeviceSettings.REVOCATION_TYPE.CRL_ONLY || type == DeviceSettings.REVOCATION_TYPE.OCSP_THEN_CRL)
                    {
			            isCRLSupported = true;
			            break;
		            }
	            }
            }
            // In multi-set mode the enabled state is left unchanged. In single-set mode the
            // support property enables the revocation control by CRL support, and the revocation
            // check property enables it only for an agent or management server.
            if (!MultiSetStyle)
            {
                if (property.PropertyID == DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK_SUPPORT)  // If it is PROP_SECTION_SOAP_REVOCATION_CHECK_SUPPORT
                {
                    if (isCRLSupported)
                        SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, true);  // then enable revocation control according to the CRL support state
                    else
                        SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, false);  // then disable revocation control    
                }
                else                                                        // if it is PROP_SECTION_SOAP_REVOCATION_CHECK
                {
                    if (isServerAgent || isManagementServer)                // If it is Agent or Management Server
                        SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, true);
                    else                                                    // if it is Client
                        SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, false);
                }
            }
			// The value itself is rendered by the base class after the enabled state is settled.
			base.RenderPropertyValue(property);
		}

		/// <summary>
		/// Enable = true
		/// Disable = false;
		/// </summary>
		/// <param name="enabled"></param>
		private void UpdateControlState(bool enabled)
		{
            // Verification and hash follow the flag directly. In single-set mode revocation also
            // needs CRL support; for example, with enabled true but no CRL type reported,
            // revocation stays disabled.
            SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_CERT_AUTO_VERIF_CHOICE, enabled);
            if (!MultiSetStyle)
            {
                if (enabled && isCRLSupported)
                    SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, true);
                else
                    SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, false);
            }
            else
                SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_REVOCATION_CHECK, enabled);

            SetPropertyEnabled(DeviceSettingsPropertiesList.PROP_SECTION_SOAP_SERVER_IDENTITY_HASH, enabled);
            
			// Reapplies the cascade after the verification panel's state changes, so each
			// dependent box is enabled only as its predecessor allows.
			UpdateCertificateValidationRestriction();
		}

		/// <summary>
		/// Runs on any change of this button's Checked state, including when it is unchecked.
		/// </summary>
		void radioButtonUseDefaultOn_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;
			
			UpdateControlState(false);
		}

		void radioButtonUseDefaultOff_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;

			UpdateControlState(true);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.SOAPSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlUseDefaultSetting = new System.Windows.Forms.Panel();
            this.radioButtonUseDefaultOff = new System.Windows.Forms.RadioButton();
            this.radioButtonUseDefaultOn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCertVerification = new System.Windows.Forms.Panel();
            this.checkBox_Revocation = new System.Windows.Forms.CheckBox();
            this.checkBox_Chain = new System.Windows.Forms.CheckBox();
            this.checkBox_Hostname = new System.Windows.Forms.CheckBox();
            this.checkBox_Expiration = new System.Windows.Forms.CheckBox();
            this.lblCertVerification = new System.Windows.Forms.Label();
            this.panelRevocation = new System.Windows.Forms.Panel();
            this.lblRevocationtype = new System.Windows.Forms.Label();
            this.panelHash = new System.Windows.Forms.Panel();
            this.cbServSha2 = new System.Windows.Forms.CheckBox();
            this.cbServSha1 = new System.Windows.Forms.CheckBox();
            this.lblHash = new System.Windows.Forms.Label();
            this.comboBoxRevocationCheckType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlUseDefaultSetting.SuspendLayout();
            this.pnlCertVerification.SuspendLayout();
            this.panelRevocation.SuspendLayout();
            this.panelHash.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlUseDefaultSetting);
            this.flowPanel.Controls.Add(this.pnlCertVerification);
            this.flowPanel.Controls.Add(this.panelRevocation);
            this.flowPanel.Controls.Add(this.panelHash);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlUseDefaultSetting
            // 
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOff);
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOn);
            this.pnlUseDefaultSetting.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlUseDefaultSetting, "pnlUseDefaultSetting");
            this.pnlUseDefaultSetting.Name = "pnlUseDefaultSetting";
            // 
            // radioButtonUseDefaultOff
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOff, "radioButtonUseDefaultOff");
            this.radioButtonUseDefaultOff.Name = "radioButtonUseDefaultOff";
            this.radioButtonUseDefaultOff.Tag = "Off";
            this.radioButtonUseDefaultOff.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOff.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOff_CheckedChanged);
            // 
            // radioButtonUseDefaultOn
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOn, "radioButtonUseDefaultOn");
            this.radioButtonUseDefaultOn.Name = "radioButtonUseDefaultOn";
            this.radioButtonUseDefaultOn.Tag = "On";
            this.radioButtonUseDefaultOn.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOn.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOn_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlCertVerification
            // 
            this.pnlCertVerification.Controls.Add(this.checkBox_Revocation);
            this.pnlCertVerification.Controls.Add(this.checkBox_Chain);
            this.pnlCertVerification.Controls.Add(this.checkBox_Hostname);
            this.pnlCertVerification.Controls.Add(this.checkBox_Expiration);
            this.pnlCertVerification.Controls.Add(this.lblCertVerification);
            resources.ApplyResources(this.pnlCertVerification, "pnlCertVerification");
            this.pnlCertVerification.Name = "pnlCertVerification";
            // 
            // checkBox_Revocation
            // 
            resources.ApplyResources(this.checkBox_Revocation, "checkBox_Revocation");
            this.checkBox_Revocation.Name = "checkBox_Revocation";
            this.checkBox_Revocation.Tag = "Revocation";
            this.checkBox_Revocation.UseVisualStyleBackColor = true;
            this.checkBox_Revocation.CheckedChanged += new System.EventHandler(this.checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(this.checkBox_Chain, "checkBox_Chain");
            this.checkBox_Chain.Name = "checkBox_Chain";
            this.checkBox_Chain.Tag = "Chain";
            this.checkBox_Chain.UseVisualStyleBackColor = true;
            this.checkBox_Chain.CheckedChanged += new System.EventHandler(this.checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(this.checkBox_Hostname, "checkBox_Hostname");
            this.checkBox_Hostname.Name = "checkBox_Hostname";
            this.checkBox_Hostname.Tag = "Server identity";
            this.checkBox_Hostname.UseVisualStyleBackColor = true;
            this.checkBox_Hostname.CheckedChanged += new System.EventHandler(this.checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(this.checkBox_Expiration, "checkBox_Expiration");
            this.checkBox_Expiration.Name = "checkBox_Expiration";
            this.checkBox_Expiration.Tag = "Validity period";
            this.checkBox_Expiration.UseVisualStyleBackColor = true;
            this.checkBox_Expiration.CheckedChanged += new System.EventHandler(this.checkBox_Expiration_CheckedChanged);
            // 
            // lblCertVerification
            // 
            resources.ApplyResources(this.lblCertVerification, "lblCertVerification");
            this.lblCertVerification.Name = "lblCertVerification";
            // 
            // panelRevocation
            // 
            this.panelRevocation.Controls.Add(this.comboBoxRevocationCheckType);
            this.panelRevocation.Controls.Add(this.lblRevocationtype);
            resources.ApplyResources(this.panelRevocation, "panelRevocation");
            this.panelRevocation.Name = "panelRevocation";
            // 
            // lblRevocationtype
            // 
            resources.ApplyResources(this.lblRevocationtype, "lblRevocationtype");
            this.lblRevocationtype.Name = "lblRevocationtype";
            // 
            // panelHash
            // 
            this.panelHash.Controls.Add(this.cbServSha2);
            this.panelHash.Controls.Add(this.cbServSha1);
            this.panelHash.Controls.Add(this.lblHash);
            resources.ApplyResources(this.panelHash, "panelHash");
            this.panelHash.Name = "panelHash";
            // 
            // cbServSha2
            // 
            resources.ApplyResources(this.cbServSha2, "cbServSha2");
            this.cbServSha2.Name = "cbServSha2";
            this.cbServSha2.Tag = "SHA2";
            this.cbServSha2.UseVisualStyleBackColor = true;
            // 
            // cbServSha1
            // 
            resources.ApplyResources(this.cbServSha1, "cbServSha1");
            this.cbServSha1.Name = "cbServSha1";
            this.cbServSha1.Tag = "SHA1";
            this.cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(this.lblHash, "lblHash");
            this.lblHash.Name = "lblHash";
            // 
            // comboBoxRevocationCheckType
            // 
            this.comboBoxRevocationCheckType.DataSourceExt = null;
            this.comboBoxRevocationCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRevocationCheckType.FormattingEnabled = true;
            this.comboBoxRevocationCheckType.IsMultiSetStyle = false;
            this.comboBoxRevocationCheckType.Items.AddRange(new object[] {
            resources.GetString("comboBoxRevocationCheckType.Items"),
            resources.GetString("comboBoxRevocationCheckType.Items1")});
            resources.ApplyResources(this.comboBoxRevocationCheckType, "comboBoxRevocationCheckType");
            this.comboBoxRevocationCheckType.Name = "comboBoxRevocationCheckType";
            this.comboBoxRevocationCheckType.SelectedIndexExt = -1;
            this.comboBoxRevocationCheckType.SelectedLSItem = null;
            this.comboBoxRevocationCheckType.SelectedLSString = null;
            // 
            // SOAPSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "SOAPSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlUseDefaultSetting.ResumeLayout(false);
            this.pnlUseDefaultSetting.PerformLayout();
            this.pnlCertVerification.ResumeLayout(false);
            this.pnlCertVerification.PerformLayout();
            this.panelRevocation.ResumeLayout(false);
            this.panelRevocation.PerformLayout();
            this.panelHash.ResumeLayout(false);
            this.panelHash.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Owns the designer-created components released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Returned as SectionPanel and holds flowPanel with the four setting panels.
		/// </summary>
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlCertVerification;
		private System.Windows.Forms.CheckBox checkBox_Revocation;
		private System.Windows.Forms.CheckBox checkBox_Chain;
		private System.Windows.Forms.CheckBox checkBox_Hostname;
		private System.Windows.Forms.CheckBox checkBox_Expiration;
		protected System.Windows.Forms.Label lblCertVerification;
		private System.Windows.Forms.Panel panelRevocation;
		protected System.Windows.Forms.Label lblRevocationtype;
		private System.Windows.Forms.Panel panelHash;
		private System.Windows.Forms.CheckBox cbServSha2;
		private System.Windows.Forms.CheckBox cbServSha1;
		protected System.Windows.Forms.Label lblHash;
		private System.Windows.Forms.Panel pnlUseDefaultSetting;
		private System.Windows.Forms.RadioButton radioButtonUseDefaultOff;
		private System.Windows.Forms.RadioButton radioButtonUseDefaultOn;
		protected System.Windows.Forms.Label label1;
		/// <summary>
		/// Filled with two resource strings in InitializeComponent and placed in panelRevocation,
		/// whose enabled state is set by RenderRevocationMode and UpdateControlState.
		/// </summary>
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxRevocationCheckType;

		#endregion
	}
}
