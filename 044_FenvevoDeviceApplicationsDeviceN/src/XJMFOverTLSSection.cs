/*
 * A WinForms property section that shows and edits XJMF-over-TLS settings: the TLS on/off switch,
 * port, the use-default switch, four chained certificate verification checkboxes, the revocation
 * check type and the hash algorithms. The base PropSectionControl drives it. InitSectionEntity
 * tags the panels with property IDs and registers a hash checker. RenderPropertyValue then pushes
 * each property onto the controls, FinishLoading applies the use-default state afterwards, and
 * GetPropertyValue reads the controls back. The four verification checkboxes together carry the
 * single property 60618, stored as list values joined with '+'. The use-default and TLS radio
 * buttons decide, through UpdateControlState, which panels are enabled.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	/// <summary>
	/// XJMFOverTLSSection properties section settings: Enable/Disable, REST Port Settings.
	/// </summary>
	internal class XJMFOverTLSSection : PropSectionControl
	{
		/// <summary>
		/// section identifier.
		/// </summary>
		private string sectionId;

		/// <summary>
		/// These strings match the Tag values the designer gives the controls;
		/// RenderCertificateAutoVerifcation compares each checkbox Tag against validity, server,
		/// chain and revocation. When no verification box is checked,
		/// GetCertificateVerificationValue returns none.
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
		/// Set to true by either use-default radio handler and reset to false in InitSectionEntity;
		/// RenderHashValue receives it when the hash property 60620 is rendered.
		/// </summary>
		private bool isUseDefaultSettingChanged;
		/// <summary>
		/// Set to true in RenderRevocationMode when property 60386 lists CRL or OCSP_OR_CRL; in
		/// single-set mode UpdateControlState enables the revocation panel only when this is true.
		/// </summary>
		private bool isCRLSupported;

		/// <summary>
		/// section builder
		/// </summary>
		private XJMFOverTLSSectionEntBuilder sectionEntityBuilder;

		/// <summary>
		/// Initializes a new instance of the XJMFOverTLSSection class.
		/// </summary>
		public XJMFOverTLSSection()
		{
			this.sectionId = "HttpSection";
			this.sectionEntityBuilder = new XJMFOverTLSSectionEntBuilder();
			InitializeComponent();
			// Expanding the collapsible panel is handled by the base class handler.
			this.cpnlSection.PanelExpanding += new EventHandler(base.cpnlSection_OnPanelExpanding);
			// Hostname, Chain and Revocation start disabled;
			// UpdateCertificateValidationRestriction re-enables them once loaded values are known.
			UpdateCertificateValidationControl();
		}

		/// <summary>
		/// Gets or sets section identifier.
		/// </summary>
		/// <value>
		/// Section identifier.
		/// </value>
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		/// <summary>
		/// Gets section panel representing single property section.
		/// </summary>
		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		/// <summary>
		/// Gets panel to hold controls
		/// </summary>
		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		/// <summary>
		/// Initialize and return section entity - build and fill entity based on property controls.
		/// </summary>
		/// <returns>Section entity which filled by values of accordingly property controls</returns>
		protected override SectionEntity InitSectionEntity()
		{
			// Each panel carries the ID of the property it edits. GetPropertyValue looks the panel
			// up by PropertyID and returns null when no panel is found for that ID.
			pnlXJMF_ssl.Tag = 60613;
			pnlXJMFPort_ssl.Tag = 60616;
			pnlUseDefaultSetting.Tag = 60626;
			pnlCertVerification.Tag = 60618;
			panelRevocation.Tag = 60619;
			panelHash.Tag = 60620;

			// Validation fails unless at least one of the SHA1/SHA2 boxes is checked, and the
			// localized message is reported against panelHash.
			AtLeastOneCheckBoxIsCheckedChecker atLeastOneCheckBoxIsCheckedChecker =
												new AtLeastOneCheckBoxIsCheckedChecker(new List<CheckBox>() { cbServSha1, cbServSha2 },
												lblHash, LocalizeManager.GetLocalized(@"messageSelectOneOrMoreHash"), panelHash);
			AddValueChecker(atLeastOneCheckBoxIsCheckedChecker);

			// Cleared before rendering so that the hash render of a fresh load is not treated as a
			// user change of the use-default switch.
			isUseDefaultSettingChanged = false;

			return this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		/// <summary>
		/// Set additional multiset panel controls
		/// </summary>
		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}

		/// <summary>
		/// Renders value of ProperyEntity on Gui for given property
		/// </summary>
		/// <param name="property">Property entity</param>
		protected override void RenderPropertyValue(PropertyEntity property)
		{
			//make all controls invisible: this suport multiset mode!
			SectionEntity seCopy = base.GetSectionEntity();
			// Each property's IsPropertyRendered flag is saved here, all flags are cleared while
			// this property renders, and the flags are restored afterwards by index.
			List<bool> renderDevider = new List<bool>();

			foreach (PropertyEntity setEntity in seCopy.Properties)
			{
				renderDevider.Add(setEntity.IsPropertyRendered);
				setEntity.IsPropertyRendered = false;
			}
			// Initialize render values for all our properties.
			ListPropertyEntity prop = property as ListPropertyEntity;
			// 60618 is the combined verification checkbox value, 60620 is the hash pair, and 60386
			// and 60619 both go through revocation handling, which ends in the base render. Every
			// other ID uses the base render directly.
			switch (property.PropertyID)
			{
				case 60618:
					RenderCertificateAutoVerifcation(prop);
					break;
				case 60620:
					RenderHashValue(property as ListPropertyEntity, panelHash, cbServSha1, cbServSha2, true, isUseDefaultSettingChanged);
					break;
				case 60386:
				case 60619:
					RenderRevocationMode(property);
					break;
				default:
					base.RenderPropertyValue(property);
					break;
			}
			//turn on what is visible and enabled
			for (int i = 0; i < renderDevider.Count; i++)
			{
				// Restoring by index relies on Properties keeping the same count and order while
				// the property renders.
				seCopy.Properties[i].IsPropertyRendered = renderDevider[i];
			}
			// Only the property just rendered stays marked as rendered, whatever its saved flag
			// was.
			property.IsPropertyRendered = true;
		}

		/// <summary>
		/// Typesafely extract property value for given property GUI. Overriden in extending classes for default behaviour.
		/// </summary>
		/// <param name="property">GUI property entity</param>
		/// <returns>Value of particular property.</returns>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			object retVal = null;
			// A missing panel or a disabled one makes the property read back as null, so values of
			// disabled controls are not extracted.
			Panel panel = FindPanel(property.PropertyID) as Panel;

			//if panel is not exists or is not enabled, don't extract property value
			if ((panel == null) || (panel.Enabled == false))
			{
				return retVal;
			}

			if (property.PropertyID.Equals(60618))
			{
				return GetCertificateVerificationValue(property as ListPropertyEntity);
			}
			else if (property.PropertyID.Equals(60620))
			{
				return this.getHashValue(cbServSha1, cbServSha2);
			}
			else
			{
				return base.GetPropertyValue(property);
			}
		}

		/// <summary>
		/// call this method after end of RenderPropertyValues method
		/// </summary>
		public override void FinishLoading()
		{
			// 60626 is the use-default property. "On" disables the dependent settings and "Off"
			// enables them; any other non-null value leaves enabling alone but still re-applies
			// the checkbox chain. A null value disables them.
			object value = GetPropertyById(60626).Value;

			if (value != null)
			{
				if (value.ToString() == @"On")
				{
					UpdateControlState(false);
				}
				if (value.ToString() == @"Off")
				{
					UpdateControlState(true);
				}

				UpdateCertificateValidationRestriction();
			}
			else
			{
				UpdateControlState(false);
			}
			base.FinishLoading();
		}

		/// <summary>
		/// Checking Validity enables only Hostname. Unchecking it disables all three lower boxes
		/// and clears them, which runs their own handlers. Either way 60618 is marked changed and
		/// the owning SectionsDialog, if any, is notified.
		/// </summary>
		private void checkBox_Expiration_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox_Expiration.Checked)
			{
				this.checkBox_Hostname.Enabled = true;
			}
			else
			{
				UpdateCertificateValidationControl();
				this.checkBox_Hostname.Checked = false;
				this.checkBox_Chain.Checked = false;
				this.checkBox_Revocation.Checked = false;
			}

			PropertyEntity pr = GetPropertyById(60618);
			if (pr != null)
			{
				pr.IsChanged = true;
			}
			if (this.Owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)
			{
				((Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)this.Owner).NotifyAboutPropertyChanged(pr);
			}
		}

		/// <summary>
		/// Checking Hostname enables Chain. Unchecking it disables and clears both Chain and
		/// Revocation, so no lower box stays checked above an unchecked one.
		/// </summary>
		private void checkBox_Hostname_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox_Hostname.Checked)
			{
				this.checkBox_Chain.Enabled = true;
			}
			else
			{
				this.checkBox_Chain.Enabled = false;
				this.checkBox_Chain.Checked = false;
				this.checkBox_Revocation.Enabled = false;
				this.checkBox_Revocation.Checked = false;
			}
			PropertyEntity pr = GetPropertyById(60618);
			if (pr != null)
			{
				pr.IsChanged = true;
			}
			if (this.Owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)
			{
				((Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)this.Owner).NotifyAboutPropertyChanged(pr);
			}
		}

		/// <summary>
		/// Revocation is enabled only while Chain is checked and is cleared when Chain is
		/// unchecked.
		/// </summary>
		private void checkBox_Chain_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox_Chain.Checked)
			{
				this.checkBox_Revocation.Enabled = true;
			}
			else
			{
				this.checkBox_Revocation.Enabled = false;
				this.checkBox_Revocation.Checked = false;
			}
			PropertyEntity pr = GetPropertyById(60618);
			if (pr != null)
			{
				pr.IsChanged = true;
			}
			if (this.Owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)
			{
				((Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)this.Owner).NotifyAboutPropertyChanged(pr);
			}
		}

		/// <summary>
		/// Revocation is the last box of the chain, so this handler only flags 60618 as changed and
		/// notifies the dialog.
		/// </summary>
		private void checkBox_Revocation_CheckedChanged(object sender, System.EventArgs e)
		{
			PropertyEntity pr = GetPropertyById(60618);
			if (pr != null)
			{
				pr.IsChanged = true;
			}
			if (this.Owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)
			{
				((Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog)this.Owner).NotifyAboutPropertyChanged(pr);
			}
		}

		/// <summary>
		/// Only Enabled changes here; the Checked state of the three boxes is left as it is.
		/// </summary>
		private void UpdateCertificateValidationControl()
		{
			this.checkBox_Hostname.Enabled = false;
			this.checkBox_Chain.Enabled = false;
			this.checkBox_Revocation.Enabled = false;
		}

		/// <summary>
		/// Recomputes each lower box's Enabled from the Checked state of the box above it, top
		/// down, without changing any Checked state; used after values are set programmatically.
		/// </summary>
		private void UpdateCertificateValidationRestriction()
		{
			if (this.checkBox_Expiration.Checked)
			{
				this.checkBox_Hostname.Enabled = true;
			}
			else
			{
				UpdateCertificateValidationControl();
			}

			if (this.checkBox_Hostname.Checked)
			{
				this.checkBox_Chain.Enabled = true;
			}
			else
			{
				this.checkBox_Chain.Enabled = false;
			}

			if (this.checkBox_Chain.Checked)
			{

				this.checkBox_Revocation.Enabled = true;
			}
			else
			{
				this.checkBox_Revocation.Enabled = false;
			}
		}

		/// <summary>
		/// Walks the chain top down and stops at the first unchecked box, so a checked box below an
		/// unchecked one is ignored. With Validity and Hostname checked and Chain unchecked, the
		/// result is values[0]+"+"+values[1]. Reaching Revocation needs prop.Values to hold at
		/// least four entries.
		/// </summary>
		private string GetCertificateVerificationValue(ListPropertyEntity prop)
		{
			string retVal = none;
			List<string> values = prop.Values;

			if (checkBox_Expiration.Checked)
			{
				retVal = values[0];
				if (this.checkBox_Hostname.Checked)
				{
					retVal = retVal + "+" + values[1];
					if (this.checkBox_Chain.Checked)
					{
						retVal = retVal + "+" + values[2];
						if (this.checkBox_Revocation.Checked)
						{
							retVal = retVal + "+" + values[3];
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Splits the stored value on '+' and checks each box whose list item appears among the
		/// parts. For example, values[0]+"+"+values[2] checks Validity and Chain only.
		/// </summary>
		private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
		{
			PropertyEntity radioRESTssl = GetPropertyById(60626);
			object retVal = radioRESTssl.Value;

			SetPropertyEnabled(prop);
			List<string> items = prop.Values;
			// The lower boxes are disabled first; UpdateCertificateValidationRestriction
			// re-enables them from the checked state afterwards.
			UpdateCertificateValidationControl();

			if (prop.Value != null)
			{
				// All four boxes are cleared before the stored value is applied, so boxes from a
				// previous render do not stay checked.
				clearCertificateVerificationVal();
				string[] arrVal = prop.Value.ToString().Split(new char[] { '+' });
				foreach (Control ctrl in pnlCertVerification.Controls)
				{
					if (ctrl is CheckBox)
					{
						// A checkbox is found by its Tag, not by its field, so designer Tags must
						// stay equal to the constants.
						switch (ctrl.Tag.ToString())
						{
							case validity:
								((CheckBox)ctrl).Checked = (arrVal.Contains(items[0]) ? true : false);
								break;
							case server:
								((CheckBox)ctrl).Checked = (arrVal.Contains(items[1]) ? true : false);
								break;
							case chain:
								((CheckBox)ctrl).Checked = (arrVal.Contains(items[2]) ? true : false);
								break;
							case revocation:
								((CheckBox)ctrl).Checked = (arrVal.Contains(items[3]) ? true : false);
								break;
							default:
								break;
						}
					}
					// Runs once per control in the panel; the call after the last control reflects
					// all four checkboxes.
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
		/// A null value means no common value: it maps to Indeterminate in multiset mode and to
		/// Unchecked otherwise. Only "On" gives Checked.
		/// </summary>
		private CheckState getChkBxState(String ch)
		{
			if (ch == null)
			{
				if (MultiSetStyle)
				{
					return CheckState.Indeterminate;
				}
				else
				{
					return CheckState.Unchecked;
				}
			}
			else if (ch.Equals(@"On"))
			{
				return CheckState.Checked;
			}
			else
			{
				return CheckState.Unchecked;
			}
		}

		/// <summary>
		/// The reverse mapping: Checked gives "On", and Unchecked gives "Off" only in multiset
		/// mode. Unchecked in single mode, and Indeterminate, give null.
		/// </summary>
		private string getChkBxState(CheckState ch)
		{
			if (ch.Equals(CheckState.Checked))
			{
				return @"On";
			}
			else if (MultiSetStyle && ch.Equals(CheckState.Unchecked))
			{
				return @"Off";
			}

			return null;
		}

		/// <summary>
		/// Returns null when both states are null or empty, so a multiset with both boxes
		/// indeterminate sends no hash. Disabled boxes are left unset. In single mode with only
		/// SHA1 checked, the result is Hash { Sha1 = "On" } with Sha2 null.
		/// </summary>
		private Hash getHashValue(CheckBox sha1, CheckBox sha2)
		{
			string sha1State = getChkBxState(sha1.CheckState);
			string sha2State = getChkBxState(sha2.CheckState);

			Hash retVal = null;
			if ((!string.IsNullOrEmpty(sha1State)) || (!string.IsNullOrEmpty(sha2State)))
			{
				retVal = new Hash();
				if (sha1.Enabled)
				{
					retVal.Sha1 = sha1State;
				}
				if (sha2.Enabled)
				{
					retVal.Sha2 = sha2State;
				}
			}

			return retVal;
		}

		private void RenderRevocationMode(PropertyEntity property)
		{
			// isCA holds when property 5011 is "Yes"; isDca holds when property 5085 has any
			// non-empty value. A missing property counts as false.
			PropertyEntity isCAPresent = GetSectionEntity().GetProperty(5011);
			PropertyEntity isDcaPresent = GetSectionEntity().GetProperty(5085);
			var isCA = (isCAPresent != null) ? ((isCAPresent.Value != null) && isCAPresent.Value.ToString().Equals(@"Yes")) : false;
			var isDca = (isDcaPresent != null) ? ((isDcaPresent.Value != null) && !(isDcaPresent.Value.ToString().Equals(@""))) : false;

			Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[] value =
					GetPropertyById(60386).Value as Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[];

			if (value != null)
			{
				foreach (var revocationType in value)
				{
					// revocation type selection enabled only when CRL or OCSP_OR_CRL or both selected of Trust Check
					if ((revocationType == Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.CRL)
						|| (revocationType == Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.OCSP_OR_CRL))
					{
						isCRLSupported = true;
						break;
					}
				}
			}

			// In single-set mode, rendering 60386 enables 60619 according to CRL support, while
			// rendering 60619 itself enables it according to isCA or isDca. Multiset mode leaves
			// enabling to the caller.
			if (!MultiSetStyle)
			{
				if (property.PropertyID == 60386)
				{
					if (isCRLSupported)
					{
						SetPropertyEnabled(60619, true);
					}
					else
					{
						SetPropertyEnabled(60619, false);
					}
				}
				else
				{
					if (isCA || isDca)
					{
						SetPropertyEnabled(60619, true);
					}
					else
					{
						SetPropertyEnabled(60619, false);
					}
				}
			}

			base.RenderPropertyValue(property);
		}

		/// <summary>
		/// This method should set different state of controls by device setting Readonly->true-used this state
		/// rest port, default setting, auto verification flag
		/// </summary>
		private void UpdateControlState(bool enabled)
		{
			// Verification and hash follow enabled. In single-set mode revocation additionally
			// needs CRL support; in multiset mode it follows enabled directly. The chain
			// restriction is then re-applied before the TLS switch is considered.
			SetPropertyEnabled(60618, enabled);

			if (!MultiSetStyle)
			{
				if (enabled && isCRLSupported)
				{
					SetPropertyEnabled(60619, true);
				}
				else
				{
					SetPropertyEnabled(60619, false);
				}
			}
			else
			{
				SetPropertyEnabled(60619, enabled);
			}

			SetPropertyEnabled(60620, enabled);
			UpdateCertificateValidationRestriction();

			PropertyEntity xjmfSslEnable = GetPropertyById(60613);

			// Unless the TLS enable property 60613 is read-only, the TLS On radio overrides the
			// settings above. With use-default Off, port, use-default, verification, revocation
			// and hash all follow it; with use-default On, only port and use-default do.
			if (xjmfSslEnable.Access != PropertyEntity.PropertyAccess.ReadOnly)
			{
				if (this.radioButtonUseDefaultOff.Checked)
				{
					SetPropertyEnabled(60616, this.radioXJMF_sslOn.Checked);
					SetPropertyEnabled(60626, this.radioXJMF_sslOn.Checked);
					SetPropertyEnabled(60618, this.radioXJMF_sslOn.Checked);
					SetPropertyEnabled(60619, this.radioXJMF_sslOn.Checked);
					SetPropertyEnabled(60620, this.radioXJMF_sslOn.Checked);
				}
				else
				{
					if (this.radioButtonUseDefaultOn.Checked)
					{
						SetPropertyEnabled(60616, this.radioXJMF_sslOn.Checked);
						SetPropertyEnabled(60626, this.radioXJMF_sslOn.Checked);
					}
				}
			}
		}

		#region event handler 
		/// <summary>
		/// CheckedChanged fires on both check and uncheck, so switching the selection runs both
		/// handlers, and UpdateControlState is called twice with opposite arguments.
		/// </summary>
		private void radioButtonUseDefaultOn_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;
			this.UpdateControlState(false);
		}

		private void radioButtonUseDefaultOff_CheckedChanged(object sender, EventArgs e)
		{
			isUseDefaultSettingChanged = true;
			this.UpdateControlState(true);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal; base.Dispose runs in
			// both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XJMFOverTLSSection));
			this.cpnlSection = new CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlXJMF_ssl = new System.Windows.Forms.Panel();
			this.radioXJMF_sslOff = new System.Windows.Forms.RadioButton();
			this.radioXJMF_sslOn = new System.Windows.Forms.RadioButton();
			this.lblXJMF_ssl = new System.Windows.Forms.Label();
			this.pnlXJMFPort_ssl = new System.Windows.Forms.Panel();
			this.numPortRESTssl = new System.Windows.Forms.NumericUpDown();
			this.lblXJMFPORT_ssl = new System.Windows.Forms.Label();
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
			this.comboBoxRevocationCheckType = new CommonDeviceProperties.ComboBoxExt();
			this.lblRevocationtype = new System.Windows.Forms.Label();
			this.panelHash = new System.Windows.Forms.Panel();
			this.cbServSha1 = new System.Windows.Forms.CheckBox();
			this.lblHash = new System.Windows.Forms.Label();
			this.cbServSha2 = new System.Windows.Forms.CheckBox();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlXJMF_ssl.SuspendLayout();
			this.pnlXJMFPort_ssl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPortRESTssl)).BeginInit();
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
			this.flowPanel.Controls.Add(this.pnlXJMF_ssl);
			this.flowPanel.Controls.Add(this.pnlXJMFPort_ssl);
			this.flowPanel.Controls.Add(this.pnlUseDefaultSetting);
			this.flowPanel.Controls.Add(this.pnlCertVerification);
			this.flowPanel.Controls.Add(this.panelRevocation);
			this.flowPanel.Controls.Add(this.panelHash);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlXJMF_ssl
			// 
			this.pnlXJMF_ssl.Controls.Add(this.radioXJMF_sslOff);
			this.pnlXJMF_ssl.Controls.Add(this.radioXJMF_sslOn);
			this.pnlXJMF_ssl.Controls.Add(this.lblXJMF_ssl);
			resources.ApplyResources(this.pnlXJMF_ssl, "pnlXJMF_ssl");
			this.pnlXJMF_ssl.Name = "pnlXJMF_ssl";
			// 
			// radioXJMF_sslOff
			// 
			resources.ApplyResources(this.radioXJMF_sslOff, "radioXJMF_sslOff");
			this.radioXJMF_sslOff.Name = "radioXJMF_sslOff";
			this.radioXJMF_sslOff.Tag = Off;
			this.radioXJMF_sslOff.UseVisualStyleBackColor = true;
			// 
			// radioXJMF_sslOn
			// 
			resources.ApplyResources(this.radioXJMF_sslOn, "radioXJMF_sslOn");
			this.radioXJMF_sslOn.Name = "radioXJMF_sslOn";
			this.radioXJMF_sslOn.Tag = @"ON";
			this.radioXJMF_sslOn.UseVisualStyleBackColor = true;
			// 
			// lblXJMF_ssl
			// 
			resources.ApplyResources(this.lblXJMF_ssl, "lblXJMF_ssl");
			this.lblXJMF_ssl.Name = "lblXJMF_ssl";
			// 
			// pnlXJMFPort_ssl
			// 
			this.pnlXJMFPort_ssl.Controls.Add(this.numPortRESTssl);
			this.pnlXJMFPort_ssl.Controls.Add(this.lblXJMFPORT_ssl);
			resources.ApplyResources(this.pnlXJMFPort_ssl, "pnlXJMFPort_ssl");
			this.pnlXJMFPort_ssl.Name = "pnlXJMFPort_ssl";
			// 
			// numPortRESTssl
			// 
			resources.ApplyResources(this.numPortRESTssl, "numPortRESTssl");
			this.numPortRESTssl.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numPortRESTssl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPortRESTssl.Name = "numPortRESTssl";
			this.numPortRESTssl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblXJMFPORT_ssl
			// 
			resources.ApplyResources(this.lblXJMFPORT_ssl, "lblXJMFPORT_ssl");
			this.lblXJMFPORT_ssl.Name = "lblXJMFPORT_ssl";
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
			this.radioButtonUseDefaultOff.Tag = @"Off";
			this.radioButtonUseDefaultOff.UseVisualStyleBackColor = true;
			this.radioButtonUseDefaultOff.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOff_CheckedChanged);
			// 
			// radioButtonUseDefaultOn
			// 
			resources.ApplyResources(this.radioButtonUseDefaultOn, "radioButtonUseDefaultOn");
			this.radioButtonUseDefaultOn.Name = "radioButtonUseDefaultOn";
			this.radioButtonUseDefaultOn.Tag = @"On";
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
			// lblRevocationtype
			// 
			resources.ApplyResources(this.lblRevocationtype, "lblRevocationtype");
			this.lblRevocationtype.Name = "lblRevocationtype";
			// 
			// panelHash
			// 
			this.panelHash.Controls.Add(this.cbServSha1);
			this.panelHash.Controls.Add(this.lblHash);
			this.panelHash.Controls.Add(this.cbServSha2);
			resources.ApplyResources(this.panelHash, "panelHash");
			this.panelHash.Name = "panelHash";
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
			// cbServSha2
			// 
			resources.ApplyResources(this.cbServSha2, "cbServSha2");
			this.cbServSha2.Name = "cbServSha2";
			this.cbServSha2.Tag = "SHA2";
			this.cbServSha2.UseVisualStyleBackColor = true;
			// 
			// XJMFOverTLSSection
			// 
			this.Controls.Add(this.cpnlSection);
			this.Name = "XJMFOverTLSSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlXJMF_ssl.ResumeLayout(false);
			this.pnlXJMF_ssl.PerformLayout();
			this.pnlXJMFPort_ssl.ResumeLayout(false);
			this.pnlXJMFPort_ssl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPortRESTssl)).EndInit();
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

		private IContainer components;
		private AutoSizeCollapsible cpnlSection;
		private FlowLayoutPanel flowPanel;
		private Panel pnlXJMF_ssl;
		private RadioButton radioXJMF_sslOff;
		private RadioButton radioXJMF_sslOn;
		private Label lblXJMF_ssl;
		private Panel pnlXJMFPort_ssl;
		/// <summary>
		/// The designer bounds the port between 1 and 32767 and starts it at 1.
		/// </summary>
		private NumericUpDown numPortRESTssl;
		private Label lblXJMFPORT_ssl;
		private Panel pnlUseDefaultSetting;
		private RadioButton radioButtonUseDefaultOff;
		private RadioButton radioButtonUseDefaultOn;
		protected Label label1;
		private Panel pnlCertVerification;
		/// <summary>
		/// The Tags of these four boxes must equal the validity, server, chain and revocation
		/// constants for rendering to find them.
		/// </summary>
		private CheckBox checkBox_Revocation;
		private CheckBox checkBox_Chain;
		private CheckBox checkBox_Hostname;
		private CheckBox checkBox_Expiration;
		protected Label lblCertVerification;
		private Panel panelRevocation;
		/// <summary>
		/// Holds the two revocation check types loaded from resources; its panel carries property
		/// 60619.
		/// </summary>
		private ComboBoxExt comboBoxRevocationCheckType;
		protected Label lblRevocationtype;
		private Panel panelHash;
		private CheckBox cbServSha1;
		protected Label lblHash;
		private CheckBox cbServSha2;

		#endregion Designer generated code
	}
}
