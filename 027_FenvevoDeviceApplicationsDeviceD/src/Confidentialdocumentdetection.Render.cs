namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using System.Collections;
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// The rest of the confidential document detection section: the on/off switch's effect on the
    /// panels, the keyword and position check boxes (their Tags are the names the device's lists
    /// hold: "Keyword 1".."Keyword 21", "Text 1".."Text 5", "Top right".."Bottom left"), the
    /// watermark keywords of the chosen language and the detection sensitivity rows.
    /// </summary>
    public partial class Confidentialdocumentdetection
    {
        /// <summary>
        /// After a load and on each change of the switch (60526): Off disables every panel of the
        /// section; otherwise each row follows its property's access, the language lists are
        /// filled and the sensitivity rows follow their keyword boxes.
        /// </summary>
        private void RenderConfiDetect()
        {
            PropertyEntity onOff = GetPropertyById(60526);
            LocalizedString selected = cmbConfidentialDocument.SelectedItem as LocalizedString;
            confiDocDetectOnOff = selected != null ? selected.Original : (onOff == null ? null : onOff.Value as string);

            if (onOff == null || onOff.Access == PropertyEntity.PropertyAccess.NotSupported || confiDocDetectOnOff == "Off")
            {
                DisablePanels();
                return;
            }

            foreach (PropertyEntity property in GetSectionEntity().Properties)
                SetPropertyEnabled(property);
            if (GetPropertyById(60550) != null && GetPropertyById(UIProperty.SYS_OPERATION_PANEL_LANG_VALUES) != null && GetSectionEntity().GetProperty(UIProperty.SYS_OPERATION_PANEL_LANG) != null)
                LanguageList();
            PropertyEntity hfLanguage = GetPropertyById(60552);
            if (hfLanguage is ListPropertyEntity && ((ListPropertyEntity)hfLanguage).Values != null && GetPropertyById(UIProperty.SYS_OPERATION_PANEL_LANG_VALUES) != null)
                HFLanguageList(hfLanguage.Value);
            DetSensitivityControls();
        }

        /// <summary>
        /// The watermark panel with no language chosen: the language's own keyword boxes hidden.
        /// </summary>
        private void Defaultpnl()
        {
            foreach (CheckBox box in LanguageKeywordBoxes())
                box.Hide();
        }

        /// <summary>
        /// The watermark keyword boxes 9 to 16 carry the language's words, those of its
        /// sensitivity labels 6 to 13; a box whose word the language lacks is unchecked and
        /// hidden. Languages with their own layout then apply it.
        /// </summary>
        private void SetTexttoDetectpanel(string lang)
        {
            DetSensitivityLabels(lang);
            CheckBox[] boxes = LanguageKeywordBoxes();
            Label[] words = { lblkeyword6, lblkeyword7, lblkeyword8, lblkeyword9, lblkeyword10, lblkeyword11, lblkeyword12, lblkeyword13 };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (string.IsNullOrEmpty(words[i].Text))
                {
                    boxes[i].Checked = false;
                    boxes[i].Hide();
                }
                else
                {
                    boxes[i].Text = words[i].Text;
                    boxes[i].Visible = true;
                }
            }

            switch (lang)
            {
                case ZH_TW:
                    ZHTWpnl();
                    break;
                case KOR:
                    KORpnl();
                    break;
                case HRV:
                    HRVpnl();
                    break;
                case SLV:
                    SLVpnl();
                    break;
                case SLO:
                    SLOpnl();
                    break;
                case BUL:
                    BULpnl();
                    break;
                case LAV:
                    LAVpnl();
                    break;
                case EST:
                    ESTpnl();
                    break;
                case WEL:
                    WELpnl();
                    break;
            }
        }

        /// <summary>
        /// The words beside the sensitivity rows 6 to 13 in the chosen language (English when the
        /// language is not known).
        /// </summary>
        private void DetSensitivityLabels(string lang)
        {
            switch (lang)
            {
                case ENG:
                    detSen_ENGpanels();
                    break;
                case JPN:
                    detSen_JPNpanels();
                    break;
                case GER:
                    detSen_GERpanels();
                    break;
                case FRE:
                    detSen_FREpanels();
                    break;
                case ITA:
                    detSen_ITApanels();
                    break;
                case SPA:
                    detSen_SPApanels();
                    break;
                case DUT:
                    detSen_DUTpanels();
                    break;
                case RUS:
                    detSen_RUSpanels();
                    break;
                case DAN:
                    detSen_DANpanels();
                    break;
                case SWE:
                    detSen_SWEpanels();
                    break;
                case FIN:
                    detSen_FINpanels();
                    break;
                case POR_P:
                    detSen_PORPpanels();
                    break;
                case POR_B:
                    detSen_PORBpanels();
                    break;
                case NOR:
                    detSen_NORpanels();
                    break;
                case POL:
                    detSen_POLpanels();
                    break;
                case CZE:
                    detSen_CZEpanels();
                    break;
                case TUR:
                    detSen_TURpanels();
                    break;
                case HEB:
                    detSen_HEBpanels();
                    break;
                case GRE:
                    detSen_GREpanels();
                    break;
                case ARA:
                    detSen_ARApanels();
                    break;
                case HUN:
                    detSen_HUNpanels();
                    break;
                case RUM:
                    detSen_RUMpanels();
                    break;
                case LIT:
                    detSen_LITpanels();
                    break;
                case CAT:
                    detSen_CATpanels();
                    break;
                case VIE:
                    detSen_VIEpanels();
                    break;
                case THA:
                    detSen_THApanels();
                    break;
                case ZH_CN:
                    detSen_ZHCNpanels();
                    break;
                case ZH_TW:
                    detSen_ZHTWpanels();
                    break;
                case KOR:
                    detSen_KORpanels();
                    break;
                case HRV:
                    detSen_HRVpanels();
                    break;
                case SLV:
                    detSen_SLVpanels();
                    break;
                case SLO:
                    detSen_SLOpanels();
                    break;
                case BUL:
                    detSen_BULpanels();
                    break;
                case LAV:
                    detSen_LAVpanels();
                    break;
                case EST:
                    detSen_ESTpanels();
                    break;
                case WEL:
                    detSen_WELpanels();
                    break;
                default:
                    detSen_ENGpanels();
                    break;
            }
        }

        /// <summary>
        /// Each sensitivity row follows its keyword box, the sensitivity group the watermark boxes.
        /// </summary>
        private void DetSensitivityControls()
        {
            AICheckbox1(); AICheckbox2(); AICheckbox3(); AICheckbox4(); AICheckbox5();
            AICheckbox9(); AICheckbox10(); AICheckbox11(); AICheckbox12(); AICheckbox13();
            AICheckbox14(); AICheckbox15(); AICheckbox16(); AICheckbox17(); AICheckbox18();
            AICheckbox19(); AICheckbox20(); AICheckbox21();
            CheckDetSensitivityLabel(pnlConfiWMtext);
        }

        /// <summary>
        /// The sensitivity group is enabled while detection is on and a keyword box of the panel
        /// is checked; a sensitivity row whose word is empty is hidden.
        /// </summary>
        private void CheckDetSensitivityLabel(Panel keywords)
        {
            bool anyChecked = false;
            foreach (CheckBox box in TaggedBoxes(keywords))
                anyChecked |= box.Visible && box.Checked;
            pnlConfidentialDetectSensitivity.Enabled = anyChecked && confiDocDetectOnOff != "Off";

            Panel[] rows = { pnlDetectSensitivity6, pnlDetectSensitivity7, pnlDetectSensitivity8, pnlDetectSensitivity9,
                pnlDetectSensitivity10, pnlDetectSensitivity11, pnlDetectSensitivity12, pnlDetectSensitivity13 };
            Label[] words = { lblkeyword6, lblkeyword7, lblkeyword8, lblkeyword9, lblkeyword10, lblkeyword11, lblkeyword12, lblkeyword13 };
            for (int i = 0; i < rows.Length; i++)
                rows[i].Visible = !string.IsNullOrEmpty(words[i].Text);
        }

        /// <summary>
        /// The registered image patterns follow the watermark keywords' access together.
        /// </summary>
        private void RegisteredImages(bool enabled, PropertyEntity[] images)
        {
            foreach (PropertyEntity image in images)
            {
                if (image != null)
                    SetPropertyEnabled(image.PropertyID, enabled && image.Access != PropertyEntity.PropertyAccess.NotSupported);
            }
        }

        /// <summary>
        /// Checks the panel's boxes whose names the property's list holds.
        /// </summary>
        private void RenderCheckboxes(PropertyEntity property, Panel panel)
        {
            if (property == null)
                return;
            IList names = property.Value as IList;
            foreach (CheckBox box in TaggedBoxes(panel))
                box.Checked = names != null && names.Contains(box.Tag);
        }

        /// <summary>
        /// The names of the checked keyword boxes of the panel, as the device's list holds them.
        /// </summary>
        private object GetSaveKeywordValue(PropertyEntity property, Panel panel)
        {
            return CheckedNames(panel);
        }

        /// <summary>
        /// The names of the checked header/footer positions.
        /// </summary>
        private object GetSavePositionValue(PropertyEntity property, Panel panel)
        {
            return CheckedNames(panel);
        }

        private ArrayList CheckedNames(Panel panel)
        {
            ArrayList names = new ArrayList();
            foreach (CheckBox box in TaggedBoxes(panel))
            {
                if (box.Checked)
                    names.Add(box.Tag);
            }
            return names;
        }

        private CheckBox[] LanguageKeywordBoxes()
        {
            return new CheckBox[] { checkBox9ConfiWMtext, checkBox10ConfiWMtext, checkBox11ConfiWMtext, checkBox12ConfiWMtext,
                checkBox13ConfiWMtext, checkBox14ConfiWMtext, checkBox15ConfiWMtext, checkBox16ConfiWMtext };
        }

        /// <summary>
        /// The check boxes inside the control whose Tag is a name, depth first.
        /// </summary>
        private static System.Collections.Generic.List<CheckBox> TaggedBoxes(Control parent)
        {
            System.Collections.Generic.List<CheckBox> boxes = new System.Collections.Generic.List<CheckBox>();
            foreach (Control control in parent.Controls)
            {
                CheckBox box = control as CheckBox;
                if (box != null && box.Tag is string)
                    boxes.Add(box);
                boxes.AddRange(TaggedBoxes(control));
            }
            return boxes;
        }
    }
}
