/*
 * Shows up to four custom paper slots in a collapsible section; each slot has an On/Off pair of
 * radio buttons and a width (X) and height (Y) box, with limits shown beside them. On load,
 * StartLoading applies the multiset limits, RenderPropertyValue passes each incoming property to a
 * getter that fills the radios or boxes (converting millimetres to the display unit), and
 * FinishLoading refreshes the enabled states. On save, GetPropertyValue turns the panel Tags and
 * box values back into string arrays in millimetres, ordered by slot. isMWGPaperConfig, set once
 * by initializeDependencies before the section entity is built, switches the section to
 * single-slot mode: slots 2 to 4 are hidden and every array holds one entry. Radio and box events
 * mark the matching property changed and notify the owner when it is a SectionsDialog.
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
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    //Dependency - MWG RES files
    //Property and its value - Paper size with two condition including minimum paper size x and y and max papersize x and y
    //There Property id we can get it when xml will comes for all Paper Size Secs.

    public class CustomPaperSize : PropSectionControl
    {
        //Property and condition ids used by this section
        private const int CustomPaperEnableListPropertyId = 60328;
        /// <summary>
        /// The X and Y size properties carry one millimetre string per slot; GetPropertyValue
        /// writes them through setValues, and the getters read them back through
        /// convertDisplayValues.
        /// </summary>
        private const int CustomPaperSizeXPropertyId = 60330;
        private const int CustomPaperSizeYPropertyId = 60331;
        /// <summary>
        /// In non-multiset style, assignUnitsAndLimits reads the minimum and maximum X and Y limits
        /// from these four properties, one list each.
        /// </summary>
        private const int CustomPaperSizeMinimumPropertyId = 60334;
        private const int CustomPaperSizeMaximumPropertyId = 60335;
        private const int CustomPaperSizeMinimumParallelPropertyId = 60336;
        private const int CustomPaperSizeMaximumParallelPropertyId = 60337;
        /// <summary>
        /// The device length unit. getUnit and setValues read it only when the section is not in
        /// multiset style.
        /// </summary>
        private const int DeviceInfoLengthUnitPropertyId = 60184;
        /// <summary>
        /// The same four limits as section conditions. assignUnitsAndLimitsForMultiset reads these
        /// in multiset style, casting each value to an ArrayList.
        /// </summary>
        private const int CustomPaperSizeMinimumConditionId = 2157486;
        private const int CustomPaperSizeMaximumConditionId = 2157487;
        private const int CustomPaperSizeMinimumParallelConditionId = 2157488;
        private const int CustomPaperSizeMaximumParallelConditionId = 2157489;
        /// <summary>
        /// initializeDependencies reads this property; its first value decides single-slot mode.
        /// </summary>
        private const int ProcessorDeviceSpecificationPropertyId = 2157878;

        //This specific to Section Id "CustomPaperSize"
        private string sectionId = "CustomPaperSize";
        /// <summary>
        /// custom1 to custom4 are the positions 0 to 3 of slots 1 to 4 in every enable, X and Y
        /// value list, both when reading incoming lists and when building outgoing arrays.
        /// </summary>
        private int custom1;
        private int custom2 = 1;
        private int custom3 = 2;
        private int custom4 = 3;
        /// <summary>
        /// Stays blank unless initializeDependencies finds a value. While non-blank,
        /// InitSectionEntity hides slots 2 to 4 and GetPropertyValue returns one-element arrays.
        /// </summary>
        private String isMWGPaperConfig = "";
        /// <summary>
        /// Holder handed to the flow controller to load the processor specification property; only
        /// Values[0] is read from it.
        /// </summary>
        private ListPropertyEntity mwgPaperConfig = new ListPropertyEntity(-1);
        /// <summary>
        /// Builds the section entity in InitSectionEntity, taking the current MultiSetStyle.
        /// </summary>
        private CustomPaperSizeSecEntBuilder sectionEntityBuilder = new CustomPaperSizeSecEntBuilder();

        /// <summary>
        /// InitializeComponent wires the radio CheckedChanged events and the box
        /// ValueChanged/TextChanged events. The lines below add range checking on LostFocus for all
        /// eight boxes.
        /// </summary>
        public CustomPaperSize() : base()
        {
            InitializeComponent();
            
            numericPaperSizeEntryX1.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryX2.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryX3.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryX4.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryY1.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryY2.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryY3.LostFocus += NumericUpDownLostFocus;
            numericPaperSizeEntryY4.LostFocus += NumericUpDownLostFocus;
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

        }

        //Section Id
        public override string SectionId { get { return sectionId; } set { sectionId = value; } }

        public override Panel SectionPanel { get { return cpnlSection; } }

        #region CommonDeviceProperties.PropSectionControl Members 

        //contains the controls added last time to the FlowPanel
        protected override Panel FlowPanel { get { return flowPanel; } }

        //Create the sectionEntity(initialize properies conditions and dependencies) containing all properties with conditions and dependencies
        protected override SectionEntity InitSectionEntity()
        {
            // This must come first. It sets isMWGPaperConfig, which the check below reads to
            // decide whether slots 2 to 4 are hidden.
            initializeDependencies();
            //All panel Tag assigned for RBE condition property value to set while collapsing[i.e ON or OFF]
            pnlCustom1.Tag = pnlCustom2.Tag = pnlCustom3.Tag = pnlCustom4.Tag = CustomPaperEnableListPropertyId;

            //All numeric updown Tag assigned for RBE condition property value to set while collapsing[i.e x,y]
            numericPaperSizeEntryX1.Tag = numericPaperSizeEntryX2.Tag = numericPaperSizeEntryX3.Tag = numericPaperSizeEntryX4.Tag = CustomPaperSizeXPropertyId;
            // These Tags tie each control to the property it feeds. The panel Tags set just above
            // are later replaced by "On"/"Off" strings in UpdateSizeEntryEnableControls.
            numericPaperSizeEntryY1.Tag = numericPaperSizeEntryY2.Tag = numericPaperSizeEntryY3.Tag = numericPaperSizeEntryY4.Tag = CustomPaperSizeYPropertyId;

            //Condition if processor device wont support four panel its atmost have MWG that time we need to hide three panels because we get only one after the popluate RES file
            if (!String.IsNullOrWhiteSpace(isMWGPaperConfig))
            {
                // Slots are hidden before the builder runs, so the entity is built with the
                // single-slot layout already in place.
                hideUnsupportedForMWG();
            }

            // The builder receives MultiSetStyle, which also decides elsewhere whether limits come
            // from properties or from section conditions.
            return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        //This method will call befor the StartLoading() and its Parent method SerializeFromEntity will go to the Execute method
        //When Execute method will finish again one event goes and finally StartLoading method will called
        public override void StartLoading()
        {
            // The base load runs first. Then, in multiset style and only when the minimum-X
            // condition carries a value, the range labels, limits and starting values of all eight
            // boxes are set from the conditions.
            base.StartLoading();
            assignUnitsAndLimitsForMultiset();
        }

        //This method will call after execution of HandleResult which is the parent method and assigning all property values updated and all
        public override void FinishLoading()
        {
            //All property rendered and updated in old style
            SectionEntity se = this.GetSectionEntity();
            // Snapshot of both flags for each property, in se.Properties order. The restore loop
            // below indexes by position, so the property list must keep its order between the two
            // loops.
            List<bool> propIsRendered = new List<bool>();
            List<bool> propIsChanged = new List<bool>();
            foreach (PropertyEntity property in se.Properties)
            {
                propIsRendered.Add(property.IsPropertyRendered);
                propIsChanged.Add(property.IsChanged);
                // Both flags are cleared while FinishUpdate runs and written back afterwards. Any
                // change to them during the update is therefore overwritten, and FinishLoading
                // leaves them as they were.
                property.IsPropertyRendered = false;
                property.IsChanged = false;
            }
            //Run the update on the UI thread
            if (this.InvokeRequired)
            {
                // Invoke blocks until FinishUpdate has finished on the UI thread, so the restore
                // loop below runs after the update is complete.
                DUpdateResolution m = new DUpdateResolution(FinishUpdate);
                this.Invoke(m);
            }
            else
            {
                FinishUpdate();
            }
            //All property rendered and updated in old style
            for (int i = 0; i < propIsRendered.Count; i++)
            {
                se.Properties[i].IsPropertyRendered = propIsRendered[i];
                se.Properties[i].IsChanged = propIsChanged[i];
            }
            // The base finish runs last, after the flags are restored.
            base.FinishLoading();
        }

        //Update the enabled state of the size entry controls
        private void FinishUpdate()
        {
            // This only recomputes the enabled states and the panel Tags that GetPropertyValue
            // later sends for the enable property.
            UpdateSizeEntryEnableControls();
        }

        //Collapse property for AutoSizeCollapsible or CollapsiblePanel
        public override void Collapse(bool isCollapsed)
        {
            // Collapsing is handled by the AutoSizeCollapsible panel that wraps the whole section.
            cpnlSection.Collapsed = isCollapsed;
        }

        //Render the property values to the controls[usable when custom enable property value came and next gosit will pass to those 4 controls
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            List<bool> tmpPropIsRendered = new List<bool>();
            //Written to assigned the value to all the controls becefor render
            SectionEntity se = this.GetSectionEntity();

            //List of values used when they user opened the dialog next time to assigning the value to the controls
            switch (property.PropertyID)
            {
                // The value is expected to enumerate strings. A non-enumerable value becomes null
                // through the as-cast, so the getter takes its null branch: all slots Off for the
                // enable list, all size panels disabled for X and Y.
                case CustomPaperEnableListPropertyId:
                    IEnumerable enumerableEnablePropertyValues = property.Value as IEnumerable;
                    getCustomEnableValues(enumerableEnablePropertyValues);
                    break;

                case CustomPaperSizeXPropertyId:
                    IEnumerable enumerablePaperSizeXPropertyValues = property.Value as IEnumerable;
                    getCustomPaperXValues(enumerablePaperSizeXPropertyValues);
                    break;

                case CustomPaperSizeYPropertyId:
                    IEnumerable enumerablePaperSizeYPropertyValues = property.Value as IEnumerable;
                    getCustomPaperYValues(enumerablePaperSizeYPropertyValues);
                    break;
            }
            for (int i = 0; i < tmpPropIsRendered.Count; i++)
            {
                se.Properties[i].IsPropertyRendered = tmpPropIsRendered[i];
                se.Properties[i].IsChanged = false;
            }
            base.RenderPropertyValue(property);
            // The property is flagged rendered only after the base render has run.
            property.IsPropertyRendered = true;       
        }

        //Get the property value and pasting it to the entity. When ever user going to the CustimPaperSizeCollapsible tab with any property menus
        //and came back to it that time IsChanged property bool value "ON" then call this method and render the property value pass it to the entity
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Each case returns a string array in slot order at indexes custom1 to custom4: one
            // entry in single-slot mode, four otherwise. Any other property id falls through to
            // the base.
            switch (property.PropertyID)
            {
                case CustomPaperEnableListPropertyId:
                    String[] enablevalues;
                    if (!String.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        enablevalues = new string[1];
                        // The panel Tags hold the "On"/"Off" strings written by
                        // UpdateSizeEntryEnableControls.
                        enablevalues[custom1] = pnlCustom1.Tag.ToString();
                    }
                    else
                    {
                        enablevalues = new string[4];
                        enablevalues[custom1] = pnlCustom1.Tag.ToString();
                        enablevalues[custom2] = pnlCustom2.Tag.ToString();
                        enablevalues[custom3] = pnlCustom3.Tag.ToString();
                        enablevalues[custom4] = pnlCustom4.Tag.ToString();
                    }
                    return enablevalues;
                case CustomPaperSizeXPropertyId:
                    String[] xvalues;
                    if (!String.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        xvalues = new string[1];
                        // Box values are in the display unit; setValues turns them back into whole
                        // millimetres. For example, 8.5 inches becomes 215.9 and is stored as
                        // "216", and 210 mm stays "210".
                        xvalues[custom1] = setValues(numericPaperSizeEntryX1.Value.ToString());
                    }
                    else
                    {
                        xvalues = new string[4];
                        xvalues[custom1] = setValues(numericPaperSizeEntryX1.Value.ToString());
                        xvalues[custom2] = setValues(numericPaperSizeEntryX2.Value.ToString());
                        xvalues[custom3] = setValues(numericPaperSizeEntryX3.Value.ToString());
                        xvalues[custom4] = setValues(numericPaperSizeEntryX4.Value.ToString());
                    }
                    return xvalues;
                case CustomPaperSizeYPropertyId:
                    String[] yvalues;
                    if (!String.IsNullOrWhiteSpace(isMWGPaperConfig))
                    {
                        yvalues = new string[1];
                        yvalues[custom1] = setValues(numericPaperSizeEntryY1.Value.ToString());
                    }
                    else
                    {
                        yvalues = new string[4];
                        yvalues[custom1] = setValues(numericPaperSizeEntryY1.Value.ToString());
                        yvalues[custom2] = setValues(numericPaperSizeEntryY2.Value.ToString());
                        yvalues[custom3] = setValues(numericPaperSizeEntryY3.Value.ToString());
                        yvalues[custom4] = setValues(numericPaperSizeEntryY4.Value.ToString());
                    }
                    return yvalues;
            }
            // Properties other than enable, X and Y are read by the base class.
            return base.GetPropertyValue(property);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // This uses the shared standard multiset panel.
            SetStandartAdditinalMultiSetPanel();
        }

        #endregion

        /// <summary>
        /// Each slot's radios follow its list entry: "On" checks On, "Off" checks Off, and anything
        /// else clears both, which UpdateSizeEntryEnableControls then treats as Off. A list shorter
        /// than four entries throws at the first missing index; the catch logs it, slots already
        /// set keep their new state and the rest keep their old one.
        /// </summary>
        public void getCustomEnableValues(IEnumerable list)
        {
            List<string> values = new List<string>();
            try
            {
                //To load all controls off condition(rbOFF) stored tag value will be OFF for all
                if (list == null)
                {
                    this.rbCustom1_Off.Checked = true;
                    this.rbCustom2_Off.Checked = true;
                    this.rbCustom3_Off.Checked = true;
                    this.rbCustom4_Off.Checked = true;
                    return;
                }
                //getting the values into the list
                foreach (string val in list)
                {
                    // The foreach casts each element to string, so a non-string element throws and
                    // is logged by the catch below.
                    values.Add(val);
                }

                //Custom 1 radio button assigning
                if (values[this.custom1] == "On")
                {
                    // Checking a radio here raises CheckedChanged, so
                    // PaperSizeEnableSelectedIndexChanged runs and marks the enable property
                    // changed during loading.
                    rbCustom1_On.Checked = true;
                }
                else if (values[this.custom1] == "Off")
                {
                    rbCustom1_Off.Checked = true;
                }
                else
                {
                    this.rbCustom1_Off.Checked = this.rbCustom1_On.Checked = false;
                }

                //Custom 2 radio button assigning
                if (values[this.custom2] == "On")
                {
                    rbCustom2_On.Checked = true;
                }
                else if (values[this.custom2] == "Off")
                {
                    rbCustom2_Off.Checked = true;
                }
                else
                {
                    this.rbCustom2_Off.Checked = this.rbCustom2_On.Checked = false;
                }

                //Custom 3 radio button assigning
                if (values[this.custom3] == "On")
                {
                    rbCustom3_On.Checked = true;
                }
                else if (values[this.custom3] == "Off")
                {
                    rbCustom3_Off.Checked = true;
                }
                else
                {
                    this.rbCustom3_Off.Checked = this.rbCustom3_On.Checked = false;
                }

                //Custom 4 radio button assigning
                if (values[this.custom4] == "On")
                {
                    rbCustom4_On.Checked = true;
                }
                else if (values[this.custom4] == "Off")
                {
                    rbCustom4_Off.Checked = true;
                }
                else
                {
                    this.rbCustom4_Off.Checked = this.rbCustom4_On.Checked = false;
                }

            }
            catch (Exception e)
            {
                // Failures are logged at debug level only and never reach the caller.
                log.Debug("Custom Paper size section: getCustomEnableValues Method: " + e.Message);
            }
        }

        /// <summary>
        /// Fills the X boxes from millimetre strings, converted to the display unit by
        /// convertDisplayValues. A null list disables all four size panels. As with the enable
        /// list, a short list stops at the first missing index, with the earlier boxes already
        /// filled.
        /// </summary>
        public void getCustomPaperXValues(IEnumerable list)
        {
            List<string> values = new List<string>();
            try
            {
                //To Disable the panel if no values came from serialized IEnumerable list
                if (list == null)
                {
                    this.pnlSizeEntryXYPPR1.Enabled = this.pnlSizeEntryXYPPR2.Enabled = this.pnlSizeEntryXYPPR3.Enabled = this.pnlSizeEntryXYPPR4.Enabled = false;
                    return;
                }

                //getting the values into the list
                foreach (string val in list)
                {
                    values.Add(val);
                }

                //Assigning the values to the paper size controls 
                numericPaperSizeEntryX1.Text = convertDisplayValues(values[this.custom1]);
                // Writing Text raises TextChanged, so PaperSizeXSelectedIndexChanged runs for each
                // box as it is loaded.
                numericPaperSizeEntryX2.Text = convertDisplayValues(values[this.custom2]);
                numericPaperSizeEntryX3.Text = convertDisplayValues(values[this.custom3]);
                numericPaperSizeEntryX4.Text = convertDisplayValues(values[this.custom4]);
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: getCustomPaperXValues Method: " + e.Message);
            }
        }

        /// <summary>
        /// Same as getCustomPaperXValues, applied to the four Y boxes and the Y property.
        /// </summary>
        public void getCustomPaperYValues(IEnumerable list)
        {
            List<string> values = new List<string>();

            try
            {
                //To Disable the panel if no values came from serialized IEnumerable list
                if (list == null)
                {
                    this.pnlSizeEntryXYPPR1.Enabled = this.pnlSizeEntryXYPPR2.Enabled = this.pnlSizeEntryXYPPR3.Enabled = this.pnlSizeEntryXYPPR4.Enabled = false;
                    return;
                }

                //getting the values into the list
                foreach (string val in list)
                {
                    values.Add(val);
                }

                //Assigning the values to the paper size controls 
                numericPaperSizeEntryY1.Text = convertDisplayValues(values[this.custom1]);
                numericPaperSizeEntryY2.Text = convertDisplayValues(values[this.custom2]);
                numericPaperSizeEntryY3.Text = convertDisplayValues(values[this.custom3]);
                numericPaperSizeEntryY4.Text = convertDisplayValues(values[this.custom4]);
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: getCustomPaperYValues Method: " + e.Message);
            }
        }

        /// <summary>
        /// Before converting, this calls assignUnitsAndLimits each time, so the unit labels,
        /// decimal places and box ranges match the current unit before the text reaches a box. For
        /// example, "210" with an inch unit returns "8.27". On any failure it returns the text of
        /// decimal.Zero.
        /// </summary>
        private string convertDisplayValues(string val)
        {
            decimal returnvalue = decimal.Zero;
            try
            {
                this.assignUnitsAndLimits(getUnit());
                returnvalue = this.twoWayConversion(getUnit(), val);
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: convertDisplayValues Method: " + e.Message);
            }
            return returnvalue.ToString();
        }

        //Pass Unit newstyle & multiset. Assign the Unit from Device Info Serialized IEnumerable object, condition properties serialized IEnumerable 
        //actual list object and dependencies of the conditions serialized IEnumerable actual list object
        private void assignUnitsAndLimits(string unit)
        {
            // countForIndex stays 0, so all four slots share the first minimum and maximum of each
            // list.
            int countForIndex = 0;
            List<string> tmpMinimumX = new List<string>();
            List<string> tmpMaximumX = new List<string>();
            List<string> tmpMinimumY = new List<string>();
            List<string> tmpMaximumY = new List<string>();
            
            // A missing property or a value that is not enumerable makes the foreach throw. The
            // catch logs it, and the labels and limits keep whatever they held before.
            try
            {
                //Conditions and dependencies getting the property entity
                PropertyEntity propEntMinimumSize = GetPropertyById(CustomPaperSizeMinimumPropertyId);
                PropertyEntity propEntMaximumSize = GetPropertyById(CustomPaperSizeMaximumPropertyId);
                PropertyEntity propEntMinimumsizeParallel = GetPropertyById(CustomPaperSizeMinimumParallelPropertyId);
                PropertyEntity propEntMaximumsizeParallel = GetPropertyById(CustomPaperSizeMaximumParallelPropertyId);
                
                //Getting all four condition properties serialized Values
                foreach (var minX in (propEntMinimumSize.Value as IEnumerable))
                {
                    // Example in inches: a 100 mm minimum becomes 3.94 and a 297 mm maximum
                    // becomes 11.69, giving the label "(3.94-11.69)". In millimetres the values
                    // pass through unchanged.
                    tmpMinimumX.Add(this.twoWayConversion(unit, minX.ToString()).ToString());
                }
                foreach (var maxX in (propEntMaximumSize.Value as IEnumerable))
                {
                    tmpMaximumX.Add(this.twoWayConversion(unit, maxX.ToString()).ToString());
                }
                foreach (var minY in (propEntMinimumsizeParallel.Value as IEnumerable))
                {
                    tmpMinimumY.Add(this.twoWayConversion(unit, minY.ToString()).ToString());
                }
                foreach (var maxY in (propEntMaximumsizeParallel.Value as IEnumerable))
                {
                    tmpMaximumY.Add(this.twoWayConversion(unit, maxY.ToString()).ToString());
                }

                //Assign unit to all labels
                lblUnitX1.Text = lblUnitX2.Text = lblUnitX3.Text = lblUnitX4.Text = lblUnitY1.Text = lblUnitY2.Text = lblUnitY3.Text = lblUnitY4.Text = unit;

                //Assign conditional value to the labels text minmum and maximum
                this.isMM(LocalizeManager.GetLocalized(unit));
                // isMM, just above, sets 0 or 2 decimal places for the unit before the range
                // labels are written and before loadParams applies the limits.
                lblXRange1.Text = "(" + tmpMinimumX[countForIndex] + "-" + tmpMaximumX[countForIndex] + ")";
                lblYRange1.Text = "(" + tmpMinimumY[countForIndex] + "-" + tmpMaximumY[countForIndex] + ")";
                lblXRange2.Text = "(" + tmpMinimumX[countForIndex] + "-" + tmpMaximumX[countForIndex] + ")";
                lblYRange2.Text = "(" + tmpMinimumY[countForIndex] + "-" + tmpMaximumY[countForIndex] + ")";
                lblXRange3.Text = "(" + tmpMinimumX[countForIndex] + "-" + tmpMaximumX[countForIndex] + ")";
                lblYRange3.Text = "(" + tmpMinimumY[countForIndex] + "-" + tmpMaximumY[countForIndex] + ")";
                lblXRange4.Text = "(" + tmpMinimumX[countForIndex] + "-" + tmpMaximumX[countForIndex] + ")";
                lblYRange4.Text = "(" + tmpMinimumY[countForIndex] + "-" + tmpMaximumY[countForIndex] + ")";

                //Values assigned to the separate Method which reside in the common proerty class
                loadParams(tmpMinimumX[countForIndex], tmpMaximumX[countForIndex], tmpMinimumY[countForIndex], tmpMaximumY[countForIndex]);
            }
            catch (Exception e)
            {
                // The exception stops here, so convertDisplayValues still goes on to its own
                // conversion.
                log.Debug("Custom Paper size section: assignUnitsAndLimits Method: " + e.Message);
            }
        }

        //Assign the unit which we get from the device info value.
        //Assign it to the conditions of labels and the initial value of the numeric updowns. Only assigning not passing to the next step
        private void assignUnitsAndLimitsForMultiset()
        {
            // Multiset style takes its limits from section conditions rather than properties. It
            // shows them in millimetres with no conversion and uses only index 0 of each
            // ArrayList.
            int countForIndex = 0;
            SectionCondition tmpMinimumX = GetSectionEntity().GetConditionById(CustomPaperSizeMinimumConditionId);
            SectionCondition tmpMaximumX = GetSectionEntity().GetConditionById(CustomPaperSizeMaximumConditionId);
            SectionCondition tmpMinimumY = GetSectionEntity().GetConditionById(CustomPaperSizeMinimumParallelConditionId);
            SectionCondition tmpMaximumY = GetSectionEntity().GetConditionById(CustomPaperSizeMaximumParallelConditionId);
            try
            {
                // Nothing in the section is changed when the minimum-X condition has no value. A
                // failed cast or index on the other conditions is logged by the catch.
                if(tmpMinimumX.Value != null)
                { 
                    this.isMM(LocalizeManager.GetLocalized("mm"));
                    lblXRange1.Text = lblXRange2.Text = lblXRange3.Text = lblXRange4.Text = "(" + ((ArrayList)tmpMinimumX.Value)[countForIndex].ToString() + "-" + ((ArrayList)tmpMaximumX.Value)[countForIndex].ToString() + ")";
                    lblYRange1.Text = lblYRange2.Text = lblYRange3.Text = lblYRange4.Text = "(" + ((ArrayList)tmpMinimumY.Value)[countForIndex].ToString() + "-" + ((ArrayList)tmpMaximumY.Value)[countForIndex].ToString() + ")";
                    this.loadParams(((ArrayList)tmpMinimumX.Value)[countForIndex].ToString(), ((ArrayList)tmpMaximumX.Value)[countForIndex].ToString(), ((ArrayList)tmpMinimumY.Value)[countForIndex].ToString(), ((ArrayList)tmpMaximumY.Value)[countForIndex].ToString());
                    // Every box then starts at its minimum. For example, limits 100-297 and
                    // 148-432 put 100 in each X box and 148 in each Y box.
                    this.InitializeValuesCreateFromNew(((ArrayList)tmpMinimumX.Value)[countForIndex].ToString(), ((ArrayList)tmpMinimumY.Value)[countForIndex].ToString());
                }
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: assignUnitsAndLimitsForMultiset Method: " + e.Message);
            }
        }

        /// <summary>
        /// Returns val unchanged when getUnit() matches the localized "mm". Otherwise it divides by
        /// 25.4 and rounds to two places half away from zero, so 215.9 gives 8.5 and 210 gives
        /// 8.27. The unit argument takes no part in the decision.
        /// </summary>
        private decimal twoWayConversion(string unit, string val)
        {
            try
            {
                if (getUnit().Equals(LocalizeManager.GetLocalized("mm")))
                {
                    return Convert.ToDecimal(val);
                }
                return Math.Round((Convert.ToDecimal(val) / Convert.ToDecimal(25.4)), 2, MidpointRounding.AwayFromZero);
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: twoWayConversion Method: " + e.Message);
                // If val does not parse, this Convert.ToDecimal throws again, and the exception
                // reaches the caller's catch.
                return Convert.ToDecimal(val);
            }
        }

        //Newstyle or MultiSetstyle get the unit
        private string getUnit()
        {
            // The literal "mm" is returned when the unit property cannot be read, for example when
            // the lookup throws.
            string returnUnit = "mm";
            try
            {
                if (!this.MultiSetStyle)
                {
                    // Non-multiset style uses the device's length unit property; multiset style
                    // always uses the localized "mm".
                    returnUnit = GetPropertyById(DeviceInfoLengthUnitPropertyId).Value.ToString();
                }
                else
                {
                    returnUnit = LocalizeManager.GetLocalized("mm");
                }
                return returnUnit;
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: getUnit Method: " + e.Message);
                return returnUnit;
            }

        }

        //Convert the displayed value back to millimetres for the property
        private string setValues(string val)
        {
            // Inverse of twoWayConversion. Millimetre values are rounded to whole numbers half
            // away from zero (210.5 gives "211"). Other units are multiplied by 25.4 and rounded
            // with Math.Round's default to-even rule (8.5 gives 215.9, stored as "216"). On any
            // failure the empty initial string is returned.
            string returnval = "";
            string unit = "";
            try
            {
                if (!this.MultiSetStyle)
                {
                    unit = GetPropertyById(DeviceInfoLengthUnitPropertyId).Value.ToString();
                }
                else
                {
                    unit = LocalizeManager.GetLocalized("mm");
                }
                if (unit.Equals(LocalizeManager.GetLocalized("mm")))
                {
                    // Even in millimetres, a decimal typed into a two-place box is rounded to a
                    // whole number here.
                    returnval = Math.Round(Convert.ToDecimal(val), MidpointRounding.AwayFromZero).ToString();
                }
                else
                {
                    returnval = Math.Round(Convert.ToDecimal(val) * Convert.ToDecimal(25.4)).ToString();
                }
            }
            catch (Exception e)
            {
                log.Debug("setValues method: " + e.Message);
            }
            return returnval;
        }

        //Is metric will depend upon the unit
        public void isMM(string unit)
        {
            // Under Mono a box whose decimal places are set again unchanged is rewritten from its last
            // value, dropping the size just put in as text (the boxes showed their minimums and a save sent them).
            if (numericPaperSizeEntryX1.DecimalPlaces == (unit.Equals(LocalizeManager.GetLocalized("mm")) ? 0 : 2))
                return;
            // The target is 0 decimal places for the localized "mm" and 2 for any other unit. All
            // eight boxes are set together, and the early return above checks X1 alone, relying on
            // the eight boxes sharing one setting.
            if (unit.Equals(LocalizeManager.GetLocalized("mm")))
            {
                try
                {
                    numericPaperSizeEntryX1.DecimalPlaces = numericPaperSizeEntryY1.DecimalPlaces = numericPaperSizeEntryX2.DecimalPlaces = numericPaperSizeEntryY2.DecimalPlaces = numericPaperSizeEntryX3.DecimalPlaces = numericPaperSizeEntryY3.DecimalPlaces = numericPaperSizeEntryX4.DecimalPlaces = numericPaperSizeEntryY4.DecimalPlaces = 0;
                }
                catch (Exception e)
                {
                    log.Debug("Custom Paper size section: Error in isMM 0" + e.Message);
                }
            }
            else
            {
                try
                {
                    numericPaperSizeEntryX1.DecimalPlaces = numericPaperSizeEntryY1.DecimalPlaces = numericPaperSizeEntryX2.DecimalPlaces = numericPaperSizeEntryY2.DecimalPlaces = numericPaperSizeEntryX3.DecimalPlaces = numericPaperSizeEntryY3.DecimalPlaces = numericPaperSizeEntryX4.DecimalPlaces = numericPaperSizeEntryY4.DecimalPlaces = 2;
                }
                catch (Exception e)
                {
                    log.Debug("Error in isMM 2" + e.Message);
                }
            }
        }

        //Assinging the condition values to the numeric updown
        public void loadParams(string x1, string x2, string y1, string y2)
        {
            // The unit labels come from getUnit() and are set outside the try, so they change even
            // when a limit fails to convert. The arguments are already in the display unit: x1/x2
            // are the X minimum and maximum, y1/y2 the Y ones, applied to all four slots.
            lblUnitY1.Text = lblUnitY2.Text = lblUnitY3.Text = lblUnitY4.Text = lblUnitX1.Text = lblUnitX2.Text = lblUnitX3.Text = lblUnitX4.Text = this.getUnit();
            try
            {
                // Convert.ToDecimal parses with the current culture, so the limit strings must use
                // its decimal separator.
                numericPaperSizeEntryX1.Minimum = numericPaperSizeEntryX2.Minimum = numericPaperSizeEntryX3.Minimum = numericPaperSizeEntryX4.Minimum = Convert.ToDecimal(x1);
                numericPaperSizeEntryX1.Maximum = numericPaperSizeEntryX2.Maximum = numericPaperSizeEntryX3.Maximum = numericPaperSizeEntryX4.Maximum = Convert.ToDecimal(x2);
                numericPaperSizeEntryY1.Minimum = numericPaperSizeEntryY2.Minimum = numericPaperSizeEntryY3.Minimum = numericPaperSizeEntryY4.Minimum = Convert.ToDecimal(y1);
                numericPaperSizeEntryY1.Maximum = numericPaperSizeEntryY2.Maximum = numericPaperSizeEntryY3.Maximum = numericPaperSizeEntryY4.Maximum = Convert.ToDecimal(y2);
            }
            catch (Exception e)
            {
                log.Debug("Custom Paper size section: loadParams Method: " + e.Message);
            }
        }

        //Value changed event to the controls 2 controls per tab added to the this method multiple times(Replaced OnChanged to TextChange)
        //doing change make it ON and next time request goes it call the getPropertyValue [ON: reterieve the values and set it ][OFF: value wont set by this method]
        public void UpdateSizeEntryEnableControls()
        {
            //When ON change the colors color as per theme and assign the value
            if (this.rbCustom1_On.Checked)
            {
                // For each slot, On enables both boxes and the size panel and tags the slot "On".
                // Off disables them and tags it "Off". With neither radio checked the tag is "Off"
                // and the enabled state is left unchanged. These panel Tags are the strings
                // GetPropertyValue sends, matching the "On"/"Off" text getCustomEnableValues
                // compares against.
                numericPaperSizeEntryX1.Enabled = numericPaperSizeEntryY1.Enabled = true;
                pnlSizeEntryXYPPR1.Enabled = true;
                pnlCustom1.Tag = "On";
            }
            //When OFF change value to grey but never assign OFF value to property
            if (this.rbCustom1_Off.Checked)
            {
                numericPaperSizeEntryX1.Enabled = numericPaperSizeEntryY1.Enabled = false;
                pnlSizeEntryXYPPR1.Enabled = false;
                pnlCustom1.Tag = "Off";
            }
            //OFF in case the default the OFF Radio button will disable the controls
            if (!this.rbCustom1_Off.Checked && !this.rbCustom1_On.Checked)
            {
                pnlCustom1.Tag = "Off";
            }

            //When ON change the colors color as per theme and assign the value
            if (this.rbCustom2_On.Checked)
            {
                numericPaperSizeEntryX2.Enabled = numericPaperSizeEntryY2.Enabled = true;
                pnlSizeEntryXYPPR2.Enabled = true;
                pnlCustom2.Tag = "On";
            }
            //When OFF change value to grey but never assign OFF value to property
            if (this.rbCustom2_Off.Checked)
            {
                numericPaperSizeEntryX2.Enabled = numericPaperSizeEntryY2.Enabled = false;
                pnlSizeEntryXYPPR2.Enabled = false;
                pnlCustom2.Tag = "Off";
            }
            //OFF in case the default the OFF Radio button will disable the controls
            if (!this.rbCustom2_Off.Checked && !this.rbCustom2_On.Checked)
            {
                pnlCustom2.Tag = "Off";
            }

            //When ON change the colors color as per theme and assign the value
            if (this.rbCustom3_On.Checked)
            {
                numericPaperSizeEntryX3.Enabled = numericPaperSizeEntryY3.Enabled = true;
                pnlSizeEntryXYPPR3.Enabled = true;
                pnlCustom3.Tag = "On";
            }
            //When OFF change value to grey but never assign OFF value to property
            if (this.rbCustom3_Off.Checked)
            {
                numericPaperSizeEntryX3.Enabled = numericPaperSizeEntryY3.Enabled = false;
                pnlSizeEntryXYPPR3.Enabled = false;
                pnlCustom3.Tag = "Off";
            }
            //OFF in case the default the OFF Radio button will disable the controls
            if (!this.rbCustom3_Off.Checked && !this.rbCustom3_On.Checked)
            {
                pnlCustom3.Tag = "Off";
            }

            //When ON change the colors color as per theme and assign the value
            if (this.rbCustom4_On.Checked)
            {
                numericPaperSizeEntryX4.Enabled = numericPaperSizeEntryY4.Enabled = true;
                pnlSizeEntryXYPPR4.Enabled = true;
                pnlCustom4.Tag = "On";
            }
            //When OFF change value to grey but never assign OFF value to property
            if (this.rbCustom4_Off.Checked)
            {
                numericPaperSizeEntryX4.Enabled = numericPaperSizeEntryY4.Enabled = false;
                pnlSizeEntryXYPPR4.Enabled = false;
                pnlCustom4.Tag = "Off";
            }
            //OFF in case the default the OFF Radio button will disable the controls
            if (!this.rbCustom4_Off.Checked && !this.rbCustom4_On.Checked)
            {
                pnlCustom4.Tag = "Off";
            }
        }

        //For multiset values not changed event wont wored by Predefined serialized value assigned the numeric updown 
        public void InitializeValuesCreateFromNew(string x1, string y1)
        {
            // Both Text and Value are set. Value must lie within Minimum and Maximum or
            // NumericUpDown throws ArgumentOutOfRangeException; the caller passes the minimums
            // that loadParams has just applied. Each assignment raises the X or Y changed handler.
            numericPaperSizeEntryX1.Text = x1;
            numericPaperSizeEntryX2.Text = x1;
            numericPaperSizeEntryX3.Text = x1;
            numericPaperSizeEntryX4.Text = x1;
            numericPaperSizeEntryY1.Text = y1;
            numericPaperSizeEntryY2.Text = y1;
            numericPaperSizeEntryY3.Text = y1;
            numericPaperSizeEntryY4.Text = y1;

            numericPaperSizeEntryX1.Value = Convert.ToDecimal(x1);
            numericPaperSizeEntryX2.Value = Convert.ToDecimal(x1);
            numericPaperSizeEntryX3.Value = Convert.ToDecimal(x1);
            numericPaperSizeEntryX4.Value = Convert.ToDecimal(x1);
            numericPaperSizeEntryY1.Value = Convert.ToDecimal(y1);
            numericPaperSizeEntryY2.Value = Convert.ToDecimal(y1);
            numericPaperSizeEntryY3.Value = Convert.ToDecimal(y1);
            numericPaperSizeEntryY4.Value = Convert.ToDecimal(y1);
        }

        //Controls value changed event due to the dependencies toggling both the controls text and updown
        private void PaperSizeEnableSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles both radios of every slot. Switching a slot raises CheckedChanged on the
            // radio being cleared and on the one being checked, so this runs twice. When the owner
            // is not a SectionsDialog, only the enabled states are refreshed.
            UpdateSizeEntryEnableControls();
            if (!(Owner is SectionsDialog))
                return;
            PropertyEntity enablePaperSizeProperty = GetPropertyById(CustomPaperEnableListPropertyId);
            if (enablePaperSizeProperty != null)
                enablePaperSizeProperty.IsChanged = true;
            (Owner as SectionsDialog).NotifyAboutPropertyChanged(enablePaperSizeProperty);
        }

        //Controls value changed event due to the dependencies toggling both the controls text and updown
        private void PaperSizeXSelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to both ValueChanged and TextChanged of all four X boxes, so one edit can run
            // it more than once. Each run flags the X property changed and notifies the owning
            // SectionsDialog.
            UpdateSizeEntryEnableControls();
            if (!(Owner is SectionsDialog))
                return;
            PropertyEntity paperSizeXProperty = GetPropertyById(CustomPaperSizeXPropertyId);
            if (paperSizeXProperty != null)
                paperSizeXProperty.IsChanged = true;
            (Owner as SectionsDialog).NotifyAboutPropertyChanged(paperSizeXProperty);
        }

        //Controls value changed event due to the dependencies toggling both the controls text and updown
        private void PaperSizeYSelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the X handler, for the four Y boxes and the Y property.
            UpdateSizeEntryEnableControls();
            if (!(Owner is SectionsDialog))
                return;
            PropertyEntity paperSizeYProperty = GetPropertyById(CustomPaperSizeYPropertyId);
            if (paperSizeYProperty != null)
                paperSizeYProperty.IsChanged = true;
            (Owner as SectionsDialog).NotifyAboutPropertyChanged(paperSizeYProperty);
        }

        //Validate the entered value when the numeric updown loses focus
        protected void NumericUpDownLostFocus(object sender, System.EventArgs e)
        {
            // Checks the typed text against the box's own Minimum and Maximum when focus leaves
            // it, so the limits set by loadParams decide what is accepted.
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                // In multiset style an empty box returns here. Value.ToString() is never empty, so
                // the comparison is always unequal and the box stays blank.
                if (this.MultiSetStyle && String.Empty.Equals(nud.Text))
                {
                    if (!nud.Text.Equals(nud.Value.ToString()))
                        return;
                }
                decimal dResult;
                if (this.MultiSetStyle && String.Empty.Equals(nud.Text))
                {
                    try
                    {
                        nud.Text = nud.Minimum.ToString();
                    }
                    catch (Exception exc)
                    {
                        log.Debug(@"PropSectionControl at NumericUpDownLostFocus -> MultiSetStyle && String.Empty.Equals(nud.Text)", exc);
                    }
                    return;
                }
                // Example: with limits 100-297, "350" and "abc" fail and "150" passes.
                // decimal.TryParse uses the current culture, as the range labels do.
                bool bOK = (this.MultiSetStyle && String.IsNullOrEmpty(nud.Text))
                    || (decimal.TryParse(nud.Text, out dResult) && nud.Minimum <= dResult && dResult <= nud.Maximum);
                // Off the UI thread, the message is posted with BeginInvoke and the box text is
                // not reset.
                if (!bOK)
                {
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvokerMaxMin(ShowMessageNudInvalidValue), nud.Minimum, nud.Maximum, this.Text, this.Owner);
                    else
                    {
                        // On the UI thread the box is reset to its last accepted Value before the
                        // message shows. The text uses the current culture, matching the parse
                        // above.
                        nud.Text = nud.Value.ToString();
                        ShowMessageNudInvalidValue(nud.Minimum, nud.Maximum, this.Text, this.Owner);
                    }
                }
            }
        }

        //Hide the 3 panel because of the RES file support the one panel throws one property value dependency
        public void hideUnsupportedForMWG()
        {
            // Slots 2 to 4 are only hidden; their controls keep their values, but GetPropertyValue
            // in single-slot mode reads slot 1 alone.
            pnlCustomPaper2.Visible = false;
            pnlCustomPaper3.Visible = false;
            pnlCustomPaper4.Visible = false;
            lblCustom1.Text = LocalizeManager.GetLocalized("Custom") + ":";
        }

        //Initializing the dependencies
        public void initializeDependencies()
        {
            // Loads the processor specification property into mwgPaperConfig through the flow
            // controller. A null value list leaves isMWGPaperConfig blank and the section in
            // four-slot mode.
            mwgPaperConfig.ValuesPropertyId = ProcessorDeviceSpecificationPropertyId;
            GetFlowController().LoadSingleProperty(mwgPaperConfig);
            if (mwgPaperConfig.Values != null)
            {
                isMWGPaperConfig = mwgPaperConfig.Values[0];
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// Designer components are released only on explicit disposal; base disposal runs in
			// both cases.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPaperSize));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCustomPaper1 = new System.Windows.Forms.Panel();
            this.pnlCustom1 = new System.Windows.Forms.Panel();
            this.rbCustom1_Off = new System.Windows.Forms.RadioButton();
            this.rbCustom1_On = new System.Windows.Forms.RadioButton();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.pnlSizeEntryXYPPR1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPPR1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnitX1 = new System.Windows.Forms.Label();
            this.lblXRange1 = new System.Windows.Forms.Label();
            this.lblUnitY1 = new System.Windows.Forms.Label();
            this.lblYRange1 = new System.Windows.Forms.Label();
            this.numericPaperSizeEntryX1 = new System.Windows.Forms.NumericUpDown();
            this.numericPaperSizeEntryY1 = new System.Windows.Forms.NumericUpDown();
            this.lblSizeEntryY1 = new System.Windows.Forms.Label();
            this.lblSizeEntryX1 = new System.Windows.Forms.Label();
            this.pnlCustomPaper2 = new System.Windows.Forms.Panel();
            this.pnlCustom2 = new System.Windows.Forms.Panel();
            this.rbCustom2_Off = new System.Windows.Forms.RadioButton();
            this.rbCustom2_On = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSizeEntryXYPPR2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPPR2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnitX2 = new System.Windows.Forms.Label();
            this.lblXRange2 = new System.Windows.Forms.Label();
            this.lblUnitY2 = new System.Windows.Forms.Label();
            this.lblYRange2 = new System.Windows.Forms.Label();
            this.numericPaperSizeEntryX2 = new System.Windows.Forms.NumericUpDown();
            this.numericPaperSizeEntryY2 = new System.Windows.Forms.NumericUpDown();
            this.lblSizeEntryY2 = new System.Windows.Forms.Label();
            this.lblSizeEntryX2 = new System.Windows.Forms.Label();
            this.pnlCustomPaper3 = new System.Windows.Forms.Panel();
            this.pnlCustom3 = new System.Windows.Forms.Panel();
            this.rbCustom3_Off = new System.Windows.Forms.RadioButton();
            this.rbCustom3_On = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSizeEntryXYPPR3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPPR3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnitX3 = new System.Windows.Forms.Label();
            this.lblXRange3 = new System.Windows.Forms.Label();
            this.lblUnitY3 = new System.Windows.Forms.Label();
            this.lblYRange3 = new System.Windows.Forms.Label();
            this.numericPaperSizeEntryX3 = new System.Windows.Forms.NumericUpDown();
            this.numericPaperSizeEntryY3 = new System.Windows.Forms.NumericUpDown();
            this.lblSizeEntryY3 = new System.Windows.Forms.Label();
            this.lblSizeEntryX3 = new System.Windows.Forms.Label();
            this.pnlCustomPaper4 = new System.Windows.Forms.Panel();
            this.pnlCustom4 = new System.Windows.Forms.Panel();
            this.rbCustom4_Off = new System.Windows.Forms.RadioButton();
            this.rbCustom4_On = new System.Windows.Forms.RadioButton();
            this.lblCustom4 = new System.Windows.Forms.Label();
            this.pnlSizeEntryXYPPR4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPPR4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnitX4 = new System.Windows.Forms.Label();
            this.lblXRange4 = new System.Windows.Forms.Label();
            this.lblUnitY4 = new System.Windows.Forms.Label();
            this.lblYRange4 = new System.Windows.Forms.Label();
            this.numericPaperSizeEntryX4 = new System.Windows.Forms.NumericUpDown();
            this.numericPaperSizeEntryY4 = new System.Windows.Forms.NumericUpDown();
            this.lblSizeEntryY4 = new System.Windows.Forms.Label();
            this.lblSizeEntryX4 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlCustomPaper1.SuspendLayout();
            this.pnlCustom1.SuspendLayout();
            this.pnlSizeEntryXYPPR1.SuspendLayout();
            this.tableLayoutPanelPPR1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY1)).BeginInit();
            this.pnlCustomPaper2.SuspendLayout();
            this.pnlCustom2.SuspendLayout();
            this.pnlSizeEntryXYPPR2.SuspendLayout();
            this.tableLayoutPanelPPR2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY2)).BeginInit();
            this.pnlCustomPaper3.SuspendLayout();
            this.pnlCustom3.SuspendLayout();
            this.pnlSizeEntryXYPPR3.SuspendLayout();
            this.tableLayoutPanelPPR3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY3)).BeginInit();
            this.pnlCustomPaper4.SuspendLayout();
            this.pnlCustom4.SuspendLayout();
            this.pnlSizeEntryXYPPR4.SuspendLayout();
            this.tableLayoutPanelPPR4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY4)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlCustomPaper1);
            this.flowPanel.Controls.Add(this.pnlCustomPaper2);
            this.flowPanel.Controls.Add(this.pnlCustomPaper3);
            this.flowPanel.Controls.Add(this.pnlCustomPaper4);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlCustomPaper1
            // 
            this.pnlCustomPaper1.Controls.Add(this.pnlCustom1);
            this.pnlCustomPaper1.Controls.Add(this.pnlSizeEntryXYPPR1);
            resources.ApplyResources(this.pnlCustomPaper1, "pnlCustomPaper1");
            this.pnlCustomPaper1.Name = "pnlCustomPaper1";
            // 
            // pnlCustom1
            // 
            this.pnlCustom1.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustom1.Controls.Add(this.rbCustom1_Off);
            this.pnlCustom1.Controls.Add(this.rbCustom1_On);
            this.pnlCustom1.Controls.Add(this.lblCustom1);
            resources.ApplyResources(this.pnlCustom1, "pnlCustom1");
            this.pnlCustom1.Name = "pnlCustom1";
            // 
            // rbCustom1_Off
            // 
            resources.ApplyResources(this.rbCustom1_Off, "rbCustom1_Off");
            this.rbCustom1_Off.Name = "rbCustom1_Off";
            this.rbCustom1_Off.Tag = "OFF";
            this.rbCustom1_Off.UseVisualStyleBackColor = true;
            this.rbCustom1_Off.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbCustom1_On
            // 
            resources.ApplyResources(this.rbCustom1_On, "rbCustom1_On");
            this.rbCustom1_On.Name = "rbCustom1_On";
            this.rbCustom1_On.Tag = "ON";
            this.rbCustom1_On.UseVisualStyleBackColor = true;
            this.rbCustom1_On.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom1
            // 
            resources.ApplyResources(this.lblCustom1, "lblCustom1");
            this.lblCustom1.Name = "lblCustom1";
            // 
            // pnlSizeEntryXYPPR1
            // 
            this.pnlSizeEntryXYPPR1.Controls.Add(this.tableLayoutPanelPPR1);
            this.pnlSizeEntryXYPPR1.Controls.Add(this.numericPaperSizeEntryX1);
            this.pnlSizeEntryXYPPR1.Controls.Add(this.numericPaperSizeEntryY1);
            this.pnlSizeEntryXYPPR1.Controls.Add(this.lblSizeEntryY1);
            this.pnlSizeEntryXYPPR1.Controls.Add(this.lblSizeEntryX1);
            resources.ApplyResources(this.pnlSizeEntryXYPPR1, "pnlSizeEntryXYPPR1");
            this.pnlSizeEntryXYPPR1.Name = "pnlSizeEntryXYPPR1";
            // 
            // tableLayoutPanelPPR1
            // 
            resources.ApplyResources(this.tableLayoutPanelPPR1, "tableLayoutPanelPPR1");
            this.tableLayoutPanelPPR1.Controls.Add(this.lblUnitX1, 0, 0);
            this.tableLayoutPanelPPR1.Controls.Add(this.lblXRange1, 1, 0);
            this.tableLayoutPanelPPR1.Controls.Add(this.lblUnitY1, 0, 1);
            this.tableLayoutPanelPPR1.Controls.Add(this.lblYRange1, 1, 1);
            this.tableLayoutPanelPPR1.Name = "tableLayoutPanelPPR1";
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
            // numericPaperSizeEntryX1
            // 
            this.numericPaperSizeEntryX1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryX1, "numericPaperSizeEntryX1");
            this.numericPaperSizeEntryX1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryX1.Name = "numericPaperSizeEntryX1";
            this.numericPaperSizeEntryX1.ValueChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericPaperSizeEntryX1.TextChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericPaperSizeEntryY1
            // 
            this.numericPaperSizeEntryY1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryY1, "numericPaperSizeEntryY1");
            this.numericPaperSizeEntryY1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryY1.Name = "numericPaperSizeEntryY1";
            this.numericPaperSizeEntryY1.ValueChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericPaperSizeEntryY1.TextChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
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
            // pnlCustomPaper2
            // 
            this.pnlCustomPaper2.Controls.Add(this.pnlCustom2);
            this.pnlCustomPaper2.Controls.Add(this.pnlSizeEntryXYPPR2);
            resources.ApplyResources(this.pnlCustomPaper2, "pnlCustomPaper2");
            this.pnlCustomPaper2.Name = "pnlCustomPaper2";
            // 
            // pnlCustom2
            // 
            this.pnlCustom2.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustom2.Controls.Add(this.rbCustom2_Off);
            this.pnlCustom2.Controls.Add(this.rbCustom2_On);
            this.pnlCustom2.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlCustom2, "pnlCustom2");
            this.pnlCustom2.Name = "pnlCustom2";
            // 
            // rbCustom2_Off
            // 
            resources.ApplyResources(this.rbCustom2_Off, "rbCustom2_Off");
            this.rbCustom2_Off.Name = "rbCustom2_Off";
            this.rbCustom2_Off.Tag = "OFF";
            this.rbCustom2_Off.UseVisualStyleBackColor = true;
            this.rbCustom2_Off.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbCustom2_On
            // 
            resources.ApplyResources(this.rbCustom2_On, "rbCustom2_On");
            this.rbCustom2_On.Name = "rbCustom2_On";
            this.rbCustom2_On.Tag = "ON";
            this.rbCustom2_On.UseVisualStyleBackColor = true;
            this.rbCustom2_On.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlSizeEntryXYPPR2
            // 
            this.pnlSizeEntryXYPPR2.Controls.Add(this.tableLayoutPanelPPR2);
            this.pnlSizeEntryXYPPR2.Controls.Add(this.numericPaperSizeEntryX2);
            this.pnlSizeEntryXYPPR2.Controls.Add(this.numericPaperSizeEntryY2);
            this.pnlSizeEntryXYPPR2.Controls.Add(this.lblSizeEntryY2);
            this.pnlSizeEntryXYPPR2.Controls.Add(this.lblSizeEntryX2);
            resources.ApplyResources(this.pnlSizeEntryXYPPR2, "pnlSizeEntryXYPPR2");
            this.pnlSizeEntryXYPPR2.Name = "pnlSizeEntryXYPPR2";
            // 
            // tableLayoutPanelPPR2
            // 
            resources.ApplyResources(this.tableLayoutPanelPPR2, "tableLayoutPanelPPR2");
            this.tableLayoutPanelPPR2.Controls.Add(this.lblUnitX2, 0, 0);
            this.tableLayoutPanelPPR2.Controls.Add(this.lblXRange2, 1, 0);
            this.tableLayoutPanelPPR2.Controls.Add(this.lblUnitY2, 0, 1);
            this.tableLayoutPanelPPR2.Controls.Add(this.lblYRange2, 1, 1);
            this.tableLayoutPanelPPR2.Name = "tableLayoutPanelPPR2";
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
            // numericPaperSizeEntryX2
            // 
            this.numericPaperSizeEntryX2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryX2, "numericPaperSizeEntryX2");
            this.numericPaperSizeEntryX2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryX2.Name = "numericPaperSizeEntryX2";
            this.numericPaperSizeEntryX2.ValueChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericPaperSizeEntryX2.TextChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericPaperSizeEntryY2
            // 
            this.numericPaperSizeEntryY2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryY2, "numericPaperSizeEntryY2");
            this.numericPaperSizeEntryY2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryY2.Name = "numericPaperSizeEntryY2";
            this.numericPaperSizeEntryY2.ValueChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericPaperSizeEntryY2.TextChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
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
            // pnlCustomPaper3
            // 
            this.pnlCustomPaper3.Controls.Add(this.pnlCustom3);
            this.pnlCustomPaper3.Controls.Add(this.pnlSizeEntryXYPPR3);
            resources.ApplyResources(this.pnlCustomPaper3, "pnlCustomPaper3");
            this.pnlCustomPaper3.Name = "pnlCustomPaper3";
            // 
            // pnlCustom3
            // 
            this.pnlCustom3.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustom3.Controls.Add(this.rbCustom3_Off);
            this.pnlCustom3.Controls.Add(this.rbCustom3_On);
            this.pnlCustom3.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlCustom3, "pnlCustom3");
            this.pnlCustom3.Name = "pnlCustom3";
            // 
            // rbCustom3_Off
            // 
            resources.ApplyResources(this.rbCustom3_Off, "rbCustom3_Off");
            this.rbCustom3_Off.Name = "rbCustom3_Off";
            this.rbCustom3_Off.Tag = "OFF";
            this.rbCustom3_Off.UseVisualStyleBackColor = true;
            this.rbCustom3_Off.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbCustom3_On
            // 
            resources.ApplyResources(this.rbCustom3_On, "rbCustom3_On");
            this.rbCustom3_On.Name = "rbCustom3_On";
            this.rbCustom3_On.Tag = "ON";
            this.rbCustom3_On.UseVisualStyleBackColor = true;
            this.rbCustom3_On.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlSizeEntryXYPPR3
            // 
            this.pnlSizeEntryXYPPR3.Controls.Add(this.tableLayoutPanelPPR3);
            this.pnlSizeEntryXYPPR3.Controls.Add(this.numericPaperSizeEntryX3);
            this.pnlSizeEntryXYPPR3.Controls.Add(this.numericPaperSizeEntryY3);
            this.pnlSizeEntryXYPPR3.Controls.Add(this.lblSizeEntryY3);
            this.pnlSizeEntryXYPPR3.Controls.Add(this.lblSizeEntryX3);
            resources.ApplyResources(this.pnlSizeEntryXYPPR3, "pnlSizeEntryXYPPR3");
            this.pnlSizeEntryXYPPR3.Name = "pnlSizeEntryXYPPR3";
            // 
            // tableLayoutPanelPPR3
            // 
            resources.ApplyResources(this.tableLayoutPanelPPR3, "tableLayoutPanelPPR3");
            this.tableLayoutPanelPPR3.Controls.Add(this.lblUnitX3, 0, 0);
            this.tableLayoutPanelPPR3.Controls.Add(this.lblXRange3, 1, 0);
            this.tableLayoutPanelPPR3.Controls.Add(this.lblUnitY3, 0, 1);
            this.tableLayoutPanelPPR3.Controls.Add(this.lblYRange3, 1, 1);
            this.tableLayoutPanelPPR3.Name = "tableLayoutPanelPPR3";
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
            // numericPaperSizeEntryX3
            // 
            this.numericPaperSizeEntryX3.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryX3, "numericPaperSizeEntryX3");
            this.numericPaperSizeEntryX3.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryX3.Name = "numericPaperSizeEntryX3";
            this.numericPaperSizeEntryX3.ValueChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericPaperSizeEntryX3.TextChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericPaperSizeEntryY3
            // 
            this.numericPaperSizeEntryY3.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryY3, "numericPaperSizeEntryY3");
            this.numericPaperSizeEntryY3.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryY3.Name = "numericPaperSizeEntryY3";
            this.numericPaperSizeEntryY3.ValueChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericPaperSizeEntryY3.TextChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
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
            // pnlCustomPaper4
            // 
            this.pnlCustomPaper4.Controls.Add(this.pnlCustom4);
            this.pnlCustomPaper4.Controls.Add(this.pnlSizeEntryXYPPR4);
            resources.ApplyResources(this.pnlCustomPaper4, "pnlCustomPaper4");
            this.pnlCustomPaper4.Name = "pnlCustomPaper4";
            // 
            // pnlCustom4
            // 
            this.pnlCustom4.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustom4.Controls.Add(this.rbCustom4_Off);
            this.pnlCustom4.Controls.Add(this.rbCustom4_On);
            this.pnlCustom4.Controls.Add(this.lblCustom4);
            resources.ApplyResources(this.pnlCustom4, "pnlCustom4");
            this.pnlCustom4.Name = "pnlCustom4";
            // 
            // rbCustom4_Off
            // 
            resources.ApplyResources(this.rbCustom4_Off, "rbCustom4_Off");
            this.rbCustom4_Off.Name = "rbCustom4_Off";
            this.rbCustom4_Off.Tag = "OFF";
            this.rbCustom4_Off.UseVisualStyleBackColor = true;
            this.rbCustom4_Off.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // rbCustom4_On
            // 
            resources.ApplyResources(this.rbCustom4_On, "rbCustom4_On");
            this.rbCustom4_On.Name = "rbCustom4_On";
            this.rbCustom4_On.Tag = "ON";
            this.rbCustom4_On.UseVisualStyleBackColor = true;
            this.rbCustom4_On.CheckedChanged += new System.EventHandler(this.PaperSizeEnableSelectedIndexChanged);
            // 
            // lblCustom4
            // 
            resources.ApplyResources(this.lblCustom4, "lblCustom4");
            this.lblCustom4.Name = "lblCustom4";
            // 
            // pnlSizeEntryXYPPR4
            // 
            this.pnlSizeEntryXYPPR4.Controls.Add(this.tableLayoutPanelPPR4);
            this.pnlSizeEntryXYPPR4.Controls.Add(this.numericPaperSizeEntryX4);
            this.pnlSizeEntryXYPPR4.Controls.Add(this.numericPaperSizeEntryY4);
            this.pnlSizeEntryXYPPR4.Controls.Add(this.lblSizeEntryY4);
            this.pnlSizeEntryXYPPR4.Controls.Add(this.lblSizeEntryX4);
            resources.ApplyResources(this.pnlSizeEntryXYPPR4, "pnlSizeEntryXYPPR4");
            this.pnlSizeEntryXYPPR4.Name = "pnlSizeEntryXYPPR4";
            // 
            // tableLayoutPanelPPR4
            // 
            resources.ApplyResources(this.tableLayoutPanelPPR4, "tableLayoutPanelPPR4");
            this.tableLayoutPanelPPR4.Controls.Add(this.lblUnitX4, 0, 0);
            this.tableLayoutPanelPPR4.Controls.Add(this.lblXRange4, 1, 0);
            this.tableLayoutPanelPPR4.Controls.Add(this.lblUnitY4, 0, 1);
            this.tableLayoutPanelPPR4.Controls.Add(this.lblYRange4, 1, 1);
            this.tableLayoutPanelPPR4.Name = "tableLayoutPanelPPR4";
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
            // numericPaperSizeEntryX4
            // 
            this.numericPaperSizeEntryX4.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryX4, "numericPaperSizeEntryX4");
            this.numericPaperSizeEntryX4.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryX4.Name = "numericPaperSizeEntryX4";
            this.numericPaperSizeEntryX4.ValueChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            this.numericPaperSizeEntryX4.TextChanged += new System.EventHandler(this.PaperSizeXSelectedIndexChanged);
            // 
            // numericPaperSizeEntryY4
            // 
            this.numericPaperSizeEntryY4.DecimalPlaces = 2;
            resources.ApplyResources(this.numericPaperSizeEntryY4, "numericPaperSizeEntryY4");
            this.numericPaperSizeEntryY4.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericPaperSizeEntryY4.Name = "numericPaperSizeEntryY4";
            this.numericPaperSizeEntryY4.ValueChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
            this.numericPaperSizeEntryY4.TextChanged += new System.EventHandler(this.PaperSizeYSelectedIndexChanged);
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
            // CustomPaperSize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CustomPaperSize";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlCustomPaper1.ResumeLayout(false);
            this.pnlCustom1.ResumeLayout(false);
            this.pnlCustom1.PerformLayout();
            this.pnlSizeEntryXYPPR1.ResumeLayout(false);
            this.pnlSizeEntryXYPPR1.PerformLayout();
            this.tableLayoutPanelPPR1.ResumeLayout(false);
            this.tableLayoutPanelPPR1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY1)).EndInit();
            this.pnlCustomPaper2.ResumeLayout(false);
            this.pnlCustom2.ResumeLayout(false);
            this.pnlCustom2.PerformLayout();
            this.pnlSizeEntryXYPPR2.ResumeLayout(false);
            this.pnlSizeEntryXYPPR2.PerformLayout();
            this.tableLayoutPanelPPR2.ResumeLayout(false);
            this.tableLayoutPanelPPR2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY2)).EndInit();
            this.pnlCustomPaper3.ResumeLayout(false);
            this.pnlCustom3.ResumeLayout(false);
            this.pnlCustom3.PerformLayout();
            this.pnlSizeEntryXYPPR3.ResumeLayout(false);
            this.pnlSizeEntryXYPPR3.PerformLayout();
            this.tableLayoutPanelPPR3.ResumeLayout(false);
            this.tableLayoutPanelPPR3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY3)).EndInit();
            this.pnlCustomPaper4.ResumeLayout(false);
            this.pnlCustom4.ResumeLayout(false);
            this.pnlCustom4.PerformLayout();
            this.pnlSizeEntryXYPPR4.ResumeLayout(false);
            this.pnlSizeEntryXYPPR4.PerformLayout();
            this.tableLayoutPanelPPR4.ResumeLayout(false);
            this.tableLayoutPanelPPR4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaperSizeEntryY4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Element declaration

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Common Element
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        /// <summary>
        /// Returned by FlowPanel; holds the four slot panels in order 1 to 4.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowPanel;

        //First Element Set with rbEnable
        private System.Windows.Forms.Panel pnlCustomPaper4;
        /// <summary>
        /// Slot 4 controls, read and written at index custom4 of every value list.
        /// </summary>
        private System.Windows.Forms.Panel pnlCustom4;
        private System.Windows.Forms.RadioButton rbCustom4_Off;
        private System.Windows.Forms.RadioButton rbCustom4_On;
        private System.Windows.Forms.Label lblCustom4;
        private System.Windows.Forms.Panel pnlSizeEntryXYPPR4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPPR4;
        private System.Windows.Forms.Label lblUnitX4;
        private System.Windows.Forms.Label lblXRange4;
        private System.Windows.Forms.Label lblUnitY4;
        private System.Windows.Forms.Label lblYRange4;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryX4;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryY4;
        private System.Windows.Forms.Label lblSizeEntryY4;
        private System.Windows.Forms.Label lblSizeEntryX4;

        //Second Element Set with rbEnable
        private System.Windows.Forms.Panel pnlCustomPaper3;
        /// <summary>
        /// Slot 3 controls, read and written at index custom3.
        /// </summary>
        private System.Windows.Forms.Panel pnlCustom3;
        private System.Windows.Forms.RadioButton rbCustom3_Off;
        private System.Windows.Forms.RadioButton rbCustom3_On;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSizeEntryXYPPR3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPPR3;
        private System.Windows.Forms.Label lblUnitX3;
        private System.Windows.Forms.Label lblXRange3;
        private System.Windows.Forms.Label lblUnitY3;
        private System.Windows.Forms.Label lblYRange3;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryX3;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryY3;
        private System.Windows.Forms.Label lblSizeEntryY3;
        private System.Windows.Forms.Label lblSizeEntryX3;

        //Third Element Set with rbEnable
        private System.Windows.Forms.Panel pnlCustomPaper2;
        /// <summary>
        /// Slot 2 controls, read and written at index custom2.
        /// </summary>
        private System.Windows.Forms.Panel pnlCustom2;
        private System.Windows.Forms.RadioButton rbCustom2_Off;
        private System.Windows.Forms.RadioButton rbCustom2_On;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlSizeEntryXYPPR2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPPR2;
        private System.Windows.Forms.Label lblUnitX2;
        private System.Windows.Forms.Label lblXRange2;
        private System.Windows.Forms.Label lblUnitY2;
        private System.Windows.Forms.Label lblYRange2;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryX2;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryY2;
        private System.Windows.Forms.Label lblSizeEntryY2;
        private System.Windows.Forms.Label lblSizeEntryX2;

        //Fourth Element Set with rbEnable
        private System.Windows.Forms.Panel pnlCustomPaper1;
        /// <summary>
        /// Slot 1 controls, read and written at index custom1. This is the only slot left visible
        /// in single-slot mode.
        /// </summary>
        private System.Windows.Forms.Panel pnlCustom1;
        private System.Windows.Forms.RadioButton rbCustom1_Off;
        private System.Windows.Forms.RadioButton rbCustom1_On;
        private System.Windows.Forms.Label lblCustom1;
        private System.Windows.Forms.Panel pnlSizeEntryXYPPR1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPPR1;
        private System.Windows.Forms.Label lblUnitX1;
        private System.Windows.Forms.Label lblXRange1;
        private System.Windows.Forms.Label lblUnitY1;
        private System.Windows.Forms.Label lblYRange1;
        /// <summary>
        /// The DecimalPlaces of X1 is the one isMM checks before changing all eight boxes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryX1;
        private System.Windows.Forms.NumericUpDown numericPaperSizeEntryY1;
        private System.Windows.Forms.Label lblSizeEntryY1;
        private System.Windows.Forms.Label lblSizeEntryX1;

        /// <summary>
        /// Signature used to marshal FinishUpdate onto the UI thread in FinishLoading.
        /// </summary>
        private delegate void DUpdateResolution();

        //Log file for debugging
        private static readonly log4net.ILog log =
        log4net.LogManager.GetLogger("fenvevo.log");

        #endregion
    }
}
