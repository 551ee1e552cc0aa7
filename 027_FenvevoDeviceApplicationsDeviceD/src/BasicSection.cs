/*
 * Drives a collapsible section of scan default settings and keeps its dependent combo boxes and
 * On/Off radio pairs consistent with each other and with what the device reports.
 * RenderPropertyValue lets the base class fill each control, then stores item positions, the
 * unfiltered resolution lists, fax presence and memory size in instance fields. After loading, and
 * whenever one of ten tracked combo boxes changes, UpdateFileformat detaches those handlers and
 * runs UpdateResolution to refilter quality, original image, format, PDF/A, exposure and
 * resolution. It then reattaches the handlers and sets the OCR controls' enabled state.
 * UpdateResolution reads the deviceGeneration field directly, so GetDeviceGeneration must have run
 * first, and a counter stops nested calls from doing any work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class BasicSection : PropSectionControl
    {
        /// <summary>
        /// Keys looked up in the ALL_FIRMWARES dictionary: a non-empty entry under colorTableFirst
        /// keeps "Custom 1" in the copy original-image list, and one under colorTableSecond keeps
        /// "Custom 2".
        /// </summary>
        private const int colorTableFirst = 33;
        private const int colorTableSecond = 34;

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Returned by SectionId; callers may replace this default through the setter.
        /// </summary>
        private string sectionId = "Scan basic";
        /// <summary>
        /// Compared with the string form of the KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF value; only
        /// an exact match counts as OCR being on, both when OCR properties render and in
        /// UpdateFileformat.
        /// </summary>
        private string on = "INSTALLED";
        /// <summary>
        /// Originals that SetDisplayedOcrLanguages treats specially: the english entry shows the
        /// localized English name alone, the empty entry passes through unchanged, and every other
        /// language is shown with localized English in front.
        /// </summary>
        private string english = "English";
        private string empty = "Empty";
        /// <summary>
        /// Starts true and is cleared only when a FAX_FIRMWARE property renders with a null value,
        /// so a fax resolution rendered before that property still sees the fax as present.
        /// </summary>
        private bool isFaxInstalled = true;
        private BasicSectionSectEntBuilder sectionEntityBuilder = new BasicSectionSectEntBuilder();
        /// <summary>
        /// Read from section condition 5010 when it holds an int and used as the memory size for
        /// resolution filtering; multi-set mode overwrites it with 0 on each UpdateResolution pass.
        /// </summary>
        private int? totalMemory;
        /// <summary>
        /// Filled lazily by SetMaxMemoryValue from the device generation; while it stays null, the
        /// memory-based resolution filtering in UpdateResolution is skipped.
        /// </summary>
        private int? maxMemory;
        /// <summary>
        /// Lets GetDeviceGeneration ask the flow controller only once per instance, even when the
        /// answer is the enum's default value.
        /// </summary>
        private bool deviceGenerationRequested;
        private Fenvevo.Device.Services.DeviceSettings.DeviceGeneration deviceGeneration;
        /// <summary>
        /// Unfiltered resolution choices captured when SCN_RESOLUTION renders. UpdateResolution
        /// picks positions out of this list each time it refilters, so a narrower filter can later
        /// be widened again without losing entries. The fax list below does the same for
        /// SCN_FAXRESOLUTION but holds the combo box's bound items rather than the property's
        /// strings.
        /// </summary>
        private readonly List<object> sourceResolutionList = new List<object>();
        private readonly List<object> sourceFaxResolutionList = new List<object>();

        /// <summary>
        /// Positions of named entries in the bound lists, found by FindIndexEx when a property
        /// renders and refreshed in UpdateResolution and the bleed-through handlers. A value of -1
        /// means the entry is absent or has not been looked up yet. The positions go stale if a
        /// list is rebound and not looked up again.
        /// </summary>
        private int MonochromeIndex = -1;
        private int GrayscaleIndex = -1;
        private int FullColorIndex = -1;
        private int CCMonochromeIndex = -1;
        private int CCGrayscaleIndex = -1;
        private int CCFullColorIndex = -1;
        private int HcpdfIndex = -1;
        /// <summary>
        /// Filter type last applied to the scan and fax resolution lists, with 0 meaning
        /// unfiltered. UpdateResolution rebuilds a list only when the newly computed type differs
        /// from this value, except in multi-set mode, where the scan list is rebuilt on every pass.
        /// </summary>
        private int resolutionValuesType = 0;
        private int faxResolutionValuesType = 0;
        private int CSMonochromeIndex = -1;
        private int CSGrayscaleIndex = -1;
        private int CSFullColorIndex = -1;
        private int CSAutoColorCM = -1;
        private int CSAutoColorCG = -1;
        private int OQTextIndex = -1;
        private int OQPhotoIndex = -1;
        private int OQAddPhotoIndex = -1;
        private int OQTextAndPhotoIndex = -1;
        private int OQPrintedPhotoIndex = -1;
        private int OQMapIndex = -1;
        private int OQOCRIndex = -1;
        private int OQPrintedDocumentIndex = -1;
        private int OISSTextIndex = -1;
        private int OISSPhotoIndex = -1;
        private int OISSTextAndPhotoIndex = -1;
        private int OISSOCRIndex = -1;
        /// <summary>
        /// OICPhotoIndex, OICTextAndPhotoIndex and OICOCRIndex are filled by
        /// rdbBleedSendStoreOn_CheckedChanged from the send/store original-image combo.
        /// UpdateResolution keeps its own OISS positions for that same combo.
        /// </summary>
        private int OICTextIndex = -1;
        private int OICPhotoIndex = -1;
        private int OICTextAndPhotoIndex = -1;
        private int OICOCRIndex = -1;
        /// <summary>
        /// Positions in the copy original-image list. The Photo and Graphic/Map entries among them
        /// are the ones that force copy bleed-through prevention off, and Custom 1 and Custom 2 are
        /// present only when the color-table and generation checks allow them.
        /// </summary>
        private int OIC_TextPhoto_PrinterOutputIndex = -1;
        private int OIC_TextPhoto_BookMagazineIndex = -1;
        private int OIC_Photo_PrinterOutputIndex = -1;
        private int OIC_Photo_BookMagazineIndex = -1;
        private int OIC_Photo_PhotoPaperIndex = -1;
        private int OIC_TextIndex = -1;
        private int OIC_LightText_FineLineIndex = -1;
        private int OIC_Graphic_MapPrinterOutputIndex = -1;
        private int OIC_Graphic_MapBookMagazineIndex = -1;
        private int OIC_Custom1Index = -1;
        private int OIC_Custom2Index = -1;

        /// <summary>
        /// InitializeComponent must run first, because the next lines touch cpnlSection and tbSize,
        /// which it creates.
        /// </summary>
        public BasicSection()
        {
            InitializeComponent();
            // Expansion of the collapsible panel is routed to the base class handler, and the size
            // text box is given the base class's localize tag.
            this.cpnlSection.PanelExpanding += new System.EventHandler(base.cpnlSection_OnPanelExpanding);
            tbSize.Tag = PropSectionControl.TextBoxLocalizeTag;
        }

        public override string SectionId
        {
            set{ sectionId = value; }
            get{ return sectionId; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Hands the base class the flow layout that holds every setting panel, in the order the
        /// panels were added.
        /// </summary>
        protected override Panel FlowPanel{ get { return this.flowPanel; } }

        /// <summary>
        /// Pairs each setting panel with the UIProperty ID it displays by storing the ID in the
        /// panel's Tag. The builder then creates the section entity for the current MultiSetStyle.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            pnlSize.Tag = UIProperty.SCN_SIZE;
            pnlZoom.Tag = UIProperty.SCN_ZOOM;
            pnlExsposure.Tag = UIProperty.SCN_EXPOSURE;
            pnlScanColor.Tag = UIProperty.SCN_COLOR;
            pnlColorSendStore.Tag = UIProperty.SCN_COLORSENDSTORE;
            pnlColorCopy.Tag = UIProperty.SCN_COLORCOPY;
            pnlQuality.Tag = UIProperty.SCN_QUALITY;
            pnlOriginalImageCopy.Tag = UIProperty.SCN_ORIGINALIMAGECOPY;
            pnlOriginalImageSendStore.Tag = UIProperty.SCN_ORIGINALIMAGESENDSTORE;
            pnlResolution.Tag = UIProperty.SCN_RESOLUTION;
            pnlFaxResolution.Tag = UIProperty.SCN_FAXRESOLUTION;
            pnlFormat.Tag = UIProperty.SCN_FORMAT;
            pnlPdfA.Tag = UIProperty.SCN_PDFASETTING; // PdfA
            pnlImageQuality.Tag = UIProperty.SCN_IMAGEQUALITY;
            pnlHcpdfImage.Tag = UIProperty.SCN_HIGHCOMPPDFIMAGE;
            panelFileSeparation.Tag = UIProperty.SCN_FILESEPARATION;
            pnlOrientation.Tag = UIProperty.SCN_ORIGINALPLACEMENT;
            pnlPreventBleedThrough.Tag = UIProperty.SCN_PREVENTBLEEDTHROUGH;
            pnlPreventBleedCopy.Tag = UIProperty.SCN_PREVENTBLEEDTHROUGHCOPY;
            pnlPreventBleedSendStore.Tag = UIProperty.SCN_PREVENTBLEEDTHROUGHCOPESENDSTORE;
            pnlBackgroundDensityAdj.Tag = UIProperty.SCN_BACKGROUNDDENSITYADJUSTMENT;
            pnlBackgroundDensityAdjCopy.Tag = UIProperty.SCN_BACKGROUNDDENSITYADJUSTMENTCOPY;
            pnlBackgroundDensityAdjSendStore.Tag = UIProperty.SCN_BACKGROUNDDENSITYADJUSTMENTSENDSTORE;

            pnlHcpdfMode.Tag = UIProperty.KMWS_HIGH_COMPRESSION_PDF_MODE;
            pnlOCRTextRecognition.Tag = UIProperty.KMWS_OCR_TEXT_RECOGNITION;
            pnlOcrLang.Tag = UIProperty.KMWS_OCR_LANGUAGE;
            pnlRecognitionAct.Tag = UIProperty.KMWS_OCR_TEXT_RECOGNITION_MODE;
            pnlAutoImageRotation.Tag = UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR;
            pnlAutoImageRotationCopy.Tag = UIProperty.KMWS_AUTO_IMAGE_ROTATION_COPY;
            pnlContiniousScan.Tag = UIProperty.KMWS_CONTINUOUS_SCAN_COPY_SEND_STORE;
            pnlContiniousScanFax.Tag = UIProperty.KMWS_CONTINUOUS_SCAN_FAX;
            pnlSkipBlankOrg.Tag = UIProperty.KMWS_SKIP_BLANK_ORIGINAL;

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Renders one property through the base class, then updates the cached state this section
        /// keeps about it: item positions, unfiltered resolution lists, fax presence and OCR
        /// enabling.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Called first so that the deviceGeneration field is set before UpdateResolution and
            // the availability checks read it directly.
            GetDeviceGeneration();
            if (property.PropertyID.Equals(UIProperty.KMWS_OCR_LANGUAGE))
            {
                logger.Debug("ScanBasic.RenderPropertyValue OCR language start rendering");
            }
            // Every property's rendered and changed flags are saved and cleared here, then put
            // back by position at the end. This discards any flag changes that the base render or
            // programmatic selection changes cause on other properties. It relies on
            // section.Properties keeping the same count and order throughout.
            SectionEntity section = GetSectionEntity(); 
            List<bool> isRendered = new List<bool>();
            List<bool> isChanged = new List<bool>();
            foreach (PropertyEntity p in section.Properties)
            {
                isRendered.Add(p.IsPropertyRendered);
                isChanged.Add(p.IsChanged);
                p.IsPropertyRendered = false;
                p.IsChanged = false;
            }
            // Memory size is read from the section condition only until a value is found; a
            // missing or non-int value leaves it null, and the read is retried on the next render.
            if (totalMemory == null)
            {
                SectionCondition sc = GetSectionEntity().GetConditionById(5010);
                if (sc != null && sc.Value is int) totalMemory = (int)(sc.Value);
            }
            // When no fax is present, the fax resolution is emptied and marked unavailable before
            // the base render, so its combo box renders with nothing to choose. In multi-set mode
            // IsFAXInstalled is always true, so this branch is never taken there.
            if (property.PropertyID == UIProperty.SCN_FAXRESOLUTION && !IsFAXInstalled())
            {
                property.Value = null;
                (property as ListPropertyEntity).Values?.Clear();
                property.Available = false;
            }
            // The base render fills the control; everything below reads the resulting items and
            // selection.
            base.RenderPropertyValue(property);
            // Cleared here and set again only at the end, after the flags of the other properties
            // are restored.
            property.IsPropertyRendered = false;
            switch (property.PropertyID)
            {
                // Any non-null firmware value counts as the fax being installed.
                case UIProperty.FAX_FIRMWARE:
                    isFaxInstalled = property.Value != null;
                    break;
                // Copies the items bound to the fax combo box; both fax filters in
                // UpdateResolution rebuild the list from this copy.
                case UIProperty.SCN_FAXRESOLUTION:
                    sourceFaxResolutionList.Clear();
                    IList gl2 = cmbFaxResolution.DataSourceExt as IList;
                    if (gl2 != null)
                    {
                        foreach (object o in gl2)
                        {
                            sourceFaxResolutionList.Add(o);
                        }
                    }
                    break;
                // Copies the property's string values, not the bound items; a scan resolution is
                // later matched to the old selection by comparing localized text.
                case UIProperty.SCN_RESOLUTION:
                    sourceResolutionList.Clear();
                    ListPropertyEntity ple = base.GetPropertyById(UIProperty.SCN_RESOLUTION) as ListPropertyEntity;
                    if (ple != null && ple.Values != null)
                    {
                        foreach (string o in ple.Values)
                        {
                            sourceResolutionList.Add(o);
                        }
                    }
                    break;
                // Positions used by the exposure, OCR, format and resolution rules. Matching is on
                // the untranslated Original text, so an entry the device does not offer yields -1.
                case UIProperty.SCN_COLOR:
                    MonochromeIndex = FindIndexEx(cmbScanColor, "Monochrome");
                    GrayscaleIndex = FindIndexEx(cmbScanColor, "Grayscale");
                    FullColorIndex = FindIndexEx(cmbScanColor, "Full Color");
                    break;
                // HcpdfIndex decides whether resolution filter type 2 applies on v5 devices.
                case UIProperty.SCN_FORMAT:
                    HcpdfIndex = FindIndexEx(cmbFormat, "High Compression PDF");
                    break;
                case UIProperty.SCN_COLORSENDSTORE:
                    CSMonochromeIndex = FindIndexEx(cmbColorSelectionSendStore, "Monochrome");
                    CSGrayscaleIndex = FindIndexEx(cmbColorSelectionSendStore, "Grayscale");
                    CSFullColorIndex = FindIndexEx(cmbColorSelectionSendStore, "Full Color");
                    CSAutoColorCM = FindIndexEx(cmbColorSelectionSendStore, "Auto Color(Color/Mono)");
                    CSAutoColorCG = FindIndexEx(cmbColorSelectionSendStore, "Auto Color(Color/Gray)");
                    break;
                case UIProperty.SCN_COLORCOPY:
                    CCMonochromeIndex = FindIndexEx(cmbColorSelectionCopy, "Monochrome");
                    CCGrayscaleIndex = FindIndexEx(cmbColorSelectionCopy, "Grayscale");
                    CCFullColorIndex = FindIndexEx(cmbColorSelectionCopy, "Full Color");
                    break;
                // "Printed Photo" goes into OQPhotoIndex and plain "Photo" into OQAddPhotoIndex;
                // the exposure and bleed-through rules rely on this pairing.
                case UIProperty.SCN_QUALITY:
                    OQTextIndex = FindIndexEx(cmbQuality, "Text");
                    OQPhotoIndex = FindIndexEx(cmbQuality, "Printed Photo");
                    OQAddPhotoIndex = FindIndexEx(cmbQuality, "Photo");
                    OQTextAndPhotoIndex = FindIndexEx(cmbQuality, "Text + Photo");
                    OQPrintedPhotoIndex = FindIndexEx(cmbQuality, "Printed Paper Photo");
                    OQMapIndex = FindIndexEx(cmbQuality, "Map");
                    OQPrintedDocumentIndex = FindIndexEx(cmbQuality, "Printed Document");
                    OQOCRIndex = FindIndexEx(cmbQuality, "OCR");
                    break;
                // Exposure is left disabled after rendering; UpdateResolution enables it only when
                // isExposureEnabled allows.
                case UIProperty.SCN_EXPOSURE:
                    cmbExsposure.Enabled = false;
                    break;
                // As soon as the list is bound, Custom 1 and Custom 2 are renamed, or dropped if
                // their color table is missing; SetOriginalImageCopyCustomNames does nothing in
                // multi-set mode.
                case UIProperty.SCN_ORIGINALIMAGECOPY:
                    IList<LocalizedString> locValues = cmbOriginalImageCopy.DataSource as IList<LocalizedString>;
                    if (locValues != null) SetOriginalImageCopyCustomNames(locValues);
                    break;
                case UIProperty.KMWS_OCR_TEXT_RECOGNITION:
                case UIProperty.KMWS_OCR_LANGUAGE:
                case UIProperty.KMWS_OCR_TEXT_RECOGNITION_MODE:
                case UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR:
                    // The OCR language list is reformatted for display and the current selection
                    // is kept; any failure is logged and rendering continues.
                    if(property.PropertyID.Equals(UIProperty.KMWS_OCR_LANGUAGE))
                    {
                        logger.Debug("ScanBasic.RenderPropertyValue OCR language is enabled "+IsPropertyEnabled(property));
                        try
                        {
                            IList<LocalizedString> languagesList = cbOcrLang.DataSource as IList<LocalizedString>;
                            if (languagesList != null)
                            {
                                logger.Debug("ScanBasic.RenderPropertyValue OCR language languagesList.count: " + (languagesList == null ? -1 : languagesList.Count));
                                SetDisplayedOcrLanguages(languagesList, cbOcrLang.SelectedValue);
                                logger.Debug("ScanBasic.RenderPropertyValue OCR language: " + cbOcrLang.SelectedValue);
                            }
                            else
                            {
                                logger.Debug("ScanBasic.RenderPropertyValue OCR language source is null");
                                logger.Debug("ScanBasic.RenderPropertyValue OCR language: " + cbOcrLang.SelectedValue);
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e);
                        }
                    }
                    // In single-device mode, an OCR-related property that has a value is enabled
                    // only when the searchable PDF capability reads exactly "INSTALLED"; otherwise
                    // it is disabled.
                    if (!MultiSetStyle && GetPropertyById(property.PropertyID).Value != null)
                    {
                        PropertyEntity ocrTextRecProp = GetPropertyById(UIProperty.KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF);
                        bool isOCROn = false;
                        if (ocrTextRecProp != null && ocrTextRecProp.Value != null && ocrTextRecProp.Value.ToString().Equals(on)) isOCROn = true;
                        if (property.Value != null) SetPropertyEnabled(property.PropertyID, isOCROn);
                    }
                    break;
                default:
                    break;
            }

            // Restores the saved flags by index into section.Properties. The rendered property is
            // then marked as rendered and unchanged, so the value just loaded is not reported as
            // changed.
            for (int i = 0; i < isRendered.Count; i++)
            {
                section.Properties[i].IsPropertyRendered = isRendered[i];
                section.Properties[i].IsChanged = isChanged[i];
            }
            property.IsPropertyRendered = true;
            property.IsChanged = false;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Sets index to the position of the first value in a list property that equals str. If
        /// nothing matches, or the property is not a list, index keeps whatever the caller passed
        /// in. Null entries never match but are still counted.
        /// </summary>
        private static void FindIndex(ref int index, PropertyEntity property, IEquatable<String> str)
        {
            ListPropertyEntity lpe = property as ListPropertyEntity;
            if (lpe != null)
            {
                int i = 0;
                foreach (string s in lpe.Values)
                {
                    if (s != null && str.Equals(s))
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Unlike the overload above, this one resets index to -1 first, so a missing value always
        /// yields -1. Null entries are skipped but still counted.
        /// </summary>
        private static void FindIndex(ref int index, List<string> values, IEquatable<String> str)
        {
            index = -1;
            int i = 0;
            foreach (string s in values)
            {
                if (s != null && str.Equals(s))
                {
                    index = i;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Asks the flow controller once and caches the answer; later calls return the cached
        /// value.
        /// </summary>
        Fenvevo.Device.Services.DeviceSettings.DeviceGeneration GetDeviceGeneration()
        {
            if (!deviceGenerationRequested)
            {
                deviceGeneration = this.GetFlowController().GetDeviceGeneration();
                deviceGenerationRequested = true;
            }
            return deviceGeneration;
        }

        /// <summary>
        /// Sets maxMemory only while it is null. v4 and v5 get fixed sizes in the same units as
        /// totalMemory, v6 takes totalMemory itself, and any other generation leaves it null. On v6
        /// with totalMemory still unknown, it stays null and is computed again on the next call.
        /// </summary>
        void SetMaxMemoryValue()
        {
            if (maxMemory == null)
            {
                Fenvevo.Device.Services.DeviceSettings.DeviceGeneration deviceGeneration = GetDeviceGeneration();
                if (deviceGeneration == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.v4)
                    maxMemory = 128 * 1024; // 128MB
                else if (deviceGeneration == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.v5)
                    maxMemory = 512 * 1024; // 512MB
                else if (deviceGeneration == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.v6)
                    maxMemory = totalMemory;
            }
        }

        /// <summary>
        /// Multi-set mode always allows High Compression PDF. Otherwise the section condition must
        /// read "Yes", compared case-insensitively; a missing condition or value means no support.
        /// </summary>
        bool HcpdfSupport
        {
            get
            {
                SectionCondition sc = GetSectionEntity().GetConditionById(UIProperty.SCN_HCPDF_SUPPORT);
                return MultiSetStyle || sc != null && sc.Value != null &&
                    String.Compare("Yes", sc.Value.ToString(), true) == 0;
            }
        }

        /// <summary>
        /// True only when the condition value is an ArrayList whose first element is the string
        /// "2". A missing condition, a null value, another type or an empty list all give false. It
        /// gates the rules that keep fax and scan resolution in step.
        /// </summary>
        bool FaxResolutionConstraint
        {
            get
            {
                SectionCondition sc = GetSectionEntity().GetConditionById(UIProperty.SCN_FAX_RESOLUTION_CONSTRAINT);
                if (sc == null || sc.Value == null) return false;
                ArrayList value = sc.Value as ArrayList;
                return value != null && value.Count > 0 && "2".Equals(value[0]);
            }
        }

        /// <summary>
        /// Used by FinishLoading to marshal FinishUpdate onto the control's thread.
        /// </summary>
        private delegate void DUpdateResolution();
        /// <summary>
        /// Re-entry guard for UpdateResolution. Selection changes made inside it can raise events
        /// that call back in; those nested calls find counter at 1 and return without doing
        /// anything.
        /// </summary>
        private int counter = 0;

        /// <summary>
        /// Runs the full update with no sender, so none of the sender-specific resolution branches
        /// treats the fax combo box as the source of the change.
        /// </summary>
        private void UpdateResolution()
        {
            UpdateResolution(null);
        }

        /// <summary>
        /// Refilters the dependent choices in a fixed order: exposure enabling, quality, send/store
        /// and copy original image, file format, PDF/A enabling, then scan and fax resolution.
        /// Later steps read selections and positions settled by earlier ones; for example, the
        /// format filter reads the send/store color and the resolution filter reads the chosen
        /// format. sender tells the resolution step which combo box the user changed.
        /// </summary>
        private void UpdateResolution(object sender)
        {
            try
            {
                if (counter == 0)
                {
                    counter++;
                    // Exposure enabling comes first; if the panel description is missing, exposure
                    // is left as it is.
                    PropertyPanelDescription ppd = GetPropertyPanelDescription(UIProperty.SCN_EXPOSURE);
                    bool enabledex = isExposureEnabled();
                    if (ppd != null)
                    {
                        bool wa = cmbExsposure.Enabled;
                        ppd.SetControlEnabled(cmbExsposure, enabledex);

                        // When exposure goes from enabled to disabled on a rendered property, it
                        // is forced to "Manual" and marked changed, so the forced value counts as
                        // an edit.
                        if (!enabledex && wa)
                        {
                            PropertyEntity pople = GetPropertyById(UIProperty.SCN_EXPOSURE);
                            if (pople != null && pople.IsPropertyRendered)
                            {
                                pople.IsChanged = true;
                                cmbExsposure.SelectedValue = "Manual";
                            }
                        }
                    }

                    // Quality choices are rebuilt from the property's full value list on each
                    // pass. Stub entries are removed, and "OCR" is added or removed according to
                    // isOcrAvailable. If OCR is selected but no longer offered, the selection
                    // falls back to "Text + Photo" when that entry exists.
                    if (cmbQuality.DataSource != null)
                    {
                        List<string> sourceList = new List<string>();
                        ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_QUALITY) as ListPropertyEntity;
                        if (ple != null) sourceList = new List<string>(ple.Values);
                        while (sourceList.Contains("[[STUB]]")) sourceList.Remove("[[STUB]]");
                        if (isOcrAvailable())
                        {
                            if (!sourceList.Contains("OCR")) sourceList.Add("OCR");
                        }
                        else
                        {
                            if (sourceList.Contains("OCR")) sourceList.Remove("OCR");
                        }
                        object stateSelectedItem = cmbQuality.SelectedValue;
                        string valueString = stateSelectedItem as string;
                        if(!string.IsNullOrEmpty(valueString))
                            if(valueString == "OCR" && !sourceList.Contains("OCR") && sourceList.Contains("Text + Photo")) stateSelectedItem = "Text + Photo";
                        LocalizeManager.Instance.setComboBoxValues(cmbQuality, sourceList, stateSelectedItem);
                        // Selects the first entry when the rebind left nothing selected. The
                        // exception is multi-set mode with no earlier selection, where the empty
                        // selection is kept.
                        if(cmbQuality.SelectedItem == null && cmbQuality.ItemsCountExt > 0 && (!MultiSetStyle || stateSelectedItem != null)) cmbQuality.SelectedIndexExt = 0;
                        OQTextIndex = FindIndexEx(cmbQuality, "Text");
                        OQPhotoIndex = FindIndexEx(cmbQuality, "Printed Photo");
                        OQAddPhotoIndex = FindIndexEx(cmbQuality, "Photo");
                        OQTextAndPhotoIndex = FindIndexEx(cmbQuality, "Text + Photo");
                        OQPrintedPhotoIndex = FindIndexEx(cmbQuality, "Printed Paper Photo");
                        OQMapIndex = FindIndexEx(cmbQuality, "Map");
                        OQPrintedDocumentIndex = FindIndexEx(cmbQuality, "Printed Document");
                        OQOCRIndex = FindIndexEx(cmbQuality, "OCR");
                        // While bleed-through prevention is enabled, a quality of Photo, OCR or
                        // Map checks its Off button. radioButton10_CheckedChanged enforces the
                        // same pairing from the other side.
                        if (pnlPreventBleedThrough.Enabled)
                        {
                            if (cmbQuality.SelectedIndexExt != -1 && (cmbQuality.SelectedIndex == OQAddPhotoIndex || cmbQuality.SelectedIndex == OQOCRIndex || cmbQuality.SelectedIndex == OQMapIndex)) radioButton9.Checked = true;
                        }
                    }
                    if (cmbOriginalImageSendStore.DataSource != null)
                    {
                        // The send/store list is rebuilt only in single-device mode, but the
                        // position lookups after this block run in both modes.
                        if (!MultiSetStyle)
                        {
                            List<string> sourceList = new List<string>();
                            ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_ORIGINALIMAGESENDSTORE) as ListPropertyEntity;
                            if (ple != null && ple.Values != null) sourceList = new List<string>(ple.Values);
                            while (sourceList.Contains("[[STUB]]")) sourceList.Remove("[[STUB]]");
                            if (isOcrAvailable())
                            {
                                if (!sourceList.Contains("OCR")) sourceList.Add("OCR");
                            }
                            else
                            {
                                if (sourceList.Contains("OCR")) sourceList.Remove("OCR");
                            }
                            object stateSelectedItem = cmbOriginalImageSendStore.SelectedValue;
                            // Only on Alphard models does an OCR selection that is no longer
                            // allowed fall back to "Text + Photo"; on other models
                            // setComboBoxValues receives the old value unchanged.
                            if (ConstraintModelType() == ConstrainModelTypes.Alphard)
                            {
                                string valueString = stateSelectedItem as string;
                                if(!string.IsNullOrEmpty(valueString))
                                    if(valueString == "OCR" && !isOcrAvailable()) stateSelectedItem = "Text + Photo";
                            }
                            LocalizeManager.Instance.setComboBoxValues(cmbOriginalImageSendStore, sourceList, stateSelectedItem);
                            if(cmbOriginalImageSendStore.SelectedItem == null && cmbOriginalImageSendStore.Items.Count > 0 && (!MultiSetStyle || stateSelectedItem != null)) cmbOriginalImageSendStore.SelectedIndex = 0;
                        }
                        OISSTextIndex = FindIndexEx(cmbOriginalImageSendStore, "Text");
                        OISSPhotoIndex = FindIndexEx(cmbOriginalImageSendStore, "Photo");
                        OISSTextAndPhotoIndex = FindIndexEx(cmbOriginalImageSendStore, "Text + Photo");
                        OISSOCRIndex = FindIndexEx(cmbOriginalImageSendStore, "OCR");
                        // In single-device mode, a send/store original of Photo or OCR forces
                        // send/store bleed-through prevention off;
                        // rdbBleedSendStoreOn_CheckedChanged handles the opposite direction.
                        if (pnlPreventBleedSendStore.Enabled)
                        {
                            if (!MultiSetStyle)
                                if (!rdbBleedSendStoreOff.Checked)
                                    if (cmbOriginalImageSendStore.SelectedIndex == OISSPhotoIndex || cmbOriginalImageSendStore.SelectedIndex == OISSOCRIndex) rdbBleedSendStoreOff.Checked = true;
                        }
                    }
                    if (cmbOriginalImageCopy.DataSource != null)
                    {
                        if (!MultiSetStyle)
                        {
                            List<string> sourceList = new List<string>();
                            ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_ORIGINALIMAGECOPY) as ListPropertyEntity;
                            if (ple != null) sourceList = new List<string>(ple.Values);
                            try
                            {
                                foreach (var item in sourceList)
                                    logger.DebugFormat("ScanBasicSection.UpdateResolution sourceList: {0}", item);
                            }
                            catch { }
                            while (sourceList.Contains("[[STUB]]")) sourceList.Remove("[[STUB]]");
                            // Custom 1 and Custom 2 are offered only when
                            // isColorSelCustomsAvailable agrees. On Alphard models, a selection of
                            // either one that is no longer offered falls back to "Text + Photo
                            // (Printer Output)".
                            if (isColorSelCustomsAvailable())
                            {
                                logger.DebugFormat("ScanBasicSection.UpdateResolution isColorSelCustomsAvailable: {0}", true);
                                if (!sourceList.Contains("Custom 1")) sourceList.Add("Custom 1");
                                if (!sourceList.Contains("Custom 2")) sourceList.Add("Custom 2");
                            }
                            else
                            {
                                logger.DebugFormat("ScanBasicSection.UpdateResolution isColorSelCustomsAvailable: {0}", false);
                                if (sourceList.Contains("Custom 1")) sourceList.Remove("Custom 1");
                                if (sourceList.Contains("Custom 2")) sourceList.Remove("Custom 2");
                            }
                            object stateSelectedItem = cmbOriginalImageCopy.SelectedValue;
                            if (ConstraintModelType() == ConstrainModelTypes.Alphard)
                            {
                                string valueString = stateSelectedItem as string;
                                if(!string.IsNullOrEmpty(valueString))
                                    if((valueString == "Custom 1" || valueString == "Custom 2") && !isColorSelCustomsAvailable()) stateSelectedItem = "Text + Photo (Printer Output)";
                            }
                            LocalizeManager.Instance.setComboBoxValues(cmbOriginalImageCopy, sourceList, stateSelectedItem);
                            // Reapplies the custom display names and the color-table removal after
                            // the rebind.
                            if(!MultiSetStyle) SetOriginalImageCopyCustomNames(cmbOriginalImageCopy.DataSource as IList<LocalizedString>);
                            if (cmbOriginalImageCopy.SelectedItem == null && cmbOriginalImageCopy.Items.Count > 0 && (!MultiSetStyle || stateSelectedItem != null)) cmbOriginalImageCopy.SelectedIndex = 0;
                        }
                        OIC_TextPhoto_PrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Text + Photo (Printer Output)");
                        OIC_TextPhoto_BookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Text + Photo (Book/Magazine)");
                        OIC_Photo_PrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Printer Output)");
                        OIC_Photo_BookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Book/Magazine)");
                        OIC_Photo_PhotoPaperIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Photo Paper)");
                        OIC_TextIndex = FindIndexEx(cmbOriginalImageCopy, "Text");
                        OIC_LightText_FineLineIndex = FindIndexEx(cmbOriginalImageCopy, "Light Text/Fine Line");
                        OIC_Graphic_MapPrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Graphic/Map (Printer Output)");
                        OIC_Graphic_MapBookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Graphic/Map (Book/Magazine)");
                        OIC_Custom1Index = FindIndexEx(cmbOriginalImageCopy, "Custom 1");
                        logger.DebugFormat("ScanBasicSection.UpdateResolution OIC_Custom1Index: {0}", OIC_Custom1Index);
                        OIC_Custom2Index = FindIndexEx(cmbOriginalImageCopy, "Custom 2");
                        logger.DebugFormat("ScanBasicSection.UpdateResolution OIC_Custom2Index: {0}", OIC_Custom2Index);
                        // Photo and Graphic/Map originals force copy bleed-through prevention off.
                        // In multi-set mode this needs an actual selection; otherwise an empty
                        // selection (-1) would match any of those positions that are also -1.
                        if (pnlPreventBleedCopy.Enabled)
                        {
                            if ((cmbOriginalImageCopy.SelectedIndex == OIC_Photo_PrinterOutputIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Photo_BookMagazineIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Photo_PhotoPaperIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Graphic_MapPrinterOutputIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Graphic_MapBookMagazineIndex)
                                && (MultiSetStyle ? cmbOriginalImageCopy.SelectedIndex != -1 : true))
                                rdbBleedCopyOff.Checked = true;
                        }
                    }

                    // File formats are filtered from the full property list according to the color
                    // mode. Alphard and other models differ only in that other models also drop
                    // High Compression PDF for grayscale on v5, and drop XPS for monochrome unless
                    // the device supports it. When the send/store color combo is enabled, it
                    // decides; otherwise the scan color combo does.
                    if (cmbFormat.DataSource != null)
                    {
                        List<string> sourceList = new List<string>();
                        ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_FORMAT) as ListPropertyEntity;
                        if (ple != null) sourceList = new List<string>(ple.Values);
                        ConstrainModelTypes cmt = ConstraintModelType();
                        switch (cmt)
                        {
                            case ConstrainModelTypes.Alphard:
                                if (cmbColorSelectionSendStore.Enabled)
                                {
                                    if (cmbColorSelectionSendStore.SelectedIndex == CSAutoColorCM || cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex)
                                        sourceList.Remove("JPEG");
                                    if (!HcpdfSupport || cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex)
                                        sourceList.Remove("High Compression PDF");
                                }
                                else
                                {
                                    if (cmbScanColor.SelectedIndex != -1 && cmbScanColor.SelectedIndex != GrayscaleIndex && cmbScanColor.SelectedIndex != FullColorIndex)
                                        sourceList.Remove("JPEG");
                                    if (cmbScanColor.SelectedIndex == MonochromeIndex || !HcpdfSupport)
                                        sourceList.Remove("High Compression PDF");
                                }
                                break;
                            default:
                                if (cmbColorSelectionSendStore.Enabled)
                                {
                                    if (cmbColorSelectionSendStore.SelectedIndex == CSAutoColorCM || cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex)
                                        sourceList.Remove("JPEG");
                                    // Example: on a v5 device with send/store Grayscale selected,
                                    // JPEG stays but High Compression PDF is removed, even when
                                    // HcpdfSupport is true.
                                    if (cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex || !HcpdfSupport || (cmbColorSelectionSendStore.SelectedIndex == CSGrayscaleIndex && this.deviceGeneration == DeviceGeneration.v5) )
                                        sourceList.Remove("High Compression PDF");
                                    if(cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex || cmbColorSelectionSendStore.SelectedIndex == CSAutoColorCM)
                                    {
                                        if(!IsDeviceSupportXpsWithMonochrome())
                                        {
                                            sourceList.Remove("XPS");
                                        }
                                    }
                                }
                                else
                                {
                                    // With the scan color combo, JPEG stays only for Grayscale,
                                    // Full Color or no selection.
                                    if (cmbScanColor.SelectedIndex != -1 && cmbScanColor.SelectedIndex != GrayscaleIndex && cmbScanColor.SelectedIndex != FullColorIndex)
                                        sourceList.Remove("JPEG");
                                    if (cmbScanColor.SelectedIndex == MonochromeIndex || !HcpdfSupport || (cmbScanColor.SelectedIndex == GrayscaleIndex && this.deviceGeneration == DeviceGeneration.v5))
                                        sourceList.Remove("High Compression PDF");
                                    // Remove XPS in case of MONOCHROME
                                    if (cmbScanColor.SelectedIndex == MonochromeIndex)
                                    {
                                        if (!IsDeviceSupportXpsWithMonochrome())
                                        {
                                            sourceList.Remove("XPS");
                                        }
                                    }
                                }
                                break;
                        }

                        // If the current format was just removed (XPS, JPEG or High Compression
                        // PDF) and PDF is still offered, the selection moves to PDF before the
                        // rebind.
                        object stateSelectedItem = cmbFormat.SelectedValue;
                        string valueString = stateSelectedItem as string;
                        if(!string.IsNullOrEmpty(valueString))
                            if((valueString == "XPS" && !sourceList.Contains("XPS") || valueString == "JPEG" && !sourceList.Contains("JPEG") || valueString == "High Compression PDF" && !sourceList.Contains("High Compression PDF")) && sourceList.Contains("PDF")) stateSelectedItem = "PDF";
                        LocalizeManager.Instance.setComboBoxValues(cmbFormat, sourceList, stateSelectedItem);
                        // Same rule as for quality: the first format is picked when nothing is
                        // selected, unless in multi-set mode there was no earlier selection.
                        if(cmbFormat.SelectedItem == null && cmbFormat.ItemsCountExt > 0 && (!MultiSetStyle || stateSelectedItem != null)) cmbFormat.SelectedIndexExt = 0;
                    }

                    // PDF/A and its label are enabled only for PDF or High Compression PDF.
                    PropertyPanelDescription prop = GetPropertyPanelDescription(UIProperty.SCN_PDFASETTING);
                    if (prop != null)
                    {
                        bool pdfAEnabled = cmbFormat.SelectedValue != null && (cmbFormat.SelectedValue.Equals("High Compression PDF") || cmbFormat.SelectedValue.Equals("PDF"));
                        prop.SetControlEnabled(cmbPdfA, pdfAEnabled);
                        prop.SetControlEnabled(lblPdfA, pdfAEnabled);
                    }

                    // Works out a filter type for the scan resolution list, which picks source
                    // positions as listed in the switch further down. Example: a v5 device in Full
                    // Color with PDF and a totalMemory of 262144 gets type 3, so only source
                    // entries 0, 1 and 3 remain.
                    if (cmbResolution.DataSource != null)
                    {
                        int resValueType = 0;
                        int faxResValueType = 0;
                        // Multi-set mode sets totalMemory to 0 so the memory checks run; on v6
                        // this also makes maxMemory 0, which is non-null.
                        if (this.MultiSetStyle) totalMemory = 0;
                        SetMaxMemoryValue();
                        // Skipped entirely while either size is unknown, for example on a
                        // generation SetMaxMemoryValue does not handle; the resolution lists then
                        // keep their current contents.
                        if (totalMemory != null && maxMemory != null)
                        {
                            // v4: Grayscale or Full Color at or below the v4 memory limit gives
                            // type 1.
                            if (deviceGeneration == DeviceGeneration.v4)
                            {
                                if ((cmbScanColor.SelectedIndex == GrayscaleIndex || cmbScanColor.SelectedIndex == FullColorIndex) &&
                                    totalMemory <= 128 * 1024)
                                {
                                    resValueType = 1;
                                }
                            }
                            else if (deviceGeneration == DeviceGeneration.v5)
                            {
                                // v5: Grayscale or Full Color with High Compression PDF gives type
                                // 2 whatever the memory; otherwise type 3 applies when memory is
                                // at or below the v5 limit.
                                if (cmbScanColor.SelectedIndex == GrayscaleIndex || cmbScanColor.SelectedIndex == FullColorIndex)
                                {
                                    if (cmbFormat.SelectedIndex == HcpdfIndex)
                                    {
                                        resValueType = 2;
                                    }
                                    else if (totalMemory <= 512 * 1024)
                                    {
                                        resValueType = 3;
                                    }
                                }
                            }
                            else if (deviceGeneration == DeviceGeneration.v6)
                            {
                                // v6 ignores memory and color. High Compression PDF gives type 2
                                // in "File Size Priority" mode and type 4 in any other mode, and
                                // Alphard models also set fax type 1.
                                if(cmbFormat.SelectedValue != null && cmbFormat.SelectedValue.Equals("High Compression PDF"))
                                {
                                    bool isFileSizePriority = false;
                                    if(this.cbHcpdfMode.SelectedValue != null)
                                        if(this.cbHcpdfMode.SelectedValue.Equals("File Size Priority"))
                                            isFileSizePriority = true;
                                    if (isFileSizePriority)
                                    {
                                        resValueType = 2;
                                    }
                                    else
                                    {
                                        resValueType = 4;
                                    }
                                    if(this.ConstraintModelType() == ConstrainModelTypes.Alphard) faxResValueType = 1;
                                }
                            }

                            // Multi-set mode applies the same High Compression PDF rule for every
                            // generation, and sets fax type 1, which takes effect only on Alphard
                            // models.
                            if(this.MultiSetStyle)
                            {
                                if(cmbFormat.SelectedValue != null && cmbFormat.SelectedValue.Equals("High Compression PDF"))
                                {
                                    bool isFileSizePriority = false;
                                    if(this.cbHcpdfMode.SelectedValue != null)
                                        if(this.cbHcpdfMode.SelectedValue.Equals("File Size Priority"))
                                            isFileSizePriority = true;
                                    if (isFileSizePriority)
                                    {
                                        resValueType = 2;
                                    }
                                    else
                                    {
                                        resValueType = 4;
                                    }
                                    faxResValueType = 1;
                                }
                            }

                            // The scan list is rebuilt only when the type changed, or on every
                            // pass in multi-set mode. The property's IsChanged is saved first, so
                            // a rebuild that reselects the same entry leaves the flag as it was.
                            if(resolutionValuesType != resValueType || this.MultiSetStyle)
                            {
                                PropertyEntity resolutionProperty = GetPropertyById(UIProperty.SCN_RESOLUTION);
                                bool initialResolutionIsChanged = true;
                                if(resolutionProperty != null) initialResolutionIsChanged = resolutionProperty.IsChanged;
                                int[] copyArray = null;
                                switch (resValueType)
                                {
                                    case 0:
                                        copyArray = new int[] { 0, 1, 2, 3, 4, 5 };
                                        break;
                                    case 1: //600 dpi isn't available
                                        copyArray = new int[] { 0, 1, 2, 3};
                                        break;
                                    case 2: // 600(100) and 300(200) aren't available
                                        copyArray = new int[] { 1, 3 };
                                        break;
                                    case 3: // 600(200) isn't available
                                        copyArray = new int[] { 0, 1, 3 };
                                        break;
                                    case 4: // 600x600 300x300 aren't available
                                        copyArray = new int[] { 3 };
                                        break;
                                }
                                if(copyArray != null)
                                {
                                    // initialItem is the entry selected before the rebuild; the
                                    // new list tries to keep it.
                                    object initialItem = cmbResolution.SelectedItem;
                                    object selectedItem = null;
                                    List<object> resolutions = new List<object>();
                                    // In multi-set mode the source list can still be empty at this
                                    // point, so it is filled from the property's values here.
                                    if(sourceResolutionList.Count == 0 && MultiSetStyle)
                                    {
                                        ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_RESOLUTION) as ListPropertyEntity;
                                        if(ple != null && ple.Values != null)
                                        {
                                            foreach (object o in ple.Values)
                                                sourceResolutionList.Add(o);
                                        }
                                    }
                                    // Positions past the end of the source list are skipped, so a
                                    // shorter device list simply yields fewer entries.
                                    foreach (int i in copyArray)
                                    {
                                        int index = i;
                                        if (index < sourceResolutionList.Count)
                                        {
                                            object o = sourceResolutionList[index];
                                            resolutions.Add(o);
                                            // A LocalizedString selection is matched by comparing
                                            // its Localized text with the source string; any other
                                            // selection must be the very same object.
                                            if (initialItem is LocalizedString)
                                            {
                                                string s = o as string;
                                                string s1 = (initialItem as LocalizedString).Localized;
                                                selectedItem = (s != null && s1 != null && s.Equals(s1)) ? o : selectedItem;
                                            }
                                            else
                                            {
                                                if (Object.ReferenceEquals(o, initialItem)) selectedItem = o;
                                            }
                                        }
                                    }
                                    // Binding the filtered list replaces the combo's items; in
                                    // multi-set mode an empty earlier selection is kept empty.
                                    cmbResolution.DataSourceExt = resolutions;
                                    if(MultiSetStyle && initialItem == null) cmbResolution.SelectedItem = null;
                                    // If the old entry survived, it is reselected and the saved
                                    // IsChanged is restored. Otherwise the first entry is
                                    // selected, unless in multi-set mode nothing was selected
                                    // before.
                                    if (selectedItem != null)
                                    {
                                        cmbResolution.SelectedItem = selectedItem;
                                        if (resolutionProperty != null) resolutionProperty.IsChanged = initialResolutionIsChanged;
                                    }
                                    else if (resolutions.Count > 0 && (!MultiSetStyle || initialItem != null)) cmbResolution.SelectedIndexExt = 0;
                                    else if(selectedItem == null && (!MultiSetStyle || initialItem != null)) cmbResolution.SelectedIndexExt = 0;
                                    // Stored so the next pass skips the rebuild while the type
                                    // stays the same.
                                    resolutionValuesType = resValueType;
                                }
                            }

                            // On Alphard models the fax list is filtered in the same way, but only
                            // when its type changed: type 0 keeps positions 0 to 4, type 1 keeps 0
                            // and 1, and stub entries are dropped. The old selection is matched by
                            // reference only, because the snapshot holds the combo's own bound
                            // items.
                            if (this.ConstraintModelType() == ConstrainModelTypes.Alphard)
                            {
                                if (faxResolutionValuesType != faxResValueType)
                                {
                                    PropertyEntity resolutionProperty = GetPropertyById(UIProperty.SCN_FAXRESOLUTION);
                                    bool initialResolutionIsChanged = true;
                                    if (resolutionProperty != null) initialResolutionIsChanged = resolutionProperty.IsChanged;
                                    int[] copyArray = null;
                                    switch (faxResValueType)
                                    {
                                        case 0: // 600(400) isn't available
                                            copyArray = new int[] { 0, 1, 2, 3, 4 };
                                            break;
                                        case 1: // 600(400),300(200) isn't available
                                            copyArray = new int[] { 0, 1 };
                                            break;
                                    }
                                    if (copyArray != null)
                                    {
                                        object initialItem = cmbFaxResolution.SelectedItem;
                                        object selectedItem = null;
                                        List<object> resolutions = new List<object>();
                                        foreach (int i in copyArray)
                                        {
                                            int index = i;
                                            if (index < sourceFaxResolutionList.Count)
                                            {
                                                object o = sourceFaxResolutionList[index];
                                                LocalizedString lo = o as LocalizedString;
                                                if (lo != null && !lo.Original.Equals("[[STUB]]"))
                                                {
                                                    resolutions.Add(o);
                                                    if (Object.ReferenceEquals(o, initialItem)) selectedItem = o;
                                                }
                                            }
                                        }
                                        cmbFaxResolution.DataSourceExt = resolutions;
                                        if (MultiSetStyle && initialItem == null) cmbFaxResolution.SelectedItem = null;
                                        if (selectedItem != null)
                                        {
                                            cmbFaxResolution.SelectedItem = selectedItem;
                                            if (resolutionProperty != null) resolutionProperty.IsChanged = initialResolutionIsChanged;
                                        }
                                        else if (resolutions.Count > 0 && (!MultiSetStyle || initialItem != null))
                                        {
                                            // With type 1 and no surviving selection, the second
                                            // remaining entry is chosen rather than the first.
                                            if (resolutions.Count >= 2 && faxResValueType == 1) cmbFaxResolution.SelectedIndexExt = 1;
                                            else cmbFaxResolution.SelectedIndexExt = 0;
                                        }
                                        faxResolutionValuesType = faxResValueType;
                                    }
                                }
                            }

                            // When the fax resolution is constrained against the scan resolution,
                            // the side the user did not change is adjusted. A change from the fax
                            // combo moves the scan resolution; any other sender moves the fax
                            // resolution.
                            if (cmbFaxResolution.Visible && cmbFaxResolution.Enabled && FaxResolutionConstraint)
                            {
                                object fr = cmbFaxResolution.SelectedItem;
                                object r = cmbResolution.SelectedItem;

                                // Applies when both are selected and the fax resolution is larger
                                // than the scan resolution in either dimension.
                                if (fr != null && r != null && IsFirstResolutionGreaterThanSecond(fr, r))
                                {
                                    PropertyEntity scanResProp = GetPropertyById(UIProperty.SCN_RESOLUTION);
                                    PropertyEntity faxResProp = GetPropertyById(UIProperty.SCN_FAXRESOLUTION);
                                    if (scanResProp != null)
                                    {
                                        if (sender != cmbFaxResolution)
                                        {
                                            if (faxResProp != null) faxResProp.IsChanged = true;

                                            // Pickup previously selected item as much as possible
                                            if (cmbFaxResolution.ContainsLSItem(r)) cmbFaxResolution.SelectedLSItem = r;
                                            else
                                            {
                                                // Walks down the fax list until an entry exceeds the
                                                // scan resolution or the list ends, then steps back
                                                // one. Example: with fax entries 200x100, 200x200
                                                // and 400x400 and a scan resolution of 300x300, the
                                                // walk stops at 400x400 and settles on 200x200.
                                                cmbFaxResolution.SelectedIndexExt = 0;
                                                fr = cmbFaxResolution.SelectedItem;
                                                while (!IsFirstResolutionGreaterThanSecond(fr, r) &&
                                                        cmbFaxResolution.SelectedIndexExt+1 < cmbFaxResolution.ItemsCountExt)
                                                {
                                                    cmbFaxResolution.SelectedIndexExt += 1;
                                                    fr = cmbFaxResolution.SelectedItem;
                                                }
                                                cmbFaxResolution.SelectedIndexExt -= 1;
                                            }
                                        }
                                        else
                                        {
                                            // The scan side moves forward through its list while
                                            // the fax resolution still exceeds it, stopping at the
                                            // last entry.
                                            scanResProp.IsChanged = true;
                                            r = cmbResolution.SelectedItem;
                                            while (IsFirstResolutionGreaterThanSecond(fr, r) &&
                                                    cmbResolution.SelectedIndexExt+1 < cmbResolution.ItemsCountExt)
                                            {
                                                cmbResolution.SelectedIndexExt += 1;
                                                r = cmbResolution.SelectedItem;
                                            }
                                        }
                                    }
                                }
                                else if (fr == null && r != null)
                                {
                                    // With no fax resolution selected, one is chosen from the scan
                                    // resolution in the same way, but without the final step back.
                                    PropertyEntity scanResProp = GetPropertyById(UIProperty.SCN_RESOLUTION);
                                    PropertyEntity faxResProp = GetPropertyById(UIProperty.SCN_FAXRESOLUTION);
                                    if (scanResProp != null)
                                    {
                                        if (sender != cmbFaxResolution)
                                        {
                                            if (faxResProp != null) faxResProp.IsChanged = true;

                                            // Pickup previously selected item as much as possible
                                            if (cmbFaxResolution.ContainsLSItem(r)) cmbFaxResolution.SelectedLSItem = r;
                                            else
                                            {
                                                cmbFaxResolution.SelectedIndexExt = 0;
                                                fr = cmbFaxResolution.SelectedItem;
                                                while (!IsFirstResolutionGreaterThanSecond(fr, r) &&
                                                        cmbFaxResolution.SelectedIndexExt+1 < cmbFaxResolution.ItemsCountExt)
                                                {
                                                    cmbFaxResolution.SelectedIndexExt += 1;
                                                    fr = cmbFaxResolution.SelectedItem;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (fr != null && r == null)
                                {
                                    // With no scan resolution selected and the fax combo as
                                    // sender, a scan resolution is chosen that matches the fax one
                                    // or is not exceeded by it.
                                    PropertyEntity scanResProp = GetPropertyById(UIProperty.SCN_RESOLUTION);
                                    PropertyEntity faxResProp = GetPropertyById(UIProperty.SCN_FAXRESOLUTION);
                                    if (scanResProp != null)
                                    {
                                        if (sender == cmbFaxResolution)
                                        {
                                            scanResProp.IsChanged = true;
                                            if (cmbResolution.ContainsLSItem(fr)) cmbResolution.SelectedLSItem = fr;
                                            else
                                            {
                                                cmbResolution.SelectedIndexExt = 0;
                                                r = cmbResolution.SelectedItem;
                                                while (IsFirstResolutionGreaterThanSecond(fr, r) &&
                                                        cmbResolution.SelectedIndexExt+1 < cmbResolution.ItemsCountExt)
                                                {
                                                    cmbResolution.SelectedIndexExt += 1;
                                                    r = cmbResolution.SelectedItem;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Non-Alphard models rebuild the fax list from the full snapshot minus
                        // stubs whenever both resolutions are selected. The old fax selection is
                        // kept by reference if present; otherwise the scan resolution is tried,
                        // and failing that the first entry is used.
                        if (this.ConstraintModelType() != ConstrainModelTypes.Alphard)
                        {
                            if (cmbFaxResolution.Visible && cmbFaxResolution.Enabled && FaxResolutionConstraint)
                            {
                                object r = cmbResolution.SelectedItem;
                                object fr = cmbFaxResolution.SelectedItem;

                                if (r != null && fr != null)
                                {
                                    object initialItem = cmbFaxResolution.SelectedItem;
                                    object selectedItem = null;
                                    List<object> resolutions = new List<object>();
                                    foreach (object o in sourceFaxResolutionList)
                                    {
                                        LocalizedString lo = o as LocalizedString;
                                        if (lo != null && !lo.Original.Equals("[[STUB]]"))
                                        {
                                            resolutions.Add(o);
                                            if (Object.ReferenceEquals(o, initialItem)) selectedItem = o;
                                        }
                                    }
                                    cmbFaxResolution.DataSourceExt = resolutions;
                                    if(MultiSetStyle && initialItem == null) cmbFaxResolution.SelectedItem = null;
                                    if (selectedItem != null) cmbFaxResolution.SelectedLSItem = selectedItem;
                                    else if (resolutions.Count > 0 && (!MultiSetStyle || initialItem != null))
                                    {
                                        cmbFaxResolution.SelectedLSItem = r;
                                        if (cmbFaxResolution.SelectedIndexExt < 0) cmbFaxResolution.SelectedIndexExt = 0;
                                    }
                                }
                            }
                        }
                    }

                    // Releases the re-entry guard.
                    counter--;
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown to the caller.
                logger.Error("ScanBasic.UpdateResolution: ", e);
                throw e;
            }
        }

        /// <summary>
        /// Parses "WxH" originals of two LocalizedString items and returns true when the first is
        /// larger in either dimension. Example: 200x400 against 400x200 gives true because 400 &gt;
        /// 200 on the second number, and the reverse is also true. Equal text, a null item or
        /// unparsable text gives false.
        /// </summary>
        static bool IsFirstResolutionGreaterThanSecond(object firstResItem, object secondResItem)
        {
            try
            {
                // Both arguments must be LocalizedString or null; any other type, or text without
                // an 'x', ends up in the catch and returns false.
                string res = firstResItem != null ? (firstResItem as LocalizedString).Original : null;
                string fr = secondResItem != null ? (secondResItem as LocalizedString).Original : null;
                if (res == null || fr == null) return false;
                if (res.Equals(fr)) return false;
                string[] resSplitted = res.Split('x');
                string[] frSplitted = fr.Split('x');
                int r = int.Parse(resSplitted[0].Trim());
                int f = int.Parse(resSplitted[1].Trim());
                int rr = int.Parse(frSplitted[0].Trim());
                int ff = int.Parse(frSplitted[1].Trim());
                return r > rr || f > ff;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every tracked combo box funnels into this handler and passes itself on as the sender for
        /// UpdateResolution.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateFileformat(sender as ComboBoxExt);
        }

        /// <summary>
        /// UpdateFileformat calls this remove and the add below as a pair, which leaves each combo
        /// box's subscription count as it was; adding without removing first would subscribe the
        /// handler twice.
        /// </summary>
        private void Resolutions_RemoveEvents()
        {
            this.cmbScanColor.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbColorSelectionSendStore.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbColorSelectionCopy.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbQuality.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbOriginalImageCopy.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbOriginalImageSendStore.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbResolution.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbFaxResolution.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbFormat.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxFileSeparation.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
        }

        private void Resolutions_AddEvents()
        {
            this.cmbScanColor.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbColorSelectionSendStore.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbColorSelectionCopy.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbQuality.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbOriginalImageCopy.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbOriginalImageSendStore.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbFaxResolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxFileSeparation.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Runs the cross-field update once all properties are loaded, on the UI thread if needed.
        /// It saves, clears and restores every property's flags the same way RenderPropertyValue
        /// does, and lets the base class finish loading last.
        /// </summary>
        public override void FinishLoading()
        {
            SectionEntity section = this.GetSectionEntity();
            List<bool> isRendered = new List<bool>();
            List<bool> isChanged = new List<bool>();
            foreach (PropertyEntity p in section.Properties)
            {
                isRendered.Add(p.IsPropertyRendered);
                isChanged.Add(p.IsChanged);
                p.IsPropertyRendered = false;
                p.IsChanged = false;
            }
            // Invoke blocks until FinishUpdate has run on the UI thread, so the flag restore below
            // sees its results.
            if(base.InvokeRequired)
            {
                DUpdateResolution d = new DUpdateResolution(this.FinishUpdate);
                base.Invoke(d);
            }
            else
                FinishUpdate();

            for (int i = 0; i < isRendered.Count; i++)
            {
                section.Properties[i].IsPropertyRendered = isRendered[i];
                section.Properties[i].IsChanged = isChanged[i];
            }
            base.FinishLoading();
        }

        /// <summary>
        /// The second call, through UpdateFileformat, runs UpdateResolution again with cmbFormat as
        /// sender and then sets the OCR enabled states.
        /// </summary>
        private void FinishUpdate()
        {
            this.UpdateResolution();
            this.UpdateFileformat(this.cmbFormat);
        }

        /// <summary>
        /// Decides whether the exposure combo is enabled. On v6 with color selection in use,
        /// exposure needs a copy color other than Full Color, send/store Monochrome or Auto
        /// Color(Color/Mono), and no photo, printed document or map quality. Otherwise it needs
        /// scan Monochrome and no photo or printed document quality; Map does not block it in that
        /// branch.
        /// </summary>
        bool isExposureEnabled()
        {
            // No selection counts as monochrome, but only if the list has a Monochrome entry at
            // all.
            bool isMono = (cmbScanColor.SelectedIndex == MonochromeIndex || cmbScanColor.SelectedIndex == -1) && MonochromeIndex >= 0;
            bool isFullSend = this.cmbColorSelectionCopy.SelectedIndex == CCFullColorIndex && CCFullColorIndex >= 0;
            bool isMonoSend = (cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex || cmbColorSelectionSendStore.SelectedIndex == -1) && CSMonochromeIndex >= 0;
            bool isAutoColSend = this.cmbColorSelectionSendStore.SelectedIndex == CSAutoColorCM | cmbColorSelectionSendStore.SelectedIndex == -1 && CSAutoColorCM >= 0;
            // In multi-set mode this reads the scan color panel's visibility. In single mode it is
            // true when neither copy nor send/store color has a selection, which sends the
            // decision to the scan-color branch.
            bool isColSelHidden = MultiSetStyle ? pnlScanColor.Visible : (this.cmbColorSelectionSendStore.SelectedIndex == -1 && cmbColorSelectionCopy.SelectedIndex == -1);
            bool isOQPrintedPhotoSend = this.cmbQuality.SelectedIndex == OQPhotoIndex && OQPhotoIndex >= 0;
            bool isOQAddPhotoSend = this.cmbQuality.SelectedIndex == OQAddPhotoIndex && OQAddPhotoIndex >= 0;
            bool isOQPrintedPaperPhotoSend = this.cmbQuality.SelectedIndex == OQPrintedPhotoIndex && OQPrintedPhotoIndex >= 0;
            bool isOQMapSend = this.cmbQuality.SelectedIndex == OQMapIndex && OQMapIndex >= 0;
            bool isOQPrintedDocumentSend = this.cmbQuality.SelectedIndex == OQPrintedDocumentIndex && OQPrintedDocumentIndex >= 0;
            if (this.deviceGeneration == DeviceGeneration.v6 && !isColSelHidden)
            {
                return !isFullSend && !isOQPrintedPhotoSend && !isOQPrintedPaperPhotoSend && !isOQAddPhotoSend
                && !isOQPrintedDocumentSend && !isOQMapSend
                && (isMonoSend || isAutoColSend);
            }
            else
            {
                return isMono && (!isOQPrintedPhotoSend && !isOQPrintedPaperPhotoSend && !isOQAddPhotoSend && !isOQPrintedDocumentSend);
            }
        }

        /// <summary>
        /// OCR is offered when send/store color is Monochrome or Auto Color(Color/Mono), or when
        /// the scan color combo is enabled and set to Monochrome. In every case the generation must
        /// be v6 or Unknown.
        /// </summary>
        bool isOcrAvailable()
        {
            bool isMona = cmbColorSelectionSendStore.SelectedIndex == CSMonochromeIndex && CSMonochromeIndex >= 0;
            bool isAuto = cmbColorSelectionSendStore.SelectedIndex == CSAutoColorCM && CSAutoColorCM >= 0;
            bool isCopyStyle = this.cmbScanColor.Enabled && cmbScanColor.SelectedIndex == MonochromeIndex && MonochromeIndex >= 0;
            return (isCopyStyle || isMona || isAuto) && (this.deviceGeneration == DeviceGeneration.v6 || this.deviceGeneration == DeviceGeneration.Unknown);
        }

        /// <summary>
        /// Custom copy originals are offered only for Full Color copy on v6 or Unknown generations.
        /// Multi-set mode also allows them with no copy color selected and does not check color
        /// tables; single mode requires at least one color table.
        /// </summary>
        bool isColorSelCustomsAvailable()
        {
            bool isCopyHidden = false;
            if (MultiSetStyle)
            {
                isCopyHidden = this.cmbColorSelectionCopy.SelectedIndex == CCFullColorIndex && CCFullColorIndex >= 0
                    || cmbColorSelectionCopy.SelectedIndex < 0;
            }
            else
            {
                isCopyHidden = IsColorTableInstalled() && this.cmbColorSelectionCopy.SelectedIndex == CCFullColorIndex && CCFullColorIndex >= 0;
            }
            return isCopyHidden && (this.deviceGeneration == DeviceGeneration.v6 || this.deviceGeneration == DeviceGeneration.Unknown);
        }

        /// <summary>
        /// Reads the first element of the condition's list value. A null value or "No" means XPS is
        /// removed for monochrome, and anything else allows it. The condition must exist and its
        /// value must be an ArrayList.
        /// </summary>
        private bool IsDeviceSupportXpsWithMonochrome()
        {
            SectionCondition esc = base.GetSectionEntity().GetConditionById(UIProperty.SCN_XPSSUPPORTWITHBLACKANDWHITE); //EmailStoreSaveRestriction
            if ( esc.Value == null)
            {
                return false;
            }
            else
            {
                string formatted = ((System.Collections.ArrayList)esc.Value)[0].ToString();
                if (formatted == "No")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns only Common or Alphard: Alphard whenever the copy bleed-through property exists
        /// and is available.
        /// </summary>
        ConstrainModelTypes ConstraintModelType()
        {
            PropertyEntity p = GetPropertyById(UIProperty.SCN_PREVENTBLEEDTHROUGHCOPY);
            if (p != null && p.Available)
                return ConstrainModelTypes.Alphard;
            return ConstrainModelTypes.Common;
        }

        /// <summary>
        /// Builds new display items for the OCR language combo and leaves each Original unchanged,
        /// so stored values still match. Example: with localized English "English", an entry whose
        /// Original is "German" and whose display text is "Deutsch" becomes "English+Deutsch". The
        /// English entry shows "English" alone, and the Empty entry is reused as it is. The
        /// previous value is set again after the rebind, and any failure is swallowed.
        /// </summary>
        private void SetDisplayedOcrLanguages(IList<LocalizedString> locValues, object selectedValue)
        {
            try
            {
                List<LocalizedString> languagesList = new List<LocalizedString>();
                foreach (LocalizedString ls in locValues)
                {
                    if (ls.Original != this.empty)
                    {
                        if (ls.Original != this.english)
                            languagesList.Add(new LocalizedString(ls.Original, string.Format("{0}+{1}", LocalizeManager.GetLocalized(this.english), ls.Localized)));
                        else
                            languagesList.Add(new LocalizedString(ls.Original, LocalizeManager.GetLocalized(this.english)));
                    }
                    else
                    {
                        languagesList.Add(ls);
                    }

                }
                cbOcrLang.DataSource = languagesList;
                cbOcrLang.SelectedValue = selectedValue;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the copy original-image items from their originals. Custom entries without
        /// their color table are dropped, and when a color table exists, the custom-name property
        /// can rename them. Does nothing in multi-set mode.
        /// </summary>
        private void SetOriginalImageCopyCustomNames(IList<LocalizedString> locValues)
        {
            if (MultiSetStyle) return;
            List<string> sourceList = new List<string>();
            foreach (LocalizedString ls in locValues)
            {
                logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyCustomNames locValues {0}=={1}", ls.Original, ls.Localized);
                sourceList.Add(ls.Original);
            }
            Dictionary<String, String> modifiedValues = new Dictionary<string, string>();
            if (!IsDeviceSupportCustomValue(colorTableFirst))
            {
                logger.Debug("ScanBasicSection.SetOriginalImageCopyCustomNames remove Custom1");
                sourceList.Remove("Custom 1");
            }
            if (!IsDeviceSupportCustomValue(colorTableSecond))
            {
                logger.Debug("ScanBasicSection.SetOriginalImageCopyCustomNames remove Custom2");
                sourceList.Remove("Custom 2");
            }

            if (IsColorTableInstalled())
            {
                logger.Debug("ScanBasicSection.SetOriginalImageCopyCustomNames Collor table installed");
                PropertyEntity p = GetPropertyById(UIProperty.SCN_ORIGINALIMAGESCUSTOMNAMECOPY);
                // The value must be a two-item list to rename anything, and a null item leaves
                // that entry's name unchanged. A null list makes the logging loop throw, which the
                // empty catch absorbs.
                IList customValues = p.Value as IList;
                try
                {
                    foreach (var item in customValues)
                        logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyCustomNames customValue: {0}", item ?? "<null>");
                }
                catch { }
                if (customValues != null && customValues.Count == 2)
                {
                    if (customValues[0] != null)
                    {
                        logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyCustomNames Custom1 change to {0}", customValues[0].ToString());
                        modifiedValues.Add("Custom 1", customValues[0].ToString());
                    }
                    if (customValues[1] != null)
                    {
                        logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyCustomNames Custom2 change to {0}", customValues[1].ToString());
                        modifiedValues.Add("Custom 2", customValues[1].ToString());
                    }
                }
            }

            // The current selection is carried over; if it no longer exists, the first entry is
            // chosen.
            object selectedValue = cmbOriginalImageCopy.SelectedValue;

            SetOriginalImageCopyValues(cmbOriginalImageCopy, sourceList, modifiedValues, selectedValue);
            if(cmbOriginalImageCopy.SelectedItem == null && cmbOriginalImageCopy.Items.Count > 0 && (!MultiSetStyle || selectedValue != null)) cmbOriginalImageCopy.SelectedIndex = 0;
        }

        /// <summary>
        /// Localizes the originals, overrides display text from modifiedValues keyed by Original,
        /// and binds with Original as the value member and Localized as the display member. An int
        /// selectedValue is treated as one-based, so 3 selects position 2. Exceptions are
        /// swallowed, leaving the box however far it got.
        /// </summary>
        private void SetOriginalImageCopyValues(ComboBox box, IEnumerable<string> propertyValues, Dictionary<String, String> modifiedValues, object selectedValue)
        {
            try
            {
                IList<LocalizedString> displayedValues = LocalizeManager.Instance.getLocalizedObjectsList(propertyValues);
                foreach (LocalizedString locString in displayedValues)
                {
                    logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyValues locString [{0}] [{1}]", locString.Localized, locString.Original);
                    if (modifiedValues.ContainsKey(locString.Original))
                    {
                        logger.DebugFormat("ScanBasicSection.SetOriginalImageCopyValues locString change [{0}] <= [{1}]", locString.Localized, modifiedValues[locString.Original]);
                        locString.Localized = modifiedValues[locString.Original];
                    }
                }
                box.DataSource = displayedValues;
                box.ValueMember = "Original";
                box.DisplayMember = "Localized";
                if (selectedValue != null)
                {
                    if (selectedValue is int) box.SelectedIndex = ((int)selectedValue) - 1;
                    else box.SelectedValue = selectedValue.ToString();
                }
                else
                    box.SelectedIndex = -1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True when at least one of the two color tables is present.
        /// </summary>
        bool IsColorTableInstalled()
        {
            if (IsDeviceSupportCustomValue(colorTableFirst) || IsDeviceSupportCustomValue(colorTableSecond))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the firmware dictionary holds a non-empty string under the given key; a value
        /// that is not such a dictionary counts as absent.
        /// </summary>
        private bool IsDeviceSupportCustomValue(int colorTableIndex)
        {
            PropertyEntity p = base.GetPropertyById(UIProperty.ALL_FIRMWARES);
            Dictionary<int, string> fwValues = p.Value as Dictionary<int, string>;
            if (fwValues != null && fwValues.ContainsKey(colorTableIndex) && !string.IsNullOrEmpty(fwValues[colorTableIndex]))
            {
                logger.DebugFormat("ScanBasicSection.IsDeviceSupportCustomValue index [{0}] = {1}", colorTableIndex, true);
                return true;
            }
            else
            {
                logger.DebugFormat("ScanBasicSection.IsDeviceSupportCustomValue index [{0}] = {1}", colorTableIndex, false);
                return false;
            }
        }

        /// <summary>
        /// Multi-set mode always treats the fax as installed.
        /// </summary>
        bool IsFAXInstalled()
        {
            return isFaxInstalled || this.MultiSetStyle;
        }

        /// <summary>
        /// When bleed-through prevention is switched on, a quality of Photo, OCR or Map is replaced
        /// by "Text + Photo". If that entry is missing, its position is -1 and the selection is
        /// cleared.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbQuality.DataSource != null && radioButton10.Checked)
            {
                ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_QUALITY) as ListPropertyEntity;
                OQAddPhotoIndex = FindIndexEx(cmbQuality, "Photo");
                OQTextAndPhotoIndex = FindIndexEx(cmbQuality, "Text + Photo");
                OQOCRIndex = FindIndexEx(cmbQuality, "OCR");
                OQMapIndex = FindIndexEx(cmbQuality, "Map");
                if (ple != null)
                {
                    if (cmbQuality.SelectedIndex == OQAddPhotoIndex || cmbQuality.SelectedIndex == OQOCRIndex || cmbQuality.SelectedIndex == OQMapIndex)
                    {
                        cmbQuality.SelectedIndex = OQTextAndPhotoIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Copy-side counterpart: switching copy bleed-through prevention on replaces Photo and
        /// Graphic/Map originals with "Text + Photo (Printer Output)". Positions are looked up
        /// fresh because the list may have been rebound since the last update.
        /// </summary>
        private void rdbBleedCopyOn_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbOriginalImageCopy.DataSource != null && rdbBleedCopyOn.Checked)
            {
                ListPropertyEntity ple = GetPropertyById(UIProperty.SCN_ORIGINALIMAGECOPY) as ListPropertyEntity;
                OIC_TextPhoto_PrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Text + Photo (Printer Output)");
                OIC_TextPhoto_BookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Text + Photo (Book/Magazine)");
                OIC_Photo_PrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Printer Output)");
                OIC_Photo_BookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Book/Magazine)");
                OIC_Photo_PhotoPaperIndex = FindIndexEx(cmbOriginalImageCopy, "Photo (Photo Paper)");
                OIC_TextIndex = FindIndexEx(cmbOriginalImageCopy, "Text");
                OIC_LightText_FineLineIndex = FindIndexEx(cmbOriginalImageCopy, "Light Text/Fine Line");
                OIC_Graphic_MapPrinterOutputIndex = FindIndexEx(cmbOriginalImageCopy, "Graphic/Map (Printer Output)");
                OIC_Graphic_MapBookMagazineIndex = FindIndexEx(cmbOriginalImageCopy, "Graphic/Map (Book/Magazine)");
                OIC_Custom1Index = FindIndexEx(cmbOriginalImageCopy, "Custom 1");
                OIC_Custom2Index = FindIndexEx(cmbOriginalImageCopy, "Custom 2");
                if (ple != null)
                {
                    if (cmbOriginalImageCopy.SelectedIndex == OIC_Photo_PrinterOutputIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Photo_BookMagazineIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Photo_PhotoPaperIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Graphic_MapPrinterOutputIndex || cmbOriginalImageCopy.SelectedIndex == OIC_Graphic_MapBookMagazineIndex)
                        cmbOriginalImageCopy.SelectedIndex = OIC_TextPhoto_PrinterOutputIndex;
                }
            }
        }

        /// <summary>
        /// Send/store counterpart: switching it on replaces Photo or OCR with "Text + Photo". The
        /// -1 check stops an empty selection from matching an absent entry.
        /// </summary>
        private void rdbBleedSendStoreOn_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbOriginalImageSendStore.DataSource != null && rdbBleedSendStoreOn.Checked)
            {
                OICPhotoIndex = FindIndexEx(cmbOriginalImageSendStore, "Photo");
                OICTextAndPhotoIndex = FindIndexEx(cmbOriginalImageSendStore, "Text + Photo");
                OICOCRIndex = FindIndexEx(cmbOriginalImageSendStore, "OCR");
                if (cmbOriginalImageSendStore.SelectedIndex != -1 && (cmbOriginalImageSendStore.SelectedIndex == OICPhotoIndex || cmbOriginalImageSendStore.SelectedIndex == OICOCRIndex))
                {
                    cmbOriginalImageSendStore.SelectedIndex = OICTextAndPhotoIndex;
                }
            }
        }

        /// <summary>
        /// Returns the position of the first item whose Original equals searchText exactly, or -1.
        /// DataSource must be a List&lt;LocalizedString&gt; or null. Null items are skipped and are
        /// not counted toward the position.
        /// </summary>
        private int FindIndexEx(ComboBoxExt comboBox, string searchText)
        {
            int itemIndex = -1;
            if (comboBox != null)
            {
                List<LocalizedString> itemCollection = (List<LocalizedString>)comboBox.DataSource;
                if (itemCollection != null)
                {
                    int i = 0;
                    foreach (LocalizedString item in itemCollection)
                    {
                        if (item != null)
                        {
                            if (item.Original != null && item.Original.Equals(searchText))
                            {
                                itemIndex = i;
                                break;
                            }
                            i++;
                        }
                    }
                }
            }
            return itemIndex;
        }

        private void cpnlSection_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Model families used by the format and fax-resolution rules; ConstraintModelType produces
        /// only Common or Alphard.
        /// </summary>
        private enum ConstrainModelTypes
        {
            Common,
            Saturn,
            Matsuri,
            Alphard
        }

        /// <summary>
        /// Auto image rotation for OCR is enabled exactly while OCR text recognition is set to On.
        /// </summary>
        private void ocrTextRecON_CheckedChanged(object sender, EventArgs e)
        {
            SetPropertyEnabled(UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR, ocrTextRecON.Checked);
        }

        /// <summary>
        /// A change of HCPDF mode can switch the v6 and multi-set resolution filter between types 2
        /// and 4. It calls UpdateResolution directly without detaching the combo handlers; the
        /// re-entry counter still blocks nested runs.
        /// </summary>
        private void cbHcpdfMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateResolution(cbHcpdfMode);
        }

        /// <summary>
        /// Refreshes the dependent fields after a combo change. Handlers are detached so that
        /// selections changed inside UpdateResolution raise no second round; afterwards the OCR
        /// controls are enabled according to the chosen format.
        /// </summary>
        public void UpdateFileformat(ComboBoxExt cb)
        {
            Resolutions_RemoveEvents();
            if (cb != null) UpdateResolution(cb);
            Resolutions_AddEvents();

            PropertyEntity ocrTextRecProp = GetPropertyById(UIProperty.KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF);
            bool isOCROn = false;
            if (ocrTextRecProp != null && ocrTextRecProp.Value != null && ocrTextRecProp.Value.ToString().Equals(on)) isOCROn = true;

            // Any format whose selected text contains "PDF" counts, which covers both PDF and High
            // Compression PDF.
            bool isPDF = false;
            //If File format setting is PDF or High Compression PDF, Select Type = OCR Automatic is enabled
            if (cmbFormat.SelectedLSString != null && cmbFormat.SelectedLSString.Contains("PDF")) isPDF = true;

            // In multi-set mode, OCR recognition is treated as on whenever the OCR property is
            // supported, so only the format decides; auto rotation also needs the On button to be
            // checked.
            if (MultiSetStyle)
            {
                PropertyEntity prop = GetPropertyById(UIProperty.KMWS_OCR_TEXT_RECOGNITION);
                if (prop.Access != PropertyEntity.PropertyAccess.NotSupported) // 20101
                {
                    //Always enable OCR text recognition on multiload
                    isOCROn = true;
                    SetPropertyEnabled(UIProperty.KMWS_OCR_TEXT_RECOGNITION, isPDF && isOCROn);
                }
                prop = GetPropertyById(UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR); // fileNameOption + filename + recognitionAct
                if (prop.Access != PropertyEntity.PropertyAccess.NotSupported)
                {
                    SetPropertyEnabled(UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR, isPDF && isOCROn == true && ocrTextRecON.Checked);
                }
            }
            else
            {
                // In single mode the capability value also counts, and having no format selected
                // enables both OCR controls; auto rotation still requires the On button.
                PropertyEntity prop = GetPropertyById(UIProperty.KMWS_OCR_TEXT_RECOGNITION);
                if (prop.Access != PropertyEntity.PropertyAccess.NotSupported)
                {
                    SetPropertyEnabled(UIProperty.KMWS_OCR_TEXT_RECOGNITION, (isPDF && isOCROn == true) || cmbFormat.SelectedIndexExt == -1);
                }
                prop = GetPropertyById(UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR); // fileNameOption + filename + recognitionAct
                if (prop.Access != PropertyEntity.PropertyAccess.NotSupported)
                {
                    SetPropertyEnabled(UIProperty.KMWS_AUTO_IMAGE_ROTATION_OCR, (isPDF && isOCROn == true || cmbFormat.SelectedIndexExt == -1) && ocrTextRecON.Checked);
                }
            }
        }
    }
}
