/*
 * Provides a collapsible settings section for visible-signature options that renders device
 * property values into WinForms controls and reads them back. The three size values (custom width,
 * custom length, image size) are cached in whole millimetres, while each numeric box shows them in
 * the unit chosen in its combo (index 1 millimetres, index 0 inches) and keeps the shown number in
 * its Tag. RenderPropertyValue pushes values and ranges into the boxes. The Leave handlers and
 * GetPropertyValue turn the Tag back into millimetres, and the unit combo handlers convert both
 * range and text when the unit switches, using SizeIndex and ImageIndex as the previous unit.
 * FinishLoading and the ON radio button drive UpdateVisibleSignatureControls, which enables or
 * disables each row.
 */
namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Services.DeviceSettings;
    using log4net;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Each row panel carries a property ID in its Tag. The same IDs are passed to GetPropertyById
    /// and SetPropertyEnabled to find and enable a row, so a row and its ID must stay paired.
    /// </summary>
    public class VisibleSignature : PropSectionControl
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Returned and replaced through the SectionId override.
        /// </summary>
        private string sectionId = "VisibleSignature";
        /// <summary>
        /// Builds the section entity for this section; it is called once per InitSectionEntity with
        /// the current MultiSetStyle flag.
        /// </summary>
        private VisibleSignatureSectEntBuilder sectionEntityBuilder = new VisibleSignatureSectEntBuilder();
        /// <summary>
        /// Cached custom width in whole millimetres, whatever unit the box is showing; restored
        /// exactly when the unit switches back to millimetres.
        /// </summary>
        private double widthProperty;
        private double lengthProperty;
        private double imageProperty;
        /// <summary>
        /// Unit index in use before the latest combo change. It is -1 until the constructor stores
        /// 1, so the first SelectedIndexChanged converts nothing.
        /// </summary>
        private int sizeIndex = -1;
        private int imageIndex = -1;
        /// <summary>
        /// Millimetres per inch: dividing a millimetre value by it gives inches, multiplying an
        /// inch value gives millimetres.
        /// </summary>
        public const double MmToInch = 25.4;
        /// <summary>
        /// Counts finished FinishLoading calls; while it is 0, a multiset render leaves the size
        /// boxes blank instead of showing a value.
        /// </summary>
        private int counter;
        /// <summary>
        /// Read only by RenderNumericUpDownValue, where a true value sends even the millimetre case
        /// to the inch display.
        /// </summary>
        private bool isLoading;
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelVisibleSignature;
        private RadioButton radioButtonVisibleSignatureOFF;
        private RadioButton radioButtonVisibleSignatureON;
        private Label labelVisibleSignature;
        private Panel panelSignaturePosition;
        private ComboBoxExt comboBoxExtSignaturePosition;
        protected Label labelSignaturePosition;
        private Panel panelCustomSizeWidth;
        private Label labelCustomSizeWidth;
        private Label labelCustomSize;
        private Panel panelCustomSizeLength;
        private Label labelCustomSizeLength;
        private NumericUpDownExt numericUpDownCustomSizeHeight;
        private Panel panelCustomSizeUnit;
        private Label labelCustomSizeUnit;
        private ComboBoxExt comboBoxCustomSIzeUnit;
        private Panel pnlSignatureAttachmentPage;
        private NumericUpDownExt numSignatureAttachmentPage;
        private Label lblSignatureAttachmentPage;
        private Panel panelSignatureMethod;
        private ComboBoxExt comboBoxExtSignatureMethod;
        protected Label labelSignatureMethod;
        private Panel panelText;
        private RadioButton radioButtonTextOFF;
        private RadioButton radioButtonTextON;
        private Label labelText;
        private Panel panelDensitySetting;
        private NumericUpDownExt numericUpDownExtDensitySetting;
        private Label labelDensitySetting;
        private Panel panelSignatureImageSize;
        private Label labelSignatureImageSize;
        private Panel panelSignatureImageSizeUnit;
        private Label labelSignatureImageSizeUnit;
        private ComboBoxExt comboBoxSignatureImageSizeUnit;
        private NumericUpDownExt numericUpDownCustomSizeWidth;
        private NumericUpDownExt numericUpDownExtSignatureImageSize;

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged while SizeIndex and ImageIndex are
        /// still -1. That sets whole-number formatting but converts no range or text. The repeated
        /// assignment afterwards causes no further event and records 1 (millimetres) as the
        /// previous unit.
        /// </summary>
        public VisibleSignature()
        {
            this.InitializeComponent();
            // All five numeric boxes share one LostFocus handler from the base; the Leave handlers
            // wired in InitializeComponent run as well.
            this.numericUpDownCustomSizeWidth.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.numericUpDownCustomSizeHeight.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.numSignatureAttachmentPage.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.numericUpDownExtDensitySetting.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.numericUpDownExtSignatureImageSize.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.comboBoxCustomSIzeUnit.SelectedIndex = 1;
            this.comboBoxSignatureImageSizeUnit.SelectedIndex = 1;
            this.SizeIndex = (this.comboBoxCustomSIzeUnit.SelectedIndex = 1);
            this.ImageIndex = (this.comboBoxSignatureImageSizeUnit.SelectedIndex = 1);
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
        }

        /// <summary>
        /// Width, length and image hold millimetres from the device or from the Leave handlers.
        /// SizeIndex and ImageIndex hold the unit in use before a combo change.
        /// </summary>
        internal double WidthProperty { get => this.widthProperty; set => this.widthProperty = value; }
        internal double LengthProperty { get => this.lengthProperty; set => this.lengthProperty = value; }
        internal double ImageProperty { get => this.imageProperty; set => this.imageProperty = value; }
        internal int SizeIndex { get => this.sizeIndex; set => this.sizeIndex = value; }
        internal int ImageIndex { get => this.imageIndex; set => this.imageIndex = value; }

        public override string SectionId
        {
            get => this.sectionId;
            set => this.sectionId = value;
        }
        /// <summary>
        /// The collapsible panel is what the section shows, and the flow panel holds the rows in
        /// order.
        /// </summary>
        public override Panel SectionPanel => this.cpnlSection;

        protected override Panel FlowPanel => this.flowPanel;

        /// <summary>
        /// Tags each row panel with its property ID before the builder creates the entity. The unit
        /// panels get no ID; their enabled state is set directly elsewhere.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            this.panelVisibleSignature.Tag = 0xEC40;
            this.panelSignaturePosition.Tag = 0xEC41;
            this.panelCustomSizeWidth.Tag = 0xEC42;
            this.panelCustomSizeLength.Tag = 0xEC43;

            this.pnlSignatureAttachmentPage.Tag = 0xEC45;
            this.panelSignatureMethod.Tag = 0xEC46;
            this.panelText.Tag = 0xEC47;
            this.panelDensitySetting.Tag = 0xEC48;
            this.panelSignatureImageSize.Tag = 0xEC4A;
            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the standard multiset extras; this section adds none of its own.
            this.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Marks the visible-signature property as changed. It then refreshes the enabled states on
        /// the UI thread, through Invoke when called from another thread. The counter is raised
        /// after the base finishes, so later multiset renders show values instead of blanks.
        /// </summary>
        public override void FinishLoading()
        {
            // 60480 is the same number as 0xEC40, the ID given to the visible signature row.
            SetPropertyChanged(60480);
            if (InvokeRequired)
            {
                DUpdateControls ucs = new DUpdateControls(FinishUpdate);
                Invoke(ucs);
            }
            else
            {
                FinishUpdate();
            }
            base.FinishLoading();
            ++counter;
        }

        /// <summary>
        /// Renders one property into its control. Size values go into the boxes in the chosen unit,
        /// and range properties set a box's minimum and maximum. Every other property is left to
        /// the base. Any exception is logged at debug level and the control is left as far as it
        /// got.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            try
            {
                log.DebugFormat("VisibleSignatureSection.RenderPropertyValue: property.id: {0}", property.PropertyID);
                SectionEntity seProperty = this.GetSectionEntity();
                // Saves each property's rendered flag and clears flags and IsChanged for the whole
                // section, so the rendering below treats them as fresh. The flags are put back
                // afterwards.
                List<bool> listIsRendered = new List<bool>();
                foreach (PropertyEntity item in seProperty.Properties)
                {
                    listIsRendered.Add(item.IsPropertyRendered);
                    item.IsPropertyRendered = false;
                    item.IsChanged = false;
                }
                // Null unless the property carries a track bar range; only the range cases read
                // it.
                TrackBarPropertyEntity tbEnt = property as TrackBarPropertyEntity;

                switch (property.PropertyID)
                {
                    // Caches the width in millimetres first, so a later unit switch can restore
                    // it. In multiset mode, an empty box with an unchanged property goes to the
                    // base rendering instead.
                    case 0xEC42: // Size - custom setting
                        {
                            this.WidthProperty = Convert.ToDouble(property.Value);
                            if (this.MultiSetStyle && numericUpDownCustomSizeWidth.Text == "" && property.IsChanged == false)
                            {
                                base.RenderPropertyValue(property);
                            }
                            else
                            {
                                RenderNumericUpDownValue(this.numericUpDownCustomSizeWidth, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, WidthProperty);
                            }
                            break;
                        }
                    // Range for the width box. In multiset mode it comes from the section
                    // condition; otherwise it comes from the property's own list. It is converted
                    // to inches when the combo shows index 0.
                    case 0xEC94: // Size - custom setting
                        {
                            if (this.MultiSetStyle)
                            {
                                RenderRangeOfValuesForMultiset(this.numericUpDownCustomSizeWidth, 0x20EC42, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                            }
                            else
                            {
                                RenderRangeOfValuesForControl(this.numericUpDownCustomSizeWidth, tbEnt, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                            }
                            break;
                        }
                    case 0xEC43: // Size - custom setting
                        {
                            this.LengthProperty = Convert.ToDouble(property.Value);
                            if (this.MultiSetStyle && this.numericUpDownCustomSizeHeight.Text == "" && property.IsChanged == false)
                            {
                                base.RenderPropertyValue(property);
                            }
                            else
                            {
                                RenderNumericUpDownValue(this.numericUpDownCustomSizeHeight, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, this.LengthProperty);
                            }
                            break;
                        }
                    case 0xEC95: // Size - custom setting
                        {
                            if (this.MultiSetStyle)
                            {
                                RenderRangeOfValuesForMultiset(this.numericUpDownCustomSizeHeight, 0x20EC43, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                            }
                            else
                            {
                                RenderRangeOfValuesForControl(this.numericUpDownCustomSizeHeight, tbEnt, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                            }
                            break;
                        }

                    // Attachment page and density are always whole numbers, so true is passed to
                    // skip any inch conversion and use 0 decimals.
                    case 0xEC96:
                        {
                            if (this.MultiSetStyle)
                            {
                                RenderRangeOfValuesForMultiset(this.numSignatureAttachmentPage, 0x20EC45, true);
                            }
                            else
                            {
                                RenderRangeOfValuesForControl(this.numSignatureAttachmentPage, tbEnt, true);
                            }
                            break;
                        }
                    case 0xEC49:
                        {
                            if (this.MultiSetStyle)
                            {
                                RenderRangeOfValuesForMultiset(this.numericUpDownExtDensitySetting, 0x20EC48, true);
                            }
                            else
                            {
                                RenderRangeOfValuesForControl(this.numericUpDownExtDensitySetting, tbEnt, true);
                            }
                            break;
                        }
                    // Image size follows the same pattern as width and length but uses its own
                    // unit combo.
                    case 0xEC4A:
                        {
                            this.ImageProperty = Convert.ToDouble(property.Value);
                            if (this.MultiSetStyle && this.numericUpDownExtSignatureImageSize.Text == "" && property.IsChanged == false)
                            {
                                base.RenderPropertyValue(property);
                            }
                            else
                            {
                                RenderNumericUpDownValue(this.numericUpDownExtSignatureImageSize, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1, this.ImageProperty);
                            }
                            break;
                        }
                    case 0xEC4B:
                        {
                            if (this.MultiSetStyle)
                            {
                                RenderRangeOfValuesForMultiset(this.numericUpDownExtSignatureImageSize, 0x20EC4A, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1);
                            }
                            else
                            {
                                RenderRangeOfValuesForControl(this.numericUpDownExtSignatureImageSize, tbEnt, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1);

                            }
                            break;
                        }
                    default:
                        {
                            base.RenderPropertyValue(property);
                            break;
                        }
                }
                // Restores the saved flags by position, so the Properties list must keep its count
                // and order during rendering; a shorter list throws and is caught below.
                for (int i = 0; i < listIsRendered.Count; i++)
                {
                    seProperty.Properties[i].IsPropertyRendered = listIsRendered[i];
                }
                // Only the rendered property is marked, and then its enabled state is applied.
                property.IsPropertyRendered = true;
                this.SetPropertyEnabled(property);
            }
            catch (Exception ex)
            {
                log.Debug("VisibleSignature->RenderPropertyValue Catch exception : ", ex);
            }
        }

        /// <summary>
        /// Returns the three size values as whole millimetres read from the box Tags. In multiset
        /// mode an empty box defers to the base, which covers the case where no value was entered.
        /// Other IDs also go to the base, and null is returned if anything throws.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            try
            {
                switch (property.PropertyID)
                {
                    case 0xEC42:
                        {
                            if (this.MultiSetStyle && this.numericUpDownCustomSizeWidth.Text == "")
                            {
                                return base.GetPropertyValue(property);
                            }
                            return SetNumericValue(this.numericUpDownCustomSizeWidth, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                        }
                    case 0xEC43:
                        {
                            if (this.MultiSetStyle && this.numericUpDownCustomSizeHeight.Text == "")
                            {
                                return base.GetPropertyValue(property);
                            }
                            return SetNumericValue(this.numericUpDownCustomSizeHeight, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                        }
                    case 0xEC4A:
                        {
                            if (this.MultiSetStyle && this.numericUpDownExtSignatureImageSize.Text == "")
                            {
                                return base.GetPropertyValue(property);
                            }
                            return SetNumericValue(this.numericUpDownExtSignatureImageSize, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1);
                        }
                    default:
                        {
                            return base.GetPropertyValue(property);
                        }
                }
            }
            catch (Exception ex)
            {
                log.Debug("VisibleSignature->GetPropertyValue Catch exception : ", ex);
                return null;
            }
        }

        /// <summary>
        /// Converts the value kept in the control's Tag to the whole number of millimetres that is
        /// stored. In millimetres the Tag is returned as is; in inches it is scaled back, for
        /// example 1.5 * 25.4 = 38.1, rounded to 38, and 5 * 25.4 = 127. Any failure returns 0.
        /// </summary>
        private int SetNumericValue(NumericUpDown ctrl, bool isUnitMM)
        {
            try
            {
                double value = Convert.ToDouble(ctrl.Tag);
                if (isUnitMM)
                    return Convert.ToInt32(value);
                value = Math.Round(value * MmToInch, MidpointRounding.AwayFromZero);
                return Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: SetNumericValue Method: " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Sets a box's range from the section condition whose Value is an ArrayList of minimum and
        /// maximum millimetres. For inches each bound is divided by 25.4 and rounded to one
        /// decimal: a range of 10 to 200 mm becomes 0.4 to 7.9. A missing condition throws and is
        /// only logged.
        /// </summary>
        private void RenderRangeOfValuesForMultiset(NumericUpDown ctrl, int propertyID, bool isUnitMM)
        {
            try
            {
                SectionCondition s = this.GetSectionEntity().GetConditionById(propertyID);
                if (isUnitMM == true)
                {
                    ctrl.Minimum = Convert.ToDecimal(((ArrayList)s.Value)[0]);
                    ctrl.Maximum = Convert.ToDecimal(((ArrayList)s.Value)[1]);
                    ctrl.DecimalPlaces = 0;
                }
                else
                {
                    ctrl.Minimum = Math.Round(Convert.ToDecimal(Convert.ToDouble(((ArrayList)s.Value)[0]) / MmToInch), 1, MidpointRounding.AwayFromZero);
                    ctrl.Maximum = Math.Round(Convert.ToDecimal(Convert.ToDouble(((ArrayList)s.Value)[1]) / MmToInch), 1, MidpointRounding.AwayFromZero);
                    ctrl.Increment = 0.01M;
                    ctrl.DecimalPlaces = 2;
                }
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: RenderRangeOfValuesForMultiset Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Same as the multiset version, but reads the range from the track bar property's
        /// List&lt;int&gt;. A null entity or a non-list value leaves val null. The indexing then
        /// throws, the exception is logged, and the old range stays.
        /// </summary>
        private void RenderRangeOfValuesForControl(NumericUpDown ctrl, TrackBarPropertyEntity ent, bool isUnitMM)
        {
            try
            {
                List<int> val = null;
                if (ent != null)
                {
                    val = ent.Value as List<int>;
                }
                if (isUnitMM == true)
                {
                    ctrl.Minimum = val[0];
                    ctrl.Maximum = val[1];
                    ctrl.DecimalPlaces = 0;
                }
                else
                {
                    // val[0] is an int but MmToInch is a double, so the division is done in
                    // double: 10 / 25.4 = 0.3937, shown as 0.4.
                    ctrl.Minimum = Math.Round(Convert.ToDecimal(val[0] / MmToInch), 1, MidpointRounding.AwayFromZero);
                    ctrl.Maximum = Math.Round(Convert.ToDecimal(val[1] / MmToInch), 1, MidpointRounding.AwayFromZero);
                    ctrl.Increment = 0.01M;
                    ctrl.DecimalPlaces = 2;
                }
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: RenderRangeOfValuesForControl Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Called before UpdateNumericUpDownValue on a unit change, so the range is already in the
        /// new unit when the text is converted. It always sets decimals and increment. The range is
        /// converted only on a real switch, where index is the previous unit.
        /// </summary>
        private void UpdateNumericUpDownDecimalPlaces(NumericUpDown ctrl, bool isUnitMM, int index)
        {
            try
            {
                int decPlaces = isUnitMM == true ? 0 : 2;
                ctrl.DecimalPlaces = decPlaces;
                decimal increment = isUnitMM == true ? 1.0M : 0.01M;
                ctrl.Increment = increment;
                if (isUnitMM == true && index == 0)
                {
                    // Inches to millimetres, rounded to whole numbers: 0.4 and 7.9 become 10.16
                    // and 200.66, giving 10 and 201.
                    ctrl.Minimum = Math.Round(Convert.ToDecimal((double)ctrl.Minimum * MmToInch), MidpointRounding.AwayFromZero);
                    ctrl.Maximum = Math.Round(Convert.ToDecimal((double)ctrl.Maximum * MmToInch), MidpointRounding.AwayFromZero);
                }
                else if (isUnitMM == false && index == 1)
                {
                    // Millimetres to inches: the bound is cut to an int, divided by 25.4 and
                    // rounded to one decimal, so 201 gives 7.913 and becomes 7.9.
                    ctrl.Minimum = Math.Round(Convert.ToDecimal((int)ctrl.Minimum / MmToInch), 1, MidpointRounding.ToEven);
                    ctrl.Maximum = Math.Round(Convert.ToDecimal((int)ctrl.Maximum / MmToInch), 1, MidpointRounding.ToEven);
                }
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: UpdateNumericUpDownDecimalPlaces Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows a cached millimetre value in a box and stores the same number in Tag. Before the
        /// first FinishLoading, a multiset section blanks the box and clears Tag, which
        /// GetPropertyValue and UpdateNumericUpDownValue treat as no value.
        /// </summary>
        private void RenderNumericUpDownValue(NumericUpDown ctrl, bool isUnitMM, double Entity)
        {
            try
            {
                if (this.MultiSetStyle && counter == 0)
                {
                    ctrl.Text = "";
                    ctrl.Tag = null;
                }
                else if (isUnitMM == true && !isLoading)
                {
                    ctrl.Text = Entity.ToString();
                    ctrl.Tag = Entity;
                }
                else
                {
                    // Inches are cut, not rounded, to two decimals: 38 mm is 1.496 in, shown as
                    // 1.49. SetNumericValue later turns it into 37.846 mm, which rounds back to
                    // 38.
                    double factor = 100;
                    double inches = Convert.ToDouble(Entity / MmToInch);
                    ctrl.Text = (Math.Truncate(inches * factor) / factor).ToString();
                    ctrl.Tag = Math.Truncate(inches * factor) / factor;
                }
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: UpdateNumericUpDownValue Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Converts the shown value when the unit combo changes. index is the unit in use before
        /// the change, and isUnitMM is the new choice. Only a real switch, from 0 to mm or from 1
        /// to inches, changes anything. Reselecting the same unit falls through both branches. A box
        /// blanked in multiset mode (no Tag) is left as it is.
        /// </summary>
        private void UpdateNumericUpDownValue(NumericUpDown ctrl, bool isUnitMM, double Entity, int index)
        {
            try
            {
                if (this.MultiSetStyle && ctrl.Tag == null)
                    return;
                // Tag holds the value in the previous unit. A null Tag outside multiset converts
                // to 0, so the box then shows 0.
                double dbl = Convert.ToDouble(ctrl.Tag);
                if (isUnitMM == true && index == 0)
                {
                    // Going back to millimetres uses the cached whole-millimetre value instead of
                    // the truncated inch Tag, so no rounding drift builds up.
                    ctrl.Text = Entity.ToString();
                    ctrl.Tag = Entity;
                }
                else if (isUnitMM == false && index == 1)
                {
                    double factor = 100;
                    double inches = Convert.ToDouble(dbl / MmToInch);
                    ctrl.Text = (Math.Truncate(inches * factor) / factor).ToString();
                    ctrl.Tag = Math.Truncate(inches * factor) / factor;
                }
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: UpdateNumericUpDownValue Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Recomputes which rows are enabled from the ON radio button, the position combo and each
        /// property's Access. Rows whose property is NotSupported are never touched. Any exception,
        /// such as a missing property, is only logged.
        /// </summary>
        private void UpdateVisibleSignatureControls()
        {
            try
            {
                PropertyEntity pe0 = this.GetPropertyById(0xEC40);
                PropertyEntity pe1 = this.GetPropertyById(0xEC41);
                PropertyEntity pe2 = this.GetPropertyById(0xEC42);
                PropertyEntity pe3 = this.GetPropertyById(0xEC43);

                PropertyEntity pe5 = this.GetPropertyById(0xEC45);
                PropertyEntity pe6 = this.GetPropertyById(0xEC46);
                PropertyEntity pe7 = this.GetPropertyById(0xEC47);
                PropertyEntity pe8 = this.GetPropertyById(0xEC48);
                PropertyEntity pe10 = this.GetPropertyById(0xEC4A);
                this.GetPropertyById(60294);

                // When property 60294 is on, visible signature is forced off and every row is
                // disabled. Unchecking ON raises its CheckedChanged handler, which re-enters this
                // method once; that second pass finds ON already unchecked and stops there.
                if (Fenvevo.Device.Applications.CommonDeviceProperties.InterSectionalDependence.IsPropertyOn(60294))
                {
                    radioButtonVisibleSignatureON.Checked = false;
                    radioButtonVisibleSignatureOFF.Checked = true;
                    DisableVisibleSigSect();
                }

                if (pe0.Access != PropertyEntity.PropertyAccess.NotSupported)
                {
                    if (pe1.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC41, radioButtonVisibleSignatureON.Checked);//Signature position
                    }

                    // Width and length are enabled only when the position combo shows the
                    // localized custom setting text and ON is checked.
                    bool customSettingSelected = this.comboBoxExtSignaturePosition.Text == LocalizeManager.GetLocalized("Custom setting");
                    this.panelCustomSizeUnit.Enabled = this.comboBoxCustomSIzeUnit.Enabled = true;

                    if (pe2.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC42, radioButtonVisibleSignatureON.Checked && customSettingSelected);
                    }
                    if (pe3.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC43, radioButtonVisibleSignatureON.Checked && customSettingSelected);
                    }

                    if (pe5.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC45, radioButtonVisibleSignatureON.Checked);
                    }
                    if (pe6.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC46, radioButtonVisibleSignatureON.Checked);
                    }
                    if (pe7.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC47, radioButtonVisibleSignatureON.Checked);
                    }
                    
                    if (pe8.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC48, radioButtonVisibleSignatureON.Checked);
                    }
                    
                    if (pe10.Access != PropertyEntity.PropertyAccess.NotSupported)
                    {
                        this.SetPropertyEnabled(0xEC4A, radioButtonVisibleSignatureON.Checked);
                    }
                }

                // The unit combos finally follow the boxes they convert, replacing the earlier
                // assignment; the size unit stays usable while either width or length is enabled.
                this.comboBoxCustomSIzeUnit.Enabled = this.numericUpDownCustomSizeWidth.Enabled || this.numericUpDownCustomSizeHeight.Enabled;
                this.comboBoxSignatureImageSizeUnit.Enabled = this.numericUpDownExtSignatureImageSize.Enabled;
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: UpdateVisibleSignatureControls Method: " + ex.Message);
            }
        }
        /// <summary>
        /// Disables every tagged row. The decimal IDs are the same numbers as the hex IDs 0xEC40 to
        /// 0xEC4A used elsewhere, without 0xEC44 and 0xEC49.
        /// </summary>
        private void DisableVisibleSigSect()
        {
            try
            {
                SetPropertyEnabled(60480, false);
                SetPropertyEnabled(60481, false);
                SetPropertyEnabled(60482, false);
                SetPropertyEnabled(60483, false);
                SetPropertyEnabled(60485, false);
                SetPropertyEnabled(60486, false);
                SetPropertyEnabled(60487, false);
                SetPropertyEnabled(60488, false);
                SetPropertyEnabled(60490, false);
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: DisableVisibleSigSect Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Converts both size boxes from the previous unit in SizeIndex to the new one. The range
        /// goes first, then the text. SizeIndex is updated last, because both conversions need the
        /// old index.
        /// </summary>
        private void comboBoxCustomSIzeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateNumericUpDownDecimalPlaces(this.numericUpDownCustomSizeWidth, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, this.SizeIndex);
            this.UpdateNumericUpDownDecimalPlaces(this.numericUpDownCustomSizeHeight, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, this.SizeIndex);
            this.UpdateNumericUpDownValue(this.numericUpDownCustomSizeWidth, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, this.WidthProperty, this.SizeIndex);
            this.UpdateNumericUpDownValue(this.numericUpDownCustomSizeHeight, this.comboBoxCustomSIzeUnit.SelectedIndex == 1, this.LengthProperty, this.SizeIndex);
            this.SizeIndex = this.comboBoxCustomSIzeUnit.SelectedIndex;
        }

        /// <summary>
        /// Same sequence for the image size box, tracked by ImageIndex.
        /// </summary>
        private void comboBoxSignatureImageSizeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateNumericUpDownDecimalPlaces(this.numericUpDownExtSignatureImageSize, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1, this.ImageIndex);
            this.UpdateNumericUpDownValue(this.numericUpDownExtSignatureImageSize, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1, this.ImageProperty, this.ImageIndex);
            this.ImageIndex = this.comboBoxSignatureImageSizeUnit.SelectedIndex;
        }

        private delegate void DUpdateControls();

        /// <summary>
        /// Target for the Invoke in FinishLoading.
        /// </summary>
        private void FinishUpdate()
        {
            this.UpdateVisibleSignatureControls();
        }

        private void radioButtonVisibleSignatureON_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateVisibleSignatureControls();
        }

        /// <summary>
        /// Stores the typed text as Tag and its millimetres as the cached width. Text that is not a
        /// number fails to convert and is only logged, so the previous value is kept.
        /// </summary>
        private void numericUpDownCustomSizeWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                this.numericUpDownCustomSizeWidth.Tag = Convert.ToDouble(this.numericUpDownCustomSizeWidth.Text);
                // The Tag is in the shown unit, and the cache gets whole millimetres; for example,
                // 2 typed in inches gives Tag 2 and width round(50.8) = 51.
                this.WidthProperty = SetNumericValue(this.numericUpDownCustomSizeWidth, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                this.numericUpDownCustomSizeWidth.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: numericUpDownCustomSizeWidth_Leave Method: " + ex.Message);
            }
        }

        private void numericUpDownCustomSizeHeight_Leave(object sender, EventArgs e)
        {
            try
            {
                this.numericUpDownCustomSizeHeight.Tag = Convert.ToDouble(this.numericUpDownCustomSizeHeight.Text);
                this.LengthProperty = SetNumericValue(this.numericUpDownCustomSizeHeight, this.comboBoxCustomSIzeUnit.SelectedIndex == 1);
                this.numericUpDownCustomSizeHeight.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: numericUpDownCustomSizeHeight_Leave Method: " + ex.Message);
            }
        }

        private void numericUpDownExtSignatureImageSize_Leave(object sender, EventArgs e)
        {
            try
            {
                this.numericUpDownExtSignatureImageSize.Tag = Convert.ToDouble(this.numericUpDownExtSignatureImageSize.Text);
                this.ImageProperty = SetNumericValue(this.numericUpDownExtSignatureImageSize, this.comboBoxSignatureImageSizeUnit.SelectedIndex == 1);
                this.numericUpDownExtSignatureImageSize.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            }
            catch (Exception ex)
            {
                log.Debug("Visible signature settings section: numericUpDownExtSignatureImageSize_Leave Method: " + ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables width, length and the size unit only from the position choice.
        /// Unlike UpdateVisibleSignatureControls, it does not look at the ON radio button.
        /// </summary>
        private void comboBoxExtSignaturePosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxExtSignaturePosition.Text == LocalizeManager.GetLocalized("Custom setting"))
            {
                this.SetPropertyEnabled(0xEC42, true);
                this.SetPropertyEnabled(0xEC43, true);
                this.panelCustomSizeUnit.Enabled = this.comboBoxCustomSIzeUnit.Enabled = true;
            }
            else
            {
                this.SetPropertyEnabled(0xEC42, false);
                this.SetPropertyEnabled(0xEC43, false);
                this.panelCustomSizeUnit.Enabled = this.comboBoxCustomSIzeUnit.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the collapsible panel created with it, then
        /// the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with the rows in flow order. Layout, texts and most numeric
        /// ranges are loaded from the resources, and the two unit combos get two resource items
        /// each, index 0 and index 1. The Leave, CheckedChanged and SelectedIndexChanged handlers
        /// are wired here, and LostFocus is wired in the constructor. The design-time ranges, such
        /// as 1 to 999 for the length box, are replaced once ranges are rendered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisibleSignature));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelVisibleSignature = new System.Windows.Forms.Panel();
            this.radioButtonVisibleSignatureOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonVisibleSignatureON = new System.Windows.Forms.RadioButton();
            this.labelVisibleSignature = new System.Windows.Forms.Label();
            this.panelSignaturePosition = new System.Windows.Forms.Panel();
            this.comboBoxExtSignaturePosition = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelSignaturePosition = new System.Windows.Forms.Label();
            this.panelCustomSizeWidth = new System.Windows.Forms.Panel();
            this.labelCustomSizeWidth = new System.Windows.Forms.Label();
            this.numericUpDownCustomSizeWidth = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.labelCustomSize = new System.Windows.Forms.Label();
            this.panelCustomSizeLength = new System.Windows.Forms.Panel();
            this.labelCustomSizeLength = new System.Windows.Forms.Label();
            this.numericUpDownCustomSizeHeight = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.panelCustomSizeUnit = new System.Windows.Forms.Panel();
            this.labelCustomSizeUnit = new System.Windows.Forms.Label();
            this.comboBoxCustomSIzeUnit = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlSignatureAttachmentPage = new System.Windows.Forms.Panel();
            this.numSignatureAttachmentPage = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblSignatureAttachmentPage = new System.Windows.Forms.Label();
            this.panelSignatureMethod = new System.Windows.Forms.Panel();
            this.comboBoxExtSignatureMethod = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelSignatureMethod = new System.Windows.Forms.Label();
            this.panelText = new System.Windows.Forms.Panel();
            this.radioButtonTextOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonTextON = new System.Windows.Forms.RadioButton();
            this.labelText = new System.Windows.Forms.Label();
            this.panelDensitySetting = new System.Windows.Forms.Panel();
            this.numericUpDownExtDensitySetting = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.labelDensitySetting = new System.Windows.Forms.Label();
            this.panelSignatureImageSize = new System.Windows.Forms.Panel();
            this.numericUpDownExtSignatureImageSize = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.labelSignatureImageSize = new System.Windows.Forms.Label();
            this.panelSignatureImageSizeUnit = new System.Windows.Forms.Panel();
            this.labelSignatureImageSizeUnit = new System.Windows.Forms.Label();
            this.comboBoxSignatureImageSizeUnit = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelVisibleSignature.SuspendLayout();
            this.panelSignaturePosition.SuspendLayout();
            this.panelCustomSizeWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSizeWidth)).BeginInit();
            this.panelCustomSizeLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSizeHeight)).BeginInit();
            this.panelCustomSizeUnit.SuspendLayout();
            this.pnlSignatureAttachmentPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSignatureAttachmentPage)).BeginInit();
            this.panelSignatureMethod.SuspendLayout();
            this.panelText.SuspendLayout();
            this.panelDensitySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtDensitySetting)).BeginInit();
            this.panelSignatureImageSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtSignatureImageSize)).BeginInit();
            this.panelSignatureImageSizeUnit.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelVisibleSignature);
            this.flowPanel.Controls.Add(this.panelSignaturePosition);
            this.flowPanel.Controls.Add(this.panelCustomSizeWidth);
            this.flowPanel.Controls.Add(this.panelCustomSizeLength);
            this.flowPanel.Controls.Add(this.panelCustomSizeUnit);
            this.flowPanel.Controls.Add(this.pnlSignatureAttachmentPage);
            this.flowPanel.Controls.Add(this.panelSignatureMethod);
            this.flowPanel.Controls.Add(this.panelText);
            this.flowPanel.Controls.Add(this.panelDensitySetting);
            this.flowPanel.Controls.Add(this.panelSignatureImageSize);
            this.flowPanel.Controls.Add(this.panelSignatureImageSizeUnit);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelVisibleSignature
            // 
            this.panelVisibleSignature.Controls.Add(this.radioButtonVisibleSignatureOFF);
            this.panelVisibleSignature.Controls.Add(this.radioButtonVisibleSignatureON);
            this.panelVisibleSignature.Controls.Add(this.labelVisibleSignature);
            resources.ApplyResources(this.panelVisibleSignature, "panelVisibleSignature");
            this.panelVisibleSignature.Name = "panelVisibleSignature";
            // 
            // radioButtonVisibleSignatureOFF
            // 
            resources.ApplyResources(this.radioButtonVisibleSignatureOFF, "radioButtonVisibleSignatureOFF");
            this.radioButtonVisibleSignatureOFF.Name = "radioButtonVisibleSignatureOFF";
            this.radioButtonVisibleSignatureOFF.TabStop = true;
            this.radioButtonVisibleSignatureOFF.Tag = "Off";
            this.radioButtonVisibleSignatureOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonVisibleSignatureON
            // 
            resources.ApplyResources(this.radioButtonVisibleSignatureON, "radioButtonVisibleSignatureON");
            this.radioButtonVisibleSignatureON.Name = "radioButtonVisibleSignatureON";
            this.radioButtonVisibleSignatureON.TabStop = true;
            this.radioButtonVisibleSignatureON.Tag = "On";
            this.radioButtonVisibleSignatureON.UseVisualStyleBackColor = true;
            this.radioButtonVisibleSignatureON.CheckedChanged += new System.EventHandler(this.radioButtonVisibleSignatureON_CheckedChanged);
            // 
            // labelVisibleSignature
            // 
            resources.ApplyResources(this.labelVisibleSignature, "labelVisibleSignature");
            this.labelVisibleSignature.Name = "labelVisibleSignature";
            // 
            // panelSignaturePosition
            // 
            this.panelSignaturePosition.Controls.Add(this.comboBoxExtSignaturePosition);
            this.panelSignaturePosition.Controls.Add(this.labelSignaturePosition);
            resources.ApplyResources(this.panelSignaturePosition, "panelSignaturePosition");
            this.panelSignaturePosition.Name = "panelSignaturePosition";
            // 
            // comboBoxExtSignaturePosition
            // 
            this.comboBoxExtSignaturePosition.DataSourceExt = null;
            this.comboBoxExtSignaturePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxExtSignaturePosition, "comboBoxExtSignaturePosition");
            this.comboBoxExtSignaturePosition.FormattingEnabled = true;
            this.comboBoxExtSignaturePosition.IsMultiSetStyle = false;
            this.comboBoxExtSignaturePosition.Name = "comboBoxExtSignaturePosition";
            this.comboBoxExtSignaturePosition.SelectedIndexExt = -1;
            this.comboBoxExtSignaturePosition.SelectedLSItem = null;
            this.comboBoxExtSignaturePosition.SelectedLSString = null;
            this.comboBoxExtSignaturePosition.SelectedIndexChanged += new System.EventHandler(this.comboBoxExtSignaturePosition_SelectedIndexChanged);
            // 
            // labelSignaturePosition
            // 
            resources.ApplyResources(this.labelSignaturePosition, "labelSignaturePosition");
            this.labelSignaturePosition.Name = "labelSignaturePosition";
            // 
            // panelCustomSizeWidth
            // 
            this.panelCustomSizeWidth.Controls.Add(this.labelCustomSizeWidth);
            this.panelCustomSizeWidth.Controls.Add(this.numericUpDownCustomSizeWidth);
            this.panelCustomSizeWidth.Controls.Add(this.labelCustomSize);
            resources.ApplyResources(this.panelCustomSizeWidth, "panelCustomSizeWidth");
            this.panelCustomSizeWidth.Name = "panelCustomSizeWidth";
            // 
            // labelCustomSizeWidth
            // 
            resources.ApplyResources(this.labelCustomSizeWidth, "labelCustomSizeWidth");
            this.labelCustomSizeWidth.Name = "labelCustomSizeWidth";
            // 
            // numericUpDownCustomSizeWidth
            // 
            this.numericUpDownCustomSizeWidth.DecimalPlaces = 2;
            this.numericUpDownCustomSizeWidth.Format = null;
            resources.ApplyResources(this.numericUpDownCustomSizeWidth, "numericUpDownCustomSizeWidth");
            this.numericUpDownCustomSizeWidth.Name = "numericUpDownCustomSizeWidth";
            this.numericUpDownCustomSizeWidth.Leave += new System.EventHandler(this.numericUpDownCustomSizeWidth_Leave);
            // 
            // labelCustomSize
            // 
            resources.ApplyResources(this.labelCustomSize, "labelCustomSize");
            this.labelCustomSize.Name = "labelCustomSize";
            // 
            // panelCustomSizeLength
            // 
            this.panelCustomSizeLength.Controls.Add(this.labelCustomSizeLength);
            this.panelCustomSizeLength.Controls.Add(this.numericUpDownCustomSizeHeight);
            resources.ApplyResources(this.panelCustomSizeLength, "panelCustomSizeLength");
            this.panelCustomSizeLength.Name = "panelCustomSizeLength";
            // 
            // labelCustomSizeLength
            // 
            resources.ApplyResources(this.labelCustomSizeLength, "labelCustomSizeLength");
            this.labelCustomSizeLength.Name = "labelCustomSizeLength";
            // 
            // numericUpDownCustomSizeHeight
            // 
            this.numericUpDownCustomSizeHeight.Format = null;
            resources.ApplyResources(this.numericUpDownCustomSizeHeight, "numericUpDownCustomSizeHeight");
            this.numericUpDownCustomSizeHeight.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownCustomSizeHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCustomSizeHeight.Name = "numericUpDownCustomSizeHeight";
            this.numericUpDownCustomSizeHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCustomSizeHeight.Leave += new System.EventHandler(this.numericUpDownCustomSizeHeight_Leave);
            // 
            // panelCustomSizeUnit
            // 
            this.panelCustomSizeUnit.Controls.Add(this.labelCustomSizeUnit);
            this.panelCustomSizeUnit.Controls.Add(this.comboBoxCustomSIzeUnit);
            resources.ApplyResources(this.panelCustomSizeUnit, "panelCustomSizeUnit");
            this.panelCustomSizeUnit.Name = "panelCustomSizeUnit";
            // 
            // labelCustomSizeUnit
            // 
            resources.ApplyResources(this.labelCustomSizeUnit, "labelCustomSizeUnit");
            this.labelCustomSizeUnit.Name = "labelCustomSizeUnit";
            // 
            // comboBoxCustomSIzeUnit
            // 
            this.comboBoxCustomSIzeUnit.DataSourceExt = null;
            this.comboBoxCustomSIzeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCustomSIzeUnit, "comboBoxCustomSIzeUnit");
            this.comboBoxCustomSIzeUnit.FormattingEnabled = true;
            this.comboBoxCustomSIzeUnit.IsMultiSetStyle = false;
            this.comboBoxCustomSIzeUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxCustomSIzeUnit.Items"),
            resources.GetString("comboBoxCustomSIzeUnit.Items1")});
            this.comboBoxCustomSIzeUnit.Name = "comboBoxCustomSIzeUnit";
            this.comboBoxCustomSIzeUnit.SelectedIndexExt = -1;
            this.comboBoxCustomSIzeUnit.SelectedLSItem = null;
            this.comboBoxCustomSIzeUnit.SelectedLSString = null;
            this.comboBoxCustomSIzeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxCustomSIzeUnit_SelectedIndexChanged);
            // 
            // pnlSignatureAttachmentPage
            // 
            this.pnlSignatureAttachmentPage.Controls.Add(this.numSignatureAttachmentPage);
            this.pnlSignatureAttachmentPage.Controls.Add(this.lblSignatureAttachmentPage);
            resources.ApplyResources(this.pnlSignatureAttachmentPage, "pnlSignatureAttachmentPage");
            this.pnlSignatureAttachmentPage.Name = "pnlSignatureAttachmentPage";
            // 
            // numSignatureAttachmentPage
            // 
            this.numSignatureAttachmentPage.Format = null;
            resources.ApplyResources(this.numSignatureAttachmentPage, "numSignatureAttachmentPage");
            this.numSignatureAttachmentPage.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numSignatureAttachmentPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSignatureAttachmentPage.Name = "numSignatureAttachmentPage";
            this.numSignatureAttachmentPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSignatureAttachmentPage
            // 
            resources.ApplyResources(this.lblSignatureAttachmentPage, "lblSignatureAttachmentPage");
            this.lblSignatureAttachmentPage.Name = "lblSignatureAttachmentPage";
            // 
            // panelSignatureMethod
            // 
            this.panelSignatureMethod.Controls.Add(this.comboBoxExtSignatureMethod);
            this.panelSignatureMethod.Controls.Add(this.labelSignatureMethod);
            resources.ApplyResources(this.panelSignatureMethod, "panelSignatureMethod");
            this.panelSignatureMethod.Name = "panelSignatureMethod";
            // 
            // comboBoxExtSignatureMethod
            // 
            this.comboBoxExtSignatureMethod.DataSourceExt = null;
            this.comboBoxExtSignatureMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxExtSignatureMethod, "comboBoxExtSignatureMethod");
            this.comboBoxExtSignatureMethod.FormattingEnabled = true;
            this.comboBoxExtSignatureMethod.IsMultiSetStyle = false;
            this.comboBoxExtSignatureMethod.Name = "comboBoxExtSignatureMethod";
            this.comboBoxExtSignatureMethod.SelectedIndexExt = -1;
            this.comboBoxExtSignatureMethod.SelectedLSItem = null;
            this.comboBoxExtSignatureMethod.SelectedLSString = null;
            // 
            // labelSignatureMethod
            // 
            resources.ApplyResources(this.labelSignatureMethod, "labelSignatureMethod");
            this.labelSignatureMethod.Name = "labelSignatureMethod";
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.radioButtonTextOFF);
            this.panelText.Controls.Add(this.radioButtonTextON);
            this.panelText.Controls.Add(this.labelText);
            resources.ApplyResources(this.panelText, "panelText");
            this.panelText.Name = "panelText";
            // 
            // radioButtonTextOFF
            // 
            resources.ApplyResources(this.radioButtonTextOFF, "radioButtonTextOFF");
            this.radioButtonTextOFF.Name = "radioButtonTextOFF";
            this.radioButtonTextOFF.TabStop = true;
            this.radioButtonTextOFF.Tag = "Off";
            this.radioButtonTextOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonTextON
            // 
            resources.ApplyResources(this.radioButtonTextON, "radioButtonTextON");
            this.radioButtonTextON.Name = "radioButtonTextON";
            this.radioButtonTextON.TabStop = true;
            this.radioButtonTextON.Tag = "On";
            this.radioButtonTextON.UseVisualStyleBackColor = true;
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // panelDensitySetting
            // 
            this.panelDensitySetting.Controls.Add(this.numericUpDownExtDensitySetting);
            this.panelDensitySetting.Controls.Add(this.labelDensitySetting);
            resources.ApplyResources(this.panelDensitySetting, "panelDensitySetting");
            this.panelDensitySetting.Name = "panelDensitySetting";
            // 
            // numericUpDownExtDensitySetting
            // 
            this.numericUpDownExtDensitySetting.Format = null;
            this.numericUpDownExtDensitySetting.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownExtDensitySetting, "numericUpDownExtDensitySetting");
            this.numericUpDownExtDensitySetting.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownExtDensitySetting.Name = "numericUpDownExtDensitySetting";
            this.numericUpDownExtDensitySetting.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelDensitySetting
            // 
            resources.ApplyResources(this.labelDensitySetting, "labelDensitySetting");
            this.labelDensitySetting.Name = "labelDensitySetting";
            // 
            // panelSignatureImageSize
            // 
            this.panelSignatureImageSize.Controls.Add(this.numericUpDownExtSignatureImageSize);
            this.panelSignatureImageSize.Controls.Add(this.labelSignatureImageSize);
            resources.ApplyResources(this.panelSignatureImageSize, "panelSignatureImageSize");
            this.panelSignatureImageSize.Name = "panelSignatureImageSize";
            // 
            // numericUpDownExtSignatureImageSize
            // 
            this.numericUpDownExtSignatureImageSize.DecimalPlaces = 2;
            this.numericUpDownExtSignatureImageSize.Format = null;
            resources.ApplyResources(this.numericUpDownExtSignatureImageSize, "numericUpDownExtSignatureImageSize");
            this.numericUpDownExtSignatureImageSize.Name = "numericUpDownExtSignatureImageSize";
            this.numericUpDownExtSignatureImageSize.Leave += new System.EventHandler(this.numericUpDownExtSignatureImageSize_Leave);
            // 
            // labelSignatureImageSize
            // 
            resources.ApplyResources(this.labelSignatureImageSize, "labelSignatureImageSize");
            this.labelSignatureImageSize.Name = "labelSignatureImageSize";
            // 
            // panelSignatureImageSizeUnit
            // 
            this.panelSignatureImageSizeUnit.Controls.Add(this.labelSignatureImageSizeUnit);
            this.panelSignatureImageSizeUnit.Controls.Add(this.comboBoxSignatureImageSizeUnit);
            resources.ApplyResources(this.panelSignatureImageSizeUnit, "panelSignatureImageSizeUnit");
            this.panelSignatureImageSizeUnit.Name = "panelSignatureImageSizeUnit";
            // 
            // labelSignatureImageSizeUnit
            // 
            resources.ApplyResources(this.labelSignatureImageSizeUnit, "labelSignatureImageSizeUnit");
            this.labelSignatureImageSizeUnit.Name = "labelSignatureImageSizeUnit";
            // 
            // comboBoxSignatureImageSizeUnit
            // 
            this.comboBoxSignatureImageSizeUnit.DataSourceExt = null;
            this.comboBoxSignatureImageSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSignatureImageSizeUnit, "comboBoxSignatureImageSizeUnit");
            this.comboBoxSignatureImageSizeUnit.FormattingEnabled = true;
            this.comboBoxSignatureImageSizeUnit.IsMultiSetStyle = false;
            this.comboBoxSignatureImageSizeUnit.Items.AddRange(new object[] {
            resources.GetString("comboBoxSignatureImageSizeUnit.Items"),
            resources.GetString("comboBoxSignatureImageSizeUnit.Items1")});
            this.comboBoxSignatureImageSizeUnit.Name = "comboBoxSignatureImageSizeUnit";
            this.comboBoxSignatureImageSizeUnit.SelectedIndexExt = -1;
            this.comboBoxSignatureImageSizeUnit.SelectedLSItem = null;
            this.comboBoxSignatureImageSizeUnit.SelectedLSString = null;
            this.comboBoxSignatureImageSizeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxSignatureImageSizeUnit_SelectedIndexChanged);
            // 
            // VisibleSignature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "VisibleSignature";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelVisibleSignature.ResumeLayout(false);
            this.panelVisibleSignature.PerformLayout();
            this.panelSignaturePosition.ResumeLayout(false);
            this.panelSignaturePosition.PerformLayout();
            this.panelCustomSizeWidth.ResumeLayout(false);
            this.panelCustomSizeWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSizeWidth)).EndInit();
            this.panelCustomSizeLength.ResumeLayout(false);
            this.panelCustomSizeLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSizeHeight)).EndInit();
            this.panelCustomSizeUnit.ResumeLayout(false);
            this.panelCustomSizeUnit.PerformLayout();
            this.pnlSignatureAttachmentPage.ResumeLayout(false);
            this.pnlSignatureAttachmentPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSignatureAttachmentPage)).EndInit();
            this.panelSignatureMethod.ResumeLayout(false);
            this.panelSignatureMethod.PerformLayout();
            this.panelText.ResumeLayout(false);
            this.panelText.PerformLayout();
            this.panelDensitySetting.ResumeLayout(false);
            this.panelDensitySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtDensitySetting)).EndInit();
            this.panelSignatureImageSize.ResumeLayout(false);
            this.panelSignatureImageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtSignatureImageSize)).EndInit();
            this.panelSignatureImageSizeUnit.ResumeLayout(false);
            this.panelSignatureImageSizeUnit.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
