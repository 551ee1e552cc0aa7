/*
 * Sets the language-specific keyword captions for confidential document detection, and keeps each
 * keyword's sensitivity panel enabled only while its checkbox is ticked. One group of setters
 * (ZHTWpnl through WELpnl) captions checkBox9–checkBox16, shows the slots that have a keyword, and
 * unchecks and hides the rest. The detSen_ setters write keyword text into
 * lblkeyword6–lblkeyword13 and blank the slots they do not use. The AICheckbox methods pair each
 * checkbox with a pnlDetectSensitivity panel using the class's MultiSetStyle flag, and checkbox 17
 * also uses confiDocDetectOnOff.
 */
using System.Windows.Forms;
using ICSharpCode.Core;
using Device.Services.DeviceSettings;
using Device.Services.DeviceConnection;
using Device.Controllers.DeviceController;
using log4net;


namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class Confidentialdocumentdetection : Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl
    {
        /// <summary>
        /// Shows all eight keyword checkboxes, 9 to 16, and captions them. It is the only checkbox
        /// setter that hides nothing, and it leaves every Checked state as it is. Each box is set
        /// to Visible = true, so calling this after a three-keyword setter such as HRVpnl shows
        /// boxes 12–16 again. The captions match detSen_ZHTWpanels slot for slot: checkBox9 pairs
        /// with lblkeyword6, and so on up to checkBox16 with lblkeyword13.
        /// </summary>
        private void ZHTWpnl()
        {
            // Visible is set explicitly on each shown box because an earlier language setter may
            // have hidden it with Hide().
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "機密";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "禁止複印";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "禁止複製";
            checkBox12ConfiWMtext.Visible = true;
            checkBox12ConfiWMtext.Text = "禁止攜出";
            checkBox13ConfiWMtext.Visible = true;
            checkBox13ConfiWMtext.Text = "公司機密";
            checkBox14ConfiWMtext.Visible = true;
            checkBox14ConfiWMtext.Text = "部門機密";
            checkBox15ConfiWMtext.Visible = true;
            checkBox15ConfiWMtext.Text = "密件";
            checkBox16ConfiWMtext.Visible = true;
            checkBox16ConfiWMtext.Text = "極機密";
        }
        /// <summary>
        /// Shows seven keywords in checkBox9–checkBox15 and leaves only checkBox16 without a
        /// keyword. This matches detSen_KORpanels, where lblkeyword13 is the one blank label.
        /// </summary>
        private void KORpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "극비";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "대외비";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "복사 금지";
            checkBox12ConfiWMtext.Visible = true;
            checkBox12ConfiWMtext.Text = "유출 금지";
            checkBox13ConfiWMtext.Visible = true;
            checkBox13ConfiWMtext.Text = "보안 문서";
            checkBox14ConfiWMtext.Visible = true;
            checkBox14ConfiWMtext.Text = "비밀 문서";
            checkBox15ConfiWMtext.Visible = true;
            checkBox15ConfiWMtext.Text = "출력 금지";
            // The box is unchecked before it is hidden because a hidden CheckBox keeps its Checked
            // value. Without this, a keyword ticked under another language could stay selected
            // while out of sight. After this line, a later AICheckbox16 call disables
            // pnlDetectSensitivity13 in either mode.
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();

        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. SLVpnl, SLOpnl,
        /// BULpnl, LAVpnl, ESTpnl and WELpnl use the same layout and differ only in caption text.
        /// The captions match detSen_HRVpanels, which blanks lblkeyword9–13 for the hidden slots.
        /// </summary>
        private void HRVpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "NE KOPIRATI";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "POVJERLJIVO";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "STROGO POVJERLJIVO";
            // Trace: after ZHTWpnl with checkBox14 ticked, switching here unchecks and hides
            // checkBox14. AICheckbox14 then finds it unchecked and disables
            // pnlDetectSensitivity11.
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16, in the same
        /// layout as HRVpnl. The captions mirror detSen_SLVpanels in the same order.
        /// </summary>
        private void SLVpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "NE KOPIRAJ";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "STROGO ZAUPNO";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "ZAUPNO";
            // The hidden slots are unchecked first, so the matching sensitivity panels end up
            // disabled when the AICheckbox methods run.
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. The captions
        /// match detSen_SLOpanels slot for slot.
        /// </summary>
        private void SLOpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "DÔVERNÉ";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "NEKOPÍROVAŤ";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "PRÍSNE TAJNÉ";
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. The captions
        /// equal the lblkeyword6–8 text in detSen_BULpanels.
        /// </summary>
        private void BULpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "КОПИРАНЕТО ЗАБРАНЕНО";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "ПОВЕРИТЕЛНО";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "СТРОГО СЕКРЕТНО";
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. The captions
        /// match detSen_LAVpanels.
        /// </summary>
        private void LAVpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "KONFIDENCIĀLI";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "NEKOPĒT";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "SLEPENI";
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. The captions
        /// match detSen_ESTpanels in the same order.
        /// </summary>
        private void ESTpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "KONFIDENTSIAALNE";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "KOPEERIMINE KEELATUD";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "SALAJANE";
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }
        /// <summary>
        /// Shows three keywords in slots 9–11 and unchecks and hides slots 12–16. The captions
        /// match detSen_WELpanels.
        /// </summary>
        private void WELpnl()
        {
            checkBox9ConfiWMtext.Visible = true;
            checkBox9ConfiWMtext.Text = "CYFRINACHOL";
            checkBox10ConfiWMtext.Visible = true;
            checkBox10ConfiWMtext.Text = "DIM COPÏO";
            checkBox11ConfiWMtext.Visible = true;
            checkBox11ConfiWMtext.Text = "TRA CHYFRINACHOL";
            checkBox12ConfiWMtext.Checked = false;
            checkBox12ConfiWMtext.Hide();
            checkBox13ConfiWMtext.Checked = false;
            checkBox13ConfiWMtext.Hide();
            checkBox14ConfiWMtext.Checked = false;
            checkBox14ConfiWMtext.Hide();
            checkBox15ConfiWMtext.Checked = false;
            checkBox15ConfiWMtext.Hide();
            checkBox16ConfiWMtext.Checked = false;
            checkBox16ConfiWMtext.Hide();
        }

        // edit the text in each ODC category.
        private void detSen_ENGpanels()
        {
            // Blanks all eight keyword labels, 6 through 13, so this language shows no keyword
            // text in any slot. Every other detSen_ setter fills at least lblkeyword6–8.
            lblkeyword6.Text = "";
            lblkeyword7.Text = "";
            lblkeyword8.Text="";
            lblkeyword9.Text ="";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills all eight label slots, 6 through 13, so no slot is left blank.
        /// </summary>
        private void detSen_JPNpanels()
        {
            lblkeyword6.Text = "コピー厳禁";
            lblkeyword7.Text = "極秘";
            lblkeyword8.Text="機密";
            lblkeyword9.Text ="社外秘";
            lblkeyword10.Text = "複写禁止";
            lblkeyword11.Text = "秘";
            lblkeyword12.Text = "部外秘";
            lblkeyword13.Text = "複製を禁ず";
        }
        /// <summary>
        /// Fills six slots, 6–11, and blanks lblkeyword12 and lblkeyword13. Every label is
        /// assigned, so text left by a previously selected language cannot remain.
        /// </summary>
        private void detSen_GERpanels()
        {
            lblkeyword6.Text = "NICHT KOPIEREN";
            lblkeyword7.Text = "STRENG VERTRAULICH";
            lblkeyword8.Text="VERTRAULICH";
            lblkeyword9.Text ="NUR ZUR INTERNEN VERWENDUNG";
            lblkeyword10.Text = "GEHEIM";
            lblkeyword11.Text = "NICHT VERSENDEN";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills all eight slots, 6 through 13.
        /// </summary>
        private void detSen_FREpanels()
        {
            lblkeyword6.Text = "DOCUMENT INTERNE";
            lblkeyword7.Text = "HAUTEMENT CONFIDENTIEL";
            lblkeyword8.Text="NE PAS DIFFUSER";
            lblkeyword9.Text ="NE PAS DISTRIBUER";
            lblkeyword10.Text = "NE PAS DUPLIQUER";
            lblkeyword11.Text = "CONFIDENTIEL";
            lblkeyword12.Text = "DONNÉES INTERNES";
            lblkeyword13.Text = "NE PAS COPIER";
        }
        /// <summary>
        /// Fills all eight slots, 6 through 13.
        /// </summary>
        private void detSen_ITApanels()
        {
            lblkeyword6.Text = "USO INTERNO";
            lblkeyword7.Text = "VIETATA LA COPIA";
            lblkeyword8.Text="RISERVATO";
            lblkeyword9.Text ="CONFIDENZIALE";
            lblkeyword10.Text = "RIPRODUZIONE VIETATA";
            lblkeyword11.Text = "PROIBITO";
            lblkeyword12.Text = "PRIVATO";
            lblkeyword13.Text = "SOLO PER AUTORIZZATI";
        }
        /// <summary>
        /// Fills five slots, 6–10, and blanks 11–13.
        /// </summary>
        private void detSen_SPApanels()
        {
            lblkeyword6.Text = "CONFIDENCIAL";
            lblkeyword7.Text = "NO COPIAR";
            lblkeyword8.Text="ULTRASECRETO";
            lblkeyword9.Text ="PRIVADO";
            lblkeyword10.Text = "SECRETO";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills five slots, 6–10, and blanks 11–13.
        /// </summary>
        private void detSen_DUTpanels()
        {
            lblkeyword6.Text = "NIET KOPIËREN";
            lblkeyword7.Text = "VERTROUWELIJK";
            lblkeyword8.Text="ZEER GEHEIM";
            lblkeyword9.Text ="CONFIDENTIEEL";
            lblkeyword10.Text = "PERSOONLIJK ";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills six slots, 6–11, and blanks 12 and 13.
        /// </summary>
        private void detSen_RUSpanels()
        {
            lblkeyword6.Text = "КОПИРОВАТЬ НЕ РАЗРЕШАЕТСЯL";
            lblkeyword7.Text = "СЕКРЕТНО";
            lblkeyword8.Text="СОВ. СЕКРЕТНО";
            lblkeyword9.Text = "СОВЕРШЕННО СЕКРЕТНО";
            lblkeyword10.Text = "КОНФИДЕНЦИАЛЬНО";
            lblkeyword11.Text = "КОНФИДЕНЦИАЛЬНЫЙ ДОКУМЕНТ";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";

        }      
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13. Like every detSen_ setter, it assigns every
        /// label, including the blank ones.
        /// </summary>
        private void detSen_DANpanels()
        {
            lblkeyword6.Text = "FORTROLIGT";
            lblkeyword7.Text = "KOPIÉR IKKE";
            lblkeyword8.Text="TOPHEMMELIGT";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills four slots, 6–9, and blanks 10–13.
        /// </summary>
        private void detSen_SWEpanels()
        {
            lblkeyword6.Text = "FÅR EJ KOPIERAS";
            lblkeyword7.Text = "HEMLIGT";
            lblkeyword8.Text="KONFIDENTIELLT";
            lblkeyword9.Text = "KONFIDENTIELL";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_FINpanels()
        {
            lblkeyword6.Text = "ÄLÄ KOPIOI";
            lblkeyword7.Text = "ERITTÄIN SALAINEN";
            lblkeyword8.Text="LUOTTAMUKSELLINEN";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Assigns exactly the same strings as detSen_PORBpanels. They are separate copies, so
        /// editing one does not change the other.
        /// </summary>
        private void detSen_PORPpanels()
        {
            lblkeyword6.Text = "CONFIDENCIAL";
            lblkeyword7.Text = "NÃO COPIAR";
            lblkeyword8.Text="ULTRA-SECRETO";
            lblkeyword9.Text = "" ;
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Assigns the same three captions as detSen_PORPpanels and blanks slots 9–13.
        /// </summary>
        private void detSen_PORBpanels()
        {
            lblkeyword6.Text = "CONFIDENCIAL";
            lblkeyword7.Text = "NÃO COPIAR";
            lblkeyword8.Text="ULTRA-SECRETO";
            lblkeyword9.Text ="";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills six slots, 6–11, and blanks 12 and 13.
        /// </summary>
        private void detSen_NORpanels()
        {
            lblkeyword6.Text = "KONFIDENSIELT";
            lblkeyword7.Text = "MÅ IKKE KOPIERES";
            lblkeyword8.Text="STRENGT HEMMELIG";
            lblkeyword9.Text = "KAN IKKE KOPIES";
            lblkeyword10.Text = "HEMMELIG";
            lblkeyword11.Text = "KONFIDENSIELL";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_POLpanels()
        {
            lblkeyword6.Text = "NIE KOPIOWAĆ";
            lblkeyword7.Text = "POUFNE";
            lblkeyword8.Text="TAJNE";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "" ;
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_CZEpanels()
        {
            lblkeyword6.Text = "DŮVĔRNÉ";
            lblkeyword7.Text = "NEKOPÍROVAT";
            lblkeyword8.Text="PŘÍSNĔ TAJNÉ";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        private void detSen_TURpanels()
        {
            lblkeyword6.Text = "ÇOK GİZLİ";
            lblkeyword7.Text = "GİZLİ";
            lblkeyword8.Text="HİZMETE ÖZEL\u00A0";
            lblkeyword9.Text = "KİŞİYE ÖZEL\u00A0";
            lblkeyword10.Text = "ÖZEL";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_HEBpanels()
        {
            lblkeyword6.Text = "לא להעתקה";
            lblkeyword7.Text = "סודי";
            lblkeyword8.Text="סודי ביותר";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills four slots, 6–9, and blanks 10–13. lblkeyword8 and lblkeyword9 hold the same word
        /// in different letter case, and they are kept as two separate slots.
        /// </summary>
        private void detSen_GREpanels()
        {
          
            lblkeyword6.Text = "ΑΚΡΩΣ ΑΠΟΡΡΗΤΟ";
            lblkeyword7.Text = "ΑΠΑΓΟΡΕΥΕΤΑΙ Η ΑΝΑΠΑΡΑΓΩΓΗ";
            lblkeyword8.Text="ΕΜΠΙΣΤΕΥΤΙΚΟ";
            lblkeyword9.Text = "Εμπιστευτικό";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_ARApanels()
        {
            lblkeyword6.Text = "النسخ ممنوع";
            lblkeyword7.Text = "سري";
            lblkeyword8.Text="سري للغاية";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_HUNpanels()
        {
            lblkeyword6.Text = "BIZALMAS";
            lblkeyword7.Text = "NEM MÁSOLHATÓ";
            lblkeyword8.Text="SZIGORÚAN TITKOS";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills three slots, 6–8, and blanks 9–13.
        /// </summary>
        private void detSen_RUMpanels()
        {
            lblkeyword6.Text = "A NU SE COPIA";
            lblkeyword7.Text = "CONFIDENȚIAL";
            lblkeyword8.Text="STRICT SECRET";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills four slots, 6–9, and blanks 10–13.
        /// </summary>
        private void detSen_LITpanels()
        {
            lblkeyword6.Text = "NEKOPIJUOTI";
            lblkeyword7.Text = "SLAPTAI";
            lblkeyword8.Text="VISIŠKAI SLAPTAI";
            lblkeyword9.Text = "SLAPTA";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills five slots, 6–10, and blanks 11–13.
        /// </summary>
        private void detSen_CATpanels()
        {
            lblkeyword6.Text = "CONFIDENCIAL";
            lblkeyword7.Text = "CONFIDENCIALITAT MÀXIMA";
            lblkeyword8.Text="NO EN FEU CÒPIA";
            lblkeyword9.Text = "MÀXIMA CONFIDENCIALITAT";
            lblkeyword10.Text = "SECRET";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills all eight slots, 6 through 13.
        /// </summary>
        private void detSen_VIEpanels()
        {
            lblkeyword6.Text = "BÍ MẬT";
            lblkeyword7.Text = "KHÔNG ĐƯỢC SAO CHÉP";
            lblkeyword8.Text="TUYỆT MẬT";
            lblkeyword9.Text = "BẢO MẬT";
            lblkeyword10.Text = "MẬT";
            lblkeyword11.Text = "KHÔNG SAO CHÉP";
            lblkeyword12.Text = "NGHIÊM CẤM SAO CHỤP";
            lblkeyword13.Text = "CẤM SAO CHỤP";
        }
        /// <summary>
        /// Fills all eight slots, 6 through 13.
        /// </summary>
        private void detSen_THApanels()
        {
            lblkeyword6.Text = "ห้ามทำสำเนาซ้ำ";
            lblkeyword7.Text = "เอกสารลับ";
            lblkeyword8.Text="ห้ามเผยแพร่";
            lblkeyword9.Text = "เอกสารภายในเท่านั้น";
            lblkeyword10.Text = "ห้ามดัดแปลง";
            lblkeyword11.Text = "ลิขสิทธิ์";
            lblkeyword12.Text = "แบบร่าง";
            lblkeyword13.Text = "ต้นฉบับ";
        }
        /// <summary>
        /// Fills five slots, 6–10, and blanks 11–13.
        /// </summary>
        private void detSen_ZHCNpanels()
        {
            lblkeyword6.Text = "保密";
            lblkeyword7.Text = "绝对机密";
            lblkeyword8.Text="请勿拷贝";
            lblkeyword9.Text = "机密";
            lblkeyword10.Text = "禁止复制 ";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills all eight slots with the same strings, in the same order, that ZHTWpnl puts on
        /// checkBox9–checkBox16. A caption edited in one place must also be edited in the other to
        /// keep them matched.
        /// </summary>
        private void detSen_ZHTWpanels()
        {
            lblkeyword6.Text = "機密";
            lblkeyword7.Text = "禁止複印";
            lblkeyword8.Text="禁止複製";
            lblkeyword9.Text = "禁止攜出";
            lblkeyword10.Text = "公司機密";
            lblkeyword11.Text = "部門機密";
            lblkeyword12.Text = "密件";
            lblkeyword13.Text = "極機密";
        }
        /// <summary>
        /// Fills seven slots and blanks only lblkeyword13, which matches KORpnl hiding checkBox16.
        /// The strings equal KORpnl's captions in order.
        /// </summary>
        private void detSen_KORpanels()
        {
            lblkeyword6.Text = "극비";
            lblkeyword7.Text = "대외비";
            lblkeyword8.Text="복사 금지";
            lblkeyword9.Text = "유출 금지";
            lblkeyword10.Text = "보안 문서";
            lblkeyword11.Text = "비밀 문서";
            lblkeyword12.Text = "출력 금지";
            lblkeyword13.Text = "";

        }
        /// <summary>
        /// Fills slots 6–8 with HRVpnl's three captions and blanks 9–13, the slots whose checkboxes
        /// HRVpnl hides.
        /// </summary>
        private void detSen_HRVpanels()
        {
            lblkeyword6.Text = "NE KOPIRATI";
            lblkeyword7.Text = "POVJERLJIVO";
            lblkeyword8.Text="STROGO POVJERLJIVO";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills slots 6–8 with SLVpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_SLVpanels()
        {
            lblkeyword6.Text = "NE KOPIRAJ";
            lblkeyword7.Text = "STROGO ZAUPNO";
            lblkeyword8.Text="ZAUPNO";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills slots 6–8 with SLOpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_SLOpanels()
        {
            lblkeyword6.Text = "DÔVERNÉ";
            lblkeyword7.Text = "NEKOPÍROVAŤ";
            lblkeyword8.Text="PRÍSNE TAJNÉ";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills slots 6–8 with BULpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_BULpanels()
        {
            lblkeyword6.Text = "КОПИРАНЕТО ЗАБРАНЕНО";
            lblkeyword7.Text = "ПОВЕРИТЕЛНО";
            lblkeyword8.Text="СТРОГО СЕКРЕТНО";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Fills slots 6–8 with LAVpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_LAVpanels()
        {
            lblkeyword6.Text = "KONFIDENCIĀLI";
            lblkeyword7.Text = "NEKOPĒT";
            lblkeyword8.Text="SLEPENI";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";

        }
        /// <summary>
        /// Fills slots 6–8 with ESTpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_ESTpanels()
        {
            lblkeyword6.Text = "KONFIDENTSIAALNE";
            lblkeyword7.Text = "KOPEERIMINE KEELATUD";
            lblkeyword8.Text="SALAJANE";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";

        }
        /// <summary>
        /// Fills slots 6–8 with WELpnl's three captions and blanks 9–13.
        /// </summary>
        private void detSen_WELpanels()
        {
            lblkeyword6.Text = "CYFRINACHOL";
            lblkeyword7.Text = "DIM COPÏO";
            lblkeyword8.Text="TRA CHYFRINACHOL";
            lblkeyword9.Text = "";
            lblkeyword10.Text = "";
            lblkeyword11.Text = "";
            lblkeyword12.Text = "";
            lblkeyword13.Text = "";
        }
        /// <summary>
        /// Enables pnlDetectSensitivity1 only when checkBox1ConfiWMtext counts as on. What counts
        /// as on depends on MultiSetStyle. In multi-set mode only a fully checked box enables the
        /// panel. Otherwise the Checked property decides, and in WinForms Checked is true for both
        /// the Checked and Indeterminate states.
        /// </summary>
        private void AICheckbox1()
        {
            if (MultiSetStyle == true)
            {
                // In multi-set mode an Indeterminate box is treated as off. Trace: MultiSetStyle
                // true with Indeterminate disables the panel and returns here. MultiSetStyle false
                // with Indeterminate skips this block, Checked reads true, and the panel is
                // enabled.
                if (checkBox1ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox1ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity1.Enabled = false;
                    return;
                }
            }
            // Reached when multi-set mode is off, or when it is on and the state is Checked. The
            // panel's Enabled value is always set, so an earlier enable is undone when the box
            // turns off.
            if (checkBox1ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity1.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity1.Enabled = false;
            }
        }
        /// <summary>
        /// Applies the same rule as AICheckbox1 to checkBox2ConfiWMtext and pnlDetectSensitivity2.
        /// Boxes 1–5 drive the panels with the same number.
        /// </summary>
        private void AICheckbox2()
        {
            if (MultiSetStyle == true)
            {
                // This repeats AICheckbox1's multi-set rule: Indeterminate or Unchecked disables
                // panel 2 and stops.
                if (checkBox2ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox2ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity2.Enabled = false;
                    return;
                }
            }
            if (checkBox2ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity2.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity2.Enabled = false;
            }
        }
        /// <summary>
        /// Applies the same rule to checkBox3ConfiWMtext and pnlDetectSensitivity3.
        /// </summary>
        private void AICheckbox3()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox3ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox3ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity3.Enabled = false;
                    return;
                }
            }
            if (checkBox3ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity3.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity3.Enabled = false;
            }
        }
        /// <summary>
        /// Applies the same rule to checkBox4ConfiWMtext and pnlDetectSensitivity4.
        /// </summary>
        private void AICheckbox4()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox4ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox4ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity4.Enabled = false;
                    return;
                }
            }
            if (checkBox4ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity4.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity4.Enabled = false;
            }
        }
        /// <summary>
        /// Applies the same rule to checkBox5ConfiWMtext and pnlDetectSensitivity5.
        /// </summary>
        private void AICheckbox5()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox5ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox5ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity5.Enabled = false;
                    return;
                }
            }
            if (checkBox5ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity5.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity5.Enabled = false;
            }
        }
        /// <summary>
        /// From here on, the panel number is the checkbox number minus three: checkBox9 drives
        /// pnlDetectSensitivity6, and so on to checkBox16 with pnlDetectSensitivity13. This is the
        /// same slot pairing the language setters use, where checkBox9's caption equals
        /// lblkeyword6's text.
        /// </summary>
        private void AICheckbox9()
        {
            if (MultiSetStyle == true)
            {
                // In multi-set mode an Indeterminate or Unchecked box disables panel 6 and stops.
                // Outside that mode, Indeterminate enables it through Checked.
                if (checkBox9ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox9ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity6.Enabled = false;
                    return;
                }
            }
            if (checkBox9ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity6.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity6.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox10ConfiWMtext with pnlDetectSensitivity7 under the same Checked and
        /// multi-set rule.
        /// </summary>
        private void AICheckbox10()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox10ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox10ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity7.Enabled = false;
                    return;
                }
            }
            if (checkBox10ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity7.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity7.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox11ConfiWMtext with pnlDetectSensitivity8, the last slot shown by the
        /// three-keyword setters.
        /// </summary>
        private void AICheckbox11()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox11ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox11ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity8.Enabled = false;
                    return;
                }
            }
            if (checkBox11ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity8.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity8.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox12ConfiWMtext with pnlDetectSensitivity9. When a three-keyword setter has
        /// hidden and unchecked this box, the panel ends up disabled.
        /// </summary>
        private void AICheckbox12()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox12ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox12ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity9.Enabled = false;
                    return;
                }
            }
            if (checkBox12ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity9.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity9.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox13ConfiWMtext with pnlDetectSensitivity10.
        /// </summary>
        private void AICheckbox13()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox13ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox13ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity10.Enabled = false;
                    return;
                }
            }
            if (checkBox13ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity10.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity10.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox14ConfiWMtext with pnlDetectSensitivity11.
        /// </summary>
        private void AICheckbox14()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox14ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox14ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity11.Enabled = false;
                    return;
                }
            }
            if (checkBox14ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity11.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity11.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox15ConfiWMtext with pnlDetectSensitivity12.
        /// </summary>
        private void AICheckbox15()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox15ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox15ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity12.Enabled = false;
                    return;
                }
            }
            if (checkBox15ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity12.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity12.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox16ConfiWMtext with pnlDetectSensitivity13. This box is unchecked and
        /// hidden by KORpnl and by every three-keyword setter, which leaves panel 13 disabled.
        /// </summary>
        private void AICheckbox16()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox16ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox16ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity13.Enabled = false;
                    return;
                }
            }
            if (checkBox16ConfiWMtext.Checked == true)
            {
                pnlDetectSensitivity13.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity13.Enabled = false;
            }
        }
        /// <summary>
        /// Pairs checkBox17ConfiWMtext with pnlDetectSensitivity14, three below the box number like
        /// 9–16. Of the methods here, it is the only one that also depends on confiDocDetectOnOff.
        /// </summary>
        private void AICheckbox17()
        {
            if (MultiSetStyle == true)
            {
                if (checkBox17ConfiWMtext.CheckState == CheckState.Indeterminate || checkBox17ConfiWMtext.CheckState == CheckState.Unchecked)
                {
                    pnlDetectSensitivity14.Enabled = false;
                    return;
                }
            }
            // The panel is enabled only when the box reads Checked and confiDocDetectOnOff is not
            // exactly "Off". The comparison is ordinal and case-sensitive. Trace: Checked with
            // "On" enables the panel, and Checked with "Off" disables it. Checked with null or
            // "off" enables it, because neither equals "Off".
            if (checkBox17ConfiWMtext.Checked == true && confiDocDetectOnOff != "Off")
            {
                pnlDetectSensitivity14.Enabled = true;
            }
            else
            {
                pnlDetectSensitivity14.Enabled = false;
            }
        }
    }
}
