/*
 * Edits fax default settings: a two-port value pair for fax line, local fax number, number
 * display, TX/RX start speed and ECM TX/RX, plus the local fax name, ID and subname. The
 * constructor attaches character-set checkers to the text boxes, and InitSectionEntity tags each
 * panel with its property ID before building the section entity. RenderPropertyValue pushes each
 * property's value into its port-1/port-2 controls through RenderValuesPair or RenderNameValues.
 * GetPropertyValue reads them back through ReturnValuesPair or the base default. The subname row
 * is shown and checked only in Japanese, Chinese or Korean locales, and Leave handlers pad the fax
 * ID and trim the name texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class DefaultWC2 : PropSectionControl
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Starts as "DefaultWC2" and is exposed read/write through the SectionId override.
        /// </summary>
        private string sectionId;
        private DefaultWC2SectEntBuilder sectionEntityBuilder;

        public DefaultWC2()
        {
            sectionId = "DefaultWC2";
            sectionEntityBuilder = new DefaultWC2SectEntBuilder();

            InitializeComponent();
            // Lets the base class handle the collapsible section's expanding event.
            cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;

            TextBoxValueCharSetChecker localFaxNameChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.DefaultWC2LocalFaxName);
            TextBoxValueCharSetChecker localFaxNumberChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.DefaultWC2LocalFaxNumber);
            TextBoxValueCharSetChecker localFaxIdChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            // The subname checker is added in every locale below, but it gets a text box only in
            // Japanese, Chinese or Korean locales.
            SubnameChecker localFaxSubnameChecker = new SubnameChecker();

            localFaxNameChecker.RegisterTextBox(tbxLocalFaxName);

            // One checker serves both port number boxes, so both ports accept the same character
            // pattern.
            localFaxNumberChecker.RegisterTextBox(tbxLoacaFaxNumberPort1);
            localFaxNumberChecker.RegisterTextBox(tbxLoacaFaxNumberPort2);

            localFaxIdChecker.RegisterTextBox(tbxLocalFaxId);
            if(LocaleChecker.IsJapanChineseKorean)
                localFaxSubnameChecker.RegisterTextBox(tbxLocalFaxSubname);

            this.AddValueChecker(localFaxNameChecker);
            this.AddValueChecker(localFaxNumberChecker);
            this.AddValueChecker(localFaxIdChecker);
            this.AddValueChecker(localFaxSubnameChecker);

            // Matches the locale test used for the subname checker and for the subname panel's Tag
            // in InitSectionEntity.
            pnlLocalFaxSubname.Visible = LocaleChecker.IsJapanChineseKorean;
        }

        #region overrides

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's Tag carries the property ID it edits. The subname panel gets one only
            // in Japanese, Chinese or Korean locales, in step with its visibility.
            this.pnlFaxLine1.Tag = PropertyIDs.FAX_LINE;
            this.pnlFaxNumber1.Tag = PropertyIDs.FAX_LOCAL_FAX_NUMBER;
            this.pnlLocalName.Tag = PropertyIDs.FAX_NAME;
            this.pnlLocalFaxID.Tag = PropertyIDs.FAX_LOCAL_FAX_ID;
            this.pnlNumberDisplay.Tag = PropertyIDs.FAX_NUMBER_DISPLAY;
            this.pnlTxStartSpeed.Tag = PropertyIDs.FAX_TX_START_SPEED;
            this.pnlRxStartSpeed.Tag = PropertyIDs.FAX_RX_START_SPEED;
            this.pnlFaxEcmTx.Tag = PropertyIDs.ECM_TX;
            this.pnlFaxEcmRx.Tag = PropertyIDs.ECM_RX;

            if(LocaleChecker.IsJapanChineseKorean)
                this.pnlLocalFaxSubname.Tag = PropertyIDs.FAX_LOCAL_FAX_SUBNAME;

            bool bit1Mode = false;

            // Owner must be a DefaultPropDlg, because the cast depends on it. Its title text is
            // searched for three model names, and a match turns on bit1Mode for the entity
            // builder.
            string deviceInformations = ((DefaultPropDlg)this.Owner).Text;
            if (deviceInformations.Contains("FS-1060DN") || deviceInformations.Contains("FS-1025MFP") || deviceInformations.Contains("FS-1125MFP"))
            {
                bit1Mode = true;
            }

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle, bit1Mode);
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // A value made of a single NUL character is shown as an empty string.
            if (property.Value is String && ((String)property.Value).Equals("\0"))
                property.Value = String.Empty;

            PropertyPanelDescription panelDescript = GetPropertyPanelDescription(property.PropertyID);

            switch (property.PropertyID)
            {
                case PropertyIDs.FAX_LINE:
                    // The first call fills both port combos. The second passes port 1 again with
                    // the port-2 label, so the label goes through the same enable step as the
                    // port-2 combo.
                    RenderValuesPair(property, this.cmbFaxLinePort1, this.cmbFaxLinePort2);
                    RenderValuesPair(property, this.cmbFaxLinePort1, this.lblFaxLinePort2);
                    break;
                case PropertyIDs.FAX_LOCAL_FAX_NUMBER:
                    RenderValuesPair(property, this.tbxLoacaFaxNumberPort1, this.tbxLoacaFaxNumberPort2);
                    // The fax number label copies its enabled and visible state straight from the
                    // port-2 text box instead of taking a second render pass.
                    this.lblLoacaFaxNumberPort2.Enabled = this.tbxLoacaFaxNumberPort2.Enabled;
                    this.lblLoacaFaxNumberPort2.Visible = this.tbxLoacaFaxNumberPort2.Visible;
                    break;
                case PropertyIDs.FAX_NAME:
                    RenderNameValues(property, this.tbxLocalFaxName);
                    break;
                case PropertyIDs.FAX_LOCAL_FAX_SUBNAME:
                    RenderNameValues(property, this.tbxLocalFaxSubname);
                    break;
                case PropertyIDs.FAX_NUMBER_DISPLAY:
                    RenderValuesPair(property, this.cmbFaxNumberDisplayPort1, this.cmbFaxNumberDisplayPort2);
                    RenderValuesPair(property, this.cmbFaxNumberDisplayPort1, this.lblFaxNumberDisplayPort2);
                    break;
                case PropertyIDs.FAX_TX_START_SPEED:
                    RenderValuesPair(property, this.cmbTxStartSpeedPort1, this.cmbTxStartSpeedPort2);
                    RenderValuesPair(property, this.cmbTxStartSpeedPort1, this.lblTxStartSpeedPort2);
                    break;
                case PropertyIDs.FAX_RX_START_SPEED:
                    RenderValuesPair(property, this.cmbRxStartSpeedPort1, this.cmbRxStartSpeedPort2);
                    RenderValuesPair(property, this.cmbRxStartSpeedPort1, this.lblRxStartSpeedPort2);
                    break;

                case PropertyIDs.ECM_TX:
                    RenderValuesPair(property, this.cmbFaxEcmTxPort1, this.cmbFaxEcmTxPort2);
                    RenderValuesPair(property, this.cmbFaxEcmTxPort1, this.lblFaxEcmTxPort2);
                    break;
                case PropertyIDs.ECM_RX:
                    RenderValuesPair(property, this.cmbFaxEcmRxPort1, this.cmbFaxEcmRxPort2);
                    RenderValuesPair(property, this.cmbFaxEcmRxPort1, this.lblFaxEcmRxPort2);
                    break;

                default:
                    DefaultRenderPropertyValue(property);
                    break;
            }
        }

        /// <summary>
        /// A string value is shown as is. For an enumerable value, the first non-null item becomes
        /// the text. In multi-set style, a value that is not enumerable is treated as one empty
        /// string, which clears the box. With a null value outside multi-set style, the text is
        /// left unchanged.
        /// </summary>
        private void RenderNameValues(PropertyEntity property, Control ctrl)
        {
            // IsPropertyRendered stays false while the control is being filled and is set to true
            // only at the end.
            property.IsPropertyRendered = false;

            PropertyPanelDescription panelDescript = GetPropertyPanelDescription(property.PropertyID);

            //先ほどまでとは違い、リスト(props.Value.GetValue())の1つ目のListItemが弾かれる場合があるかもしれない値チェックをここでは行わない
            if (property.Value is string)
            {
                ctrl.Text = property.Value.ToString();
            }
            else if (property.Value is System.Collections.IEnumerable || MultiSetStyle)
            {
                IEnumerable srcValues = property.Value as IEnumerable;
                List<String> dstValues = new List<string>();
                if (srcValues == null && MultiSetStyle)
                    srcValues = new String[] { "" };

                foreach (object item in srcValues)
                {
                    if (item != null)
                    {
                        dstValues.Add(item.ToString());
                    }
                }
                if (dstValues.Count > 0)
                {
                    ctrl.Text = dstValues[0];
                }
            }

            //コントロールの入力状態を更新
            base.SetPropertyEnabled(property);

            // Filling the controls is not counted as an edit, so IsChanged is cleared here.
            property.IsChanged = false;
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// property.Valueの型がstringのものは、DefaultRenderの処理を使用して下さい
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // The two-port properties come back as a list from ReturnValuesPair. The fax ID, name,
            // subname and any other property use the base default reader.
            switch (property.PropertyID)
            {
                case PropertyIDs.FAX_LINE:
                    return ReturnValuesPair(this.cmbFaxLinePort1, this.cmbFaxLinePort2);
                case PropertyIDs.FAX_LOCAL_FAX_NUMBER:
                    return ReturnValuesPair(this.tbxLoacaFaxNumberPort1, this.tbxLoacaFaxNumberPort2);
                case PropertyIDs.FAX_NUMBER_DISPLAY:
                    return ReturnValuesPair(this.cmbFaxNumberDisplayPort1, this.cmbFaxNumberDisplayPort2);
                case PropertyIDs.FAX_TX_START_SPEED:
                    return ReturnValuesPair(this.cmbTxStartSpeedPort1, this.cmbTxStartSpeedPort2);
                case PropertyIDs.FAX_RX_START_SPEED:
                    return ReturnValuesPair(this.cmbRxStartSpeedPort1, this.cmbRxStartSpeedPort2);

                case PropertyIDs.ECM_TX:
                    return ReturnValuesPair(this.cmbFaxEcmTxPort1, this.cmbFaxEcmTxPort2);
                case PropertyIDs.ECM_RX:
                    return ReturnValuesPair(this.cmbFaxEcmRxPort1, this.cmbFaxEcmRxPort2);

                case PropertyIDs.FAX_LOCAL_FAX_ID:
                default:
                    return DefaultReturnPropertyValue(property);
            }
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        #endregion

        #region renderValue

        /// <summary>
        /// Copies up to two values into the controls in order. A plain string goes to the first
        /// control only. An enumerable fills the slots by position, so ["A", null, "C"] gives "A"
        /// for port 1, nothing for port 2, and "C" is dropped. Callers pass at most two controls,
        /// because dstValues has two slots.
        /// </summary>
        private void RenderValuesPair(PropertyEntity property, params Control[] ctrls)
        {
            property.IsPropertyRendered = false;

            PropertyPanelDescription panelDescript = GetPropertyPanelDescription(property.PropertyID);

            // listProperty is null when the property is not a ListPropertyEntity; property.Value
            // is still read in that case.
            ListPropertyEntity listProperty = property as ListPropertyEntity;//listProperty==nullの場合でもproperty.Valueは取得できる

            #region プロパティが保持する値(props.Value)を取得
            IEnumerable srcValues = null;
            logger.DebugFormat("DeafulWC2: RenderValuesPair. property.ID: {0}, value: {1}", property.PropertyID, property.Value);

            string[] dstValues = new string[2];
            if (!(property.Value is string))
                srcValues = property.Value as IEnumerable;
            else
                dstValues[0] = (string)property.Value;
            if (srcValues != null)
            {
                int count = 0;
                foreach (object item in srcValues)
                {
                    if (count < dstValues.Length && item != null)
                        dstValues[count] = item.ToString();
                    count++;
                }
            }
            #endregion

            for (int i = 0; i < ctrls.Length; i++)
            {
                // A control with no value is enabled only in multi-set style.
                bool showValue = (dstValues[i] != null);
                panelDescript.SetControlEnabled(ctrls[i], showValue || MultiSetStyle);
                // For list properties, the combo is filled from listProperty.Values with
                // dstValues[i] selected. Otherwise the text is set, or cleared in multi-set style
                // when there is no value.
                if (listProperty != null)//コンボボックスに値を表示
                    LocalizeManager.Instance.setComboBoxValues(ctrls[i] as ComboBox, listProperty.Values, dstValues[i]);
                else if (showValue)
                    ctrls[i].Text = dstValues[i];
                else if(MultiSetStyle)
                    ctrls[i].Text = "";
            }

            //コントロールの入力状態を更新
            base.SetPropertyEnabled(property);

            property.IsChanged = false;
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Disabled controls are skipped, so the returned list can be shorter than the number of
        /// controls. For example, if port 1 is enabled with "123" and port 2 is disabled, the
        /// result is ["123"]. Combos give their SelectedValue and text boxes give their Text.
        /// </summary>
        private object ReturnValuesPair(params Control[] ctrls)
        {
            ArrayList retvals = new ArrayList();
            bool retvalsAllNull = true;

            for (int i = 0; i < ctrls.Length; i++)
            {
                if (!ctrls[i].Enabled)
                    continue;

                object val = null;
                ComboBox cbx = ctrls[i] as ComboBox;
                if (cbx != null)
                    val = cbx.SelectedValue;
                else
                {
                    String str = ctrls[i].Text;
                    // In multi-set style, an empty text box counts as no value (null).
                    if (MultiSetStyle && String.Empty.Equals(str))
                        str = null;
                    val = str;
                }
                retvals.Add(val);
                retvalsAllNull = retvalsAllNull && (val == null);
            }
            // Returns null when every collected value is null or when every control was disabled.
            return retvalsAllNull ? null : retvals;
        }

        #endregion

        private void tbxLocalFaxId_Leave(object sender, EventArgs e)
        {
            // Left-pads the ID with zeros to at least four characters: "7" becomes "0007". Longer
            // IDs are left as they are.
            while (tbxLocalFaxId.Text.Length < 4)
                tbxLocalFaxId.Text = '0' + tbxLocalFaxId.Text;
        }

        /// <summary>
        /// The designer wires this handler to the Leave events of the local fax name and subname
        /// boxes. It trims leading and trailing whitespace from whichever text box raised the
        /// event.
        /// </summary>
        private void tbxLoacaFaxNumberPort1_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if(tb != null)
            {
                tb.Text = tb.Text.Trim();
            }
        }
    }
}
