/*
 * Shows a group's usage restrictions as nine on/off controls and three drop-down controls, and
 * moves their values to and from a GroupValue. UpdateControls loads a GroupValue into the
 * controls, then enables or disables each one by the support flags of the assigned PACModel.
 * UpdateGroupValue reads every control back into a GroupValue. The Permit All and Prohibit All
 * buttons both go through SetAllRestrictions, which uses NonModelSupported to leave features the
 * model lacks in the permitted state. Model must be assigned before UpdateControls runs or either
 * button is clicked, because those paths read its flags without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    public partial class RestrictionsSection : PropSectionControl
    {
        /// <summary>
        /// Value returned by SectionId. It starts as "Restrictions" and the SectionId setter can
        /// replace it.
        /// </summary>
        string sectionId;
        /// <summary>
        /// Item texts for the combination drop-down. Indexes 0, 1 and 2 must stay in this order,
        /// because UpdateControls and UpdateGroupValue map them to PrintCombinationRestriction
        /// values by position.
        /// </summary>
        private List<string> combineRestrictionsList;
        /// <summary>
        /// Duplex drop-down texts: index 0 stands for RestrCopyPrintDuplex true and index 1 for
        /// false.
        /// </summary>
        private List<string> duplexRestrictionsList;
        /// <summary>
        /// EcoPrint drop-down texts: index 0 stands for RestrCopyPrintEcoPrint true and index 1 for
        /// false.
        /// </summary>
        private List<string> ecoPrintRestrictionsList;

        public RestrictionsSection()
        {
            sectionId = "Restrictions";
            combineRestrictionsList = new List<string>(new string[] { "Off", "Permit 2 in 1 and 4 in 1 only", "Permit 4 in 1 only" });            
            duplexRestrictionsList = new List<string>(new string[] { "Off", "Permit 2-sided only"});
            ecoPrintRestrictionsList = new List<string>(new string[] { "Off", "Permit EcoPrint only" });

            editGroup = null;
            model = null;
            isFax = false;
            InitializeComponent();

            // The drop-downs exist only after InitializeComponent has run, so their item lists are
            // filled here, after that call, through LocalizeManager.
            LocalizeManager.Instance.setComboBoxValues(restrictionComboBoxControl1.ComboboxControl, combineRestrictionsList, string.Empty);
            LocalizeManager.Instance.setComboBoxValues(restrictionControlDuplex.ComboboxControl, duplexRestrictionsList, string.Empty);
            LocalizeManager.Instance.setComboBoxValues(restrictionControlEcoPrint.ComboboxControl, ecoPrintRestrictionsList, string.Empty);
            this.cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
			LoadDataOnInit = true;
        }

        /// <summary>
        /// Taken from the first argument of UpdateControls, even when the GroupValue passed with it
        /// is null.
        /// </summary>
        private EditGroup editGroup = null;
        /// <summary>
        /// Device model whose Support flags decide which controls are enabled and marked non-empty.
        /// It stays null until Model is set.
        /// </summary>
        private PACModel model = null;
        private bool isFax = false;

        public PACModel Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
            }
        }
        
        public bool IsFAX
        {
            get
            {
                return isFax;
            }
            set
            {
                isFax = value;
            }
        }

        #region ISectionControl Members

        public override string SectionId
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

        public override Panel SectionPanel
        {
            get
            {
                return this.cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }

        /// <summary>
        /// Supplies no section entity. This section's data moves through UpdateControls and
        /// UpdateGroupValue with a GroupValue instead.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            return null;
        }

        /// <summary>
        /// Hands the base class the shared DummyPropertyController instance as its flow controller.
        /// </summary>
        protected override IPropertyController GetFlowController()
        {
            return DummyPropertyController.Instance;
        }

        /// <summary>
        /// Loads a group's stored restrictions into the controls, then gates each control by what
        /// Model supports.
        /// </summary>
        internal void UpdateControls(EditGroup pEditGroup, GroupValue pGroupValue)
        {
            this.editGroup = pEditGroup;
            // With a null GroupValue every control keeps its current state; only editGroup is
            // updated.
            if (null == pGroupValue)
                return;

            // Each on/off control is first marked non-empty and given its stored value.
            // PrepareRestrictionControl further down then overrides the non-empty flag with the
            // model's support flag. An unsupported control therefore keeps the loaded value but
            // ends disabled with IsValueNonEmpty false.
            restrictionControlPrintBW.IsValueNonEmpty = true;
            restrictionControlPrintBW.Value = pGroupValue.RestrPrintBlackAndWhite;

            restrictionControlPrintFc.IsValueNonEmpty = true;
            restrictionControlPrintFc.Value = pGroupValue.RestrPrintFullColor;

            restrictionControlCopyBW.IsValueNonEmpty = true;
            restrictionControlCopyBW.Value = pGroupValue.RestrCopyBlackAndWhite;

            restrictionControlCopyFc.IsValueNonEmpty = true;
            restrictionControlCopyFc.Value = pGroupValue.RestrCopyFullColor;

            restrictionControlCopySc.IsValueNonEmpty = true;
            restrictionControlCopySc.Value = pGroupValue.RestrCopySingleColor;

            restrictionControlFaxTX.IsValueNonEmpty = true;
            restrictionControlFaxTX.Value = pGroupValue.RestrFaxTX;

            restrictionControlSoringInMem.IsValueNonEmpty = true;
            restrictionControlSoringInMem.Value = pGroupValue.RestrStoringInMemory;

            restrictionControlStoreInBox.IsValueNonEmpty = true;
            restrictionControlStoreInBox.Value = pGroupValue.RestrStoreInBox;

            restrictionControlSend.IsValueNonEmpty = true;
            restrictionControlSend.Value = pGroupValue.RestrSend;

            // Example: Off selects index 0 and Permit2in1AndEcoPrint4in1 selects index 1. Any
            // other value selects index 2. When the model lacks combination support, the control
            // keeps whatever index it already had.
            if (Model.SupportCopyCombination)
            {
                restrictionComboBoxControl1.IsValueNonEmpty = true;
                if (pGroupValue.RestrCopyPrintCombination == PrintCombinationRestriction.Off)
                {
                    restrictionComboBoxControl1.Value = 0; 
                }
                else if (pGroupValue.RestrCopyPrintCombination == PrintCombinationRestriction.Permit2in1AndEcoPrint4in1)
                {
                    restrictionComboBoxControl1.Value = 1; 
                }
                else
                {
                    restrictionComboBoxControl1.Value = 2; 
                }                
            }

            // Example: RestrCopyPrintDuplex true selects index 0 ("Off") and false selects index 1
            // ("Permit 2-sided only"). When the model lacks duplex support, the index is left
            // unchanged.
            if (Model.SupportCopyDuplex)
            {
                restrictionControlDuplex.IsValueNonEmpty = true;

                if (pGroupValue.RestrCopyPrintDuplex == true)
                {
                    restrictionControlDuplex.Value = 0;
                }
                else
                {
                    restrictionControlDuplex.Value = 1;
                }
            }

            // Same mapping as duplex: true selects index 0 ("Off") and false selects index 1
            // ("Permit EcoPrint only").
            if (Model.SupportCopyEcoPrint)
            {
                restrictionControlEcoPrint.IsValueNonEmpty = true;

                if (pGroupValue.RestrCopyPrintEcoPrint == true)
                {
                    restrictionControlEcoPrint.Value = 0;
                }
                else
                {
                    restrictionControlEcoPrint.Value = 1;
                }
            }
            
            PrepareRestrictionControl(restrictionControlPrintBW, Model.SupportPrintBlackAndWhite);
            PrepareRestrictionControl(restrictionControlPrintFc, Model.SupportPrintFullColor);
            PrepareRestrictionControl(restrictionControlCopyBW, Model.SupportCopyBlackAndWhite);
            PrepareRestrictionControl(restrictionControlCopyFc, Model.SupportCopyFullColor);
            PrepareRestrictionControl(restrictionControlCopySc, Model.SupportCopySingleColor);
            PrepareRestrictionControl(restrictionControlFaxTX, Model.SupportFaxTX);
            PrepareRestrictionControl(restrictionControlSoringInMem, Model.SupportStoringInMemory);
            PrepareRestrictionControl(restrictionControlStoreInBox, Model.SupportStoreInBox);
            PrepareRestrictionControl(restrictionControlSend, Model.SupportSend);

            // Unlike the on/off controls, all three drop-down controls end with IsValueNonEmpty
            // true whatever the model supports. For the combination control only its inner combo
            // box and label are disabled, while the duplex and EcoPrint controls are disabled as a
            // whole.
            this.restrictionComboBoxControl1.ComboboxControl.Enabled = Model.SupportCopyCombination;
            this.restrictionComboBoxControl1.labelItem.Enabled = Model.SupportCopyCombination;
            this.restrictionComboBoxControl1.IsValueNonEmpty = true;

            this.restrictionControlDuplex.Enabled = Model.SupportCopyDuplex;
            this.restrictionControlDuplex.IsValueNonEmpty = true;

            this.restrictionControlEcoPrint.Enabled = Model.SupportCopyEcoPrint;
            this.restrictionControlEcoPrint.IsValueNonEmpty = true;
        }

        /// <summary>
        /// Ties both the enabled state and the non-empty flag of an on/off control to a single
        /// support flag.
        /// </summary>
        private void PrepareRestrictionControl(RestrictionControl control, bool enable)
        {
            control.Enabled = enable;
            control.IsValueNonEmpty = enable;
        }
        #endregion

        /// <summary>
        /// Copies the current state of every control into a GroupValue and returns it. If none is
        /// passed, it creates a new one; otherwise it changes and returns the same instance it was
        /// given.
        /// </summary>
        internal GroupValue UpdateGroupValue(GroupValue pGroupValue)
        {
            if (null == pGroupValue)
                pGroupValue = new GroupValue();

            // Controls disabled for the model are read as well, so an unsupported feature writes
            // back whatever value its control holds.
            pGroupValue.RestrPrintBlackAndWhite = restrictionControlPrintBW.Value;
            pGroupValue.RestrPrintFullColor = restrictionControlPrintFc.Value;

            pGroupValue.RestrCopyBlackAndWhite = restrictionControlCopyBW.Value;
            pGroupValue.RestrCopyFullColor = restrictionControlCopyFc.Value;
            pGroupValue.RestrCopySingleColor = restrictionControlCopySc.Value;
            pGroupValue.RestrFaxTX = restrictionControlFaxTX.Value;
            pGroupValue.RestrStoringInMemory = restrictionControlSoringInMem.Value;
            pGroupValue.RestrStoreInBox = restrictionControlStoreInBox.Value;
            pGroupValue.RestrSend = restrictionControlSend.Value;

            // Reverses the mapping in UpdateControls: 0 becomes Off, 1 becomes
            // Permit2in1AndEcoPrint4in1, and any other index, including 2, becomes
            // PermitEcoPrint4in1.
            if (restrictionComboBoxControl1.Value == 0)
            {
                pGroupValue.RestrCopyPrintCombination = PrintCombinationRestriction.Off;                
            }
            else if (restrictionComboBoxControl1.Value == 1)
            {
                pGroupValue.RestrCopyPrintCombination = PrintCombinationRestriction.Permit2in1AndEcoPrint4in1;                
            }
            else
            {
                pGroupValue.RestrCopyPrintCombination = PrintCombinationRestriction.PermitEcoPrint4in1;                
            }

            // Index 0 ("Off") becomes true and any other index becomes false, which reverses the
            // load in UpdateControls.
            pGroupValue.RestrCopyPrintDuplex = restrictionControlDuplex.Value == 0;
            pGroupValue.RestrCopyPrintEcoPrint = restrictionControlEcoPrint.Value == 0;
            
            return pGroupValue;
        }

        /// <summary>
        /// Sets every control at once for the Permit All and Prohibit All buttons; value true
        /// permits and false prohibits. Each non-empty flag is the given flag combined with the
        /// model's support flag.
        /// </summary>
        private void SetAllRestrictions(bool value, bool isNonEmtryValue)
        {
            // A feature the model lacks is never marked non-empty and always receives true,
            // whatever value is. For example, Prohibit All on a model without Send leaves Send
            // with IsValueNonEmpty false and Value true.
            restrictionControlPrintBW.IsValueNonEmpty = isNonEmtryValue && Model.SupportPrintBlackAndWhite;
            restrictionControlPrintBW.Value = NonModelSupported(value, Model.SupportPrintBlackAndWhite);

            restrictionControlPrintFc.IsValueNonEmpty = isNonEmtryValue && Model.SupportPrintFullColor;
            restrictionControlPrintFc.Value = NonModelSupported(value, Model.SupportPrintFullColor);

            restrictionControlCopyBW.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopyBlackAndWhite;
            restrictionControlCopyBW.Value = NonModelSupported(value, Model.SupportCopyBlackAndWhite);

            restrictionControlCopyFc.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopyFullColor;
            restrictionControlCopyFc.Value = NonModelSupported(value, Model.SupportCopyFullColor);

            restrictionControlCopySc.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopySingleColor;
            restrictionControlCopySc.Value = NonModelSupported(value, Model.SupportCopySingleColor);

            restrictionControlFaxTX.IsValueNonEmpty = isNonEmtryValue && Model.SupportFaxTX;
            restrictionControlFaxTX.Value = NonModelSupported(value, Model.SupportFaxTX);

            restrictionControlSoringInMem.IsValueNonEmpty = isNonEmtryValue && Model.SupportStoringInMemory;
            restrictionControlSoringInMem.Value = NonModelSupported(value, Model.SupportStoringInMemory);

            restrictionControlStoreInBox.IsValueNonEmpty = isNonEmtryValue && Model.SupportStoreInBox;
            restrictionControlStoreInBox.Value = NonModelSupported(value, Model.SupportStoreInBox);

            restrictionControlSend.IsValueNonEmpty = isNonEmtryValue && Model.SupportSend;
            restrictionControlSend.Value = NonModelSupported(value, Model.SupportSend);

            restrictionComboBoxControl1.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopyCombination;
            restrictionControlDuplex.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopyDuplex;
            restrictionControlEcoPrint.IsValueNonEmpty = isNonEmtryValue && Model.SupportCopyEcoPrint;

            // Permit All sets all three combo boxes to index 0. Prohibit All leaves a feature the
            // model lacks at index 0.
            if (value) // permit all -> '0'
            {
                this.restrictionControlDuplex.Value = this.restrictionComboBoxControl1.Value = this.restrictionControlEcoPrint.Value = 0;
            }
            else // prohibit all -> '1'
            {
                // With value false, NonModelSupported returns true only for an unsupported
                // feature. So an unsupported duplex gets 0 and a supported one gets 1, and a
                // supported combination drop-down gets 2 ("Permit 4 in 1 only").
                this.restrictionControlDuplex.Value = NonModelSupported(value, Model.SupportCopyDuplex) ? 0 : 1;
                this.restrictionControlEcoPrint.Value = NonModelSupported(value, Model.SupportCopyEcoPrint) ? 0 : 1;
                this.restrictionComboBoxControl1.Value = NonModelSupported(value, Model.SupportCopyCombination) ? 0 : 2;
            }
        }

        /// <summary>
        /// Returns true when the model lacks the feature, otherwise passes value through: (false,
        /// true) gives false and (false, false) gives true.
        /// </summary>
        private bool NonModelSupported(bool value, bool Modelsupport)
        {
            if (!Modelsupport)
                return true;

            return value;
        }

        /// <summary>
        /// Treats a missing model as colour-capable; otherwise it reports model.Color.
        /// </summary>
        private bool IsColor()
        {
            if (null == model)
                return true;

            return model.Color;
        }

        /// <summary>
        /// Permits every feature and marks each control the model supports as non-empty.
        /// </summary>
        private void buttonPermitAll_Click(object sender, EventArgs e)
        {
            SetAllRestrictions(true, true);
        }

        /// <summary>
        /// Prohibits every supported feature; unsupported ones stay permitted through
        /// NonModelSupported.
        /// </summary>
        private void buttonProhibitAll_Click(object sender, EventArgs e)
        {
            SetAllRestrictions(false, true);
        }
    }
}
