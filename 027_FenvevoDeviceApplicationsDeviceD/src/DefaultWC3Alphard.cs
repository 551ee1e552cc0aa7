/*
 * Presents fax settings for two ports as paired port-1/port-2 controls inside a collapsible
 * section. InitSectionEntity runs once the host is ready: it attaches character-set checkers to
 * the text boxes, tags each row panel with the DeviceProperties id it edits, shows the subname row
 * only in Japanese, Chinese or Korean locales, and asks the builder for the section entity.
 * RenderPropertyValue then splits each two-port property value, either a string or an enumerable,
 * across the two controls through RenderValuesPair. GetPropertyValue gathers the two controls back
 * into an ArrayList through ReturnValuesPair. NotifyAboutChangedProperty marks a property as
 * edited and reports it to a SectionsDialog owner.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using log4net;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;
using System.Collections;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// Class for WC3 device type
    /// </summary>
    public partial class DefaultWC3Alphard : PropSectionControl
    {
        #region Class Attributes

        /// <summary>
        /// Shared logger, used for the debug traces in RenderValuesPair and for the errors caught
        /// in EnableLabel.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        // const for maximum local fax port
        private const Int32 PortCount = 2;

        // Id of Section
        private String sectionId = "DefaultWC3Alphard";

        // dictionary with fax port controls
        private Dictionary<Int32, FaxPortNamesControl> faxPortControls = new Dictionary<Int32, FaxPortNamesControl>();

        // object builds the section entity
        DefaultWC3AlphardSectEntBuilder sectionEntityBuilder = new DefaultWC3AlphardSectEntBuilder();

        #endregion Class Attributes

        #region Constructors

        public DefaultWC3Alphard()
            : base()
        {
            // Must run before the lines below, because the event hookup and the checker
            // registration use designer-created controls that are null until this call.
            InitializeComponent();

            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            // The patterns are combined as flags, so a character matching either set is accepted
            // in the local fax ID box.
            TextBoxValueCharSetChecker localFaxIdChecker = new TextBoxValueCharSetChecker(CharPatterns.LatinExtendedA0_256 | CharPatterns.Controls);
            localFaxIdChecker.RegisterTextBox(tbxLocalFaxId);
            AddValueChecker(localFaxIdChecker);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retrieves DPF UI section id.
        /// </summary>
        public override String SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

        /// <summary>
        /// Retrieves DPF UI panel.
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                // The whole collapsible container is handed out, so the host places the title bar
                // together with every row inside it.
                return cpnlSection;
            }
        }

        /// <summary>
        /// Property reference to the flow panel in section 
        /// </summary>
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        #endregion Properties

        #region Methods

        #region Overrides

        /// <summary>
        /// Creates section entity.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            // Despite its variable name, this checker is registered on the two fax-name boxes, not
            // on the subname boxes, and it adds full/half-width alphanumerics to the ID box's
            // patterns.
            TextBoxValueCharSetChecker subnameCheker = new TextBoxValueCharSetChecker(CharPatterns.LatinExtendedA0_256 | CharPatterns.Controls | CharPatterns.FullHalfWidthAlpanumerics);
            subnameCheker.RegisterTextBox(txtLocalFaxNamePort1);
            subnameCheker.RegisterTextBox(txtLocalFaxNamePort2);

            // The fax-number boxes for both ports share one checker built from a different pattern
            // set than the name and ID boxes.
            TextBoxValueCharSetChecker numberChecker = new TextBoxValueCharSetChecker(CharPatterns.FaxKeypadCharactersSendingSightSoundTone | CharPatterns.Others);
            numberChecker.RegisterTextBox(txtLocalFaxNumberPort1);
            numberChecker.RegisterTextBox(txtLocalFaxNumberPort2);

            TextBoxValueCharSetChecker tbxLocalFaxIdChecker = new TextBoxValueCharSetChecker(CharPatterns.LatinExtendedA0_256 | CharPatterns.Controls);
            tbxLocalFaxIdChecker.RegisterTextBox(tbxLocalFaxId);

            AddValueChecker(subnameCheker);
            AddValueChecker(numberChecker);
            AddValueChecker(tbxLocalFaxIdChecker);

            // Each row panel's Tag holds the Int32 DeviceProperties id it edits. These are the
            // same ids that the switches in RenderPropertyValue and GetPropertyValue test.
            pnlFaxLine1.Tag = (Int32)DeviceProperties.FaxLine;
            pnlFaxNumbers.Tag = (Int32)DeviceProperties.LocalFaxNumber;
            pnlLocalFaxName.Tag = (Int32)DeviceProperties.LocalFaxName;
            pnlLocalFaxID.Tag = (Int32)DeviceProperties.TerminalId;

            pnlUseAccountName.Tag = (Int32)DeviceProperties.OutgoingTelephoneNumberAccountName;
            pnlNumberDisplay.Tag = (Int32)DeviceProperties.FaxNumberDisplay;
            pnlTxStartSpeed.Tag = (Int32)DeviceProperties.FaxTxStartSpeed;
            pnlRxStartSpeed.Tag = (Int32)DeviceProperties.FaxRxStartSpeed;
            pnlFaxEcmTx.Tag = (Int32)DeviceProperties.FaxECMTx;
            pnlFaxEcmRx.Tag = (Int32)DeviceProperties.FaxECMRx;

            // Only in these locales is the subname panel given its property id and are its two
            // boxes given a SubnameChecker. In other locales the panel keeps no id tag and its
            // boxes get no checker.
            if (LocaleChecker.IsJapanChineseKorean)
            {
                pnlLocalFaxSubname.Tag = (Int32)DeviceProperties.LocalFaxSubname;

                SubnameChecker subAddressChecker = new SubnameChecker();

                subAddressChecker.RegisterTextBox(txtLocalFaxSubnamePort1);
                subAddressChecker.RegisterTextBox(txtLocalFaxSubnamePort2);

                AddValueChecker(subAddressChecker);
            }

            // Visibility follows the same locale test, so the subname row is hidden whenever it
            // was left untagged above.
            pnlLocalFaxSubname.Visible = LocaleChecker.IsJapanChineseKorean;

            DeviceGeneration generation = GetFlowController().GetDeviceGeneration();
            bool switchAccouCodeState = false;

            // Owner must be a DefaultPropDlg at this point. The direct cast throws
            // InvalidCastException for any other type, and a null Owner fails when Text is read.
            String title = ((DefaultPropDlg)this.Owner).Text;

            // String.Contains is an ordinal, case-sensitive substring test. A title containing
            // "FS-1125MFP" anywhere sets the flag, while "fs-1125mfp" does not.
            if ((title.Contains("FS-1060DN") || title.Contains("FS-1025MFP") || title.Contains("FS-1125MFP")))
                switchAccouCodeState = true;


            // The builder receives the multi-set mode and the title-derived flag, and the entity
            // it returns becomes this section's entity.
            return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle, switchAccouCodeState);
        }

        /// <summary>
        /// Maps an edit in a port's fax-number box onto the single LocalFaxNumber property that
        /// covers both ports.
        /// </summary>
        private void control_PortFieldChanged(Object sender, EventArgs e)
        {
            NotifyAboutChangedProperty((Int32)DeviceProperties.LocalFaxNumber);
        }

        private void control_LocalFaxNameChanged(Object sender, EventArgs e)
        {
            NotifyAboutChangedProperty((Int32)DeviceProperties.LocalFaxName);
        }

        private void control_LocalFaxSubnameChanged(Object sender, EventArgs e)
        {
            NotifyAboutChangedProperty((Int32)DeviceProperties.LocalFaxSubname);
        }


        private void NotifyAboutChangedProperty(Int32 propertyId)
        {
            // If no property has this id, IsChanged is skipped, but a SectionsDialog owner is
            // still notified below, receiving null.
            PropertyEntity property = GetPropertyById(propertyId);
            if (property != null)
                property.IsChanged = true;

            if (Owner is SectionsDialog)
            {
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
            }
        }

        /// <summary>
        /// Copies the field's Enabled and Visible state onto its caption label, so a port row that
        /// RenderValuesPair disabled or hid does not keep an active-looking caption.
        /// </summary>
        private void EnableLabel(Control tb, Label l)
        {
            try
            {
                l.Enabled = tb.Enabled;
                l.Visible = tb.Visible;
            }
            catch (Exception e)
            {
                // Failures are only logged, so rendering of the remaining rows continues.
                logger.Error(e);
            }
        }


        /// <summary>
        /// Renders properties controls in the flow panel.
        /// Implement it in successor section controls if it is necessary.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // A value consisting of a single NUL character is treated as empty, so the box shows
            // nothing instead of a control character.
            if (property.Value is String && ((String)property.Value).Equals("\0"))
                property.Value = String.Empty;
            switch (property.PropertyID)
            {
                case (Int32)DeviceProperties.FaxLine:
                    // Both ports of one property are filled in a single pass. For list properties
                    // the combo items come from the property's allowed values.
                    this.RenderValuesPair(property, cmbFaxLinePort1, cmbFaxLinePort2);
                    this.RenderValuesPair(property, cmbFaxLinePort1, lblFaxLinePort2);
                    break;
                case (Int32)DeviceProperties.LocalFaxNumber:
                    this.RenderValuesPair(property, txtLocalFaxNumberPort1, txtLocalFaxNumberPort2);

                    // Captions are synced only after rendering, because RenderValuesPair may have
                    // just disabled a port whose value was missing.
                    EnableLabel(txtLocalFaxNumberPort1, lblLocalFaxNumberPort1);
                    EnableLabel(txtLocalFaxNumberPort2, lblLocalFaxNumberPort2);
                    break;
                case (Int32)DeviceProperties.LocalFaxName:
                    this.RenderValuesPair(property, txtLocalFaxNamePort1, txtLocalFaxNamePort2);

                    EnableLabel(txtLocalFaxNamePort2, lblLocalFaxNamePort2);
                    EnableLabel(txtLocalFaxNamePort1, lblLocalFaxNamePort1);

                    break;
                case (Int32)DeviceProperties.LocalFaxSubname:
                    this.RenderValuesPair(property, txtLocalFaxSubnamePort1, txtLocalFaxSubnamePort2);
                    EnableLabel(txtLocalFaxSubnamePort1, lblLocalFaxSubnamePort1);
                    EnableLabel(txtLocalFaxSubnamePort2, lblLocalFaxSubnamePort2);
                    break;

                case (Int32)DeviceProperties.FaxNumberDisplay:
                    this.RenderValuesPair(property, cmbFaxNumberDisplayPort1, cmbFaxNumberDisplayPort2);

                    EnableLabel(cmbFaxNumberDisplayPort1, lblFaxNumberDisplayPort1);
                    EnableLabel(cmbFaxNumberDisplayPort2, lblFaxNumberDisplayPort2);
                    break;
                case (Int32)DeviceProperties.FaxTxStartSpeed:
                    this.RenderValuesPair(property, cmbTxStartSpeedPort1, cmbTxStartSpeedPort2);

                    EnableLabel(cmbTxStartSpeedPort1, lblTxStartSpeedPort1);
                    EnableLabel(cmbTxStartSpeedPort2, lblTxStartSpeedPort2);
                    break;
                case (Int32)DeviceProperties.FaxRxStartSpeed:
                    this.RenderValuesPair(property, cmbRxStartSpeedPort1, cmbRxStartSpeedPort2);

                    EnableLabel(cmbRxStartSpeedPort1, lblRxStartSpeedPort1);
                    EnableLabel(cmbRxStartSpeedPort2, lblRxStartSpeedPort2);
                    break;
                case (Int32)DeviceProperties.FaxECMTx:
                    this.RenderValuesPair(property, cmbFaxEcmTxPort1, cmbFaxEcmTxPort2);
                    EnableLabel(cmbFaxEcmTxPort1, lblFaxEcmTxPort1);
                    EnableLabel(cmbFaxEcmTxPort2, lblFaxEcmTxPort2);
                    break;
                case (Int32)DeviceProperties.FaxECMRx:
                    this.RenderValuesPair(property, cmbFaxEcmRxPort1, cmbFaxEcmRxPort2);
                    EnableLabel(cmbFaxEcmRxPort1, lblFaxEcmRxPort1);
                    EnableLabel(cmbFaxEcmRxPort2, lblFaxEcmRxPort2);
                    break;
                default:
                    // Properties without a two-port layout fall back to the base class's
                    // single-control rendering.
                    this.DefaultRenderPropertyValue(property);

                    break;
            }
        }

        /// <summary>
        /// Obtains the value of proper control.
        /// </summary>
        /// <param name="property">the <see cref="PropertyEntity"/> whith value to get</param>
        protected override Object GetPropertyValue(PropertyEntity property)
        {
            // Each two-port property is read back as one pair, which mirrors the cases in
            // RenderPropertyValue. Any other id uses the base class's reader.
            switch (property.PropertyID)
            {
                case (Int32)DeviceProperties.FaxLine:
                    return ReturnValuesPair(this.cmbFaxLinePort1, this.cmbFaxLinePort2);
                case (Int32)DeviceProperties.LocalFaxNumber:
                    return ReturnValuesPair(this.txtLocalFaxNumberPort1, this.txtLocalFaxNumberPort2);
                case (Int32)DeviceProperties.LocalFaxName:
                    return ReturnValuesPair(this.txtLocalFaxNamePort1, this.txtLocalFaxNamePort2);
                case (Int32)DeviceProperties.LocalFaxSubname:
                    return ReturnValuesPair(this.txtLocalFaxSubnamePort1, this.txtLocalFaxSubnamePort2);
                case (Int32)DeviceProperties.FaxNumberDisplay:
                    return ReturnValuesPair(this.cmbFaxNumberDisplayPort1, this.cmbFaxNumberDisplayPort2);
                case (Int32)DeviceProperties.FaxTxStartSpeed:
                    return ReturnValuesPair(this.cmbTxStartSpeedPort1, this.cmbTxStartSpeedPort2);
                case (Int32)DeviceProperties.FaxRxStartSpeed:
                    return ReturnValuesPair(this.cmbRxStartSpeedPort1, this.cmbRxStartSpeedPort2);
                case (Int32)DeviceProperties.FaxECMTx:
                    return ReturnValuesPair(this.cmbFaxEcmTxPort1, this.cmbFaxEcmTxPort2);
                case (Int32)DeviceProperties.FaxECMRx:
                    return ReturnValuesPair(this.cmbFaxEcmRxPort1, this.cmbFaxEcmRxPort2);
                default:
                    return this.DefaultReturnPropertyValue(property);
            }
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }


        #endregion Overrides

        /// <summary>
        /// renders values in two controls
        /// </summary>
        /// <param name="property">property entity to render</param>
        /// <param name="ctrls">two controls wich to render values</param>
        void RenderValuesPair(PropertyEntity property, params Control[] ctrls)
        {
            // The property is flagged as not rendered while its controls are being changed, then
            // flagged again as rendered at the end.
            property.IsPropertyRendered = false;
            PropertyPanelDescription desc = GetPropertyPanelDescription(property.PropertyID);
            ListPropertyEntity listProp = property as ListPropertyEntity;
            logger.DebugFormat("DeafulWC3: RenderValuesPair. property.ID: {0}, value: {1}",property.PropertyID,property.Value);
            IEnumerable enu = null;
            // Slot 0 holds port 1 and slot 1 holds port 2. A slot left null means that port has no
            // value.
            string[] sVal = new string[2];

            // A plain string fills only port 1 and leaves port 2 without a value. Any other value
            // is treated as a per-port sequence.
            if (!(property.Value is String))
            {
                enu = property.Value as IEnumerable;
                try
                {
                    // The cast yields null for enumerables other than ArrayList, and reading Count
                    // then throws. The empty catch limits that case to a skipped debug line.
                    logger.DebugFormat("DeafulWC3: RenderValuesPair. property.ID: {0}, vector value length: {1}", property.PropertyID, (enu as ArrayList).Count);
                }
                catch
                {
                }
            }
            else
                sVal[0] = (string)property.Value;

            if (enu != null)
            {
                int lIdx = 0;
                // At most two elements are copied, and extra elements are ignored. For a value of
                // {"123", null, "9"}, sVal becomes {"123", null}, so port 2 counts as having no
                // value.
                foreach (object e1 in enu)
                {
                    if (lIdx < sVal.Length && e1 != null)
                        sVal[lIdx] = e1.ToString();
                    lIdx++;
                }
            }
            for (int i = 0; i < 2; i++)
            {
                bool hasValue = (sVal[i] != null);

                if (desc != null)
                {
                    // A port's control stays enabled if it received a value, or always in
                    // multi-set style, where an empty port means the value is not set.
                    desc.SetControlEnabled(ctrls[i], hasValue || MultiSetStyle);
                }
                // Without a list, a port with no value keeps its previous text, unless multi-set
                // style clears it. Labels are never cleared. For example, the string "555" outside
                // multi-set mode puts "555" in port 1 and disables port 2 without touching its
                // text.
                if (listProp != null)
                    LocalizeManager.Instance.setComboBoxValues((ctrls[i] as ComboBox), listProp.Values, sVal[i]);
               else
                    if (hasValue)
                        ctrls[i].Text = sVal[i];
                    else
                        if (MultiSetStyle && !(ctrls[i] is Label))
                            ctrls[i].Text = "";
            }

            SetPropertyEnabled(property);
            // Reset after the controls are filled, so values just loaded from the device are not
            // counted as user edits.
            property.IsChanged = false;
            property.IsPropertyRendered = true;
        }


        /// <summary>
        /// Returns the value of pair of controls.
        /// </summary>
        /// <returns></returns>
        object ReturnValuesPair(params Control[] ctrls)
        {
            ArrayList values = new ArrayList();
            bool hasValue = false;
            // Disabled controls are skipped. A disabled port 1 therefore makes port 2's value the
            // first element, and the list may hold zero, one or two entries.
            for (int i = 0; i < 2; ++i)
            {
                if (!ctrls[i].Enabled)
                {
                    continue;
                }

                ComboBox cmb = ctrls[i] as ComboBox;

                object value;
                if (cmb != null)
                    value = cmb.SelectedValue;
                else
                {
                    string val = ctrls[i].Text;

                    // In multi-set style an empty box means the user left the value unset, so it
                    // becomes null.
                    if (MultiSetStyle && val.Equals(String.Empty))
                        val = null;
                    
                    value = val;
                }

                values.Add(value);
                hasValue = hasValue || value != null;
            }

            // Null is returned when every collected value is null. Both boxes empty in multi-set
            // style give {null, null} and so return null, and both ports disabled also return
            // null.
            return hasValue ? values : null;
        }

        private void tbxLocalFaxId_Leave(object sender, EventArgs e)
        {
            // Left-pads the ID with zeros to at least four characters. "7" becomes "0007", an
            // empty box becomes "0000", and "12345" stays unchanged.
            while (tbxLocalFaxId.Text.Length < 4)
                tbxLocalFaxId.Text = "0" + tbxLocalFaxId.Text;
        }

        private void tbxLoacaFaxNumberPort1_Leave(object sender, EventArgs e)
        {
            // Trims leading and trailing white space from the box that raised the event. A sender
            // that is not a TextBox is ignored.
            TextBox tb = (sender as TextBox);
            if(tb!=null)
                tb.Text = tb.Text.Trim();
        }
        #endregion Methods

    }
}
