/*
 * Provides the settings section for confidential document detection inside a sections dialog: it
 * binds panels to numbered device properties, renders loaded values into checkboxes, a password
 * box and language combo boxes, and reads the controls back into property values on save.
 * InitSectionEntity runs first: it tags the panels, registers two checkers that each require at
 * least one ticked checkbox, and loads a support property to choose between the supported and the
 * not-supported section entity. RenderPropertyValue captures the owner dialog's change flag once
 * per load cycle, and FinishLoading writes it back and re-arms that capture, so rendering does not
 * count as a user change. Header/footer languages are shown as localized "English+language"
 * entries, and GetHFLanguage maps such an entry back to the raw language name.
 */
namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using log4net;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
    using Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;
    using Fenvevo.Device.Services.DeviceSettings;

    public partial class Confidentialdocumentdetection : PropSectionControl
    {
        /// <summary>
        /// Returned and replaced through the SectionId property override.
        /// </summary>
        private string sectionId = "Confidentialdocumentdetection";
        /// <summary>
        /// Builds the section entity in InitSectionEntity, either the full one or the not-supported
        /// one.
        /// </summary>
        private ConfidentialDocDetectSectEntBuilder sectionEntityBuilder = new ConfidentialDocDetectSectEntBuilder();
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private string confiDocDetectOnOff = "";
        bool IsMultiSetCreateNew;
        /// <summary>
        /// Filled by LoadSingleProperty in InitSectionEntity; a null Values after loading selects
        /// the not-supported section entity.
        /// </summary>
        private ListPropertyEntity ConfidentialDetectionSupport = new ListPropertyEntity(-1);
        /// <summary>
        /// False means the next RenderPropertyValue call must copy the owner dialog's change flag
        /// into hasPendingChanges; FinishLoading sets it back to false after each load.
        /// </summary>
        private bool initialChangeFetched = false;
        /// <summary>
        /// Snapshot of the owner dialog's IsAnyProprtyChanged taken before this section renders,
        /// written back to the dialog at the end of FinishLoading.
        /// </summary>
        private bool hasPendingChanges = false;

        private const string TR = "Top right";
        private const string TC = "Top middle";
        private const string TL = "Top left";
        private const string BR = "Bottom right";
        private const string BC = "Bottom middle";
        private const string BL = "Bottom left";
        /// <summary>
        /// ENG is the base of every header/footer combo entry: other languages are listed as
        /// localized ENG, a '+', then the localized language, and ENG itself stands alone.
        /// </summary>
        private const string ENG = "English";
        private const string JPN = "Japanese";
        private const string GER = "German";
        private const string FRE = "French";
        private const string ITA = "Italian";
        private const string SPA = "Spanish";
        private const string DUT = "Dutch";
        private const string RUS = "Russian";
        private const string DAN = "Danish";
        private const string SWE = "Swedish";
        private const string FIN = "Finnish";
        private const string POR_P = "Portuguese(Portugal)";
        private const string POR_B = "Portuguese(Brazil)";
        private const string NOR = "Norwegian";
        private const string POL = "Polish";
        private const string CZE = "Czech";
        private const string TUR = "Turkish";
        private const string HEB = "Hebrew";
        private const string GRE = "Greek";
        private const string ARA = "Arabic";
        private const string HUN = "Hungarian";
        private const string RUM = "Romanian";
        private const string LIT = "Lithuanian";
        private const string CAT = "Catalan";
        private const string VIE = "Vietnamese";
        private const string THA = "Thai";
        private const string ZH_CN = "Simplified Chinese";
        private const string ZH_TW = "Traditional Chinese";
        private const string KOR = "Korean";
        private const string HRV = "Croatian";
        private const string SLV = "Slovene";
        private const string SLO = "Slovak";
        private const string BUL = "Bulgarian";
        private const string LAV = "Latvian";
        private const string EST = "Estonian";
        private const string WEL = "Welsh";

        /// <summary>
        /// Removed from the section's value checkers and detached from the password box each time
        /// property 60527 is rendered.
        /// </summary>
        private readonly ConfidentialDocDetectPasswordChecker ConfPWChecker = new ConfidentialDocDetectPasswordChecker(0, default(CharPatterns));

        public Confidentialdocumentdetection()
        {
            // Runs first because the next two statements attach handlers to controls that it sets
            // up.
            InitializeComponent();
            InitializeDetSensitivityComboBoxEvents();
            // Expanding the collapsible section panel calls cpnlSection_OnPanelExpanding.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
        }

        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        /// <summary>
        /// The collapsible panel is the section's outer panel; FlowPanel below is the inner layout
        /// panel that holds the property rows.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        /// <summary>
        /// Assigns the property ids to the panels, registers the checkers and builds the section entity.
        /// </summary>
        /// <returns>The section entity of this section.</returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each Tag holds the property id of the panel's row; the same ids are switched on in
            // RenderPropertyValue and GetPropertyValue, e.g. 60528 is rendered into and read from
            // pnlConfiWMtext.
            this.pnlConfidentialDocument.Tag = 60526;
            this.pnlConfidentialDocPassword.Tag = 60527;
            this.pnlConfidentialLanguageToDetect.Tag = 60550;
            this.pnlConfiWMtext.Tag = 60528;
            this.pnlDetectSensitivity1.Tag = 60529;
            this.pnlDetectSensitivity2.Tag = 60530;
            this.pnlDetectSensitivity3.Tag = 60531;
            this.pnlDetectSensitivity4.Tag = 60532;
            this.pnlDetectSensitivity5.Tag = 60533;
            this.pnlDetectSensitivity6.Tag = 60537;
            this.pnlDetectSensitivity7.Tag = 60538;
            this.pnlDetectSensitivity8.Tag = 60539;
            this.pnlDetectSensitivity9.Tag = 60540;
            this.pnlDetectSensitivity10.Tag = 60541;
            this.pnlDetectSensitivity11.Tag = 60542;
            this.pnlDetectSensitivity12.Tag = 60543;
            this.pnlDetectSensitivity13.Tag = 60544;
            this.pnlDetectSensitivity14.Tag = 60545;
            this.pnlDetectSensitivity15.Tag = 60546;
            this.pnlDetectSensitivity16.Tag = 60547;
            this.pnlDetectSensitivity17.Tag = 60548;
            this.pnlDetectSensitivity18.Tag = 60549;
            this.pnlConfidentialHFLanguageToDetect.Tag = 60552;
            this.pnlConfiHFtext.Tag = 60551;

            // Covers 18 header/footer and character keyword checkboxes (HF1 to HF5, HF9 to HF16,
            // Char1 to Char5); the checker gets the label, the localized "select one or more
            // keywords" message and pnlConfiHFtext as its panel.
            AtLeastOneCheckBoxIsCheckedChecker keywordChecker = new AtLeastOneCheckBoxIsCheckedChecker(
                new List<CheckBox>(new CheckBox[]
                {
                    this.checkBoxConfidentialHF1, this.checkBoxConfidentialHF2, this.checkBoxConfidentialHF3,
                    this.checkBoxConfidentialHF4, this.checkBoxConfidentialHF5, this.checkBoxConfidentialHF9,
                    this.checkBoxConfidentialHF10, this.checkBoxConfidentialHF11, this.checkBoxConfidentialHF12,
                    this.checkBoxConfidentialHF13, this.checkBoxConfidentialHF14, this.checkBoxConfidentialHF15,
                    this.checkBoxConfidentialHF16, this.checkBoxConfidentialChar1, this.checkBoxConfidentialChar2,
                    this.checkBoxConfidentialChar3, this.checkBoxConfidentialChar4, this.checkBoxConfidentialChar5
                }),
                this.lblConfidentialHFCharDetect,
                LocalizeManager.GetLocalized("messageSelectOneOrMoreKeywords"),
                this.pnlConfiHFtext);
            // Registered with the section so the rule is checked together with the other value
            // checkers.
            this.AddValueChecker(keywordChecker);

            // Tagged between the two checker registrations; the position checker below refers to
            // this panel.
            this.pnlConfidentialHFDetectPosition.Tag = 60553;

            // Same rule for the six header/footer position checkboxes: at least one of top or
            // bottom left, middle or right must be ticked.
            AtLeastOneCheckBoxIsCheckedChecker positionChecker = new AtLeastOneCheckBoxIsCheckedChecker(
                new List<CheckBox>(new CheckBox[]
                {
                    this.checkBoxConfidentialHFTopRight, this.checkBoxConfidentialHFTopLeft, this.checkBoxConfidentialHFTopCenter,
                    this.checkBoxConfidentialHFBottomRight, this.checkBoxConfidentialHFBottomLeft, this.checkBoxConfidentialHFBottomCenter
                }),
                this.lblConfidentialHFDetectPosition,
                LocalizeManager.GetLocalized("messageSelectOneOrMorePositions"),
                this.pnlConfidentialHFDetectPosition);
            this.AddValueChecker(positionChecker);

            // The five registered-character rows are tagged last; no case for 60554 to 60558
            // exists in the switches below, so they are rendered and read by the base class.
            this.pnlConfidentialRegChar1.Tag = 60554;
            this.pnlConfidentialRegChar2.Tag = 60555;
            this.pnlConfidentialRegChar3.Tag = 60556;
            this.pnlConfidentialRegChar4.Tag = 60557;
            this.pnlConfidentialRegChar5.Tag = 60558;

            // The support property is a list property whose values are fetched under this id,
            // separate from the section's own properties.
            this.ConfidentialDetectionSupport.ValuesPropertyId = 2157678;
            // Loads synchronously, so Values is already set or still null when the check below
            // runs.
            this.GetFlowController().LoadSingleProperty(this.ConfidentialDetectionSupport);
            // Null Values after loading means the device reported no list for the support id, and
            // the section is built in its not-supported form.
            if (this.ConfidentialDetectionSupport.Values == null)
            {
                return this.sectionEntityBuilder.InitSectionEntityNotSupported(this.MultiSetStyle);
            }
            // Both builder calls receive the current MultiSetStyle, so the entity matches the
            // dialog's multi-set mode.
            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        #region Eventhandling

        /// <summary>
        /// This section uses the standard extra panel for multi-set mode and adds nothing of its
        /// own.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Fill versboard with data render events for all single controls.
        /// When this method terminates, our section is already drawn and displayed.
        /// </summary>
        public override void FinishLoading()
        {
            // FinishLoading hides every property's rendered and changed flags while FinishUpdate
            // redraws the section, then restores them by index.
            SectionEntity sectionEntity = GetSectionEntity();

            // Parallel to sectionEntity.Properties: entry i holds property i's flags, so the
            // restore loop relies on the list keeping its order and count during FinishUpdate.
            List<bool> tmpRendered = new List<bool>();
            List<bool> tmpChanged = new List<bool>();

            foreach (PropertyEntity entity in sectionEntity.Properties)
            {
                tmpRendered.Add(entity.IsPropertyRendered);
                tmpChanged.Add(entity.IsChanged);
                // Cleared only for the duration of FinishUpdate; the loop after it puts the saved
                // values back.
                entity.IsPropertyRendered = false;
                entity.IsChanged = false;
            }

            // Control.Invoke marshals the call to the UI thread and blocks until it returns, so
            // the flags are restored only after rendering has finished.
            if (this.InvokeRequired)
            {
                DUpdateResolution update = new DUpdateResolution(this.FinishUpdate);
                this.Invoke(update);
            }
            else
            {
                FinishUpdate();
            }

            // Example: three properties saved as rendered (true, false, true) and changed (false,
            // true, false) get exactly those values back, whatever FinishUpdate set.
            for (int i = 0; i < tmpRendered.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = tmpRendered[i];
                sectionEntity.Properties[i].IsChanged = tmpChanged[i];
            }
            // Pass on to base class (loading indicator and that kind of stuff).
            base.FinishLoading();

            // set hasPendingChanges to the dialog
            ((SectionsDialog)Owner).IsAnyProprtyChanged = this.hasPendingChanges;
            // Re-arms the capture so the next load cycle reads the owner's change flag again on
            // its first render.
            this.initialChangeFetched = false;
        }

        /// <summary>
        /// Called directly or through Invoke from FinishLoading; it delegates all drawing to
        /// RenderConfiDetect.
        /// </summary>
        private void FinishUpdate()
        {
            this.RenderConfiDetect();
        }

        /// <summary>
        /// Renders the property value into its associated control.
        /// </summary>
        /// <param name="property">The property to render into a control.</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // The first render of a load cycle saves the dialog's change flag; FinishLoading later
            // writes this saved value back, so changes flagged while rendering do not mark the
            // dialog as changed.
            if (!initialChangeFetched)
            {
                this.hasPendingChanges = ((SectionsDialog)Owner).IsAnyProprtyChanged;
                this.initialChangeFetched = true;
            }

            SectionEntity sectionEntity = GetSectionEntity();

            // Filled nowhere in this method, so the restore loop below has no entries to walk
            // through.
            List<bool> tmpRendered = new List<bool>();

            switch (property.PropertyID)
            {
                // The stored password is put into the password box, and ConfPWChecker is then
                // detached from the box and removed from the section's checkers.
                case 60527:// confidentialitätsdokument eingestellt tmp-passw
                    this.pwtbConfidentialDocPassword.Text = property.Value as string;
                    this.ConfPWChecker.UnregisterTextBox(this.pwtbConfidentialDocPassword);
                    this.RemoveValueChecker(this.ConfPWChecker);
                    property.IsChanged = false;
                    break;
                case 60528:
                    // The value is rendered as ticks in the panel's checkboxes, then the row's
                    // enabled state is set from the property.
                    RenderCheckboxes(property, pnlConfiWMtext);
                    SetPropertyEnabled(property);
                    break;
                case 60551:// confidentialitätsdokument eingestellt bereich
                    RenderCheckboxes(property, pnlConfiHFtext);
                    SetPropertyEnabled(property);
                    break;
                case 60553:// confidentialitätsdokument eingestellt position
                    // Looked up before rendering; its presence with a non-null value decides how
                    // the position row is enabled.
                    PropertyEntity propHeaderInfo = this.GetPropertyById(60695);
                    this.RenderCheckboxes(property, this.pnlConfidentialHFDetectPosition);
                    if(propHeaderInfo != null && (propHeaderInfo.Value != null))
                    {
                        // Any non-null value of property 60695 forces the position row on,
                        // whatever the position property itself says.
                        SetPropertyEnabled(property.PropertyID, true);
                    }
                    else
                    {
                        // Without property 60695 or its value, the position property decides its
                        // own enabled state.
                        SetPropertyEnabled(property);
                    }
                    break;
                default:
                    // Every id not listed here, such as the sensitivity rows and the
                    // registered-character rows, is rendered by the base class.
                    base.RenderPropertyValue(property);
                    break;
            }

            // Clears the change flag for every id, including those the base class rendered, so
            // loading a value never counts as a user edit.
            property.IsChanged = false;

            // restore rendered attribution
            for (int i = 0; i < tmpRendered.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = tmpRendered[i];
            }

            // Marks the property as drawn once its value is in the control.
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Get the value of a controls property. Called when Sections ar vorbei - save stuff
        /// </summary>
        /// <param name="property">PropertyEntity the value shold be read for</param>
        /// <returns>The value from the control.</returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Reverses RenderPropertyValue for the special ids; all other ids fall through to the
            // base class at the end.
            switch (property.PropertyID)
            {
                case 60527:// confidentialitätsdokument temp passwort (gemerkt bei verlassen der sektion)
                    // A disabled password row saves null instead of whatever text the box still
                    // holds.
                    if (this.pnlConfidentialDocPassword.Enabled)
                    {
                        // Leading and trailing spaces are trimmed, so " abc " is saved as "abc".
                        return this.pwtbConfidentialDocPassword.Text.ToString().Trim();
                    }
                    else
                    {
                        return null;
                    }
                case 60528: //  Registered Character Setting Values
                    // Keyword checkboxes in pnlConfiWMtext are turned back into the property value
                    // by the shared keyword helper.
                    return this.GetSaveKeywordValue(property, this.pnlConfiWMtext);
                case 60552: //  Header/footer characters to detect
                    // If the combo box has no selection, SelectedValue is null and ToString
                    // throws; the catch turns that, and any error in GetHFLanguage, into a null
                    // value.
                    try
                    {
                        // The combo shows localized "English+language" text, and GetHFLanguage
                        // turns it back into the raw language name the property holds.
                        return GetHFLanguage(this.cmbConfidentialHFLanguageToDetect.SelectedValue.ToString());
                    }
                    catch
                    {
                        return null;
                    }
                case 60551: //  Header/footer Keywords
                    return this.GetSaveKeywordValue(property, this.pnlConfiHFtext);
                case 60553: //  Header/footer Position Info
                    // The position checkboxes are read back in the same panel used by the position
                    // checker.
                    return this.GetSavePositionValue(property, this.pnlConfidentialHFDetectPosition);
            }
            // Also reached for 60526, the sensitivity ids and the registered-character ids, none
            // of which this switch handles.
            return base.GetPropertyValue(property);
        }

        #region languages for "Confidential-InfoComboboxes"

        /// <summary>
        /// LanguageList fills the detection language combo with the operation panel languages that
        /// property 60550 also lists, keeping their panel order.
        /// </summary>
        private void LanguageList()// confi
        {
            // Fallback selection: the operation panel language, used when the current selection is
            // not in the new list.
            string AIReaddoc_InfoLang = this.GetSectionEntity().GetProperty(UIProperty.SYS_OPERATION_PANEL_LANG).Value as string;

            // Read before the combo is refilled, so the user's current choice can be kept.
            string SelectedInfoLang = (this.cmbConfidentialLanguageToDetect.SelectedValue as string);

            // A missing property leaves mcqAgentLanguages empty, which makes the filtered list
            // empty too.
            ListPropertyEntity prop = this.GetPropertyById(60550) as ListPropertyEntity; //MCQAgent_MCQDetectLang
            List<string> mcqAgentLanguages = new List<string>();
            if (prop != null)
            {
                mcqAgentLanguages = new List<string>(prop.Values);
            }

            // If this list is null, the combo box is not refilled at all.
            IEnumerable langsWSList = this.GetPropertyById(UIProperty.SYS_OPERATION_PANEL_LANG_VALUES).Value as IEnumerable;//OS_InstLang

            List<string> languagesList = new List<string>();
            if (langsWSList != null)
            {
                // Example: panel languages (English, German, French) and property languages
                // (German, English) give (English, German), in panel order.
                foreach (string lang in langsWSList)
                {
                    if (mcqAgentLanguages.Contains(lang))
                    {
                        languagesList.Add(lang);
                    }
                }

                // The current choice stays selected only if it survives the filtering; otherwise
                // the operation panel language is proposed.
                if (languagesList.Contains(SelectedInfoLang))
                {
                    LocalizeManager.Instance.setComboBoxValues(cmbConfidentialLanguageToDetect, languagesList, SelectedInfoLang);
                }
                else
                {
                    LocalizeManager.Instance.setComboBoxValues(cmbConfidentialLanguageToDetect, languagesList, AIReaddoc_InfoLang);
                }
            }
        }

        /// <summary>
        /// HFLanguageList builds the header/footer combo entries and selects the entry matching
        /// SelectedValue, localized and prefixed with English where needed.
        /// </summary>
        private void HFLanguageList(object SelectedValue)// confi hf
        {
            logger.Debug("Render Header/Footer Languages");
            // Stays null when no SelectedValue is passed, so setComboBoxValues gets no entry to
            // preselect.
            string selected = null;
            List<string> listPropValues = new List<string>();
            // The raw language names property 60552 offers for header/footer detection;
            // GetHFLanguage reads the same list to reverse the mapping.
            List<string> headerFooterLanguages = new List<string>((this.GetPropertyById(60552) as ListPropertyEntity).Values);
            List<string> languagesList = new List<string>();
            // When the operation panel languages are known, only header/footer languages also
            // installed there are offered, in panel order.
            IEnumerable langsWSList = this.GetPropertyById(UIProperty.SYS_OPERATION_PANEL_LANG_VALUES).Value as IEnumerable;//OS_InstLang
            if (headerFooterLanguages != null)
            {
                if (langsWSList != null)
                {
                    foreach (string lang in langsWSList)
                    {
                        if (headerFooterLanguages.Contains(lang))
                        {
                            languagesList.Add(lang);
                        }
                    }
                    // If GetLocalized gives "E" for English and "D" for German, the list (English,
                    // German) becomes the entries "E" and "E+D".
                    foreach (string language in languagesList)
                    {
                        if (language != ENG)
                        {
                            // The '+' is the separator that GetHFLanguage later splits on to find
                            // the second language.
                            listPropValues.Add(string.Format("{0}{1}{2}", LocalizeManager.GetLocalized(ENG), '+', LocalizeManager.GetLocalized(language)));
                        }
                        else
                        {
                            listPropValues.Add(LocalizeManager.GetLocalized(language));
                        }
                    }
                }
                else
                {
                    // Without panel languages, every header/footer language from property 60552 is
                    // offered, built the same way.
                    foreach (string language in headerFooterLanguages)
                    {
                        if (language != ENG)
                        {
                            listPropValues.Add(string.Format("{0}{1}{2}", LocalizeManager.GetLocalized(ENG), '+', LocalizeManager.GetLocalized(language)));
                        }
                        else
                        {
                            listPropValues.Add(LocalizeManager.GetLocalized(language));
                        }
                    }
                }
            }
            // The stored selection may be a raw name, plain English or an already combined entry;
            // each is turned into the combo's display form.
            if (SelectedValue != null)
            {
                string selectedLang = LocalizeManager.GetLocalized(SelectedValue.ToString());

                // Localized English and combined entries such as "E+D" are used unchanged, so a
                // combined entry is never prefixed twice.
                if (selectedLang == LocalizeManager.GetLocalized(ENG) || selectedLang.Contains('+'))
                {
                    selected = selectedLang;
                }
                else
                {
                    // A single non-English language such as "D" becomes "E+D", matching the
                    // entries built above.
                    selected = string.Format("{0}{1}{2}", LocalizeManager.GetLocalized(ENG), '+', selectedLang);
                }
            }
            else
            {
                selected = null;
            }


            // Passes the built entries and the selection to the localization manager, which fills
            // the combo box.
            LocalizeManager.Instance.setComboBoxValues(cmbConfidentialHFLanguageToDetect, listPropValues, selected);
        }
        /// <summary>
        /// Gets the Header Footer Language in English only
        /// </summary>
        /// <param name="selectedHFLang">The selected header/footer language entry.</param>
        /// <returns>The LocaleCode eg ENG</returns>
        private string GetHFLanguage(string selectedHFLang)
        {
            // Receives the combo text; reverses HFLanguageList by building a map from display
            // strings back to raw language names.
            string selected;
            string selectedLang = null;
            // Same source list HFLanguageList builds its entries from, so every entry can be
            // mapped back.
            List<string> headerFooterLanguages = new List<string>((this.GetPropertyById(60552) as ListPropertyEntity).Values);
            Dictionary<string, string> LanguageLocalizedStringDict = new Dictionary<string, string>();

            if (headerFooterLanguages != null)
            {
                foreach (string language in headerFooterLanguages)
                {
                    // A raw name equal to the input maps to itself; all other names are keyed by
                    // their localized form.
                    if (selectedHFLang == language)
                    {
                        LanguageLocalizedStringDict.Add(selectedHFLang, language);
                    }
                    else
                    {
                        // Example: German with GetLocalized giving "D" adds the pair "D" to
                        // "German".
                        string localizedString = LocalizeManager.GetLocalized(language);
                        LanguageLocalizedStringDict.Add(localizedString, language);
                    }
                }
            }
            // For combined entries only the part after the '+' is looked up: "E+D" gives "D";
            // plain English such as "E" is looked up whole.
            if (selectedHFLang.Contains('+'))
            {
                // Index 1 is the text after the first '+' and before any second one.
                selected = selectedHFLang.Split('+')[1];
            }
            else
            {
                selected = selectedHFLang;
            }
            // A string matching no key leaves the result null, and GetPropertyValue then saves
            // null.
            if (LanguageLocalizedStringDict.ContainsKey(selected))
            {
                selectedLang = LanguageLocalizedStringDict[selected];
            }
            // Example: "E+D" splits to "D", the map gives "German", and "German" is the value
            // saved for property 60552.
            return selectedLang;
        }
        #endregion
        #endregion

        /// <summary>
        /// Designer container for components that need disposal along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Returned by SectionPanel; its PanelExpanding event is handled by
        /// cpnlSection_OnPanelExpanding, wired in the constructor.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlConfidentialDocument;
        private System.Windows.Forms.Label lblConfidentialDocument;
        private System.Windows.Forms.Panel pnlConfidentialDocPassword;
        private System.Windows.Forms.Label lblConfidentialDocPassword;
        private System.Windows.Forms.Panel pnlConfidentialLanguageToDetect;
        /// <summary>
        /// Filled by LanguageList with the operation panel languages that property 60550 also
        /// allows.
        /// </summary>
        private ComboBoxExt cmbConfidentialLanguageToDetect;
        private System.Windows.Forms.Label lblConfidentialLanguageToDetect;
        private ComboBoxExt cmbConfidentialDocument;
        /// <summary>
        /// Holds property 60527's value: written on render, read back trimmed on save only while
        /// its panel is enabled.
        /// </summary>
        private PasswordTextBox pwtbConfidentialDocPassword;
        private System.Windows.Forms.Panel pnlConfidentialDetectSensitivity;
        private System.Windows.Forms.Label lblConfidentialDetectSensitivity;
        private System.Windows.Forms.Panel pnlConfidentialRegisteredCharSettings;
        private System.Windows.Forms.Label lblConfidentialRegisteredChar;
        private System.Windows.Forms.Panel pnlConfidentialAISettings;
        private System.Windows.Forms.Label lblConfidentialAISettings;
        private System.Windows.Forms.Panel pnlDetectSensitivity1;
        private System.Windows.Forms.Label lblDetectSensitivity1_ENG;
        private System.Windows.Forms.Panel pnlDetectSensitivity2;
        private System.Windows.Forms.Label lblDetectSensitivity2_ENG;
        private System.Windows.Forms.Panel pnlDetectSensitivity3;
        private System.Windows.Forms.Label lblDetectSensitivity3_ENG;
        private System.Windows.Forms.Panel pnlDetectSensitivity4;
        private System.Windows.Forms.Label lblDetectSensitivity4_ENG;
        private System.Windows.Forms.Panel pnlDetectSensitivity5;
        private System.Windows.Forms.Label lblDetectSensitivity5_ENG;
        private System.Windows.Forms.Panel pnlDetectSensitivity6;
        private System.Windows.Forms.Label lblDetectSensitivity6_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity7;
        private System.Windows.Forms.Label lblDetectSensitivity7_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity8;
        private System.Windows.Forms.Label lblDetectSensitivity8_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity9;
        private System.Windows.Forms.Label lblDetectSensitivity9_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity10;
        private System.Windows.Forms.Label lblDetectSensitivity10_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity11;
        private System.Windows.Forms.Label lblDetectSensitivity11_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity12;
        private System.Windows.Forms.Label lblDetectSensitivity12_JPN;
        private System.Windows.Forms.Panel pnlDetectSensitivity13;
        private System.Windows.Forms.Label lblDetectSensitivity13_JPN;
        private System.Windows.Forms.Panel pnlConfidentialHFSettings;
        private System.Windows.Forms.Label lblConfidentialHFSettings;
        private System.Windows.Forms.Panel pnlConfiHFtext;
        private System.Windows.Forms.CheckBox checkBoxConfidentialChar5;
        private System.Windows.Forms.CheckBox checkBoxConfidentialChar4;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF16;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF15;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF14;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF13;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF12;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF11;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF10;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF9;
        private System.Windows.Forms.CheckBox checkBoxConfidentialChar3;
        private System.Windows.Forms.CheckBox checkBoxConfidentialChar2;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF5;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF4;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF3;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF2;
        private System.Windows.Forms.CheckBox checkBoxConfidentialChar1;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHF1;
        private System.Windows.Forms.Label lblConfidentialHFCharDetect;
        private System.Windows.Forms.Panel pnlConfidentialHFLanguageToDetect;
        private ComboBoxExt cmbConfidentialHFLanguageToDetect;
        private System.Windows.Forms.Label lblConfidentialHFLanguageToDetect;
        private System.Windows.Forms.Panel pnlConfidentialHFDetectPosition;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFBottomLeft;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFBottomCenter;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFBottomRight;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFTopLeft;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFTopCenter;
        private System.Windows.Forms.CheckBox checkBoxConfidentialHFTopRight;
        private System.Windows.Forms.Label lblConfidentialHFDetectPosition;
        private System.Windows.Forms.Panel pnlConfidentialRegChar1;
        private System.Windows.Forms.TextBox textBoxConfidentialRegChar1;
        private System.Windows.Forms.Label lblConfidentialRegChar1;
        private System.Windows.Forms.Panel pnlConfidentialRegChar2;
        private System.Windows.Forms.TextBox textBoxConfidentialRegChar2;
        private System.Windows.Forms.Label lblConfidentialRegChar2;
        private System.Windows.Forms.Panel pnlConfidentialRegChar3;
        private System.Windows.Forms.TextBox textBoxConfidentialRegChar3;
        private System.Windows.Forms.Label lblConfidentialRegChar3;
        private System.Windows.Forms.Panel pnlConfidentialRegChar4;
        private System.Windows.Forms.TextBox textBoxConfidentialRegChar4;
        private System.Windows.Forms.Label lblConfidentialRegChar4;
        private System.Windows.Forms.Panel pnlConfidentialRegChar5;
        private System.Windows.Forms.TextBox textBoxConfidentialRegChar5;
        private System.Windows.Forms.Label lblConfidentialRegChar5;

        /// <summary>
        /// Their rows are tagged 60529 to 60533 and 60537 to 60549 in InitSectionEntity and are
        /// rendered and saved by the base class, since neither switch here handles those ids.
        /// </summary>
        private ComboBoxExt cmbDetSensitivity1_ENG;
        private ComboBoxExt cmbDetSensitivity2_ENG;
        private ComboBoxExt cmbDetSensitivity3_ENG;
        private ComboBoxExt cmbDetSensitivity4_ENG;
        private ComboBoxExt cmbDetSensitivity5_ENG;
        private ComboBoxExt cmbDetSensitivity6_JPN;
        private ComboBoxExt cmbDetSensitivity7_JPN;
        private ComboBoxExt cmbDetSensitivity8_JPN;
        private ComboBoxExt cmbDetSensitivity9_JPN;
        private ComboBoxExt cmbDetSensitivity10_JPN;
        private ComboBoxExt cmbDetSensitivity11_JPN;
        private ComboBoxExt cmbDetSensitivity12_JPN;
        private ComboBoxExt cmbDetSensitivity13_JPN;
        private Label lblkeyword1;
        private Label lblkeyword2;
        private Label lblkeyword3;
        private Label lblkeyword4;
        private Label lblkeyword5;
        private Panel pnlConfiWMtext;
        private CheckBox checkBox16ConfiWMtext;
        private CheckBox checkBox15ConfiWMtext;
        private CheckBox checkBox14ConfiWMtext;
        private CheckBox checkBox13ConfiWMtext;
        private CheckBox checkBox12ConfiWMtext;
        private CheckBox checkBox11ConfiWMtext;
        private CheckBox checkBox10ConfiWMtext;
        private CheckBox checkBox9ConfiWMtext;
        private CheckBox checkBox5ConfiWMtext;
        private CheckBox checkBox4ConfiWMtext;
        private CheckBox checkBox3ConfiWMtext;
        private CheckBox checkBox2ConfiWMtext;
        private CheckBox checkBox1ConfiWMtext;
        private System.Windows.Forms.Label lblConfiWMtext;
        private Label lblkeyword6;
        private Label lblkeyword7;
        private Label lblkeyword8;
        private Label lblkeyword9;
        private Label lblkeyword10;
        private Label lblkeyword11;
        private Label lblkeyword12;
        private Label lblkeyword13;
        private CheckBox checkBox21ConfiWMtext;
        private CheckBox checkBox20ConfiWMtext;
        private CheckBox checkBox19ConfiWMtext;
        private CheckBox checkBox18ConfiWMtext;
        private CheckBox checkBox17ConfiWMtext;
        private Panel pnlDetectSensitivity14;
        private Label lblkeyword14;
        /// <summary>
        /// The five IMAGE sensitivity rows (14 to 18) sit in panels tagged 60545 to 60549, the same
        /// way as the language rows.
        /// </summary>
        private ComboBoxExt cmbDetSensitivity14_IMAGE;
        private Label lblDetectSensitivity14_IMAGE;
        private Panel pnlDetectSensitivity15;
        private Label lblkeyword15;
        private ComboBoxExt cmbDetSensitivity15_IMAGE;
        private Label lblDetectSensitivity15_IMAGE;
        private Panel pnlDetectSensitivity16;
        private Label lblkeyword16;
        private ComboBoxExt cmbDetSensitivity16_IMAGE;
        private Label lblDetectSensitivity16_IMAGE;
        private Panel pnlDetectSensitivity17;
        private Label lblkeyword17;
        private ComboBoxExt cmbDetSensitivity17_IMAGE;
        private Label lblDetectSensitivity17_IMAGE;
        private Panel pnlDetectSensitivity18;
        private Label lblkeyword18;
        private ComboBoxExt cmbDetSensitivity18_IMAGE;
        private Label lblDetectSensitivity18_IMAGE;
    }
}
