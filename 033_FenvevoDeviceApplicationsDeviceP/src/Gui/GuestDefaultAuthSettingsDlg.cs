/*
 * Lets a user edit the default restrictions applied to guest users, loading them from a
 * SecurityValue and writing them back into it when OK is pressed. The constructor reads the
 * security model and device capabilities from the UIController, builds the controls, enables only
 * the restrictions the model allows, and then fills them from the SecurityValue. Change tracking
 * is hooked up only after that, so loading values does not count as an edit. Permit All and
 * Prohibit All set every restriction in one step through SetAllRestrictions. On OK the control
 * values are copied into the SecurityValue, which callers read through the SecurityValue property,
 * and the change flag is OR-ed into the controller.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DevicePAC.Gui {
    public class GuestDefaultAuthSettingsDlg : Form, IClosingDialog {
        /// <summary>
        /// Set to true by any tracked control event or by Permit All and Prohibit All; nothing in
        /// this dialog sets it back to false.
        /// </summary>
        public bool IsDataChanged { get => this.isDataChanged; set => this.isDataChanged = value; }
        public bool IsMessageBoxShowed { get => this.isMessageBoxShowed; set => this.isMessageBoxShowed = value; }
        /// <summary>
        /// Read-only; after OK it refers to the object filled from the controls, which is a new
        /// instance if the dialog was constructed with null.
        /// </summary>
        public SecurityValue SecurityValue { get => this.securityValue; }
        /// <summary>
        /// Replacing the model after construction does not re-run PrepareControls or
        /// PopulateControls, so the controls keep the enabling and values computed from the first
        /// model.
        /// </summary>
        public SecurityModel Model { get => this.model; set => this.model = value; }
        public string DeviceID { get => this.deviceID; set => this.deviceID = value; }
        public Boolean MultiSetStyle { get => this.multiSetStyle; set => this.multiSetStyle = value; }

        private String deviceID = string.Empty;

        /// <summary>
        /// May be null: PopulateControls then leaves the designer defaults in place, and OK creates
        /// a fresh SecurityValue to hold the result.
        /// </summary>
        SecurityValue securityValue = null;
        SecurityModel model = null;         // Data Model Display Contents

        UIController uiController = null;  // Controller to Access System

        private Boolean isDataChanged = false;  // Is Display Contents changed
        private Boolean multiSetStyle = false;  // MultiSet Support
        /// <summary>
        /// Capability flags captured once in the constructor; PrepareControls, PopulateControls and
        /// SetAllRestrictions read these copies rather than asking the controller again.
        /// </summary>
        private Boolean isFax = false;  // Check Fax Enable
        private Boolean isHDDSupported = false;
        private Boolean isSDCardSupported = false;
        private Boolean isRamDiskOff = false;
        private Boolean isMessageBoxShowed = false;

        #region Lists of values for comboboxes

        /// <summary>
        /// Entries are passed in this order to setComboBoxValues to fill the Combine combo box.
        /// </summary>
        private readonly List<String> combineRestrictionsList = new List<String>
                {
                    {"Off"},
                    {"Permit combine only"},
                    {"Permit 4 in 1 and 8 in 1 only"}
                };


        /// <summary>
        /// Entries are passed in this order to fill the Duplex combo box.
        /// </summary>
        private readonly List<String> duplexRestrictionsList = new List<String>
                {
                    {"Off"},
                    {"Permit 2-sided only"}
                };


        /// <summary>
        /// Entries are passed in this order to fill the EcoPrint combo box.
        /// </summary>
        private readonly List<String> ecoPrintRestrictionsList = new List<String>
                {
                    {"Off"},
                    {"Permit EcoPrint only"}
                };

        #endregion Lists of values for comboboxes

        /// <summary>
        /// Dereferences uiController right away, so a null controller throws
        /// NullReferenceException; securityValue may be null.
        /// </summary>
        public GuestDefaultAuthSettingsDlg(UIController uiController,
                                    SecurityValue securityValue) {
            this.uiController = uiController;
            this.model = uiController.ControllerAuth.GetModel();
            this.multiSetStyle = uiController.IsMultiSet;
            this.securityValue = securityValue;

            this.deviceID = uiController.DeviceID;
            this.isFax = uiController.IsFAXSupported();
            this.isHDDSupported = uiController.IsHDDSupported();
            this.isSDCardSupported = uiController.IsSDCardSupported();
            this.isRamDiskOff = uiController.IsRamDiskValueOff();

            // Must run before the combo boxes are filled and before PrepareControls and
            // PopulateControls, because those steps use the control fields that are created here.
            InitializeComponent();

            // Populate comboboxes
            LocalizeManager.Instance.setComboBoxValues(restrictionControlCombine.ComboboxControl, combineRestrictionsList, string.Empty);
            // The empty string is passed as the third argument for all three combo boxes alike.
            LocalizeManager.Instance.setComboBoxValues(restrictionControlDuplex.ComboboxControl, duplexRestrictionsList, string.Empty);
            LocalizeManager.Instance.setComboBoxValues(restrictionControlEcoPrint.ComboboxControl, ecoPrintRestrictionsList, string.Empty);

            CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);

            // Enabling is decided before values are loaded, and GetSecurityVelueFromControls later
            // reads back only the controls that are enabled.
            this.PrepareControls();  // Preparation (Enable, Disit, ...)
            this.PopulateControls(); // Setting (Acquires information from the model)

            // Handlers are attached last, so the value changes made by PopulateControls do not set
            // isDataChanged.
            setEventsToControls(Controls);
        }

        /// <summary>
        /// Add event to all controls for track Data Changed.
        /// </summary>
        /// <param name="val"></param>
        private void setEventsToControls(System.Windows.Forms.Control.ControlCollection val) {

            // The recursion passes each child's Controls collection in, and the method simply
            // stops on a null collection.
            if (val == null) {
                return;
            }

            // Each control of the collection passed in is visited, and the method recurses into
            // its children, so controls nested inside panels are reached as well.
            foreach (Control widget in val) {
                if (widget != null) {

                    widget.GetType().ToString();
                    // Matches the full runtime type name, so only controls whose exact type is one
                    // of these five get a handler; subclasses of these types fall through without
                    // one.
                    switch (widget.GetType().ToString()) {
                        case "System.Windows.Forms.TextBox":
                            // Each event is wired to the same handler, which only raises
                            // isDataChanged.
                            try {
                                ((TextBox)widget).TextChanged += new EventHandler(checkEventDataChanged);
                            } catch (Exception) { }
                            break;

                        case "System.Windows.Forms.CheckBox":
                            try {
                                ((CheckBox)widget).CheckStateChanged += new EventHandler(checkEventDataChanged);
                            } catch (Exception) { }
                            break;

                        case "System.Windows.Forms.RadioButton":
                            try {
                                ((RadioButton)widget).CheckedChanged += new EventHandler(checkEventDataChanged);
                            } catch (Exception) { }
                            break;

                        case "System.Windows.Forms.NumericUpDown":
                            try {
                                ((NumericUpDown)widget).ValueChanged += new EventHandler(checkEventDataChanged);
                            } catch (Exception) { }
                            break;

                        case "System.Windows.Forms.ComboBox":
                            try {
                                ((ComboBox)widget).SelectedIndexChanged += new EventHandler(checkEventDataChanged);
                            } catch (Exception) { }
                            break;
                    }
                    // Recurses for every control, matched or not, so for example the radio buttons
                    // inside a RestrictionControl within flowPanel are also reached.
                    setEventsToControls(widget.Controls);
                }
            }
        }

        /// <summary>
        /// OR-ing with true makes the flag latch: once any tracked control changes, it stays true
        /// for the life of the dialog.
        /// </summary>
        private void checkEventDataChanged(Object sender, EventArgs e) {
            Boolean val = true;
            isDataChanged |= val;
        }


        /// <summary>
        ///   Display control preparation
        /// </summary>
        private void PrepareControls() {
            // Each radio-style restriction is enabled exactly when the model allows the guest to
            // be given that permission.
            this.restrictionControlPrintBW.Enabled = this.model.GuestAllowPermitPrintBlankAndWhite;
            this.restrictionControlPrintFc.Enabled = this.model.GuestAllowPermitPrintFullColor;
            this.restrictionControlCopyBW.Enabled = this.model.GuestAllowPermitCopyBlankAndWhite;
            this.restrictionControlCopyFc.Enabled = this.model.GuestAllowPermitCopyFullColor;
            this.restrictionControlCopySc.Enabled = this.model.GuestAllowPermitCopySingleColor;

            // Fax is enabled only if the model allows fax send and the device has fax, or in
            // MultiSet style; in MultiSet style the model flag alone decides. For example, isFax
            // false, multiSetStyle false and allow true gives disabled, while multiSetStyle true
            // and allow false also gives disabled.
            if ((this.model.GuestAllowPermitFaxSend && this.isFax) || this.multiSetStyle) {
                this.restrictionControlFaxTX.Enabled = this.model.GuestAllowPermitFaxSend;
            } else {
                this.restrictionControlFaxTX.Enabled = false;
            }

            this.restrictionControlSend.Enabled = this.model.GuestAllowPermitSend;
            // With this model flag set and neither fax nor MultiSet, the box control follows
            // GuestAllowPermitStoringInBox if an HDD or SD card is present, or, without a disk,
            // only when the job-box flag is also set.
            if ((this.model.GuestAllowPermitStoringInBoxChecking)) {
                // Non MS-ThinMI
                if (!this.isFax && !this.multiSetStyle) {
                    if (this.isHDDSupported || this.isSDCardSupported) {
                        this.restrictionControlStoreInBox.Enabled = this.model.GuestAllowPermitStoringInBox;
                    } else {
                        // Disk is not supported
                        if (this.model.GuestAllowPermitStoringInBoxWithJobBox) {
                            this.restrictionControlStoreInBox.Enabled = this.model.GuestAllowPermitStoringInBox;
                        } else {
                            this.restrictionControlStoreInBox.Enabled = false;
                        }
                    }
                } else if ((!this.model.GuestAllowPermitStoringInBox || !this.isHDDSupported) && (!this.isSDCardSupported && !this.isFax && !this.multiSetStyle)) {
                    this.restrictionControlStoreInBox.Enabled = false;
                } else {
                    this.restrictionControlStoreInBox.Enabled = this.model.GuestAllowPermitStoringInBox;
                }
            } else {
                // Disabled when the box is not allowed or there is no HDD, and at the same time
                // there is no SD card, no fax and no MultiSet. For example, allow true, HDD false
                // and all others false gives disabled; the same case with an SD card gives
                // enabled.
                if ((!this.model.GuestAllowPermitStoringInBox || !this.isHDDSupported) && (!this.isSDCardSupported && !this.isFax && !this.multiSetStyle)) {
                    this.restrictionControlStoreInBox.Enabled = false;
                } else {
                    this.restrictionControlStoreInBox.Enabled = this.model.GuestAllowPermitStoringInBox;
                }
            }

            this.restrictionControlSoringInMem.Enabled = this.model.GuestAllowPermitStoringInMemory;
            // The combo-box restrictions are enabled only when the model supplies a non-null,
            // non-empty list of allowed options; null and empty lists are treated alike.
            this.restrictionControlDuplex.Enabled = (this.model.GuestAllowPermitCopyPrintDuplex != null) && (this.model.GuestAllowPermitCopyPrintDuplex.Count > 0);
            this.restrictionControlCombine.Enabled = (this.model.GuestAllowPermitCopyPrintCombine != null) && (this.model.GuestAllowPermitCopyPrintCombine.Count > 0);
            this.restrictionControlEcoPrint.Enabled = (this.model.GuestAllowPermitCopyPrintEcoPrint != null) && (this.model.GuestAllowPermitCopyPrintEcoPrint.Count > 0);
        }

        /// <summary>
        ///   Set SecurityValue Contens to Display
        /// </summary>
        private void PopulateControls() {
            //===== SecurityValue.Guest Restrictions Item Set =====

            if (this.securityValue == null) {
                // With no SecurityValue the controls keep their designer defaults: Value true for
                // each radio control and 0 for each combo box.
                return;
            }

            // Pattern for each radio restriction: when allowed, a stored null keeps the current
            // control value and a stored bool is applied; when not allowed, both radio buttons are
            // cleared so neither choice shows.
            if (this.model.GuestAllowPermitPrintBlankAndWhite) {
                if (this.SecurityValue.GuestPermitPrintBlankAndWhite != null) {
                    this.restrictionControlPrintBW.Value = (bool)this.SecurityValue.GuestPermitPrintBlankAndWhite;
                }
            } else {
                this.restrictionControlPrintBW.radioButtonPermit.Checked = false;
                this.restrictionControlPrintBW.radioButtonProhibit.Checked = false;
            }


            if (this.model.GuestAllowPermitPrintFullColor) {
                if (this.SecurityValue.GuestPermitPrintFullColor != null) {
                    this.restrictionControlPrintFc.Value = (bool)this.SecurityValue.GuestPermitPrintFullColor;
                }
            } else {
                this.restrictionControlPrintFc.radioButtonPermit.Checked = false;
                this.restrictionControlPrintFc.radioButtonProhibit.Checked = false;
            }


            if (this.model.GuestAllowPermitCopyBlankAndWhite) {
                if (this.SecurityValue.GuestPermitCopyBlankAndWhite != null) {
                    this.restrictionControlCopyBW.Value = (bool)this.SecurityValue.GuestPermitCopyBlankAndWhite;
                }
            } else {
                this.restrictionControlCopyBW.radioButtonPermit.Checked = false;
                this.restrictionControlCopyBW.radioButtonProhibit.Checked = false;
            }

            if (this.model.GuestAllowPermitCopyFullColor) {
                if (this.SecurityValue.GuestPermitCopyFullColor != null) {
                    this.restrictionControlCopyFc.Value = (bool)this.SecurityValue.GuestPermitCopyFullColor;
                }
            } else {
                this.restrictionControlCopyFc.radioButtonPermit.Checked = false;
                this.restrictionControlCopyFc.radioButtonProhibit.Checked = false;
            }

            if (this.model.GuestAllowPermitCopySingleColor) {
                if (this.SecurityValue.GuestPermitCopySingleColor != null) {
                    this.restrictionControlCopySc.Value = (bool)this.SecurityValue.GuestPermitCopySingleColor;
                }
            } else {
                this.restrictionControlCopySc.radioButtonPermit.Checked = false;
                this.restrictionControlCopySc.radioButtonProhibit.Checked = false;
            }

            // Uses the same condition as the Fax enabling in PrepareControls, so a disabled Fax
            // control is always shown with no choice selected.
            if ((this.model.GuestAllowPermitFaxSend && this.isFax) || this.multiSetStyle) {
                if (this.SecurityValue.GuestPermitFaxSend != null) {
                    this.restrictionControlFaxTX.Value = (bool)this.SecurityValue.GuestPermitFaxSend;
                }
            } else {
                this.restrictionControlFaxTX.radioButtonPermit.Checked = false;
                this.restrictionControlFaxTX.radioButtonProhibit.Checked = false;
            }

            if (this.model.GuestAllowPermitSend) {
                if (this.SecurityValue.GuestPermitSend != null) {
                    this.restrictionControlSend.Value = (bool)this.SecurityValue.GuestPermitSend;
                }
            } else {
                this.restrictionControlSend.radioButtonPermit.Checked = false;
                this.restrictionControlSend.radioButtonProhibit.Checked = false;
            }

            if (this.model.GuestAllowPermitStoringInBox) {
                if (this.SecurityValue.GuestPermitStoringInBox != null) {
                    this.restrictionControlStoreInBox.Value = (bool)this.SecurityValue.GuestPermitStoringInBox;
                }
            } else {
                this.restrictionControlStoreInBox.radioButtonPermit.Checked = false;
                this.restrictionControlStoreInBox.radioButtonProhibit.Checked = false;
            }

            if (this.model.GuestAllowPermitStoringInMemory) {
                if (this.SecurityValue.GuestPermitStoringInMemory != null) {
                    this.restrictionControlSoringInMem.Value = (bool)this.SecurityValue.GuestPermitStoringInMemory;
                }
            } else {
                this.restrictionControlSoringInMem.radioButtonPermit.Checked = false;
                this.restrictionControlSoringInMem.radioButtonProhibit.Checked = false;
            }


            // The combo value is the stored enum cast to int; any enum value not listed here
            // leaves the combo at its current value.
            if ((this.model.GuestAllowPermitCopyPrintDuplex != null) && (this.model.GuestAllowPermitCopyPrintDuplex.Count > 0)) {
                switch (this.securityValue.GuestPermitCopyPrintDuplex) {
                    case SecurityValue.DuplexPermitProhibitType.DuplexOff:
                        this.restrictionControlDuplex.Value = (int)SecurityValue.DuplexPermitProhibitType.DuplexOff;
                        break;
                    case SecurityValue.DuplexPermitProhibitType.DuplexOnly:
                        this.restrictionControlDuplex.Value = (int)SecurityValue.DuplexPermitProhibitType.DuplexOnly;
                        break;
                }
            }

            if ((this.model.GuestAllowPermitCopyPrintCombine != null) && (this.model.GuestAllowPermitCopyPrintCombine.Count > 0)) {
                // Combine is the only setting with three options, matching the three entries in
                // combineRestrictionsList.
                switch (this.securityValue.GuestPermitCopyPrintCombine) {
                    case SecurityValue.CombinePermitProhibitType.CombineOff:
                        this.restrictionControlCombine.Value = (int)SecurityValue.CombinePermitProhibitType.CombineOff;
                        break;

                    case SecurityValue.CombinePermitProhibitType.CombineSmallOnly:
                        this.restrictionControlCombine.Value = (int)SecurityValue.CombinePermitProhibitType.CombineSmallOnly;
                        break;

                    case SecurityValue.CombinePermitProhibitType.CombineSmall4in1and8in1Only:
                        this.restrictionControlCombine.Value = (int)SecurityValue.CombinePermitProhibitType.CombineSmall4in1and8in1Only;
                        break;
                }
            }

            if ((this.model.GuestAllowPermitCopyPrintEcoPrint != null) && (this.model.GuestAllowPermitCopyPrintEcoPrint.Count > 0)) {
                switch (this.securityValue.GuestPermitCopyPrintEcoPrint) {
                    case SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff:
                        this.restrictionControlEcoPrint.Value = (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff;
                        break;

                    case SecurityValue.EcoPrintPermitProhibitType.EcoPrintOnly:
                        this.restrictionControlEcoPrint.Value = (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOnly;
                        break;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            // Moving focus to OK lets the Leave and validation events of the previously focused
            // control run before the values are read.
            this.buttonOK.Focus();

            // Updates the existing SecurityValue in place, or receives a new one when the field
            // was null.
            this.securityValue = GetSecurityVelueFromControls(this.securityValue);

            this.DialogResult = DialogResult.OK;

            // OR-ing keeps a change already recorded on the controller from being cleared by an
            // unchanged dialog.
            this.uiController.isDataChanged |= this.isDataChanged;

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            // Leaves securityValue and the controller's change flag untouched, so any edits are
            // discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Permit all allowed settings
        /// </summary>
        private void buttonPermitAll_Click(object sender, EventArgs e) {
            // Marks the dialog as changed explicitly rather than relying on the control events
            // fired while SetAllRestrictions runs.
            Boolean val = true;
            // The second argument is true here and in Prohibit All, so every allowed restriction
            // receives the chosen value.
            this.SetAllRestrictions(true, true);
            this.isDataChanged |= val;
        }

        /// <summary>
        /// Prohibit all allowed settings
        /// </summary>
        private void buttonProhibitAll_Click(object sender, EventArgs e) {
            Boolean val = true;
            this.SetAllRestrictions(false, true);
            this.isDataChanged |= val;
        }

        /// <summary>
        /// Acquires information from the Display Control and sets it to SecurityValue
        /// </summary>
        private SecurityValue GetSecurityVelueFromControls(SecurityValue securityValue) {
            // Fields for restrictions that are not allowed or whose control is disabled are not
            // written, so they keep whatever the passed object held; on a new object they keep its
            // defaults.
            if (securityValue == null) {
                securityValue = new SecurityValue();
            }

            //===== Guest Restrictions Item Get =====

            if (this.model.GuestAllowPermitPrintBlankAndWhite && this.restrictionControlPrintBW.Enabled) {
                securityValue.GuestPermitPrintBlankAndWhite = this.restrictionControlPrintBW.Value;
            }

            if (this.model.GuestAllowPermitPrintFullColor && this.restrictionControlPrintFc.Enabled) {
                securityValue.GuestPermitPrintFullColor = this.restrictionControlPrintFc.Value;
            }

            if (this.model.GuestAllowPermitCopyBlankAndWhite && this.restrictionControlCopyBW.Enabled) {
                securityValue.GuestPermitCopyBlankAndWhite = this.restrictionControlCopyBW.Value;
            }

            if (this.model.GuestAllowPermitCopyFullColor && this.restrictionControlCopyFc.Enabled) {
                securityValue.GuestPermitCopyFullColor = this.restrictionControlCopyFc.Value;
            }

            if (this.model.GuestAllowPermitCopySingleColor && this.restrictionControlCopySc.Enabled) {
                securityValue.GuestPermitCopySingleColor = this.restrictionControlCopySc.Value;
            }

            // Checks Enabled instead of isFax directly, because PrepareControls has already folded
            // the fax and MultiSet conditions into that flag.
            if (this.model.GuestAllowPermitFaxSend && this.restrictionControlFaxTX.Enabled) {
                securityValue.GuestPermitFaxSend = this.restrictionControlFaxTX.Value;
            }

            if (this.model.GuestAllowPermitSend && this.restrictionControlSend.Enabled) {
                securityValue.GuestPermitSend = this.restrictionControlSend.Value;
            }

            if (this.model.GuestAllowPermitStoringInBox && this.restrictionControlStoreInBox.Enabled) {
                securityValue.GuestPermitStoringInBox = this.restrictionControlStoreInBox.Value;
            }

            if (this.model.GuestAllowPermitStoringInMemory && this.restrictionControlSoringInMem.Enabled) {
                securityValue.GuestPermitStoringInMemory = this.restrictionControlSoringInMem.Value;
            }

            // Maps the combo int back to the enum; any value outside the known cases, such as an
            // unexpected index, falls back to the Off member.
            if ((this.model.GuestAllowPermitCopyPrintDuplex != null) && (this.model.GuestAllowPermitCopyPrintDuplex.Count > 0)) {
                switch (this.restrictionControlDuplex.Value) {
                    case (int)SecurityValue.DuplexPermitProhibitType.DuplexOff:
                        securityValue.GuestPermitCopyPrintDuplex = SecurityValue.DuplexPermitProhibitType.DuplexOff;
                        break;

                    case (int)SecurityValue.DuplexPermitProhibitType.DuplexOnly:
                        securityValue.GuestPermitCopyPrintDuplex = SecurityValue.DuplexPermitProhibitType.DuplexOnly;
                        break;

                    default:
                        securityValue.GuestPermitCopyPrintDuplex = SecurityValue.DuplexPermitProhibitType.DuplexOff;
                        break;
                }
            }

            // Same mapping for Combine, with three known values and Off as the fallback.
            if ((this.model.GuestAllowPermitCopyPrintCombine != null) && (this.model.GuestAllowPermitCopyPrintCombine.Count > 0)) {
                switch (this.restrictionControlCombine.Value) {
                    case (int)SecurityValue.CombinePermitProhibitType.CombineOff:
                        securityValue.GuestPermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.CombineOff;
                        break;
                    case (int)SecurityValue.CombinePermitProhibitType.CombineSmallOnly:
                        securityValue.GuestPermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.CombineSmallOnly;
                        break;
                    case (int)SecurityValue.CombinePermitProhibitType.CombineSmall4in1and8in1Only:
                        securityValue.GuestPermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.CombineSmall4in1and8in1Only;
                        break;
                    default:
                        securityValue.GuestPermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.CombineOff;
                        break;
                }
            }

            // Same mapping for EcoPrint, again falling back to Off.
            if ((this.model.GuestAllowPermitCopyPrintEcoPrint != null) && (this.model.GuestAllowPermitCopyPrintEcoPrint.Count > 0)) {
                switch (this.restrictionControlEcoPrint.Value) {
                    case (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff:
                        securityValue.GuestPermitCopyPrintEcoPrint = SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff;
                        break;
                    case (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOnly:
                        securityValue.GuestPermitCopyPrintEcoPrint = SecurityValue.EcoPrintPermitProhibitType.EcoPrintOnly;
                        break;
                    default:
                        securityValue.GuestPermitCopyPrintEcoPrint = SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff;
                        break;
                }
            }

            return securityValue;
        }

        /// <summary>
        /// For each radio restriction the control is marked non-empty only if isNonEmtryValue and
        /// the model permission are both true; non-empty controls get value, and the others get
        /// prohibitValue. For example, Prohibit All passes value false, and a restriction the model
        /// does not allow gets IsValueNonEmpty false and Value true.
        /// </summary>
        private void SetAllRestrictions(Boolean value, Boolean isNonEmtryValue) {
            // Fallback given to restrictions that do not take the requested value; it is true
            // whatever value is.
            Boolean prohibitValue = true;

            this.restrictionControlPrintBW.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitPrintBlankAndWhite;
            this.restrictionControlPrintBW.Value = this.restrictionControlPrintBW.IsValueNonEmpty ? value : prohibitValue;

            this.restrictionControlPrintFc.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitPrintFullColor;
            this.restrictionControlPrintFc.Value = this.restrictionControlPrintFc.IsValueNonEmpty ? value : prohibitValue;

            this.restrictionControlCopyBW.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitCopyBlankAndWhite;
            this.restrictionControlCopyBW.Value = this.restrictionControlCopyBW.IsValueNonEmpty ? value : prohibitValue;

            this.restrictionControlCopyFc.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitCopyFullColor;
            this.restrictionControlCopyFc.Value = this.restrictionControlCopyFc.IsValueNonEmpty ? value : prohibitValue;

            this.restrictionControlCopySc.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitCopySingleColor;
            this.restrictionControlCopySc.Value = this.restrictionControlCopySc.IsValueNonEmpty ? value : prohibitValue;

            // Fax and store-in-box are touched only while enabled, so a disabled control keeps
            // both its emptiness and its value.
            if (this.restrictionControlFaxTX.Enabled) {
                this.restrictionControlFaxTX.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitFaxSend;
                if ((this.model.GuestAllowPermitFaxSend && this.isFax) || this.MultiSetStyle) {
                    // Gets value directly with no prohibitValue fallback, under the same condition
                    // that enabled it in PrepareControls.
                    this.restrictionControlFaxTX.Value = value;
                }
            }

            if (this.restrictionControlStoreInBox.Enabled) {
                this.restrictionControlStoreInBox.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitStoringInBox && this.restrictionControlStoreInBox.Enabled;
                // In MultiSet style the value is assigned even when the model does not allow the
                // box; IsValueNonEmpty is then false, so it becomes prohibitValue.
                if (this.model.GuestAllowPermitStoringInBox || this.MultiSetStyle) {
                    this.restrictionControlStoreInBox.Value = this.restrictionControlStoreInBox.IsValueNonEmpty ? value : prohibitValue;
                }
            }

            this.restrictionControlSoringInMem.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitStoringInMemory;
            this.restrictionControlSoringInMem.Value = this.restrictionControlSoringInMem.IsValueNonEmpty ? value : prohibitValue;

            this.restrictionControlSend.IsValueNonEmpty = isNonEmtryValue && this.model.GuestAllowPermitSend;
            this.restrictionControlSend.Value = this.restrictionControlSend.IsValueNonEmpty ? value : prohibitValue;

            // The combo controls invert the bool: true selects the Off option and false the most
            // restrictive one (DuplexOnly, CombineSmall4in1and8in1Only, EcoPrintOnly). Without an
            // options list they are reset to Off.
            this.restrictionControlDuplex.IsValueNonEmpty = isNonEmtryValue && (this.model.GuestAllowPermitCopyPrintDuplex != null) && (this.model.GuestAllowPermitCopyPrintDuplex.Count > 0);
            if ((this.model.GuestAllowPermitCopyPrintDuplex != null) && (this.model.GuestAllowPermitCopyPrintDuplex.Count > 0)) {
                this.restrictionControlDuplex.Value = value ? (int)SecurityValue.DuplexPermitProhibitType.DuplexOff : (int)SecurityValue.DuplexPermitProhibitType.DuplexOnly;
            } else {
                this.restrictionControlDuplex.Value = (int)SecurityValue.DuplexPermitProhibitType.DuplexOff;
            }

            this.restrictionControlCombine.IsValueNonEmpty = isNonEmtryValue && (this.model.GuestAllowPermitCopyPrintCombine != null) && (this.model.GuestAllowPermitCopyPrintCombine.Count > 0);
            if ((this.model.GuestAllowPermitCopyPrintCombine != null) && (this.model.GuestAllowPermitCopyPrintCombine.Count > 0)) {
                this.restrictionControlCombine.Value = value ? (int)SecurityValue.CombinePermitProhibitType.CombineOff : (int)SecurityValue.CombinePermitProhibitType.CombineSmall4in1and8in1Only;
            } else {
                this.restrictionControlCombine.Value = (int)SecurityValue.CombinePermitProhibitType.CombineOff;
            }

            this.restrictionControlEcoPrint.IsValueNonEmpty = isNonEmtryValue && (this.model.GuestAllowPermitCopyPrintEcoPrint != null) && (this.model.GuestAllowPermitCopyPrintEcoPrint.Count > 0);
            if ((this.model.GuestAllowPermitCopyPrintEcoPrint != null) && (this.model.GuestAllowPermitCopyPrintEcoPrint.Count > 0)) {
                this.restrictionControlEcoPrint.Value = value ? (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff : (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOnly;
            } else {
                this.restrictionControlEcoPrint.Value = (int)SecurityValue.EcoPrintPermitProhibitType.EcoPrintOff;
            }
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal and only if it
        /// exists, then lets Form release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the buttons and restriction controls, applies localized layout and text through
        /// ComponentResourceManager, and adds the restriction rows to flowPanel in display order.
        /// Radio restrictions start with Value true and IsValueNonEmpty true, and combo
        /// restrictions start with Value 0 and IsValueNonEmpty false. Only OK, Permit All and
        /// Prohibit All are given Click handlers here; Cancel carries DialogResult.Cancel, which
        /// closes a modally shown dialog.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuestDefaultAuthSettingsDlg));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pnlName = new System.Windows.Forms.Panel();
            this.buttonProhibitAll = new System.Windows.Forms.Button();
            this.buttonPermitAll = new System.Windows.Forms.Button();
            this.restrictionControlPrintBW = new RestrictionControl();
            this.restrictionControlPrintFc = new RestrictionControl();
            this.restrictionControlCopyBW = new RestrictionControl();
            this.restrictionControlCopySc = new RestrictionControl();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.restrictionControlCopyFc = new RestrictionControl();
            this.restrictionControlSend = new RestrictionControl();
            this.restrictionControlFaxTX = new RestrictionControl();
            this.restrictionControlStoreInBox = new RestrictionControl();
            this.restrictionControlSoringInMem = new RestrictionControl();
            this.restrictionControlDuplex = new RestrictionComboBoxControl();
            this.restrictionControlCombine = new RestrictionComboBoxControl();
            this.restrictionControlEcoPrint = new RestrictionComboBoxControl();
            this.pnlName.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.buttonProhibitAll);
            this.pnlName.Controls.Add(this.buttonPermitAll);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // buttonProhibitAll
            // 
            this.buttonProhibitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonProhibitAll, "buttonProhibitAll");
            this.buttonProhibitAll.Name = "buttonProhibitAll";
            this.buttonProhibitAll.UseVisualStyleBackColor = false;
            this.buttonProhibitAll.Click += new System.EventHandler(this.buttonProhibitAll_Click);
            // 
            // buttonPermitAll
            // 
            this.buttonPermitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonPermitAll, "buttonPermitAll");
            this.buttonPermitAll.Name = "buttonPermitAll";
            this.buttonPermitAll.UseVisualStyleBackColor = false;
            this.buttonPermitAll.Click += new System.EventHandler(this.buttonPermitAll_Click);
            // 
            // restrictionControlPrintBW
            // 
            this.restrictionControlPrintBW.isCheckedChanged = false;
            this.restrictionControlPrintBW.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlPrintBW, "restrictionControlPrintBW");
            this.restrictionControlPrintBW.Name = "restrictionControlPrintBW";
            this.restrictionControlPrintBW.Value = true;
            // 
            // restrictionControlPrintFc
            // 
            this.restrictionControlPrintFc.isCheckedChanged = false;
            this.restrictionControlPrintFc.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlPrintFc, "restrictionControlPrintFc");
            this.restrictionControlPrintFc.Name = "restrictionControlPrintFc";
            this.restrictionControlPrintFc.Value = true;
            // 
            // restrictionControlCopyBW
            // 
            this.restrictionControlCopyBW.isCheckedChanged = false;
            this.restrictionControlCopyBW.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlCopyBW, "restrictionControlCopyBW");
            this.restrictionControlCopyBW.Name = "restrictionControlCopyBW";
            this.restrictionControlCopyBW.Value = true;
            // 
            // restrictionControlCopySc
            // 
            this.restrictionControlCopySc.isCheckedChanged = false;
            this.restrictionControlCopySc.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlCopySc, "restrictionControlCopySc");
            this.restrictionControlCopySc.Name = "restrictionControlCopySc";
            this.restrictionControlCopySc.Value = true;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlName);
            this.flowPanel.Controls.Add(this.restrictionControlPrintBW);
            this.flowPanel.Controls.Add(this.restrictionControlPrintFc);
            this.flowPanel.Controls.Add(this.restrictionControlCopyBW);
            this.flowPanel.Controls.Add(this.restrictionControlCopySc);
            this.flowPanel.Controls.Add(this.restrictionControlCopyFc);
            this.flowPanel.Controls.Add(this.restrictionControlSend);
            this.flowPanel.Controls.Add(this.restrictionControlFaxTX);
            this.flowPanel.Controls.Add(this.restrictionControlStoreInBox);
            this.flowPanel.Controls.Add(this.restrictionControlSoringInMem);
            this.flowPanel.Controls.Add(this.restrictionControlDuplex);
            this.flowPanel.Controls.Add(this.restrictionControlCombine);
            this.flowPanel.Controls.Add(this.restrictionControlEcoPrint);
            this.flowPanel.Name = "flowPanel";
            // 
            // restrictionControlCopyFc
            // 
            this.restrictionControlCopyFc.isCheckedChanged = false;
            this.restrictionControlCopyFc.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlCopyFc, "restrictionControlCopyFc");
            this.restrictionControlCopyFc.Name = "restrictionControlCopyFc";
            this.restrictionControlCopyFc.Value = true;
            // 
            // restrictionControlSend
            // 
            this.restrictionControlSend.isCheckedChanged = false;
            this.restrictionControlSend.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlSend, "restrictionControlSend");
            this.restrictionControlSend.Name = "restrictionControlSend";
            this.restrictionControlSend.Value = true;
            // 
            // restrictionControlFaxTX
            // 
            this.restrictionControlFaxTX.isCheckedChanged = false;
            this.restrictionControlFaxTX.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlFaxTX, "restrictionControlFaxTX");
            this.restrictionControlFaxTX.Name = "restrictionControlFaxTX";
            this.restrictionControlFaxTX.Value = true;
            // 
            // restrictionControlStoreInBox
            // 
            this.restrictionControlStoreInBox.isCheckedChanged = false;
            this.restrictionControlStoreInBox.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlStoreInBox, "restrictionControlStoreInBox");
            this.restrictionControlStoreInBox.Name = "restrictionControlStoreInBox";
            this.restrictionControlStoreInBox.Value = true;
            // 
            // restrictionControlSoringInMem
            // 
            this.restrictionControlSoringInMem.isCheckedChanged = false;
            this.restrictionControlSoringInMem.IsValueNonEmpty = true;
            resources.ApplyResources(this.restrictionControlSoringInMem, "restrictionControlSoringInMem");
            this.restrictionControlSoringInMem.Name = "restrictionControlSoringInMem";
            this.restrictionControlSoringInMem.Value = true;
            // 
            // restrictionControlDuplex
            // 
            this.restrictionControlDuplex.isCheckedChanged = false;
            this.restrictionControlDuplex.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlDuplex, "restrictionControlDuplex");
            this.restrictionControlDuplex.Name = "restrictionControlDuplex";
            this.restrictionControlDuplex.Value = 0;
            // 
            // restrictionControlCombine
            // 
            this.restrictionControlCombine.isCheckedChanged = false;
            this.restrictionControlCombine.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlCombine, "restrictionControlCombine");
            this.restrictionControlCombine.Name = "restrictionControlCombine";
            this.restrictionControlCombine.Value = 0;
            // 
            // restrictionControlEcoPrint
            // 
            this.restrictionControlEcoPrint.isCheckedChanged = false;
            this.restrictionControlEcoPrint.IsValueNonEmpty = false;
            resources.ApplyResources(this.restrictionControlEcoPrint, "restrictionControlEcoPrint");
            this.restrictionControlEcoPrint.Name = "restrictionControlEcoPrint";
            this.restrictionControlEcoPrint.Value = 0;
            // 
            // GuestDefaultAuthSettingsDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.flowPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GuestDefaultAuthSettingsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlName.ResumeLayout(false);
            this.flowPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, used only by Dispose.
        /// </summary>
        private IContainer components;

        private Button buttonCancel;
        private Button buttonOK;
        private Panel pnlName;
        private Button buttonProhibitAll;
        private Button buttonPermitAll;
        /// <summary>
        /// Radio-style restriction rows whose bool Value is read and written by PopulateControls,
        /// GetSecurityVelueFromControls and SetAllRestrictions.
        /// </summary>
        private RestrictionControl restrictionControlPrintBW;
        private RestrictionControl restrictionControlPrintFc;
        private RestrictionControl restrictionControlCopyBW;
        private RestrictionControl restrictionControlCopySc;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private RestrictionControl restrictionControlCopyFc;
        private RestrictionControl restrictionControlSend;
        private RestrictionControl restrictionControlFaxTX;
        private RestrictionControl restrictionControlStoreInBox;
        private RestrictionControl restrictionControlSoringInMem;
        /// <summary>
        /// Combo-box restriction rows whose int Value is mapped to and from the SecurityValue
        /// duplex, combine and EcoPrint enums.
        /// </summary>
        private RestrictionComboBoxControl restrictionControlDuplex;
        private RestrictionComboBoxControl restrictionControlCombine;
        private RestrictionComboBoxControl restrictionControlEcoPrint;
    }
}
