/*
 * Collapsible property section for Universal Print settings: endpoint URLs, Graph API endpoint,
 * proxy account, certificate verification levels, revocation check type, accepted hash types and
 * cloud print linking. The constructor builds the controls and registers input checkers.
 * InitSectionEntity ties each panel to a property id through its Tag. RenderPropertyValue sends a
 * few ids to custom renderers and the rest to the base class, and GetPropertyValue reads the
 * controls back. FinishLoading then applies enabled states from the use-default and
 * authorization-mode properties. isCRLSupported is set while the revocation properties render and
 * is read by UpdateControlState, so those properties should render before FinishLoading runs.
 */
using Fenvevo.Core.Common.Gui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using DeviceSettings = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController;
using TextBoxValueCheckers = Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// Several methods branch on the inherited MultiSetStyle flag, which an existing comment
    /// describes as the property page being in multiple mode.
    /// </summary>
    public class UniversalPrintSection : PropSectionControl
    {
        /// <summary>
        /// Each of these four strings is the Tag of one certificate verification checkbox, and
        /// RenderCertificateAutoVerifcation switches on the Tag, so the two must stay identical.
        /// The tokens sent to the device come from the property's Values list, not from these
        /// strings.
        /// </summary>
        private const string validity = "Validity period";
        private const string server = "Server identity";
        private const string chain = "Chain";
        private const string revocation = "Revocation";
        /// <summary>
        /// Returned by GetCertificateVerificationValue when the Expiration box is unchecked,
        /// whatever the other boxes show.
        /// </summary>
        private const string none = "None";
        private const string SHA1 = "SHA1";
        private const string SHA2 = "SHA2(256/384)";

        /// <summary>
        /// InitSectionEntity stores the ids that have their own panel in that panel's Tag. The rest
        /// are only looked up or flagged: EnabledDefaultCheckTypes, AuthorizationMode,
        /// CertificateVerificationMode, OcspCheckEnabled and CertificateVerificationChanged.
        /// </summary>
        private const int UniversalPrintAccountPropId = 60357;
        private const int AuthorizationEndpointPropId = 60347;
        private const int RegistrationEndpointPropId = 60348;
        private const int UnregistrationUrlPropId = 60349;
        private const int UseDefaultSettingPropId = 60350;
        private const int AutoVerificationPropId = 60351;
        private const int DefaultCheckTypePropId = 60352;
        private const int HashValuePropId = 60353;
        private const int EnabledDefaultCheckTypesPropId = 60381;
        private const int LinkingCloudPrintStatusPropId = 60473;
        private const int GraphApiEndpointPropId = 60474;
        /// <summary>
        /// Read by CheckAuthenticationMode, which compares its value against "Off" and "Network".
        /// </summary>
        private const int AuthorizationModePropId = 6700;
        private const int CertificateVerificationModePropId = 5011;
        private const int OcspCheckEnabledPropId = 5085;
        /// <summary>
        /// Every certificate checkbox handler marks this property as changed and passes it to the
        /// owning SectionsDialog.
        /// </summary>
        private const int CertificateVerificationChangedPropId = 60280;

        /// <summary>
        /// GetUniversalPrintPProxyAccount rebuilds this list when either account box loses focus,
        /// and GetPropertyValue returns it as the account value. Each rebuild clears it and then
        /// adds one entry.
        /// </summary>
        private List<ProxyAccount> universalprintacc = new List<ProxyAccount>();

        /// <summary>
        /// Registered with the three endpoint boxes. In single mode InitSectionEntity does this;
        /// otherwise the TextChanged handlers do it on the first edit.
        /// </summary>
        private TextBoxValueChecker emptyStringChecker = new EmptyStringEditBoxChecker();
        bool isPrinterNameChekerIsAdded = false;
        /// <summary>
        /// These flags make each lazy registration in the TextChanged handlers happen only once per
        /// box.
        /// </summary>
        bool isREgEndPointIsAdded = false;
        bool isAuthEndPointChekerIsAdded = false;
        bool unregChekerIsAdded = false;
        //------------------------------------------------------------------------------------------------
        private bool isUseDefaultSettingChanged = false;
        /// <summary>
        /// Set to true by RenderRevocationMode when the enabled check types include AUTO or LIST.
        /// Nothing in this class sets it back to false.
        /// </summary>
        bool isCRLSupported = false;
        string sectionId = "UniversalPrintSection";

        /// <summary>
        /// Its InitSectionEntity produces the SectionEntity returned at the end of this class's
        /// InitSectionEntity.
        /// </summary>
        private UniversalPrintSectionEntBuilder sectionEntityBuilder = new UniversalPrintSectionEntBuilder();

        /// <summary>
        /// Used only for the user name and password pair. tbAuthNamePwAddValueChecker adds it while
        /// either box has text and removes it when both are empty.
        /// </summary>
        private readonly EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker(true);

        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlUseDefaultSetting;
        private RadioButton radioButtonUseDefaultOff;
        private RadioButton radioButtonUseDefaultOn;
        protected Label label1;
        private Panel pnlCertVerification;
        private CheckBox checkBox_Revocation;
        private CheckBox checkBox_Chain;
        private CheckBox checkBox_Hostname;
        private CheckBox checkBox_Expiration;
        protected Label lblCertVerification;
        private Panel panelRevocation;
        private ComboBoxExt comboBoxRevocationCheckType;
        protected Label lblRevocationtype;
        private Panel panelHash;
        private CheckBox cbServSha2;
        private CheckBox cbServSha1;
        protected Label lblHash;
        private Panel pnlAuthEndpoint;
        private Label lblAuthEndpoint;
        private Panel pnlRegistrationEndpoint;
        private Label lblRegistrationEndpoint;
        private Panel pnlUnregisterURL;
        private Label lblUnregisterURL;
        private TextBox txtBoxauthEndPoint;
        private TextBox txtBoxRegistrationEndpoint;
        private TextBox txtboxUnregisterURL;
        private Label label6;
        private Panel pnlProxyAccountSettings;
        private PasswordTextBox txtboxUniversalPrintPW;
        private TextBox tbUniversalPrintUN;
        private Label lblPassword;
        private Label lblUserName;
        private Panel pnlMicrosoftGraphAPIEndpointURL;
        private TextBox txtboxMicrosoftGraphAPIEndpointURL;
        private Label lblMicrosoftGraphAPIEndpointURL;
        private Panel pnlLinkingCloudPrint;
        private RadioButton rdbLinkingCloudPrintOff;
        private RadioButton rdbLinkingCloudPrintOn;
        protected Label lblLinkingCloudPrint;


        /// <summary>
        /// Builds the controls first, because every checker registration and event subscription
        /// below needs the text boxes to exist.
        /// </summary>
        public UniversalPrintSection() : base()
        {
            InitializeComponent();

            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

            // One URI-pattern checker covers all three endpoint boxes, and AddValueChecker puts it
            // in the section's checker set.
            TextBoxValueCharSetChecker authListenAddressChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.UriPattern);

            TextBoxValueCharSetChecker AppTokenIDChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.PrinterNamePatten);

            authListenAddressChecker.RegisterTextBox(txtBoxauthEndPoint);
            authListenAddressChecker.RegisterTextBox(txtBoxRegistrationEndpoint);
            authListenAddressChecker.RegisterTextBox(txtboxUnregisterURL);
            AppTokenIDChecker.RegisterTextBox(tbUniversalPrintUN);

            // Only the password box gets this checker. It goes through AddBeyondXByteValueChecker
            // rather than AddValueChecker.
            BeyondXByteStringEditBoxChecker universalPrintBeyondXByteCheker =
                new BeyondXByteStringEditBoxChecker(CharSets.CharPatterns.BasicSet, 1536, 256);
            universalPrintBeyondXByteCheker.RegisterTextBox(txtboxUniversalPrintPW);

            AddValueChecker(authListenAddressChecker);

            
            AddBeyondXByteValueChecker(universalPrintBeyondXByteCheker);

            // These handlers register each endpoint box with emptyStringChecker on its first edit.
            // In multiple mode, where InitSectionEntity skips that registration, an endpoint
            // therefore becomes subject to the check only once the user types in it.
            txtBoxauthEndPoint.TextChanged += new EventHandler(txtBoxauthEndPoint_TextChanged);
            txtBoxRegistrationEndpoint.TextChanged += new EventHandler(txtBoxRegistrationEndpoint_TextChanged);
            txtboxUnregisterURL.TextChanged += new EventHandler(txtBoxUnregURL_TextChanged);

        }

        /// <summary>
        /// Id of the section - for easy access to the sections collection
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set
            {
                sectionId = value;
            }
        }

        /// <summary>
        /// The main control panel for the section
        /// </summary>
        public override System.Windows.Forms.Panel SectionPanel
        {
            get
            {
                // The collapsible panel is the section's outer panel, and flowPanel inside it
                // holds the property panels.
                return cpnlSection;
            }
        }
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        /// <summary>
        /// Tags the panels with property ids, adds the hash and empty-string checkers, and resets
        /// the use-default change flag before building the entity.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            pnlProxyAccountSettings.Tag = UniversalPrintAccountPropId;
            pnlAuthEndpoint.Tag = AuthorizationEndpointPropId;
            pnlRegistrationEndpoint.Tag = RegistrationEndpointPropId;
            pnlUnregisterURL.Tag = UnregistrationUrlPropId;
            pnlUseDefaultSetting.Tag = UseDefaultSettingPropId;
            pnlCertVerification.Tag = AutoVerificationPropId;
            panelRevocation.Tag = DefaultCheckTypePropId;
            panelHash.Tag = HashValuePropId;
            pnlLinkingCloudPrint.Tag = LinkingCloudPrintStatusPropId;
            pnlMicrosoftGraphAPIEndpointURL.Tag = GraphApiEndpointPropId;
            // Needs at least one of the SHA1 and SHA2 boxes checked. It reports through lblHash
            // with a localized message and is tied to panelHash.
            TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker atleastOneChecker =
          new TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker(
          new List<CheckBox> { cbServSha1, cbServSha2 },
          lblHash,
          LocalizeManager.GetLocalized("messageSelectOneOrMoreHash"), panelHash);
            AddValueChecker(atleastOneChecker);

            // In single mode the endpoint boxes are checked for emptiness from the start; in
            // multiple mode only after an edit (see the TextChanged handlers).
            if (MultiSetStyle == false)
            {
                emptyStringChecker.RegisterTextBox(txtBoxauthEndPoint);
                emptyStringChecker.RegisterTextBox(txtBoxRegistrationEndpoint);
                emptyStringChecker.RegisterTextBox(txtboxUnregisterURL);
            }

            AddValueChecker(emptyStringChecker);
            // Cleared so that the first RenderHashValue call sees no user change to the
            // use-default setting.
            isUseDefaultSettingChanged = false;
            GetPropertyById(CertificateVerificationModePropId);
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }
        /// <summary>
        /// Saves every property's IsPropertyRendered flag, clears it during rendering and restores
        /// it by index afterwards, then marks the rendered property. The restore assumes the
        /// Properties list keeps its order. IsChanged is cleared for every property and is not
        /// restored, so rendering any one property resets all change flags.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            SectionEntity sectionEntity = GetSectionEntity();
            List<bool> prevCheckListVals = new List<bool>();
            foreach (var p in sectionEntity.Properties)
            {
                prevCheckListVals.Add(p.IsPropertyRendered);
                p.IsPropertyRendered = false;
                p.IsChanged = false;
            }

            // Null when the property is not a ListPropertyEntity. Only the AutoVerification branch
            // uses this variable.
            ListPropertyEntity cprop = property as ListPropertyEntity;

            switch (property.PropertyID)
            {
                case AutoVerificationPropId:
                    RenderCertificateAutoVerifcation(cprop);
                    break;
                case HashValuePropId:
                    // isUseDefaultSettingChanged tells RenderHashValue whether the use-default
                    // radio buttons were switched since InitSectionEntity.
                    RenderHashValue((property as ListPropertyEntity), panelHash, cbServSha1, cbServSha2, true, isUseDefaultSettingChanged);
                    break;
                // Both revocation ids render through RenderRevocationMode, which also sets the
                // enabled state of the default check type panel.
                case DefaultCheckTypePropId:
                case EnabledDefaultCheckTypesPropId:
                    RenderRevocationMode(property);
                    break;
                case UniversalPrintAccountPropId:
                    RenderUniversalPrintProxyPropertyValue(property);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }
            for (int i = 0; i < prevCheckListVals.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = prevCheckListVals[i];
            }
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Returns null when the property's panel is missing or disabled, so disabled settings
        /// contribute no value. The account branch returns the shared list, which reflects the text
        /// boxes only as of the last Leave event.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            Panel p = FindPanel(property.PropertyID) as Panel;
            if (p == null || !p.Enabled)
            {
                return null;
            }
            if (property.PropertyID.Equals(AutoVerificationPropId))
            {
                ListPropertyEntity prop = property as ListPropertyEntity;
                return GetCertificateVerificationValue(prop);

            }
            else if (property.PropertyID.Equals(HashValuePropId))
            {
                return getHashValue(cbServSha1, cbServSha2);
            }
            else if (property.PropertyID.Equals(UniversalPrintAccountPropId))
            {
                return universalprintacc;
            }
            else
                return base.GetPropertyValue(property);
        }

        /// <summary>
        /// Delegates to the inherited standard multiple-mode panel setup.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// "On" (use defaults) disables the custom certificate, revocation and hash panels, and
        /// "Off" enables them. A null value disables them, and any other string changes none of
        /// them. The checkbox restriction is recomputed only when a value is present, and the
        /// authentication-mode panels are adjusted only in single mode.
        /// </summary>
        public override void FinishLoading()
        {

            object o = GetPropertyById(UseDefaultSettingPropId).Value;
            if (o != null)
            {
                if (o.ToString() == "On")
                    UpdateControlState(false);
                if (o.ToString() == "Off")
                    UpdateControlState(true);
                UpdateCertificateValidationRestriction();
            }
            else
                UpdateControlState(false);

            if (MultiSetStyle == false)
            {
                CheckAuthenticationMode();
            }
            base.FinishLoading();
        }

        /// <summary>
        /// Checking Expiration enables only Hostname. Unchecking it first disables Hostname, Chain
        /// and Revocation and then clears them. Clearing them raises their own CheckedChanged
        /// handlers, so the dialog may be notified several times.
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
                checkBox_Chain.Checked = false;
                checkBox_Revocation.Checked = false;
            }
            // The change-marker property may be null. It is still passed to
            // NotifyAboutPropertyChanged.
            PropertyEntity p = (GetPropertyById(CertificateVerificationChangedPropId));
            if (p != null)
                p.IsChanged = true;
            if (Owner is SectionsDialog)
            {
                SectionsDialog dialog = Owner as SectionsDialog;
                dialog.NotifyAboutPropertyChanged(p);
            }
        }

        /// <summary>
        /// Same cascade one level down. Checking Hostname enables Chain; unchecking it disables and
        /// clears both Chain and Revocation.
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

            PropertyEntity p = (GetPropertyById(CertificateVerificationChangedPropId));
            if (p != null)
                p.IsChanged = true;
            if (Owner is SectionsDialog)
            {
                SectionsDialog dialog = Owner as SectionsDialog;
                dialog.NotifyAboutPropertyChanged(p);
            }
        }
        /// <summary>
        /// Revocation is enabled only while Chain is checked.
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
            PropertyEntity p = (GetPropertyById(CertificateVerificationChangedPropId));
            if (p != null)
                p.IsChanged = true;
            if (Owner is SectionsDialog)
            {
                SectionsDialog dialog = Owner as SectionsDialog;
                dialog.NotifyAboutPropertyChanged(p);
            }

        }
        /// <summary>
        /// Revocation is the last level, so it has no dependents and only reports the change.
        /// </summary>
        private void checkBox_Revocation_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity p = (GetPropertyById(CertificateVerificationChangedPropId));

            if (p != null)
                p.IsChanged = true;
            if (Owner is SectionsDialog)
            {
                SectionsDialog dialog = Owner as SectionsDialog;
                dialog.NotifyAboutPropertyChanged(p);
            }
        }
        /// <summary>
        /// Disables the three dependent boxes without touching their checked state.
        /// </summary>
        private void UpdateCertificateValidationControl()
        {
            checkBox_Hostname.Enabled = false;
            checkBox_Chain.Enabled = false;
            checkBox_Revocation.Enabled = false;
        }
        /// <summary>
        /// Recomputes enabled states from the current checks without unchecking anything: Hostname
        /// follows Expiration, Chain follows Hostname and Revocation follows Chain.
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
                checkBox_Chain.Enabled = false;
            if (checkBox_Chain.Checked)
            {
                checkBox_Revocation.Enabled = true;
            }
            else
                checkBox_Revocation.Enabled = false;
        }
        /// <summary>
        /// Joins prop.Values entries with '+' in level order and stops at the first unchecked
        /// level. Example: Expiration and Hostname checked, Chain unchecked gives
        /// Values[0]+"+"+Values[1]; a checked Revocation below an unchecked Chain is ignored. With
        /// all four boxes checked, Values needs at least four entries.
        /// </summary>
        private string GetCertificateVerificationValue(ListPropertyEntity prop)
        {
            string value = none;
            List<string> val = prop.Values;
            if (checkBox_Expiration.Checked)
            {
                value = val[0];
                if (checkBox_Hostname.Checked)
                {
                    value += "+" + val[1];
                    if (checkBox_Chain.Checked)
                    {
                        value += "+" + val[2];
                        if (checkBox_Revocation.Checked)
                        {
                            value += "+" + val[3];
                        }
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Inverse of GetCertificateVerificationValue. Clears all boxes, splits the stored value on
        /// '+', and checks each box whose level token (Values at the index for its Tag) is among
        /// the parts. A null value leaves every box unchecked and the dependents disabled.
        /// </summary>
        private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
        {
            object autoCertificateVerification = GetPropertyById(UseDefaultSettingPropId).Value;
            SetPropertyEnabled(prop);
            clearCertificateVerificationVal();
            List<string> val = prop.Values;
            UpdateCertificateValidationControl();

            if (prop.Value != null)
            {
                string[] comp = prop.Value.ToString().Split('+');
                foreach (Control t in pnlCertVerification.Controls)
                {
                    if (t is CheckBox)
                    {
                        switch (t.Tag.ToString())
                        {
                            case validity:
                                ((CheckBox)t).Checked = comp.Contains<string>(val[0]) ? true : false;
                                break;
                            case server:
                                ((CheckBox)t).Checked = comp.Contains<string>(val[1]) ? true : false;
                                break;
                            case chain:
                                ((CheckBox)t).Checked = comp.Contains<string>(val[2]) ? true : false;
                                break;
                            case revocation:
                                ((CheckBox)t).Checked = comp.Contains<string>(val[3]) ? true : false;
                                break;

                        }
                    }
                    // Runs for every control in the panel, so enabled states follow the checks set
                    // so far.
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
        /// Maps a stored string to a checkbox state. "On" gives Checked, any other string gives
        /// Unchecked, and null gives Indeterminate in multiple mode but Unchecked in single mode.
        /// </summary>
        private CheckState getChkBxState(string ch)
        {
            if (ch == null)
            {
                if (MultiSetStyle)    // Using MultiSetStyle flag to confirm PropertyPage is in multiple mode.
                {
                    return CheckState.Indeterminate;
                }
                else
                {
                    return CheckState.Unchecked;
                }
            }
            if (ch.Equals("On"))
            {
                return CheckState.Checked;
            }
            return CheckState.Unchecked;
        }
        /// <summary>
        /// Reverse mapping. Checked gives "On", and Unchecked gives "Off" only in multiple mode.
        /// Everything else gives null, including Unchecked in single mode and Indeterminate.
        /// </summary>
        private string getChkBxState(CheckState ch)
        {
            if (ch.Equals(CheckState.Checked))
            {
                return "On";
            }
            if (MultiSetStyle && ch.Equals(CheckState.Unchecked))
            {
                return "Off";
            }
            return null;
        }
        /// <summary>
        /// Returns null when neither box yields a state string. Otherwise only enabled boxes are
        /// copied into the Hash. Example in single mode: SHA1 checked, SHA2 unchecked gives Sha1
        /// "On" and Sha2 null, while both unchecked gives a null Hash.
        /// </summary>
        private Hash getHashValue(CheckBox sha1, CheckBox sha2)
        {
            string sha1State = getChkBxState(sha1.CheckState);
            string sha2State = getChkBxState(sha2.CheckState);
            Hash hash = null;
            if (!string.IsNullOrEmpty(sha1State) || !string.IsNullOrEmpty(sha2State))
            {
                hash = new Hash();
                if (sha1.Enabled)
                {
                    hash.Sha1 = sha1State;
                }
                if (sha2.Enabled)
                {
                    hash.Sha2 = sha2State;
                }

            }
            return hash;
        }

        /// <summary>
        /// Verification mode counts only when its value is "Yes", and OCSP counts when its value is
        /// any non-empty string. In single mode, rendering the enabled check types enables the
        /// default check type panel exactly when CRL is supported. Rendering the default check type
        /// itself enables it when verification mode or OCSP is on.
        /// </summary>
        private void RenderRevocationMode(PropertyEntity property)
        {
            PropertyEntity certificateAutoVerificationMode = GetSectionEntity().GetProperty(CertificateVerificationModePropId);
            PropertyEntity ocspEnabled = GetSectionEntity().GetProperty(OcspCheckEnabledPropId);

            bool isCertificateVerificationMode = (certificateAutoVerificationMode != null && certificateAutoVerificationMode.Value != null &&
                 certificateAutoVerificationMode.Value.ToString().Equals("Yes") ? true : false);

            bool isOcspEnabled = (ocspEnabled != null && ocspEnabled.Value != null && !(ocspEnabled.Value.ToString()).Equals("") ? true : false);

            DeviceSettings.REVOCATION_TYPE[] revocationTypeArray = GetPropertyById(EnabledDefaultCheckTypesPropId).Value as DeviceSettings.REVOCATION_TYPE[];

            if (revocationTypeArray != null)
            {
                foreach (DeviceSettings.REVOCATION_TYPE checkType in revocationTypeArray)
                {
                    if (checkType == DeviceSettings.REVOCATION_TYPE.AUTO || checkType == DeviceSettings.REVOCATION_TYPE.LIST)
                    {
                        isCRLSupported = true;
                        break;
                    }
                }
            }
            if (!MultiSetStyle)
            {
                if (property.PropertyID == EnabledDefaultCheckTypesPropId)
                {
                    if (isCRLSupported)
                    {
                        SetPropertyEnabled(DefaultCheckTypePropId, true);
                    }
                    else
                    {
                        SetPropertyEnabled(DefaultCheckTypePropId, false);
                    }
                }
                else if (isCertificateVerificationMode || isOcspEnabled)
                {
                    SetPropertyEnabled(DefaultCheckTypePropId, true);
                }
                else
                {
                    SetPropertyEnabled(DefaultCheckTypePropId, false);
                }
            }
            base.RenderPropertyValue(property);
        }


        /// <summary>
        /// true means defaults are not used, so the custom controls are editable. In single mode
        /// the revocation panel also needs CRL support; in multiple mode it follows the flag alone.
        /// </summary>
        private void UpdateControlState(bool enabled)
        {
            SetPropertyEnabled(AutoVerificationPropId, enabled);
            if (!MultiSetStyle)
            {
                if (enabled && isCRLSupported)
                {
                    SetPropertyEnabled(DefaultCheckTypePropId, true);
                }
                else
                {
                    SetPropertyEnabled(DefaultCheckTypePropId, false);
                }
            }
            else
            {
                SetPropertyEnabled(DefaultCheckTypePropId, enabled);
            }
            SetPropertyEnabled(HashValuePropId, enabled);
            UpdateCertificateValidationRestriction();
        }
        
        /// <summary>
        /// The flag lets the next RenderHashValue call know the user switched this setting. Using
        /// defaults disables the custom panels.
        /// </summary>
        private void radioButtonUseDefaultOn_CheckedChanged(object sender, EventArgs e)
        {
            isUseDefaultSettingChanged = true; ;
            UpdateControlState(false);
        }

        private void radioButtonUseDefaultOff_CheckedChanged(object sender, EventArgs e)
        {
            isUseDefaultSettingChanged = true;
            UpdateControlState(true);
        }

        /// <summary>
        /// Takes ProxyAccount entries from an enumerable value and shows those whose ServiceType
        /// equals the Universal_Print name; if several match, the last one stays in the boxes. Each
        /// entry is cloned before it is read. Setting Text raises TextChanged, which updates
        /// emptyChecker. When LazyValue is null, IsChanged is cleared so filling the boxes does not
        /// count as an edit.
        /// </summary>
        private void RenderUniversalPrintProxyPropertyValue(PropertyEntity property)
        {
            System.Collections.IEnumerable accPropertyCollection = property.Value as System.Collections.IEnumerable;
            if (accPropertyCollection != null)
            {
                foreach (ProxyAccount proxy in accPropertyCollection)
                {
                    if (proxy != null)
                    {
                        ProxyAccount proxyType = (ProxyAccount)proxy.Clone();
                        if (proxyType.ServiceType.Equals(DeviceSettings.SERVICE_TYPE.Universal_Print.ToString()))
                        {
                            tbUniversalPrintUN.Text = proxyType.UserName;
                            txtboxUniversalPrintPW.Text = proxyType.Password;
                            SetPropertyEnabled(property);
                            if (property.LazyValue == null)
                                property.IsChanged = false;
                            SetPropertyEnabled(property);
                            property.IsPropertyRendered = true;
                        }
                    }
                }
            }
            else if (MultiSetStyle)
            {
                tbUniversalPrintUN.Text = string.Empty;
                txtboxUniversalPrintPW.Text = string.Empty;
                SetPropertyEnabled(property);
                if (property.LazyValue == null)
                    property.IsChanged = false;
                property.IsPropertyRendered = true;
            }

        }
        //saving proxy details
        private void GetUniversalPrintPProxyAccount()
        {
            // Builds one account from the current box texts and replaces the list contents, so
            // GetPropertyValue always sees a single entry from the last edit.
            ProxyAccount universalPrintAcc = new ProxyAccount();
            universalPrintAcc.ServiceType = DeviceSettings.SERVICE_TYPE.Universal_Print.ToString();
            universalPrintAcc.UserName = tbUniversalPrintUN.Text;
            universalPrintAcc.Password = txtboxUniversalPrintPW.Text;
            universalprintacc.Clear();
            universalprintacc.Add(universalPrintAcc);
        }
        /// <summary>
        /// Wired in InitializeComponent to the Leave event of both the user name and the password
        /// box.
        /// </summary>
        private void tbOCSPProxyUn_Leave(object sender, EventArgs e)
        {
            GetUniversalPrintPProxyAccount();
        }
        /// <summary>
        /// Only in single mode. "Off" disables the linking panel and any other value enables it.
        /// The Graph API endpoint panel is enabled only for "Network". A null value leaves both
        /// panels unchanged.
        /// </summary>
        public void CheckAuthenticationMode()
        {
            if (MultiSetStyle == false)
            {
                PropertyEntity lineProtocolStatus = GetPropertyById(AuthorizationModePropId);
                if (lineProtocolStatus.Value != null)
                {
                    if (lineProtocolStatus.Value.ToString().Equals("Off"))
                    {
                        pnlLinkingCloudPrint.Enabled = false;
                    }
                    else
                    {
                        pnlLinkingCloudPrint.Enabled = true;
                    }

                    pnlMicrosoftGraphAPIEndpointURL.Enabled = lineProtocolStatus.Value.ToString().Equals("Network") ? true : false;
                }
            }
        }
        /// <summary>
        /// Check if there is need to add additiona checker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxauthEndPoint_TextChanged(object sender, EventArgs e)
        {
            // Registers the box on its first text change only; the flag stops later keystrokes
            // from registering it again.
            if (!isAuthEndPointChekerIsAdded)
            {
                emptyStringChecker.RegisterTextBox(txtBoxauthEndPoint);
                isAuthEndPointChekerIsAdded = true;
            }
        }
        private void txtBoxRegistrationEndpoint_TextChanged(object sender, EventArgs e)
        {
            if (!isREgEndPointIsAdded)
            {
                emptyStringChecker.RegisterTextBox(txtBoxRegistrationEndpoint);
                isREgEndPointIsAdded = true;
            }
        }
        private void txtBoxUnregURL_TextChanged(object sender, EventArgs e)
        {
            if (!unregChekerIsAdded)
            {
                emptyStringChecker.RegisterTextBox(txtboxUnregisterURL);
                unregChekerIsAdded = true;
            }
        }
        private void tbUniversalPrintUN_TextChanged(object sender, EventArgs e)
        {
            tbAuthNamePwAddValueChecker();
        }

        private void txtboxUniversalPrintPW_TextChanged(object sender, EventArgs e)
        {
            tbAuthNamePwAddValueChecker();
        }
        /// <summary>
        /// Registers both boxes and removes the checker on every call. It re-adds the checker while
        /// either box has text, and unregisters both boxes when both are empty, so an empty account
        /// is accepted.
        /// </summary>
        private void tbAuthNamePwAddValueChecker()
        {
            emptyChecker.RegisterTextBox(tbUniversalPrintUN);
            emptyChecker.RegisterTextBox(txtboxUniversalPrintPW);
            RemoveValueChecker(emptyChecker);
            if (txtboxUniversalPrintPW.Text.Length > 0 || tbUniversalPrintUN.Text.Length > 0)
            {
                AddValueChecker(emptyChecker);
            }
            else
            {
                emptyChecker.UnregisterTextBox(tbUniversalPrintUN);
                emptyChecker.UnregisterTextBox(txtboxUniversalPrintPW);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // components owns the collapsible panel, which was created with it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies localized resources. flowPanel.Controls order sets
        /// display order. Checkbox Tags use the verification constants, and radio Tags hold "On"
        /// and "Off". It wires the checkbox, radio button, TextChanged and Leave handlers that the
        /// section logic relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UniversalPrintSection));
            cpnlSection = new AutoSizeCollapsible(components);
            flowPanel = new FlowLayoutPanel();
            pnlAuthEndpoint = new Panel();
            txtBoxauthEndPoint = new TextBox();
            lblAuthEndpoint = new Label();
            pnlRegistrationEndpoint = new Panel();
            txtBoxRegistrationEndpoint = new TextBox();
            lblRegistrationEndpoint = new Label();
            pnlUnregisterURL = new Panel();
            txtboxUnregisterURL = new TextBox();
            lblUnregisterURL = new Label();
            pnlMicrosoftGraphAPIEndpointURL = new Panel();
            txtboxMicrosoftGraphAPIEndpointURL = new TextBox();
            lblMicrosoftGraphAPIEndpointURL = new Label();
            pnlProxyAccountSettings = new Panel();
            label6 = new Label();
            txtboxUniversalPrintPW = new PasswordTextBox();
            tbUniversalPrintUN = new TextBox();
            lblPassword = new Label();
            lblUserName = new Label();
            pnlUseDefaultSetting = new Panel();
            radioButtonUseDefaultOff = new RadioButton();
            radioButtonUseDefaultOn = new RadioButton();
            label1 = new Label();
            pnlCertVerification = new Panel();
            checkBox_Revocation = new CheckBox();
            checkBox_Chain = new CheckBox();
            checkBox_Hostname = new CheckBox();
            checkBox_Expiration = new CheckBox();
            lblCertVerification = new Label();
            panelRevocation = new Panel();
            comboBoxRevocationCheckType = new ComboBoxExt();
            lblRevocationtype = new Label();
            panelHash = new Panel();
            cbServSha2 = new CheckBox();
            cbServSha1 = new CheckBox();
            lblHash = new Label();
            pnlLinkingCloudPrint = new Panel();
            rdbLinkingCloudPrintOff = new RadioButton();
            rdbLinkingCloudPrintOn = new RadioButton();
            lblLinkingCloudPrint = new Label();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            pnlAuthEndpoint.SuspendLayout();
            pnlRegistrationEndpoint.SuspendLayout();
            pnlUnregisterURL.SuspendLayout();
            pnlMicrosoftGraphAPIEndpointURL.SuspendLayout();
            pnlProxyAccountSettings.SuspendLayout();
            pnlUseDefaultSetting.SuspendLayout();
            pnlCertVerification.SuspendLayout();
            panelRevocation.SuspendLayout();
            panelHash.SuspendLayout();
            pnlLinkingCloudPrint.SuspendLayout();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            cpnlSection.BackColor = Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = Color.AliceBlue;
            cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(pnlAuthEndpoint);
            flowPanel.Controls.Add(pnlRegistrationEndpoint);
            flowPanel.Controls.Add(pnlUnregisterURL);
            flowPanel.Controls.Add(pnlMicrosoftGraphAPIEndpointURL);
            flowPanel.Controls.Add(pnlProxyAccountSettings);
            flowPanel.Controls.Add(pnlUseDefaultSetting);
            flowPanel.Controls.Add(pnlCertVerification);
            flowPanel.Controls.Add(panelRevocation);
            flowPanel.Controls.Add(panelHash);
            flowPanel.Controls.Add(pnlLinkingCloudPrint);
            flowPanel.Name = "flowPanel";
            // 
            // pnlAuthEndpoint
            // 
            pnlAuthEndpoint.Controls.Add(txtBoxauthEndPoint);
            pnlAuthEndpoint.Controls.Add(lblAuthEndpoint);
            resources.ApplyResources(pnlAuthEndpoint, "pnlAuthEndpoint");
            pnlAuthEndpoint.Name = "pnlAuthEndpoint";
            // 
            // txtBoxauthEndPoint
            // 
            resources.ApplyResources(txtBoxauthEndPoint, "txtBoxauthEndPoint");
            txtBoxauthEndPoint.Name = "txtBoxauthEndPoint";
            // 
            // lblAuthEndpoint
            // 
            resources.ApplyResources(lblAuthEndpoint, "lblAuthEndpoint");
            lblAuthEndpoint.Name = "lblAuthEndpoint";
            // 
            // pnlRegistrationEndpoint
            // 
            pnlRegistrationEndpoint.Controls.Add(txtBoxRegistrationEndpoint);
            pnlRegistrationEndpoint.Controls.Add(lblRegistrationEndpoint);
            resources.ApplyResources(pnlRegistrationEndpoint, "pnlRegistrationEndpoint");
            pnlRegistrationEndpoint.Name = "pnlRegistrationEndpoint";
            // 
            // txtBoxRegistrationEndpoint
            // 
            resources.ApplyResources(txtBoxRegistrationEndpoint, "txtBoxRegistrationEndpoint");
            txtBoxRegistrationEndpoint.Name = "txtBoxRegistrationEndpoint";
            // 
            // lblRegistrationEndpoint
            // 
            resources.ApplyResources(lblRegistrationEndpoint, "lblRegistrationEndpoint");
            lblRegistrationEndpoint.Name = "lblRegistrationEndpoint";
            // 
            // pnlUnregisterURL
            // 
            pnlUnregisterURL.Controls.Add(txtboxUnregisterURL);
            pnlUnregisterURL.Controls.Add(lblUnregisterURL);
            resources.ApplyResources(pnlUnregisterURL, "pnlUnregisterURL");
            pnlUnregisterURL.Name = "pnlUnregisterURL";
            // 
            // txtboxUnregisterURL
            // 
            resources.ApplyResources(txtboxUnregisterURL, "txtboxUnregisterURL");
            txtboxUnregisterURL.Name = "txtboxUnregisterURL";
            // 
            // lblUnregisterURL
            // 
            resources.ApplyResources(lblUnregisterURL, "lblUnregisterURL");
            lblUnregisterURL.Name = "lblUnregisterURL";
            // 
            // pnlMicrosoftGraphAPIEndpointURL
            // 
            pnlMicrosoftGraphAPIEndpointURL.Controls.Add(txtboxMicrosoftGraphAPIEndpointURL);
            pnlMicrosoftGraphAPIEndpointURL.Controls.Add(lblMicrosoftGraphAPIEndpointURL);
            resources.ApplyResources(pnlMicrosoftGraphAPIEndpointURL, "pnlMicrosoftGraphAPIEndpointURL");
            pnlMicrosoftGraphAPIEndpointURL.Name = "pnlMicrosoftGraphAPIEndpointURL";
            // 
            // txtboxMicrosoftGraphAPIEndpointURL
            // 
            resources.ApplyResources(txtboxMicrosoftGraphAPIEndpointURL, "txtboxMicrosoftGraphAPIEndpointURL");
            txtboxMicrosoftGraphAPIEndpointURL.Name = "txtboxMicrosoftGraphAPIEndpointURL";
            // 
            // lblMicrosoftGraphAPIEndpointURL
            // 
            resources.ApplyResources(lblMicrosoftGraphAPIEndpointURL, "lblMicrosoftGraphAPIEndpointURL");
            lblMicrosoftGraphAPIEndpointURL.Name = "lblMicrosoftGraphAPIEndpointURL";
            // 
            // pnlProxyAccountSettings
            // 
            pnlProxyAccountSettings.Controls.Add(label6);
            pnlProxyAccountSettings.Controls.Add(txtboxUniversalPrintPW);
            pnlProxyAccountSettings.Controls.Add(tbUniversalPrintUN);
            pnlProxyAccountSettings.Controls.Add(lblPassword);
            pnlProxyAccountSettings.Controls.Add(lblUserName);
            resources.ApplyResources(pnlProxyAccountSettings, "pnlProxyAccountSettings");
            pnlProxyAccountSettings.Name = "pnlProxyAccountSettings";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // txtboxUniversalPrintPW
            // 
            txtboxUniversalPrintPW.BorderStyle = BorderStyle.FixedSingle;
            txtboxUniversalPrintPW.IsChanged = false;
            resources.ApplyResources(txtboxUniversalPrintPW, "txtboxUniversalPrintPW");
            txtboxUniversalPrintPW.Name = "txtboxUniversalPrintPW";
            txtboxUniversalPrintPW.UseSystemPasswordChar = true;
            txtboxUniversalPrintPW.TextChanged += new EventHandler(txtboxUniversalPrintPW_TextChanged);
            txtboxUniversalPrintPW.Leave += new EventHandler(tbOCSPProxyUn_Leave);
            // 
            // tbUniversalPrintUN
            // 
            tbUniversalPrintUN.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(tbUniversalPrintUN, "tbUniversalPrintUN");
            tbUniversalPrintUN.Name = "tbUniversalPrintUN";
            tbUniversalPrintUN.TextChanged += new EventHandler(tbUniversalPrintUN_TextChanged);
            tbUniversalPrintUN.Leave += new EventHandler(tbOCSPProxyUn_Leave);
            // 
            // lblPassword
            // 
            resources.ApplyResources(lblPassword, "lblPassword");
            lblPassword.Name = "lblPassword";
            // 
            // lblUserName
            // 
            resources.ApplyResources(lblUserName, "lblUserName");
            lblUserName.Name = "lblUserName";
            // 
            // pnlUseDefaultSetting
            // 
            pnlUseDefaultSetting.Controls.Add(radioButtonUseDefaultOff);
            pnlUseDefaultSetting.Controls.Add(radioButtonUseDefaultOn);
            pnlUseDefaultSetting.Controls.Add(label1);
            resources.ApplyResources(pnlUseDefaultSetting, "pnlUseDefaultSetting");
            pnlUseDefaultSetting.Name = "pnlUseDefaultSetting";
            // 
            // radioButtonUseDefaultOff
            // 
            resources.ApplyResources(radioButtonUseDefaultOff, "radioButtonUseDefaultOff");
            radioButtonUseDefaultOff.Name = "radioButtonUseDefaultOff";
            radioButtonUseDefaultOff.Tag = "Off";
            radioButtonUseDefaultOff.UseVisualStyleBackColor = true;
            radioButtonUseDefaultOff.CheckedChanged += new EventHandler(radioButtonUseDefaultOff_CheckedChanged);
            // 
            // radioButtonUseDefaultOn
            // 
            resources.ApplyResources(radioButtonUseDefaultOn, "radioButtonUseDefaultOn");
            radioButtonUseDefaultOn.Name = "radioButtonUseDefaultOn";
            radioButtonUseDefaultOn.Tag = "On";
            radioButtonUseDefaultOn.UseVisualStyleBackColor = true;
            radioButtonUseDefaultOn.CheckedChanged += new EventHandler(radioButtonUseDefaultOn_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // pnlCertVerification
            // 
            pnlCertVerification.Controls.Add(checkBox_Revocation);
            pnlCertVerification.Controls.Add(checkBox_Chain);
            pnlCertVerification.Controls.Add(checkBox_Hostname);
            pnlCertVerification.Controls.Add(checkBox_Expiration);
            pnlCertVerification.Controls.Add(lblCertVerification);
            resources.ApplyResources(pnlCertVerification, "pnlCertVerification");
            pnlCertVerification.Name = "pnlCertVerification";
            // 
            // checkBox_Revocation
            // 
            resources.ApplyResources(checkBox_Revocation, "checkBox_Revocation");
            checkBox_Revocation.Name = "checkBox_Revocation";
            checkBox_Revocation.Tag = revocation;
            checkBox_Revocation.UseVisualStyleBackColor = true;
            checkBox_Revocation.CheckedChanged += new EventHandler(checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(checkBox_Chain, "checkBox_Chain");
            checkBox_Chain.Name = "checkBox_Chain";
            checkBox_Chain.Tag = chain;
            checkBox_Chain.UseVisualStyleBackColor = true;
            checkBox_Chain.CheckedChanged += new EventHandler(checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(checkBox_Hostname, "checkBox_Hostname");
            checkBox_Hostname.Name = "checkBox_Hostname";
            checkBox_Hostname.Tag = server;
            checkBox_Hostname.UseVisualStyleBackColor = true;
            checkBox_Hostname.CheckedChanged += new EventHandler(checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(checkBox_Expiration, "checkBox_Expiration");
            checkBox_Expiration.Name = "checkBox_Expiration";
            checkBox_Expiration.Tag = validity;
            checkBox_Expiration.UseVisualStyleBackColor = true;
            checkBox_Expiration.CheckedChanged += new EventHandler(checkBox_Expiration_CheckedChanged);
            // 
            // lblCertVerification
            // 
            resources.ApplyResources(lblCertVerification, "lblCertVerification");
            lblCertVerification.Name = "lblCertVerification";
            // 
            // panelRevocation
            // 
            panelRevocation.Controls.Add(comboBoxRevocationCheckType);
            panelRevocation.Controls.Add(lblRevocationtype);
            resources.ApplyResources(panelRevocation, "panelRevocation");
            panelRevocation.Name = "panelRevocation";
            // 
            // comboBoxRevocationCheckType
            // 
            comboBoxRevocationCheckType.DataSourceExt = null;
            comboBoxRevocationCheckType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRevocationCheckType.FormattingEnabled = true;
            comboBoxRevocationCheckType.IsMultiSetStyle = false;
            resources.ApplyResources(comboBoxRevocationCheckType, "comboBoxRevocationCheckType");
            comboBoxRevocationCheckType.Name = "comboBoxRevocationCheckType";
            comboBoxRevocationCheckType.SelectedIndexExt = -1;
            comboBoxRevocationCheckType.SelectedLSItem = null;
            comboBoxRevocationCheckType.SelectedLSString = null;
            // 
            // lblRevocationtype
            // 
            resources.ApplyResources(lblRevocationtype, "lblRevocationtype");
            lblRevocationtype.Name = "lblRevocationtype";
            // 
            // panelHash
            // 
            panelHash.Controls.Add(cbServSha2);
            panelHash.Controls.Add(cbServSha1);
            panelHash.Controls.Add(lblHash);
            resources.ApplyResources(panelHash, "panelHash");
            panelHash.Name = "panelHash";
            // 
            // cbServSha2
            // 
            resources.ApplyResources(cbServSha2, "cbServSha2");
            cbServSha2.Name = "cbServSha2";
            cbServSha2.Tag = "SHA2";
            cbServSha2.UseVisualStyleBackColor = true;
            // 
            // cbServSha1
            // 
            resources.ApplyResources(cbServSha1, "cbServSha1");
            cbServSha1.Name = "cbServSha1";
            cbServSha1.Tag = SHA1;
            cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(lblHash, "lblHash");
            lblHash.Name = "lblHash";
            // 
            // pnlLinkingCloudPrint
            // 
            pnlLinkingCloudPrint.Controls.Add(rdbLinkingCloudPrintOff);
            pnlLinkingCloudPrint.Controls.Add(rdbLinkingCloudPrintOn);
            pnlLinkingCloudPrint.Controls.Add(lblLinkingCloudPrint);
            resources.ApplyResources(pnlLinkingCloudPrint, "pnlLinkingCloudPrint");
            pnlLinkingCloudPrint.Name = "pnlLinkingCloudPrint";
            // 
            // rdbLinkingCloudPrintOff
            // 
            resources.ApplyResources(rdbLinkingCloudPrintOff, "rdbLinkingCloudPrintOff");
            rdbLinkingCloudPrintOff.Name = "rdbLinkingCloudPrintOff";
            rdbLinkingCloudPrintOff.Tag = "Off";
            rdbLinkingCloudPrintOff.UseVisualStyleBackColor = true;
            // 
            // rdbLinkingCloudPrintOn
            // 
            resources.ApplyResources(rdbLinkingCloudPrintOn, "rdbLinkingCloudPrintOn");
            rdbLinkingCloudPrintOn.Name = "rdbLinkingCloudPrintOn";
            rdbLinkingCloudPrintOn.Tag = "On";
            rdbLinkingCloudPrintOn.UseVisualStyleBackColor = true;
            // 
            // lblLinkingCloudPrint
            // 
            resources.ApplyResources(lblLinkingCloudPrint, "lblLinkingCloudPrint");
            lblLinkingCloudPrint.Name = "lblLinkingCloudPrint";
            // 
            // UniversalPrintSection
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cpnlSection);
            Name = "UniversalPrintSection";
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            pnlAuthEndpoint.ResumeLayout(false);
            pnlAuthEndpoint.PerformLayout();
            pnlRegistrationEndpoint.ResumeLayout(false);
            pnlRegistrationEndpoint.PerformLayout();
            pnlUnregisterURL.ResumeLayout(false);
            pnlUnregisterURL.PerformLayout();
            pnlMicrosoftGraphAPIEndpointURL.ResumeLayout(false);
            pnlMicrosoftGraphAPIEndpointURL.PerformLayout();
            pnlProxyAccountSettings.ResumeLayout(false);
            pnlProxyAccountSettings.PerformLayout();
            pnlUseDefaultSetting.ResumeLayout(false);
            pnlUseDefaultSetting.PerformLayout();
            pnlCertVerification.ResumeLayout(false);
            pnlCertVerification.PerformLayout();
            panelRevocation.ResumeLayout(false);
            panelRevocation.PerformLayout();
            panelHash.ResumeLayout(false);
            panelHash.PerformLayout();
            pnlLinkingCloudPrint.ResumeLayout(false);
            pnlLinkingCloudPrint.PerformLayout();
            ResumeLayout(false);
        }
    }
}
