/*
 * Drives part of the confidential-document-detection settings tab in a WinForms property section.
 * It decides which detection-sensitivity panels are usable, relabels a set of header/footer
 * keyword check boxes for a chosen detection language, and turns whole groups of panels on or off.
 * The AICheckbox methods read the shared MultiSetStyle flag, the confiDocDetectOnOff string and
 * one check box each, and write only the Enabled state of one matching panel.
 * SetHFTexttoDetectpanel picks one per-language routine that sets the visibility of boxes HF9
 * through HF16, gives text to the ones it shows and unchecks the ones it hides. DisablePanels,
 * EnableHFPanels and DisableHFPanels set Enabled flags in bulk, and the two event handlers hand
 * control to RenderConfiDetect or reset the password box and its value checker.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class Confidentialdocumentdetection : PropSectionControl
    {
        /// <summary>
        /// Sets whether pnlDetectSensitivity15 can be used, based on checkBox18ConfiWMtext and the
        /// detection on/off value. It changes nothing but that one panel's Enabled flag, so it must
        /// run again whenever either input changes. The three methods below repeat this logic, each
        /// pairing check box number N with panel number N minus 3.
        /// </summary>
        private void AICheckbox18()
        {
            // In multi-set mode a box can show the indeterminate state, so the panel is locked
            // unless the box is plainly checked.
            if (MultiSetStyle)
            {
                // The CheckState test is needed because CheckBox.Checked is also true for
                // Indeterminate. Without it, a mixed box would pass the Checked test below and
                // enable the panel.
                if ((checkBox18ConfiWMtext.CheckState == CheckState.Indeterminate) || (checkBox18ConfiWMtext.CheckState == CheckState.Unchecked))
                {
                    this.pnlDetectSensitivity15.Enabled = false;
                    // Returning early keeps the panel disabled even when detection is on.
                    return;
                }
            }

            // Checked is true for both Checked and Indeterminate, and the string compare is exact
            // and case-sensitive, so only the literal "Off" turns the panel off; null or any other
            // text counts as on. Example: MultiSetStyle false, box Indeterminate and
            // confiDocDetectOnOff "On" give an enabled panel.
            if (checkBox18ConfiWMtext.Checked && this.confiDocDetectOnOff != "Off")
            {
                this.pnlDetectSensitivity15.Enabled = true;
            }
            else
            {
                // Reached when the box is unchecked or detection is exactly "Off", so the panel
                // always follows the current inputs rather than keeping an earlier enabled state.
                this.pnlDetectSensitivity15.Enabled = false;
            }
        }
        /// <summary>
        /// Same rule as AICheckbox18, applied to checkBox19ConfiWMtext and pnlDetectSensitivity16.
        /// </summary>
        private void AICheckbox19()
        {
            if (MultiSetStyle)
            {
                // A mixed or cleared box in multi-set mode locks the panel and skips the on/off
                // check.
                if ((checkBox19ConfiWMtext.CheckState == CheckState.Indeterminate) || (checkBox19ConfiWMtext.CheckState == CheckState.Unchecked))
                {
                    this.pnlDetectSensitivity16.Enabled = false;
                    return;
                }
            }

            // Enabled only when the box reads as checked and detection is not exactly "Off".
            if (checkBox19ConfiWMtext.Checked && this.confiDocDetectOnOff != "Off")
            {
                this.pnlDetectSensitivity16.Enabled = true;
            }

            else
            {
                // Disabled when the box is unchecked or detection is exactly "Off".
                this.pnlDetectSensitivity16.Enabled = false;
            }
        }
        /// <summary>
        /// Same rule as AICheckbox18, for checkBox20ConfiWMtext and pnlDetectSensitivity17.
        /// </summary>
        private void AICheckbox20()
        {
            if (MultiSetStyle)
            {
                // An indeterminate box in multi-set mode disables the panel here, where the
                // Checked test alone would have enabled it.
                if ((checkBox20ConfiWMtext.CheckState == CheckState.Indeterminate) || (checkBox20ConfiWMtext.CheckState == CheckState.Unchecked))
                {
                    this.pnlDetectSensitivity17.Enabled = false;
                    return;
                }
            }

            if (checkBox20ConfiWMtext.Checked && this.confiDocDetectOnOff != "Off")
            {
                this.pnlDetectSensitivity17.Enabled = true;
            }
            else
            {
                this.pnlDetectSensitivity17.Enabled = false;
            }
        }
        /// <summary>
        /// Same rule as AICheckbox18, for checkBox21ConfiWMtext and pnlDetectSensitivity18.
        /// </summary>
        private void AICheckbox21()
        {
            if (MultiSetStyle)
            {
                if ((checkBox21ConfiWMtext.CheckState == CheckState.Indeterminate) || (checkBox21ConfiWMtext.CheckState == CheckState.Unchecked))
                {
                    this.pnlDetectSensitivity18.Enabled = false;
                    // A mixed or cleared state in multi-set mode locks panel 18 and skips the
                    // on/off test.
                    return;
                }
            }

            // Outside multi-set mode an indeterminate box counts as checked here.
            if (checkBox21ConfiWMtext.Checked && this.confiDocDetectOnOff != "Off")
            {
                this.pnlDetectSensitivity18.Enabled = true;
            }
            else
            {
                this.pnlDetectSensitivity18.Enabled = false;
            }
        }
        // Setting to Language Panel Detailed  Strat
        void SetHFTexttoDetectpanel(string lang)
        {
            // Each case label must be a compile-time string constant, and matching is exact and
            // case-sensitive, so null, a code that differs only in case, or an unlisted code falls
            // to default. One routine runs per call, and every routine sets the visibility of all
            // eight boxes HF9 to HF16. The set of visible boxes therefore does not depend on the
            // previous language, but a box that stays visible keeps its checked state under its
            // new label.
            switch (lang)
            {
                // English shows none of the extra boxes.
                case ENG:
                    HFENGpnl();
                    break;
                // Japanese, French, Italian and Traditional Chinese are the only layouts that show
                // all eight boxes.
                case JPN:
                    HFJPNpnl();
                    break;
                case GER:
                    HFGERpnl();
                    break;
                case FRE:
                    HFFREpnl();
                    break;
                case ITA:
                    HFITApnl();
                    break;
                case SPA:
                    HFSPApnl();
                    break;
                case DUT:
                    HFDUTpnl();
                    break;
                case RUS:
                    HFRUSpnl();
                    break;
                case DAN:
                    HFDANpnl();
                    break;
                case SWE:
                    HFSWEpnl();
                    break;
                case FIN:
                    HFFINpnl();
                    break;
                // The two Portuguese codes reach separate routines that set identical labels.
                case POR_P:
                    HFPORPpnl();
                    break;
                case POR_B:
                    HFPORBpnl();
                    break;
                case NOR:
                    HFNORpnl();
                    break;
                case POL:
                    HFPOLpnl();
                    break;
                case CZE:
                    HFCZEpnl();
                    break;
                case TUR:
                    HFTURpnl();
                    break;
                case GRE:
                    HFGREpnl();
                    break;
                case HUN:
                    HFHUNpnl();
                    break;
                case RUM:
                    HFRUMpnl();
                    break;
                case CAT:
                    HFCATpnl();
                    break;
                // Simplified and Traditional Chinese use separate routines with different label
                // counts, five and eight.
                case ZH_CN:
                    HFZHCNpnl();
                    break;
                case ZH_TW:
                    HFZHTWpnl();
                    break;
                case KOR:
                    HFKORpnl();
                    break;
                // Any other value, including null, gets the English layout, which unchecks and
                // hides all eight boxes.
                default:
                    HFENGpnl();
                    break;
            }
        }
        /// <summary>
        /// Hides HF9 to HF16 without touching their Checked values, unlike HFENGpnl, which clears
        /// each box before hiding it.
        /// </summary>
        private void HFDefaultpnl()
        {
            checkBoxConfidentialHF9.Hide();
            checkBoxConfidentialHF10.Hide();
            checkBoxConfidentialHF11.Hide();
            checkBoxConfidentialHF12.Hide();
            checkBoxConfidentialHF13.Hide();
            checkBoxConfidentialHF14.Hide();
            checkBoxConfidentialHF15.Hide();
            checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Layout for English and for any unrecognized code: all eight extra boxes are cleared and
        /// hidden, so none of them can stay selected while out of view.
        /// </summary>
        private void HFENGpnl()
        {
            // Each box is unchecked before it is hidden. Every language routine uses this same
            // clear-then-hide pair for each box it hides.
            this.checkBoxConfidentialHF9.Checked = false;
            this.checkBoxConfidentialHF9.Hide();
            this.checkBoxConfidentialHF10.Checked = false;
            this.checkBoxConfidentialHF10.Hide();
            this.checkBoxConfidentialHF11.Checked = false;
            this.checkBoxConfidentialHF11.Hide();
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();

        }
        /// <summary>
        /// Shows all eight boxes with Japanese labels. Visible is set to true but Checked is left
        /// alone, so a box checked under another language stays checked with its new text.
        /// </summary>
        private void HFJPNpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "コピー厳禁";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "極秘";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "機密";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "社外秘";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "複写禁止";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "秘";
            this.checkBoxConfidentialHF15.Visible = true;
            this.checkBoxConfidentialHF15.Text = "部外秘";
            this.checkBoxConfidentialHF16.Visible = true;
            this.checkBoxConfidentialHF16.Text = "複製を禁ず";
        }
        /// <summary>
        /// Six labels on HF9 to HF14; HF15 and HF16 are cleared and hidden.
        /// </summary>
        private void HFGERpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "NICHT KOPIEREN";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "STRENG VERTRAULICH";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "VERTRAULICH";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "NUR ZUR INTERNEN VERWENDUNG";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "GEHEIM";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "NICHT VERSENDEN";
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// All eight boxes are shown with French labels, so nothing is cleared.
        /// </summary>
        private void HFFREpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "DOCUMENT INTERNE";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "HAUTEMENT CONFIDENTIEL";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "NE PAS DIFFUSER";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "NE PAS DISTRIBUER";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "NE PAS DUPLIQUER";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "CONFIDENTIEL";
            this.checkBoxConfidentialHF15.Visible = true;
            this.checkBoxConfidentialHF15.Text = "DONNÉES INTERNES";
            this.checkBoxConfidentialHF16.Visible = true;
            this.checkBoxConfidentialHF16.Text = "NE PAS COPIER";
        }
        /// <summary>
        /// All eight boxes are shown with Italian labels, so nothing is cleared.
        /// </summary>
        private void HFITApnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "USO INTERNO";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "VIETATA LA COPIA";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "RISERVATO";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "CONFIDENZIALE";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "RIPRODUZIONE VIETATA";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "PROIBITO";
            this.checkBoxConfidentialHF15.Visible = true;
            this.checkBoxConfidentialHF15.Text = "PRIVATO";
            this.checkBoxConfidentialHF16.Visible = true;
            this.checkBoxConfidentialHF16.Text = "SOLO PER AUTORIZZATI";
        }
        /// <summary>
        /// Five labels on HF9 to HF13; HF14 to HF16 are cleared and hidden.
        /// </summary>
        private void HFSPApnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "CONFIDENCIAL";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "NO COPIAR";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "ULTRASECRETO";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "PRIVADO";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "SECRETO";
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Five labels on HF9 to HF13; HF14 to HF16 are cleared and hidden.
        /// </summary>
        private void HFDUTpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "NIET KOPIËREN";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "VERTROUWELIJK";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "ZEER GEHEIM";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "CONFIDENTIEEL";
            this.checkBoxConfidentialHF13.Visible = true;
            // This label ends in a space, kept as written, so any code matching on Text must
            // include it.
            this.checkBoxConfidentialHF13.Text = "PERSOONLIJK ";
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Six labels on HF9 to HF14; HF15 and HF16 are cleared and hidden.
        /// </summary>
        private void HFRUSpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "КОПИРОВАТЬ НЕ РАЗРЕШАЕТСЯ";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "СЕКРЕТНО";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "СОВ. СЕКРЕТНО";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "СОВЕРШЕННО СЕКРЕТНО";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "КОНФИДЕНЦИАЛЬНО";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "КОНФИДЕНЦИАЛЬНЫЙ ДОКУМЕНТ";
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFDANpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "FORTROLIGT";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "KOPIÉR IKKE";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "TOPHEMMELIGT";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Four labels on HF9 to HF12; HF13 to HF16 are cleared and hidden.
        /// </summary>
        private void HFSWEpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "FÅR EJ KOPIERAS";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "HEMLIGT";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "KONFIDENTIELLT";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "KONFIDENTIELL";
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFFINpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "ÄLÄ KOPIOI";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "ERITTÄIN SALAINEN";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "LUOTTAMUKSELLINEN";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11, with the rest cleared and hidden. HFPORBpnl sets exactly
        /// the same texts and visibility.
        /// </summary>
        private void HFPORPpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "CONFIDENCIAL";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "NÃO COPIAR";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "ULTRA-SECRETO";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Gives the same labels and layout as HFPORPpnl. Because the two are separate routines,
        /// editing one does not change the other.
        /// </summary>
        private void HFPORBpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "CONFIDENCIAL";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "NÃO COPIAR";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "ULTRA-SECRETO";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Six labels on HF9 to HF14; HF15 and HF16 are cleared and hidden.
        /// </summary>
        private void HFNORpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "KONFIDENSIELT";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "MÅ IKKE KOPIERES";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "STRENGT HEMMELIG";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "KAN IKKE KOPIES";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "HEMMELIG";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "KONFIDENSIELL";
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFPOLpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "NIE KOPIOWAĆ";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "POUFNE";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "TAJNE";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFCZEpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "DŮVĔRNÉ";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "NEKOPÍROVAT";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "PŘÍSNĔ TAJNÉ";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Five labels on HF9 to HF13; HF14 to HF16 are cleared and hidden.
        /// </summary>
        private void HFTURpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "ÇOK GİZLİ";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "GİZLİ";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "HİZMETE ÖZEL\u00A0";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "KİŞİYE ÖZEL\u00A0";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "ÖZEL\u00A0";
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Four labels on HF9 to HF12; HF13 to HF16 are cleared and hidden.
        /// </summary>
        private void HFGREpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "ΑΚΡΩΣ ΑΠΟΡΡΗΤΟ";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "ΑΠΑΓΟΡΕΥΕΤΑΙ Η ΑΝΑΠΑΡΑΓΩΓΗ";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "ΕΜΠΙΣΤΕΥΤΙΚΟ";
            this.checkBoxConfidentialHF12.Visible = true;
            // Unlike the other Greek labels, this one is not all upper case.
            this.checkBoxConfidentialHF12.Text = "Εμπιστευτικό";
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFHUNpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "BIZALMAS";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "NEM MÁSOLHATÓ";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "SZIGORÚAN TITKOS";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Three labels on HF9 to HF11; HF12 to HF16 are cleared and hidden.
        /// </summary>
        private void HFRUMpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "A NU SE COPIA";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "CONFIDENȚIAL";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "STRICT SECRET";
            this.checkBoxConfidentialHF12.Checked = false;
            this.checkBoxConfidentialHF12.Hide();
            this.checkBoxConfidentialHF13.Checked = false;
            this.checkBoxConfidentialHF13.Hide();
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Five labels on HF9 to HF13; HF14 to HF16 are cleared and hidden.
        /// </summary>
        private void HFCATpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "CONFIDENCIAL";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "CONFIDENCIALITAT MÀXIMA";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "NO EN FEU CÒPIA";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "MÀXIMA CONFIDENCIALITAT";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "SECRET";
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// Five labels on HF9 to HF13; HF14 to HF16 are cleared and hidden.
        /// </summary>
        private void HFZHCNpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "保密";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "绝对机密";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "请勿拷贝";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "机密";
            this.checkBoxConfidentialHF13.Visible = true;
            // This label ends in a space, which stays part of the box text.
            this.checkBoxConfidentialHF13.Text = "禁止复制 ";
            this.checkBoxConfidentialHF14.Checked = false;
            this.checkBoxConfidentialHF14.Hide();
            this.checkBoxConfidentialHF15.Checked = false;
            this.checkBoxConfidentialHF15.Hide();
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        /// <summary>
        /// All eight boxes are shown with Traditional Chinese labels, so nothing is cleared.
        /// </summary>
        private void HFZHTWpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "機密";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "禁止複印";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "禁止複製";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "禁止攜出";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "公司機密";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "部門機密";
            this.checkBoxConfidentialHF15.Visible = true;
            this.checkBoxConfidentialHF15.Text = "密件";
            this.checkBoxConfidentialHF16.Visible = true;
            this.checkBoxConfidentialHF16.Text = "極機密";
        }
        /// <summary>
        /// Seven labels on HF9 to HF15; only HF16 is cleared and hidden.
        /// </summary>
        private void HFKORpnl()
        {
            this.checkBoxConfidentialHF9.Visible = true;
            this.checkBoxConfidentialHF9.Text = "극비";
            this.checkBoxConfidentialHF10.Visible = true;
            this.checkBoxConfidentialHF10.Text = "대외비";
            this.checkBoxConfidentialHF11.Visible = true;
            this.checkBoxConfidentialHF11.Text = "복사 금지";
            this.checkBoxConfidentialHF12.Visible = true;
            this.checkBoxConfidentialHF12.Text = "유출 금지";
            this.checkBoxConfidentialHF13.Visible = true;
            this.checkBoxConfidentialHF13.Text = "보안 문서";
            this.checkBoxConfidentialHF14.Visible = true;
            this.checkBoxConfidentialHF14.Text = "비밀 문서";
            this.checkBoxConfidentialHF15.Visible = true;
            this.checkBoxConfidentialHF15.Text = "출력 금지";
            this.checkBoxConfidentialHF16.Checked = false;
            this.checkBoxConfidentialHF16.Hide();
        }
        // Setting to Language Panel Detailed  End

        /// <summary>
        /// Disables the panels on the tab
        /// </summary>
        private void DisablePanels()
        {
            // Turns off the password and language panels, the AI settings with sensitivity panels
            // 1 through 13, and the same header/footer and registered-character panels that
            // DisableHFPanels covers. Only Enabled changes; check box values and visibility stay
            // as they were.
            this.pnlConfidentialDocPassword.Enabled = false;
            this.pnlConfidentialLanguageToDetect.Enabled = false;
            this.pnlConfidentialAISettings.Enabled = false;
            this.pnlConfiWMtext.Enabled = false;
            this.pnlConfidentialDetectSensitivity.Enabled = false;
            // The numbered sensitivity panels are listed one by one, so only the panels named here
            // are disabled by this method.
            this.pnlDetectSensitivity1.Enabled = false;
            this.pnlDetectSensitivity2.Enabled = false;
            this.pnlDetectSensitivity3.Enabled = false;
            this.pnlDetectSensitivity4.Enabled = false;
            this.pnlDetectSensitivity5.Enabled = false;
            this.pnlDetectSensitivity6.Enabled = false;
            this.pnlDetectSensitivity7.Enabled = false;
            this.pnlDetectSensitivity8.Enabled = false;
            this.pnlDetectSensitivity9.Enabled = false;
            this.pnlDetectSensitivity10.Enabled = false;
            this.pnlDetectSensitivity11.Enabled = false;
            this.pnlDetectSensitivity12.Enabled = false;
            this.pnlDetectSensitivity13.Enabled = false;
            // From here down the list matches DisableHFPanels exactly.
            this.pnlConfidentialHFSettings.Enabled = false;
            this.pnlConfiHFtext.Enabled = false;
            this.pnlConfidentialHFLanguageToDetect.Enabled = false;
            this.pnlConfidentialHFDetectPosition.Enabled = false;
            this.pnlConfidentialRegisteredCharSettings.Enabled = false;
            this.pnlConfidentialRegChar1.Enabled = false;
            this.pnlConfidentialRegChar2.Enabled = false;
            this.pnlConfidentialRegChar3.Enabled = false;
            this.pnlConfidentialRegChar4.Enabled = false;
            this.pnlConfidentialRegChar5.Enabled = false;
        }



        /// <summary>
        /// Enables the HF panels on the tab
        /// </summary>
        private void EnableHFPanels()
        {
            // Reverses DisableHFPanels over the same ten panels. It does not touch the AI or
            // password panels, so those keep whatever state earlier calls left them in.
            this.pnlConfidentialHFSettings.Enabled = true;
            this.pnlConfiHFtext.Enabled = true;
            this.pnlConfidentialHFLanguageToDetect.Enabled = true;
            this.pnlConfidentialHFDetectPosition.Enabled = true;
            this.pnlConfidentialRegisteredCharSettings.Enabled = true;

            // The five registered-character panels are enabled along with their parent settings
            // panel.
            this.pnlConfidentialRegChar1.Enabled = true;
            this.pnlConfidentialRegChar2.Enabled = true;
            this.pnlConfidentialRegChar3.Enabled = true;
            this.pnlConfidentialRegChar4.Enabled = true;
            this.pnlConfidentialRegChar5.Enabled = true;
        }

        /// <summary>
        /// Disables the HF panels on the tab
        /// </summary>
        private void DisableHFPanels()
        {

            // Disables the same ten panels that EnableHFPanels enables and leaves the AI and
            // password panels alone.
            this.pnlConfidentialHFSettings.Enabled = false;
            this.pnlConfiHFtext.Enabled = false;
            this.pnlConfidentialHFLanguageToDetect.Enabled = false;
            this.pnlConfidentialHFDetectPosition.Enabled = false;
            this.pnlConfidentialRegisteredCharSettings.Enabled = false;
            this.pnlConfidentialRegChar1.Enabled = false;
            this.pnlConfidentialRegChar2.Enabled = false;
            this.pnlConfidentialRegChar3.Enabled = false;
            this.pnlConfidentialRegChar4.Enabled = false;
            this.pnlConfidentialRegChar5.Enabled = false;
        }

        /// <summary>
        /// Every index change of the detection combo box re-renders through RenderConfiDetect; the
        /// handler reads no value itself.
        /// </summary>
        private void cmbConfiDetect_IndexChanged(object sender, EventArgs e)
        {
            RenderConfiDetect();
        }

        /// <summary>
        /// Each click empties the password box and registers it with ConfPWChecker again. The
        /// checker is then removed from the base class and added back, so every click ends with the
        /// checker attached after the box has been registered.
        /// </summary>
        void pwtbConfidentialDocPassword_Click(object sender, System.EventArgs e)
        {
            //Clear text
            this.pwtbConfidentialDocPassword.Text = string.Empty;
            //Reg the text
            this.ConfPWChecker.RegisterTextBox(this.pwtbConfidentialDocPassword);

            //1st clear the checker
            base.RemoveValueChecker(this.ConfPWChecker);
            //Then enable again
            base.AddValueChecker(this.ConfPWChecker);
        }
    }
}
