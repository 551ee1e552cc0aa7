/*
 * Edits up to four custom original sizes, each an On/Off switch plus an X and a Y size, as one
 * collapsible section of a device settings dialog. Device values arrive through
 * RenderPropertyValue as string lists indexed by slot. They are converted from millimetres into
 * the display unit taken from property 60184 and written into the boxes. GetPropertyValue reverses
 * this, rounding back to whole millimetres, and reads each slot's enable state from the Tag that
 * UpdateSizeEntryEnableControls writes. Range labels and box limits come from the min/max
 * properties, or in multiset mode from section conditions in millimetres. When the first value of
 * the MwgPaperSettingsId property is non-blank, only slot 1 is shown and sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;


namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// Holds four parallel slots; each slot has a pnlCustom panel with an On/Off radio pair and a
    /// pnlSizeEntryXYOrig panel with an X and a Y box.
    /// </summary>
    public class CustomOriginalSize : PropSectionControl
    {
        /// <summary>
        /// Property ids this section writes (enable, X, Y) and reads for the limits (min and max of
        /// X and Y).
        /// </summary>
        private const int PaperSizeEnableId = 60329;
        private const int PaperSizeXId = 60332;
        private const int PaperSizeYId = 60333;
        private const int PaperMinSizeXId = 60338;
        private const int PaperMaxSizeXId = 60339;
        private const int PaperMinSizeYId = 60340;
        private const int PaperMaxSizeYId = 60341;
        /// <summary>
        /// Property whose first value switches the section into single-slot mode.
        /// </summary>
        private const int MwgPaperSettingsId = 2157878;
        /// <summary>
        /// Section condition ids whose values give the X/Y limits in multiset mode; each value is
        /// cast to ArrayList and its first entry is used.
        /// </summary>
        private const int PaperOrgXMinConditionId = 2157490;
        private const int PaperOrgXMaxConditionId = 2157491;
        private const int PaperOrgYMinConditionId = 2157492;
        private const int PaperOrgYMaxConditionId = 2157493;
        /// <summary>
        /// Text stored in the enable list and, once UpdateSizeEntryEnableControls has run, in each
        /// slot panel's Tag.
        /// </summary>
        private const string PaperSizeEnableOn = "On";
        private const string PaperSizeEnableOff = "Off";

        private string sectionId;
        /// <summary>
        /// Slot positions 0 to 3, used to index both incoming value lists and outgoing result
        /// arrays.
        /// </summary>
        private int custom1 = 0;
        private int custom2 = 1;
        private int custom3 = 2;
        private int custom4 = 3;
        /// <summary>
        /// First value of the MwgPaperSettingsId property, filled by initializeDependencies; any
        /// non-blank text selects single-slot mode.
        /// </summary>
        private string isMWGPaperConfig = "";
        /// <summary>
        /// Reused holder that initializeDependencies asks LoadSingleProperty to fill with the
        /// MwgPaperSettingsId values.
        /// </summary>
        private ListPropertyEntity mwgPaperConfig = new ListPropertyEntity(-1);
        private CustomOriginalSizeSecEntBuilder _sectionEntityBuilder = new CustomOriginalSizeSecEntBuilder();
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Lets FinishLoading run FinishUpdate on the UI thread through Invoke.
        /// </summary>
        private delegate void DUpdateResolution();

        public CustomOriginalSize()
        {
            sectionId = "CustomOriginalSize";
            // The controls must exist before handlers attach; each size box checks its own range
            // when it loses focus.
            InitializeComponent();
            // Add event handlers in CustomOriginalSize
            numericOrigSizeEntryX1.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryX2.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryX3.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryX4.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryY1.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryY2.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryY3.LostFocus += NumericUpDownLostFocus;
            numericOrigSizeEntryY4.LostFocus += NumericUpDownLostFocus;
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }
        #region Overrided members and properties

        /// <summary>
        /// Defaults to "CustomOriginalSize", set in the constructor.
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// The outer collapsible panel that hosts the whole section.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// The panel the four slot panels flow inside.
        /// </summary>
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }
        protected override SectionEntity InitSectionEntity()
        {
            // The single-slot flag must be loaded before the hide check below reads it.
            initializeDependencies();
            // Tags carry the property id each control edits; the pnlCustom tags are later replaced
            // with On/Off text by UpdateSizeEntryEnableControls, and GetPropertyValue reads that
            // text back.
            pnlCustom1.Tag = pnlCustom2.Tag = pnlCustom3.Tag = pnlCustom4.Tag = PaperSizeEnableId;
            numericOrigSizeEntryX1.Tag = numericOrigSizeEntryX2.Tag = numericOrigSizeEntryX3.Tag = numericOrigSizeEntryX4.Tag = PaperSizeXId;
            numericOrigSizeEntryY1.Tag = numericOrigSizeEntryY2.Tag = numericOrigSizeEntryY3.Tag = numericOrigSizeEntryY4.Tag = PaperSizeYId;

            // Blank text keeps all four slots; anything else hides slots 2 to 4.
            if (!string.IsNullOrWhiteSpace(isMWGPaperConfig)) { hideUnsupportedForMWG();  }

            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        public override void StartLoading()
        {
            base.StartLoading();
            // Runs after the base call; it only acts when the X-min condition has a value.
            assignUnitsAndLimitsForMultiset();
        }

        public override void FinishLoading()
        {
            // Brings the enable controls in line with the radio buttons without disturbing the
            // section's rendered and changed bookkeeping.
            SectionEntity sectionEntity = GetSectionEntity();
            List<bool> propertyRenderedFlags = new List<bool>();
            List<bool> propertyChangedFlags = new List<bool>();

            // Flags are saved by position and then cleared, so the update runs with every flag
            // false; the restore loop below depends on Properties keeping the same order and
            // count.
            foreach (PropertyEntity property in sectionEntity.Properties)
            {
                propertyRenderedFlags.Add(property.IsPropertyRendered);
                propertyChangedFlags.Add(property.IsChanged);
                property.IsPropertyRendered = false;
                property.IsChanged = false;
            }

            // Control updates must happen on the UI thread; Invoke waits for FinishUpdate to
            // finish, so the flags are restored only after it.
            if (InvokeRequired)
            {
                DUpdateResolution resolutionUpdating =
                    new DUpdateResolution(FinishUpdate);
                Invoke(resolutionUpdating);
            }
            else
            {
                FinishUpdate();
            }

            // Puts back each property's saved flags before the base completes loading.
            for (int i = 0; i < propertyRenderedFlags.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = propertyRenderedFlags[i];
                sectionEntity.Properties[i].IsChanged = propertyChangedFlags[i];
            }
            base.FinishLoading();
        }
        private void FinishUpdate()
        {
            UpdateSizeEntryEnableControls();
        }
        /// <summary>
        /// Sets the outer panel's collapsed state directly.
        /// </summary>
        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            List<bool> propertyRenderedFlags = new List<bool>();
            SectionEntity sectionEntity = GetSectionEntity();

            // Each of the three value lists goes to the method that fills all four slots from it;
            // any other id is handled only by the base.
            switch (property.PropertyID)
            {
                case PaperSizeEnableId:
                    IEnumerable listSizeEnable = property.Value as IEnumerable;
                    getCustomEnableValues(listSizeEnable);
                    break;
                case PaperSizeXId:
                    var listX=property.Value as IEnumerable;
                    getCustomPaperXValues(listX);
                    break;
                case PaperSizeYId:
                    var listY = property.Value as IEnumerable;
                    getCustomPaperYValues(listY);
                    break;
            }

            // restore flags
            for (int i = 0; i < propertyRenderedFlags.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = propertyRenderedFlags[i];
                sectionEntity.Properties[i].IsChanged = false;
            }

            base.RenderPropertyValue(property);
            // Marked rendered only after both the slot filling and the base call have run.
            property.IsPropertyRendered = true;
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Builds the arrays sent to the device: enable text from the panel Tags and sizes
            // converted back to whole millimetres.
            switch (property.PropertyID)
            {
                case PaperSizeEnableId:
                    // Four entries, one per slot; in single-slot mode it is replaced by a
                    // one-element array holding slot 1 only.
                    string[] resultEnable = new string[4];
                    if (!string.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        resultEnable = new string[1];
                        // The Tag holds "On" or "Off" after UpdateSizeEntryEnableControls; before
                        // that it still holds the property id set in InitSectionEntity.
                        resultEnable[custom1] = pnlCustom1.Tag.ToString();
                    }
                    else
                    {
                        resultEnable[custom1] = pnlCustom1.Tag.ToString();
                        resultEnable[custom2] = pnlCustom2.Tag.ToString();
                        resultEnable[custom3] = pnlCustom3.Tag.ToString();
                        resultEnable[custom4] = pnlCustom4.Tag.ToString();
                    }

                    return resultEnable;
                   
                case PaperSizeXId:
                    string[] resultX = new string[4];
                    if (!string.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        resultX = new string[1];
                        // setValues turns the shown size into whole millimetres, e.g. 8.50 inches
                        // gives 8.50 × 25.4 = 215.9 and then "216"; if the conversion throws, the
                        // entry is an empty string.
                        resultX[custom1] = setValues(numericOrigSizeEntryX1.Value.ToString());
                    }
                    else
                    {
                        resultX[custom1] = setValues(numericOrigSizeEntryX1.Value.ToString());
                        resultX[custom2] = setValues(numericOrigSizeEntryX2.Value.ToString());
                        resultX[custom3] = setValues(numericOrigSizeEntryX3.Value.ToString());
                        resultX[custom4] = setValues(numericOrigSizeEntryX4.Value.ToString());
                    }

                    return resultX;

                case PaperSizeYId:
                    string[] resultY = new string[4];
                    if (!string.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        resultY = new string[1];
                        resultY[custom1] = setValues(numericOrigSizeEntryY1.Value.ToString());
                    }
                    else
                    {
                        resultY[custom1] = setValues(numericOrigSizeEntryY1.Value.ToString());
                        resultY[custom2] = setValues(numericOrigSizeEntryY2.Value.ToString());
                        resultY[custom3] = setValues(numericOrigSizeEntryY3.Value.ToString());
                        resultY[custom4] = setValues(numericOrigSizeEntryY4.Value.ToString());
                    }
                    return resultY;

                default:
                    return base.GetPropertyValue(property);
            }
        }
        #endregion
        #region AdditinalMultiSetPanel
        /// <summary>
        /// Uses the base's standard extra panel for multiset editing.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        /// <summary>
        /// Sets each slot's radio pair from a list of "On"/"Off" strings.
        /// </summary>
        public void getCustomEnableValues(IEnumerable list)
        {
            var values = new List<String>();

            try
            {
                // With no list, every slot is switched Off.
                if (list == null)
                {
                    rbOrig1_Off.Checked = rbOrig2_Off.Checked = rbOrig3_Off.Checked = rbOrig4_Off.Checked = true;
                    return;
                }
                // Each entry is cast to string, so a non-string entry throws and the catch logs
                // it.
                foreach (string value in list)
                {
                    values.Add(value);
                }

                // A list with fewer than four entries throws at the first missing slot; slots
                // already set stay set. Text other than On or Off clears both buttons, which
                // UpdateSizeEntryEnableControls then stores as Off.
                if (values[custom1] == PaperSizeEnableOn) { rbOrig1_On.Checked = true; }
                else if (values[custom1] == PaperSizeEnableOff) { rbOrig1_Off.Checked = true; }
                else { rbOrig1_On.Checked = rbOrig1_Off.Checked = false; }

                if (values[custom2] == PaperSizeEnableOn) { rbOrig2_On.Checked = true; }
                else if (values[custom2] == PaperSizeEnableOff) { rbOrig2_Off.Checked = true; }
                else { rbOrig2_On.Checked = rbOrig2_Off.Checked = false; }

                if (values[custom3] == PaperSizeEnableOn) { rbOrig3_On.Checked = true; }
                else if (values[custom3] == PaperSizeEnableOff) { rbOrig3_Off.Checked = true; }
                else { rbOrig3_On.Checked = rbOrig3_Off.Checked = false; }

                if (values[custom4] == PaperSizeEnableOn) { rbOrig4_On.Checked = true; }
                else if (values[custom4] == PaperSizeEnableOff) { rbOrig4_Off.Checked = true; }
                else { rbOrig4_On.Checked = rbOrig4_Off.Checked = false; }
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: getCustomEnableValues Method: " + exc.Message);
            }
        }
        #region Get Values

        /// <summary>
        /// Fills the four X boxes from device millimetre strings.
        /// </summary>
        public void getCustomPaperXValues(IEnumerable list)
        {
            var values = new List<String>();
            try
            {
                if (list == null)
                {
                    // A null list disables the four entry panels, which also disables the Y boxes
                    // inside them.
                    pnlSizeEntryXYOrig1.Enabled = pnlSizeEntryXYOrig2.Enabled = pnlSizeEntryXYOrig3.Enabled = pnlSizeEntryXYOrig4.Enabled = false;
                    return;
                }
                foreach (string value in list)
                {
                    values.Add(value);
                }                                        
                // convertDisplayValues reapplies unit, decimals and limits before each value, so
                // the text is set against bounds already in the display unit.
                numericOrigSizeEntryX1.Text = convertDisplayValues(values[custom1]);
                numericOrigSizeEntryX2.Text = convertDisplayValues(values[custom2]);
                numericOrigSizeEntryX3.Text = convertDisplayValues(values[custom3]);
                numericOrigSizeEntryX4.Text = convertDisplayValues(values[custom4]);
            }
            catch (Exception ex)
            {
                log.Debug("Custom Paper size section: getCustomPaperXValues Method: " + ex.Message);
            }
        }
        /// <summary>
        /// Mirrors getCustomPaperXValues for the four Y boxes.
        /// </summary>
        public void getCustomPaperYValues(IEnumerable list)
        {
            var values = new List<String>();
            try
            {
                if (list == null)
                {
                    pnlSizeEntryXYOrig1.Enabled = pnlSizeEntryXYOrig2.Enabled = pnlSizeEntryXYOrig3.Enabled = pnlSizeEntryXYOrig4.Enabled = false;
                    return;
                }
                foreach (string value in list)
                {
                    values.Add(value);
                }                        
                numericOrigSizeEntryY1.Text = convertDisplayValues(values[custom1]);
                numericOrigSizeEntryY2.Text = convertDisplayValues(values[custom2]);
                numericOrigSizeEntryY3.Text = convertDisplayValues(values[custom3]);
                numericOrigSizeEntryY4.Text = convertDisplayValues(values[custom4]);
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: getCustomPaperYValues Method: " + exc.Message);
            }
        }
        /// <summary>
        /// Converts one device millimetre string to display text, e.g. 216 with an inch unit gives
        /// 216 / 25.4 = 8.5039… and then "8.50". If anything throws, the result is "0", the default
        /// decimal.
        /// </summary>
        private string convertDisplayValues(string val)
        {
            decimal value = new decimal();
            try
            {
                assignUnitsAndLimits(getUnit());
                value = twoWayConversion(getUnit(), val);
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: convertDisplayValues Method: " + exc.Message);
            }
            return value.ToString();
        }
        #endregion
        /// <summary>
        /// Converts the min/max properties into the display unit and applies them as unit labels,
        /// range labels and box limits.
        /// </summary>
        private void assignUnitsAndLimits(String unit)
        {
            const int index = 0;
            var listMinX = new List<string>();
            var listMaxX = new List<string>();
            var listMinY = new List<string>();
            var listMaxY = new List<string>();
            try
            {
                PropertyEntity prop = GetPropertyById(PaperMinSizeXId);
                PropertyEntity prop2 = GetPropertyById(PaperMaxSizeXId);
                PropertyEntity prop3 = GetPropertyById(PaperMinSizeYId);
                PropertyEntity prop4 = GetPropertyById(PaperMaxSizeYId);
                // Every entry of each list is converted, but only the first entry is used below.
                foreach (var value in prop.Value as IEnumerable)
                {
                    listMinX.Add((twoWayConversion(unit, value.ToString())).ToString());
                }

                foreach (var value in prop2.Value as IEnumerable)
                {
                    listMaxX.Add(twoWayConversion(unit, value.ToString()).ToString());
                }

                foreach (var value in prop3.Value as IEnumerable)
                {
                    listMinY.Add(twoWayConversion(unit, value.ToString()).ToString());
                }

                foreach (var value in prop4.Value as IEnumerable)
                {
                    listMaxY.Add(twoWayConversion(unit, value.ToString()).ToString());
                }

                lblUnitX1.Text = lblUnitX2.Text = lblUnitX3.Text = lblUnitX4.Text = unit; // it is unit of x 
                lblUnitY1.Text = lblUnitY2.Text = lblUnitY3.Text = lblUnitY4.Text = unit; // it is unit of y 
                // Decimal places are set to match the unit before the limits are applied.
                isMM(LocalizeManager.GetLocalized(unit));
                // For example, a minimum of 100 mm and a maximum of 432 mm shown in inches become
                // "(3.94-17.01)".
                lblXRange1.Text = lblXRange2.Text = lblXRange3.Text = lblXRange4.Text = "(" + listMinX[index] + "-" + listMaxX[index] + ")";
                lblYRange1.Text = lblYRange2.Text = lblYRange3.Text = lblYRange4.Text = "(" + listMinY[index] + "-" + listMaxY[index] + ")";
                
                // If any of the four properties is missing, the exception is logged and labels
                // already set keep their new text.
                loadParams(listMinX[index], listMaxX[index], listMinY[index], listMaxY[index]);
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: assignUnitsAndLimits Method: " + exc.Message);
            }
        }

        /// <summary>
        /// The multiset counterpart of assignUnitsAndLimits: the limits come from section
        /// conditions and are used as millimetres without conversion, matching getUnit's fixed mm
        /// in multiset mode.
        /// </summary>
        private void assignUnitsAndLimitsForMultiset()
        {
            const int index = 0;
            SectionCondition sec = GetSectionEntity().GetConditionById(PaperOrgXMinConditionId);
            SectionCondition sec2 = GetSectionEntity().GetConditionById(PaperOrgXMaxConditionId);

            SectionCondition sec3 = GetSectionEntity().GetConditionById(PaperOrgYMinConditionId);
            SectionCondition sec4 = GetSectionEntity().GetConditionById(PaperOrgYMaxConditionId);
            try
            {
                // Only the X-min condition is tested before all four are cast and indexed; a
                // missing or non-ArrayList value throws and is logged.
                if (sec.Value != null)
                {
                    isMM(LocalizeManager.GetLocalized("mm"));

                    lblXRange1.Text = lblXRange2.Text = lblXRange3.Text = lblXRange4.Text = "(" + ((ArrayList)sec.Value)[index] + "-" + ((ArrayList)sec2.Value)[index] + ")";
                    lblYRange1.Text = lblYRange2.Text = lblYRange3.Text = lblYRange4.Text = "(" + ((ArrayList)sec3.Value)[index] + "-" + ((ArrayList)sec4.Value)[index] + ")";

                    loadParams(((ArrayList)sec.Value)[index].ToString(), ((ArrayList)sec2.Value)[index].ToString(),
                        ((ArrayList)sec3.Value)[index].ToString(), ((ArrayList)sec4.Value)[index].ToString());
                    // Every slot starts at the minimum X and minimum Y.
                    InitializeValuesCreateFromNew(((ArrayList)sec.Value)[index].ToString(), ((ArrayList)sec3.Value)[index].ToString());
                }
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: assignUnitsAndLimitsForMultiset Method: " + exc.Message);
            }
        }
        #region Set Methods

        /// <summary>
        /// Converts device millimetres to the display unit: the value is unchanged when getUnit()
        /// equals the localized mm, otherwise it is divided by 25.4 and rounded to two places,
        /// halves away from zero. The branch depends on getUnit(), not on the unit argument.
        /// </summary>
        private decimal twoWayConversion(String unit, String val)
        {
            try
            {
                if (getUnit().Equals(LocalizeManager.GetLocalized("mm"))) { return Convert.ToDecimal(val); }
                else { return Math.Round(Convert.ToDecimal(val) / Convert.ToDecimal(25.4), 2, MidpointRounding.AwayFromZero); }
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: twoWayConversion Method: " + exc.Message);
                return Convert.ToDecimal(val);
            }
        }
        /// <summary>
        /// Returns the unit the boxes show; in multiset mode this is always the localized mm.
        /// </summary>
        private String getUnit()
        {
            try
            {
                if (MultiSetStyle == false) { return GetPropertyById(60184).Value.ToString(); }//60184 unnit
                else { return LocalizeManager.GetLocalized("mm"); }
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: getUnit Method: " + exc.Message);
                // When reading the property fails, the fallback is the plain text "mm" rather than
                // its localized form.
                return "mm";
            }
        }
        /// <summary>
        /// Converts a shown size to the device's whole-millimetre text, using the same unit choice
        /// as getUnit.
        /// </summary>
        private string setValues(string val)
        {
            String deviceValue = "";
            String CurrentPreferedUnitValue = "";
            try
            {
                if (MultiSetStyle == false) { CurrentPreferedUnitValue = GetPropertyById(60184).Value.ToString(); }//60184 unnit
                else { CurrentPreferedUnitValue = LocalizeManager.GetLocalized("mm"); }
                if (CurrentPreferedUnitValue.Equals(LocalizeManager.GetLocalized("mm")))
                {
                    // Millimetres are rounded to a whole number with halves away from zero, e.g.
                    // 215.5 gives 216.
                    deviceValue = Math.Round(Convert.ToDecimal(val), MidpointRounding.AwayFromZero).ToString();
                }
                else
                {
                    // Other units are multiplied by 25.4 and rounded with Math.Round's default
                    // to-even rule, e.g. 8.5 gives 215.9 and then 216.
                    deviceValue = Math.Round((Convert.ToDecimal(val) * Convert.ToDecimal(25.4))).ToString();
                }
            }
            catch (Exception exc)
            {
                log.Debug("setValues method: " + exc.Message);
            }
            return deviceValue;
        }
        #endregion

        /// <summary>
        /// Sets all eight boxes to 0 decimal places for the localized mm and to 2 for any other
        /// unit. Only X1 is checked because this method always sets all eight together.
        /// </summary>
        public void isMM(String unit)
        {
            // Under Mono a box whose decimal places are set again unchanged is rewritten from its last
            // value, dropping the size just put in as text (the boxes showed their minimums and a save sent them).
            if (numericOrigSizeEntryX1.DecimalPlaces == (unit.Equals(LocalizeManager.GetLocalized("mm")) ? 0 : 2))
                return;
            if (unit.Equals(LocalizeManager.GetLocalized("mm")))
            {
                try
                {
                    numericOrigSizeEntryX4.DecimalPlaces = numericOrigSizeEntryY4.DecimalPlaces = numericOrigSizeEntryX3.DecimalPlaces = numericOrigSizeEntryY3.DecimalPlaces =
                       numericOrigSizeEntryX2.DecimalPlaces = numericOrigSizeEntryY2.DecimalPlaces = numericOrigSizeEntryX1.DecimalPlaces = numericOrigSizeEntryY1.DecimalPlaces = 0;
                }
                catch (Exception exc)
                {
                    log.Debug("Custom Paper size section: Error in isMM 0" + exc.Message);
                }
            }
            else
            {
                try 
                {
                    numericOrigSizeEntryX4.DecimalPlaces = numericOrigSizeEntryY4.DecimalPlaces = numericOrigSizeEntryX3.DecimalPlaces = numericOrigSizeEntryY3.DecimalPlaces =
                        numericOrigSizeEntryX2.DecimalPlaces = numericOrigSizeEntryY2.DecimalPlaces =  numericOrigSizeEntryX1.DecimalPlaces = numericOrigSizeEntryY1.DecimalPlaces =  2;
                }
                catch (Exception exc)
                {
                    log.Debug("Error in isMM 2" + exc.Message);
                }
            }
        }
        /// <summary>
        /// Applies one X range and one Y range to all four slots and resets every unit label to
        /// getUnit().
        /// </summary>
        public void loadParams(string x1, string x2, string y1, string y2)
        {
            lblUnitX1.Text = lblUnitX2.Text = lblUnitX3.Text = lblUnitX4.Text = lblUnitY1.Text = lblUnitY2.Text = lblUnitY3.Text = lblUnitY4.Text = getUnit();
            try
            {
                // NumericUpDown keeps its Value inside the new bounds, so a shown value outside
                // the range moves to the nearest limit. A string that fails to parse stops the
                // remaining assignments and is logged.
                numericOrigSizeEntryX1.Minimum = numericOrigSizeEntryX2.Minimum = numericOrigSizeEntryX3.Minimum = numericOrigSizeEntryX4.Minimum = Convert.ToDecimal(x1);
                numericOrigSizeEntryX1.Maximum = numericOrigSizeEntryX2.Maximum = numericOrigSizeEntryX3.Maximum = numericOrigSizeEntryX4.Maximum = Convert.ToDecimal(x2);
                numericOrigSizeEntryY1.Minimum = numericOrigSizeEntryY2.Minimum = numericOrigSizeEntryY3.Minimum = numericOrigSizeEntryY4.Minimum = Convert.ToDecimal(y1);
                numericOrigSizeEntryY1.Maximum = numericOrigSizeEntryY2.Maximum = numericOrigSizeEntryY3.Maximum = numericOrigSizeEntryY4.Maximum = Convert.ToDecimal(y2);
            }
            catch (Exception exc)
            {
                log.Debug("Custom Paper size section: loadParams Method: " + exc.Message);
            }
        }
        /// <summary>
        /// Derives each slot's enabled state and stored enable text from its radio pair. On enables
        /// the boxes and tags the panel "On"; Off disables them and tags it "Off"; neither checked
        /// stores "Off" but leaves Enabled as it was.
        /// </summary>
        public void UpdateSizeEntryEnableControls()
        {
            #region Update Controls For Custom Papers 1-4
            if (rbOrig1_On.Checked == true)
            {
                numericOrigSizeEntryX1.Enabled = numericOrigSizeEntryY1.Enabled = true;
                pnlSizeEntryXYOrig1.Enabled = true;
                pnlCustom1.Tag = PaperSizeEnableOn;
            }
            if (rbOrig1_Off.Checked == true)
            {
                numericOrigSizeEntryX1.Enabled = numericOrigSizeEntryY1.Enabled = false;
                pnlSizeEntryXYOrig1.Enabled = false;
                pnlCustom1.Tag = PaperSizeEnableOff;
            }
            if (rbOrig1_Off.Checked == false && rbOrig1_On.Checked == false)
            {
                pnlCustom1.Tag = PaperSizeEnableOff;
            }

            if (rbOrig2_On.Checked == true)
            {
                numericOrigSizeEntryX2.Enabled = numericOrigSizeEntryY2.Enabled = true;
                pnlSizeEntryXYOrig2.Enabled = true;
                pnlCustom2.Tag = PaperSizeEnableOn;
            }
            if (rbOrig2_Off.Checked == true)
            {
                numericOrigSizeEntryX2.Enabled = numericOrigSizeEntryY2.Enabled = false;
                pnlSizeEntryXYOrig2.Enabled = false;
                pnlCustom2.Tag = PaperSizeEnableOff;
            }
            if (rbOrig2_Off.Checked == false && rbOrig2_On.Checked == false)
            {
                pnlCustom2.Tag = PaperSizeEnableOff;
            }

            if (rbOrig3_On.Checked == true)
            {
                numericOrigSizeEntryX3.Enabled = numericOrigSizeEntryY3.Enabled = true;
                pnlSizeEntryXYOrig3.Enabled = true;
                pnlCustom3.Tag = PaperSizeEnableOn;
            }
            if (rbOrig3_Off.Checked == true)
            {
                numericOrigSizeEntryX3.Enabled = numericOrigSizeEntryY3.Enabled = false;
                pnlSizeEntryXYOrig3.Enabled = false;
                pnlCustom3.Tag = PaperSizeEnableOff;
            }
            if (rbOrig3_Off.Checked == false && rbOrig3_On.Checked == false)
            {
                pnlCustom3.Tag = PaperSizeEnableOff;
            }

            if (rbOrig4_On.Checked == true)
            {
                numericOrigSizeEntryX4.Enabled = numericOrigSizeEntryY4.Enabled = true;
                pnlSizeEntryXYOrig4.Enabled = true;
                pnlCustom4.Tag = PaperSizeEnableOn;
            }
            if (rbOrig4_Off.Checked == true)
            {
                numericOrigSizeEntryX4.Enabled = numericOrigSizeEntryY4.Enabled = false;
                pnlSizeEntryXYOrig4.Enabled = false;
                pnlCustom4.Tag = PaperSizeEnableOff;
            }
            if (rbOrig4_Off.Checked == false && rbOrig4_On.Checked == false)
            {
                pnlCustom4.Tag = PaperSizeEnableOff;
            }

            #endregion
        }
        /// <summary>
        /// Sets the text first and then the parsed Value in every slot; a string that does not
        /// parse throws to the caller.
        /// </summary>
        public void InitializeValuesCreateFromNew(String x1, String y1)
        {
            numericOrigSizeEntryX1.Text = numericOrigSizeEntryX2.Text = numericOrigSizeEntryX3.Text = numericOrigSizeEntryX4.Text = x1;
            numericOrigSizeEntryY1.Text = numericOrigSizeEntryY2.Text = numericOrigSizeEntryY3.Text = numericOrigSizeEntryY4.Text = y1;
            numericOrigSizeEntryX1.Value = numericOrigSizeEntryX2.Value = numericOrigSizeEntryX3.Value = numericOrigSizeEntryX4.Value = Convert.ToDecimal(x1);
            numericOrigSizeEntryY1.Value = numericOrigSizeEntryY2.Value = numericOrigSizeEntryY3.Value = numericOrigSizeEntryY4.Value = Convert.ToDecimal(y1);
        }
        /// <summary>
        /// Every radio button in every slot calls this, including the one being unchecked, so one
        /// click can run it twice.
        /// </summary>
        private void PaperSizeEnableSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSizeEntryEnableControls(); // select radiobuttons custom 
            // Without a SectionsDialog owner only the control states change, and nothing is marked
            // or reported.
            var owner = Owner as SectionsDialog;
            if (owner == null) { return; }
            PropertyEntity enablePropertyEntity = GetPropertyById(PaperSizeEnableId);
            if (enablePropertyEntity != null) { enablePropertyEntity.IsChanged = true; }
            owner.NotifyAboutPropertyChanged(enablePropertyEntity);
        }
        /// <summary>
        /// Both ValueChanged and TextChanged call this, so one edit can report the X property more
        /// than once.
        /// </summary>
        private void PaperSizeXSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSizeEntryEnableControls();
            var owner = Owner as SectionsDialog;
            if (owner == null) { return; }
            PropertyEntity xPropertyEntity = GetPropertyById(PaperSizeXId);
            if (xPropertyEntity != null) { xPropertyEntity.IsChanged = true; }
            owner.NotifyAboutPropertyChanged(xPropertyEntity);
        }
        /// <summary>
        /// Mirrors the X handler for the Y property.
        /// </summary>
        private void PaperSizeYSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSizeEntryEnableControls();
            var owner = Owner as SectionsDialog;
            if (owner == null) { return; }
            PropertyEntity yPropertyEntity = GetPropertyById(PaperSizeYId);
            if (yPropertyEntity != null) { yPropertyEntity.IsChanged = true; }
            owner.NotifyAboutPropertyChanged(yPropertyEntity);
        }

        /// <summary>
        /// Checks the typed text against the box's bounds when focus leaves.
        /// </summary>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            var nud = sender as NumericUpDown;
            if (nud != null)
            {
                // In multiset mode an empty box is left blank: Value.ToString() never gives an
                // empty string, so this returns.
                if (MultiSetStyle && string.Empty.Equals(nud.Text))
                {
                    if (!nud.Text.Equals(nud.Value.ToString())) return;
                }

                if (MultiSetStyle && string.Empty.Equals(nud.Text))
                {
                    try
                    {
                        nud.Text = nud.Minimum.ToString();
                    }
                    catch (Exception exc)
                    {
                        log.Debug("PropSectionControl at NumericUpDownLostFocus -> MultiSetStyle && String.Empty.Equals(nud.Text)", exc);
                    }
                    return;
                }

                Decimal value;
                var isEmpty = MultiSetStyle && string.IsNullOrEmpty(nud.Text);
                // For example, with a range of 100 to 432, typing 450 parses but lies above
                // Maximum, so the check fails.
                var isInRange = Decimal.TryParse(nud.Text, out value) && nud.Minimum <= value && value <= nud.Maximum;
                if (isEmpty || isInRange) return;

                // Off the UI thread the message is posted with BeginInvoke and the text is left as
                // typed; on it, the text goes back to the box's last Value before the message.
                if (InvokeRequired)
                {

                    BeginInvoke(
                        new MethodInvokerMaxMin(ShowMessageNudInvalidValue),
                        new object[] { nud.Minimum, nud.Maximum, this.Text, Owner });
                }
                else
                {
                    nud.Text = nud.Value.ToString(CultureInfo.CurrentCulture);
                    ShowMessageNudInvalidValue(nud.Minimum, nud.Maximum, this.Text, Owner);
                }
            }
        }

        /// <summary>
        /// Single-slot layout: slots 2 to 4 are hidden and slot 1 is relabelled with the localized
        /// "Custom:".
        /// </summary>
        public void hideUnsupportedForMWG()
        {
                pnlCustomOriginal2.Visible = false;
                pnlCustomOriginal3.Visible = false;
                pnlCustomOriginal4.Visible = false;
                lblCustom1.Text = LocalizeManager.GetLocalized("Custom") + ":";
        }

        /// <summary>
        /// Loads the MwgPaperSettingsId values and keeps the first one; the Values are read right
        /// after the call, so they must be filled by the time it returns.
        /// </summary>
        public void initializeDependencies()
        {
            
                mwgPaperConfig.ValuesPropertyId = MwgPaperSettingsId;
                GetFlowController().LoadSingleProperty(mwgPaperConfig);
                if (mwgPaperConfig.Values != null)
                {
                    isMWGPaperConfig = mwgPaperConfig.Values[0];
                }
            
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer components so Dispose can release them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Releases designer components when disposing, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four slot panels, each with an On/Off radio pair and X/Y boxes with unit and
        /// range labels. The boxes start at 2 decimal places with a maximum of 999, and every radio
        /// button and box is wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomOriginalSize));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlCustomOriginal1 = new Panel();
            this.pnlCustom1 = new Panel();
            this.rbOrig4_Off = new RadioButton();
            this.rbOrig4_On = new RadioButton();
            this.lblCustom1 = new Label();
            this.pnlSizeEntryXYOrig1 = new Panel();
            this.tableLayoutPanelORG1 = new TableLayoutPanel();
            this.lblUnitX1 = new Label();
            this.lblXRange1 = new Label();
            this.lblUnitY1 = new Label();
            this.lblYRange1 = new Label();
            this.numericOrigSizeEntryX1 = new NumericUpDown();
            this.numericOrigSizeEntryY1 = new NumericUpDown();
            this.lblSizeEntryY1 = new Label();
            this.lblSizeEntryX1 = new Label();
            this.pnlCustomOriginal2 = new Panel();
            this.pnlCustom2 = new Panel();
            this.rbOrig3_Off = new RadioButton();
            this.rbOrig3_On = new RadioButton();
            this.lblCustom2 = new Label();
            this.pnlSizeEntryXYOrig2 = new Panel();
            this.tableLayoutPanelORG2 = new TableLayoutPanel();
            this.lblUnitX2 = new Label();
            this.lblXRange2 = new Label();
            this.lblUnitY2 = new Label();
            this.lblYRange2 = new Label();
            this.numericOrigSizeEntryX2 = new NumericUpDown();
            this.numericOrigSizeEntryY2 = new NumericUpDown();
            this.lblSizeEntryY2 = new Label();
            this.lblSizeEntryX2 = new Label();
            this.pnlCustomOriginal3 = new Panel();
            this.pnlCustom3 = new Panel();
            this.rbOrig2_Off = new RadioButton();
            this.rbOrig2_On = new RadioButton();
            this.lblCustom3 = new Label();
            this.pnlSizeEntryXYOrig3 = new Panel();
            this.tableLayoutPanelORG3 = new TableLayoutPanel();
            this.lblUnitX3 = new Label();
            this.lblXRange3 = new Label();
            this.lblUnitY3 = new Label();
            this.lblYRange3 = new Label();
            this.numericOrigSizeEntryX3 = new NumericUpDown();
            this.numericOrigSizeEntryY3 = new NumericUpDown();
            this.lblSizeEntryY3 = new Label();
            this.lblSizeEntryX3 = new Label();
            this.pnlCustomOriginal4 = new Panel();
            this.pnlCustom4 = new Panel();
            this.rbOrig1_Off = new RadioButton();
            this.rbOrig1_On = new RadioButton();
            this.lblCustom4 = new Label();
            this.pnlSizeEntryXYOrig4 = new Panel();
            this.tableLayoutPanelORG4 = new TableLayoutPanel();
            this.lblUnitX4 = new Label();
            this.lblXRange4 = new Label();
            this.lblUnitY4 = new Label();
            this.lblYRange4 = new Label();
            this.numericOrigSizeEntryX4 = new NumericUpDown();
            this.numericOrigSizeEntryY4 = new NumericUpDown();
            this.lblSizeEntryY4 = new Label();
            this.lblSizeEntryX4 = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlCustomOriginal1.SuspendLayout();
            this.pnlCustom1.SuspendLayout();
            this.pnlSizeEntryXYOrig1.SuspendLayout();
            this.tableLayoutPanelORG1.SuspendLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX1)).BeginInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY1)).BeginInit();
            this.pnlCustomOriginal2.SuspendLayout();
            this.pnlCustom2.SuspendLayout();
            this.pnlSizeEntryXYOrig2.SuspendLayout();
            this.tableLayoutPanelORG2.SuspendLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX2)).BeginInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY2)).BeginInit();
            this.pnlCustomOriginal3.SuspendLayout();
            this.pnlCustom3.SuspendLayout();
            this.pnlSizeEntryXYOrig3.SuspendLayout();
            this.tableLayoutPanelORG3.SuspendLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX3)).BeginInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY3)).BeginInit();
            this.pnlCustomOriginal4.SuspendLayout();
            this.pnlCustom4.SuspendLayout();
            this.pnlSizeEntryXYOrig4.SuspendLayout();
            this.tableLayoutPanelORG4.SuspendLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX4)).BeginInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY4)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlCustomOriginal1);
            this.flowPanel.Controls.Add(this.pnlCustomOriginal2);
            this.flowPanel.Controls.Add(this.pnlCustomOriginal3);
            this.flowPanel.Controls.Add(this.pnlCustomOriginal4);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlCustomOriginal1
            // 
            this.pnlCustomOriginal1.Controls.Add(this.pnlCustom1);
            this.pnlCustomOriginal1.Controls.Add(this.pnlSizeEntryXYOrig1);
            resources.ApplyResources(this.pnlCustomOriginal1, "pnlCustomOriginal1");
            this.pnlCustomOriginal1.Name = "pnlCustomOriginal1";
            // 
            // pnlCustom1
            // 
            this.pnlCustom1.BackColor = Color.Transparent;
            this.pnlCustom1.Controls.Add(this.rbOrig1_Off);
            this.pnlCustom1.Controls.Add(this.rbOrig1_On);
            this.pnlCustom1.Controls.Add(this.lblCustom1);
            resources.ApplyResources(this.pnlCustom1, "pnlCustom1");
            this.pnlCustom1.Name = "pnlCustom1";
            // 
            // rbOrig4_Off
            // 
            resources.ApplyResources(this.rbOrig4_Off, "rbOrig4_Off");
            this.rbOrig4_Off.Name = "rbOrig4_Off";
            this.rbOrig4_Off.Tag = "OFF";
            this.rbOrig4_Off.UseVisualStyleBackColor = true;
            this.rbOrig4_Off.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbOrig4_On
            // 
            resources.ApplyResources(this.rbOrig4_On, "rbOrig4_On");
            this.rbOrig4_On.Name = "rbOrig4_On";
            this.rbOrig4_On.Tag = "ON";
            this.rbOrig4_On.UseVisualStyleBackColor = true;
            this.rbOrig4_On.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom1
            // 
            resources.ApplyResources(this.lblCustom1, "lblCustom1");
            this.lblCustom1.Name = "lblCustom1";
            // 
            // pnlSizeEntryXYOrig1
            // 
            this.pnlSizeEntryXYOrig1.Controls.Add(this.tableLayoutPanelORG1);
            this.pnlSizeEntryXYOrig1.Controls.Add(this.numericOrigSizeEntryX1);
            this.pnlSizeEntryXYOrig1.Controls.Add(this.numericOrigSizeEntryY1);
            this.pnlSizeEntryXYOrig1.Controls.Add(this.lblSizeEntryY1);
            this.pnlSizeEntryXYOrig1.Controls.Add(this.lblSizeEntryX1);
            resources.ApplyResources(this.pnlSizeEntryXYOrig1, "pnlSizeEntryXYOrig1");
            this.pnlSizeEntryXYOrig1.Name = "pnlSizeEntryXYOrig1";
            // 
            // tableLayoutPanelORG1
            // 
            resources.ApplyResources(this.tableLayoutPanelORG1, "tableLayoutPanelORG1");
            this.tableLayoutPanelORG1.Controls.Add(this.lblUnitX1, 0, 0);
            this.tableLayoutPanelORG1.Controls.Add(this.lblXRange1, 1, 0);
            this.tableLayoutPanelORG1.Controls.Add(this.lblUnitY1, 0, 1);
            this.tableLayoutPanelORG1.Controls.Add(this.lblYRange1, 1, 1);
            this.tableLayoutPanelORG1.Name = "tableLayoutPanelORG1";
            // 
            // lblUnitX1
            // 
            resources.ApplyResources(this.lblUnitX1, "lblUnitX1");
            this.lblUnitX1.Name = "lblUnitX1";
            // 
            // lblXRange1
            // 
            resources.ApplyResources(this.lblXRange1, "lblXRange1");
            this.lblXRange1.Name = "lblXRange1";
            // 
            // lblUnitY1
            // 
            resources.ApplyResources(this.lblUnitY1, "lblUnitY1");
            this.lblUnitY1.Name = "lblUnitY1";
            // 
            // lblYRange1
            // 
            resources.ApplyResources(this.lblYRange1, "lblYRange1");
            this.lblYRange1.Name = "lblYRange1";
            // 
            // numericOrigSizeEntryX1
            // 
            this.numericOrigSizeEntryX1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryX1, "numericOrigSizeEntryX1");
            this.numericOrigSizeEntryX1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryX1.Name = "numericOrigSizeEntryX1";
            this.numericOrigSizeEntryX1.ValueChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericOrigSizeEntryX1.TextChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericOrigSizeEntryY1
            // 
            this.numericOrigSizeEntryY1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryY1, "numericOrigSizeEntryY1");
            this.numericOrigSizeEntryY1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryY1.Name = "numericOrigSizeEntryY1";
            this.numericOrigSizeEntryY1.ValueChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericOrigSizeEntryY1.TextChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            // 
            // lblSizeEntryY1
            // 
            resources.ApplyResources(this.lblSizeEntryY1, "lblSizeEntryY1");
            this.lblSizeEntryY1.Name = "lblSizeEntryY1";
            // 
            // lblSizeEntryX1
            // 
            resources.ApplyResources(this.lblSizeEntryX1, "lblSizeEntryX1");
            this.lblSizeEntryX1.Name = "lblSizeEntryX1";
            // 
            // pnlCustomOriginal2
            // 
            this.pnlCustomOriginal2.Controls.Add(this.pnlCustom2);
            this.pnlCustomOriginal2.Controls.Add(this.pnlSizeEntryXYOrig2);
            resources.ApplyResources(this.pnlCustomOriginal2, "pnlCustomOriginal2");
            this.pnlCustomOriginal2.Name = "pnlCustomOriginal2";
            // 
            // pnlCustom2
            // 
            this.pnlCustom2.BackColor = Color.Transparent;
            this.pnlCustom2.Controls.Add(this.rbOrig2_Off);
            this.pnlCustom2.Controls.Add(this.rbOrig2_On);
            this.pnlCustom2.Controls.Add(this.lblCustom2);
            resources.ApplyResources(this.pnlCustom2, "pnlCustom2");
            this.pnlCustom2.Name = "pnlCustom2";
            // 
            // rbOrig3_Off
            // 
            resources.ApplyResources(this.rbOrig3_Off, "rbOrig3_Off");
            this.rbOrig3_Off.Name = "rbOrig3_Off";
            this.rbOrig3_Off.Tag = "OFF";
            this.rbOrig3_Off.UseVisualStyleBackColor = true;
            this.rbOrig3_Off.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbOrig3_On
            // 
            resources.ApplyResources(this.rbOrig3_On, "rbOrig3_On");
            this.rbOrig3_On.Name = "rbOrig3_On";
            this.rbOrig3_On.Tag = "ON";
            this.rbOrig3_On.UseVisualStyleBackColor = true;
            this.rbOrig3_On.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom2
            // 
            resources.ApplyResources(this.lblCustom2, "lblCustom2");
            this.lblCustom2.Name = "lblCustom2";
            // 
            // pnlSizeEntryXYOrig2
            // 
            this.pnlSizeEntryXYOrig2.Controls.Add(this.tableLayoutPanelORG2);
            this.pnlSizeEntryXYOrig2.Controls.Add(this.numericOrigSizeEntryX2);
            this.pnlSizeEntryXYOrig2.Controls.Add(this.numericOrigSizeEntryY2);
            this.pnlSizeEntryXYOrig2.Controls.Add(this.lblSizeEntryY2);
            this.pnlSizeEntryXYOrig2.Controls.Add(this.lblSizeEntryX2);
            resources.ApplyResources(this.pnlSizeEntryXYOrig2, "pnlSizeEntryXYOrig2");
            this.pnlSizeEntryXYOrig2.Name = "pnlSizeEntryXYOrig2";
            // 
            // tableLayoutPanelORG2
            // 
            resources.ApplyResources(this.tableLayoutPanelORG2, "tableLayoutPanelORG2");
            this.tableLayoutPanelORG2.Controls.Add(this.lblUnitX2, 0, 0);
            this.tableLayoutPanelORG2.Controls.Add(this.lblXRange2, 1, 0);
            this.tableLayoutPanelORG2.Controls.Add(this.lblUnitY2, 0, 1);
            this.tableLayoutPanelORG2.Controls.Add(this.lblYRange2, 1, 1);
            this.tableLayoutPanelORG2.Name = "tableLayoutPanelORG2";
            // 
            // lblUnitX2
            // 
            resources.ApplyResources(this.lblUnitX2, "lblUnitX2");
            this.lblUnitX2.Name = "lblUnitX2";
            // 
            // lblXRange2
            // 
            resources.ApplyResources(this.lblXRange2, "lblXRange2");
            this.lblXRange2.Name = "lblXRange2";
            // 
            // lblUnitY2
            // 
            resources.ApplyResources(this.lblUnitY2, "lblUnitY2");
            this.lblUnitY2.Name = "lblUnitY2";
            // 
            // lblYRange2
            // 
            resources.ApplyResources(this.lblYRange2, "lblYRange2");
            this.lblYRange2.Name = "lblYRange2";
            // 
            // numericOrigSizeEntryX2
            // 
            this.numericOrigSizeEntryX2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryX2, "numericOrigSizeEntryX2");
            this.numericOrigSizeEntryX2.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryX2.Name = "numericOrigSizeEntryX2";
            this.numericOrigSizeEntryX2.ValueChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericOrigSizeEntryX2.TextChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericOrigSizeEntryY2
            // 
            this.numericOrigSizeEntryY2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryY2, "numericOrigSizeEntryY2");
            this.numericOrigSizeEntryY2.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryY2.Name = "numericOrigSizeEntryY2";
            this.numericOrigSizeEntryY2.ValueChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericOrigSizeEntryY2.TextChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            // 
            // lblSizeEntryY2
            // 
            resources.ApplyResources(this.lblSizeEntryY2, "lblSizeEntryY2");
            this.lblSizeEntryY2.Name = "lblSizeEntryY2";
            // 
            // lblSizeEntryX2
            // 
            resources.ApplyResources(this.lblSizeEntryX2, "lblSizeEntryX2");
            this.lblSizeEntryX2.Name = "lblSizeEntryX2";
            // 
            // pnlCustomOriginal3
            // 
            this.pnlCustomOriginal3.Controls.Add(this.pnlCustom3);
            this.pnlCustomOriginal3.Controls.Add(this.pnlSizeEntryXYOrig3);
            resources.ApplyResources(this.pnlCustomOriginal3, "pnlCustomOriginal3");
            this.pnlCustomOriginal3.Name = "pnlCustomOriginal3";
            // 
            // pnlCustom3
            // 
            this.pnlCustom3.BackColor = Color.Transparent;
            this.pnlCustom3.Controls.Add(this.rbOrig3_Off);
            this.pnlCustom3.Controls.Add(this.rbOrig3_On);
            this.pnlCustom3.Controls.Add(this.lblCustom3);
            resources.ApplyResources(this.pnlCustom3, "pnlCustom3");
            this.pnlCustom3.Name = "pnlCustom3";
            // 
            // rbOrig2_Off
            // 
            resources.ApplyResources(this.rbOrig2_Off, "rbOrig2_Off");
            this.rbOrig2_Off.Name = "rbOrig2_Off";
            this.rbOrig2_Off.Tag = "OFF";
            this.rbOrig2_Off.UseVisualStyleBackColor = true;
            this.rbOrig2_Off.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbOrig2_On
            // 
            resources.ApplyResources(this.rbOrig2_On, "rbOrig2_On");
            this.rbOrig2_On.Name = "rbOrig2_On";
            this.rbOrig2_On.Tag = "ON";
            this.rbOrig2_On.UseVisualStyleBackColor = true;
            this.rbOrig2_On.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom3
            // 
            resources.ApplyResources(this.lblCustom3, "lblCustom3");
            this.lblCustom3.Name = "lblCustom3";
            // 
            // pnlSizeEntryXYOrig3
            // 
            this.pnlSizeEntryXYOrig3.Controls.Add(this.tableLayoutPanelORG3);
            this.pnlSizeEntryXYOrig3.Controls.Add(this.numericOrigSizeEntryX3);
            this.pnlSizeEntryXYOrig3.Controls.Add(this.numericOrigSizeEntryY3);
            this.pnlSizeEntryXYOrig3.Controls.Add(this.lblSizeEntryY3);
            this.pnlSizeEntryXYOrig3.Controls.Add(this.lblSizeEntryX3);
            resources.ApplyResources(this.pnlSizeEntryXYOrig3, "pnlSizeEntryXYOrig3");
            this.pnlSizeEntryXYOrig3.Name = "pnlSizeEntryXYOrig3";
            // 
            // tableLayoutPanelORG3
            // 
            resources.ApplyResources(this.tableLayoutPanelORG3, "tableLayoutPanelORG3");
            this.tableLayoutPanelORG3.Controls.Add(this.lblUnitX3, 0, 0);
            this.tableLayoutPanelORG3.Controls.Add(this.lblXRange3, 1, 0);
            this.tableLayoutPanelORG3.Controls.Add(this.lblUnitY3, 0, 1);
            this.tableLayoutPanelORG3.Controls.Add(this.lblYRange3, 1, 1);
            this.tableLayoutPanelORG3.Name = "tableLayoutPanelORG3";
            // 
            // lblUnitX3
            // 
            resources.ApplyResources(this.lblUnitX3, "lblUnitX3");
            this.lblUnitX3.Name = "lblUnitX3";
            // 
            // lblXRange3
            // 
            resources.ApplyResources(this.lblXRange3, "lblXRange3");
            this.lblXRange3.Name = "lblXRange3";
            // 
            // lblUnitY3
            // 
            resources.ApplyResources(this.lblUnitY3, "lblUnitY3");
            this.lblUnitY3.Name = "lblUnitY3";
            // 
            // lblYRange3
            // 
            resources.ApplyResources(this.lblYRange3, "lblYRange3");
            this.lblYRange3.Name = "lblYRange3";
            // 
            // numericOrigSizeEntryX3
            // 
            this.numericOrigSizeEntryX3.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryX3, "numericOrigSizeEntryX3");
            this.numericOrigSizeEntryX3.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryX3.Name = "numericOrigSizeEntryX3";
            this.numericOrigSizeEntryX3.ValueChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericOrigSizeEntryX3.TextChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericOrigSizeEntryY3
            // 
            this.numericOrigSizeEntryY3.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryY3, "numericOrigSizeEntryY3");
            this.numericOrigSizeEntryY3.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryY3.Name = "numericOrigSizeEntryY3";
            this.numericOrigSizeEntryY3.ValueChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericOrigSizeEntryY3.TextChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            // 
            // lblSizeEntryY3
            // 
            resources.ApplyResources(this.lblSizeEntryY3, "lblSizeEntryY3");
            this.lblSizeEntryY3.Name = "lblSizeEntryY3";
            // 
            // lblSizeEntryX3
            // 
            resources.ApplyResources(this.lblSizeEntryX3, "lblSizeEntryX3");
            this.lblSizeEntryX3.Name = "lblSizeEntryX3";
            // 
            // pnlCustomOriginal4
            // 
            this.pnlCustomOriginal4.Controls.Add(this.pnlCustom4);
            this.pnlCustomOriginal4.Controls.Add(this.pnlSizeEntryXYOrig4);
            resources.ApplyResources(this.pnlCustomOriginal4, "pnlCustomOriginal4");
            this.pnlCustomOriginal4.Name = "pnlCustomOriginal4";
            // 
            // pnlCustom4
            // 
            this.pnlCustom4.BackColor = Color.Transparent;
            this.pnlCustom4.Controls.Add(this.rbOrig4_Off);
            this.pnlCustom4.Controls.Add(this.rbOrig4_On);
            this.pnlCustom4.Controls.Add(this.lblCustom4);
            resources.ApplyResources(this.pnlCustom4, "pnlCustom4");
            this.pnlCustom4.Name = "pnlCustom4";
            // 
            // rbOrig1_Off
            // 
            resources.ApplyResources(this.rbOrig1_Off, "rbOrig1_Off");
            this.rbOrig1_Off.Name = "rbOrig1_Off";
            this.rbOrig1_Off.Tag = "OFF";
            this.rbOrig1_Off.UseVisualStyleBackColor = true;
            this.rbOrig1_Off.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbOrig1_On
            // 
            resources.ApplyResources(this.rbOrig1_On, "rbOrig1_On");
            this.rbOrig1_On.Name = "rbOrig1_On";
            this.rbOrig1_On.Tag = "ON";
            this.rbOrig1_On.UseVisualStyleBackColor = true;
            this.rbOrig1_On.CheckedChanged += new EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom4
            // 
            resources.ApplyResources(this.lblCustom4, "lblCustom4");
            this.lblCustom4.Name = "lblCustom4";
            // 
            // pnlSizeEntryXYOrig4
            // 
            this.pnlSizeEntryXYOrig4.Controls.Add(this.tableLayoutPanelORG4);
            this.pnlSizeEntryXYOrig4.Controls.Add(this.numericOrigSizeEntryX4);
            this.pnlSizeEntryXYOrig4.Controls.Add(this.numericOrigSizeEntryY4);
            this.pnlSizeEntryXYOrig4.Controls.Add(this.lblSizeEntryY4);
            this.pnlSizeEntryXYOrig4.Controls.Add(this.lblSizeEntryX4);
            resources.ApplyResources(this.pnlSizeEntryXYOrig4, "pnlSizeEntryXYOrig4");
            this.pnlSizeEntryXYOrig4.Name = "pnlSizeEntryXYOrig4";
            // 
            // tableLayoutPanelORG4
            // 
            resources.ApplyResources(this.tableLayoutPanelORG4, "tableLayoutPanelORG4");
            this.tableLayoutPanelORG4.Controls.Add(this.lblUnitX4, 0, 0);
            this.tableLayoutPanelORG4.Controls.Add(this.lblXRange4, 1, 0);
            this.tableLayoutPanelORG4.Controls.Add(this.lblUnitY4, 0, 1);
            this.tableLayoutPanelORG4.Controls.Add(this.lblYRange4, 1, 1);
            this.tableLayoutPanelORG4.Name = "tableLayoutPanelORG4";
            // 
            // lblUnitX4
            // 
            resources.ApplyResources(this.lblUnitX4, "lblUnitX4");
            this.lblUnitX4.Name = "lblUnitX4";
            // 
            // lblXRange4
            // 
            resources.ApplyResources(this.lblXRange4, "lblXRange4");
            this.lblXRange4.Name = "lblXRange4";
            // 
            // lblUnitY4
            // 
            resources.ApplyResources(this.lblUnitY4, "lblUnitY4");
            this.lblUnitY4.Name = "lblUnitY4";
            // 
            // lblYRange4
            // 
            resources.ApplyResources(this.lblYRange4, "lblYRange4");
            this.lblYRange4.Name = "lblYRange4";
            // 
            // numericOrigSizeEntryX4
            // 
            this.numericOrigSizeEntryX4.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryX4, "numericOrigSizeEntryX4");
            this.numericOrigSizeEntryX4.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryX4.Name = "numericOrigSizeEntryX4";
            this.numericOrigSizeEntryX4.ValueChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericOrigSizeEntryX4.TextChanged += new EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericOrigSizeEntryY4
            // 
            this.numericOrigSizeEntryY4.DecimalPlaces = 2;
            resources.ApplyResources(this.numericOrigSizeEntryY4, "numericOrigSizeEntryY4");
            this.numericOrigSizeEntryY4.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericOrigSizeEntryY4.Name = "numericOrigSizeEntryY4";
            this.numericOrigSizeEntryY4.ValueChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericOrigSizeEntryY4.TextChanged += new EventHandler(this.PaperSizeYSelectedIndexChanged);
            // 
            // lblSizeEntryY4
            // 
            resources.ApplyResources(this.lblSizeEntryY4, "lblSizeEntryY4");
            this.lblSizeEntryY4.Name = "lblSizeEntryY4";
            // 
            // lblSizeEntryX4
            // 
            resources.ApplyResources(this.lblSizeEntryX4, "lblSizeEntryX4");
            this.lblSizeEntryX4.Name = "lblSizeEntryX4";
            // 
            // CustomOriginalSize
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CustomOriginalSize";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlCustomOriginal1.ResumeLayout(false);
            this.pnlCustom1.ResumeLayout(false);
            this.pnlCustom1.PerformLayout();
            this.pnlSizeEntryXYOrig1.ResumeLayout(false);
            this.pnlSizeEntryXYOrig1.PerformLayout();
            this.tableLayoutPanelORG1.ResumeLayout(false);
            this.tableLayoutPanelORG1.PerformLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX1)).EndInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY1)).EndInit();
            this.pnlCustomOriginal2.ResumeLayout(false);
            this.pnlCustom2.ResumeLayout(false);
            this.pnlCustom2.PerformLayout();
            this.pnlSizeEntryXYOrig2.ResumeLayout(false);
            this.pnlSizeEntryXYOrig2.PerformLayout();
            this.tableLayoutPanelORG2.ResumeLayout(false);
            this.tableLayoutPanelORG2.PerformLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX2)).EndInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY2)).EndInit();
            this.pnlCustomOriginal3.ResumeLayout(false);
            this.pnlCustom3.ResumeLayout(false);
            this.pnlCustom3.PerformLayout();
            this.pnlSizeEntryXYOrig3.ResumeLayout(false);
            this.pnlSizeEntryXYOrig3.PerformLayout();
            this.tableLayoutPanelORG3.ResumeLayout(false);
            this.tableLayoutPanelORG3.PerformLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX3)).EndInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY3)).EndInit();
            this.pnlCustomOriginal4.ResumeLayout(false);
            this.pnlCustom4.ResumeLayout(false);
            this.pnlCustom4.PerformLayout();
            this.pnlSizeEntryXYOrig4.ResumeLayout(false);
            this.pnlSizeEntryXYOrig4.PerformLayout();
            this.tableLayoutPanelORG4.ResumeLayout(false);
            this.tableLayoutPanelORG4.PerformLayout();
            ((ISupportInitialize)(this.numericOrigSizeEntryX4)).EndInit();
            ((ISupportInitialize)(this.numericOrigSizeEntryY4)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Declaration order does not follow the slots; which panel a control belongs to is set by
        /// the Controls.Add calls in InitializeComponent.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlCustomOriginal4;
        private Panel pnlCustom4;
        /// <summary>
        /// rbOrig1_Off and rbOrig1_On are added to pnlCustom1, although they are declared among the
        /// slot 4 controls.
        /// </summary>
        private RadioButton rbOrig1_Off;
        private RadioButton rbOrig1_On;
        private Label lblCustom4;
        private Panel pnlSizeEntryXYOrig4;
        private TableLayoutPanel tableLayoutPanelORG4;
        private Label lblUnitX4;
        private Label lblXRange4;
        private Label lblUnitY4;
        private Label lblYRange4;
        private NumericUpDown numericOrigSizeEntryX4;
        private NumericUpDown numericOrigSizeEntryY4;
        private Label lblSizeEntryY4;
        private Label lblSizeEntryX4;
        private Panel pnlCustomOriginal3;
        private Panel pnlCustom3;
        private RadioButton rbOrig2_Off;
        private RadioButton rbOrig2_On;
        private Label lblCustom3;
        private Panel pnlSizeEntryXYOrig3;
        private TableLayoutPanel tableLayoutPanelORG3;
        private Label lblUnitX3;
        private Label lblXRange3;
        private Label lblUnitY3;
        private Label lblYRange3;
        private NumericUpDown numericOrigSizeEntryX3;
        private NumericUpDown numericOrigSizeEntryY3;
        private Label lblSizeEntryY3;
        private Label lblSizeEntryX3;
        private Panel pnlCustomOriginal2;
        private Panel pnlCustom2;
        private RadioButton rbOrig3_Off;
        private RadioButton rbOrig3_On;
        private Label lblCustom2;
        private Panel pnlSizeEntryXYOrig2;
        private TableLayoutPanel tableLayoutPanelORG2;
        private Label lblUnitX2;
        private Label lblXRange2;
        private Label lblUnitY2;
        private Label lblYRange2;
        private NumericUpDown numericOrigSizeEntryX2;
        private NumericUpDown numericOrigSizeEntryY2;
        private Label lblSizeEntryY2;
        private Label lblSizeEntryX2;
        private Panel pnlCustomOriginal1;
        private Panel pnlCustom1;
        /// <summary>
        /// rbOrig4_Off and rbOrig4_On are added to pnlCustom4, although they are declared among the
        /// slot 1 controls.
        /// </summary>
        private RadioButton rbOrig4_Off;
        private RadioButton rbOrig4_On;
        private Label lblCustom1;
        private Panel pnlSizeEntryXYOrig1;
        private TableLayoutPanel tableLayoutPanelORG1;
        private Label lblUnitX1;
        private Label lblXRange1;
        private Label lblUnitY1;
        private Label lblYRange1;
        private NumericUpDown numericOrigSizeEntryX1;
        private NumericUpDown numericOrigSizeEntryY1;
        private Label lblSizeEntryY1;
        private Label lblSizeEntryX1;

        #endregion
    }
}
