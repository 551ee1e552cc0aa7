/*
 * Shows a modal WinForms dialog for editing one SecurityValue: the default permit/prohibit
 * settings for print, copy, fax, send and storage jobs, plus the duplex, combine and EcoPrint
 * combo choices. The constructor takes the SecurityModel from the controller, builds the controls,
 * uses the model's capability flags to enable only the features the device reports, copies the
 * stored values into the controls, and only then hooks change events so that loading values does
 * not count as an edit. Any later change sets the shared isDataChanged flag. OK copies the control
 * values back into the SecurityValue and ORs the flag into the UIController. The combo indices 0,
 * 1 and 2 map to the same enum members in PopulateControls, GetSecurityVelueFromControls and
 * SetAllRestrictions, so the three methods must change together.
 */
namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem;
    using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
    using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

    /// <summary>
    /// Диалоговое окно редактирования прав доступа к операциям печати, копирования, факса и сохранения данных по умолчанию
    /// для всех внутренних пользователей - DefaultAuthSettings.
    /// </summary>
    public class DefaultAuthSettingsDlg : Form, IClosingDialog
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultAuthSettingsDlg"/> class.
        /// </summary>
        /// <param name="uiController">
        /// The ui controller.
        /// </param>
        /// <param name="securityValue">
        /// The security value.
        /// </param>
        public DefaultAuthSettingsDlg(UIController uiController, SecurityValue securityValue)
        {
            // The controller is kept for the OK handler, which merges this dialog's change flag
            // into it.
            this.uiController = uiController;
            // The model's Allow* flags and Allow*CopyPrint* lists decide which controls are
            // enabled, loaded and written back. Every method below reads it, so it must be set
            // before PrepareControls runs.
            this.model = this.uiController.ControllerAuth.GetModel();

            // The multi-set flag must be captured before PrepareControls, because the fax
            // control's enabled state depends on it.
            this.multiSetStyle = this.uiController.IsMultiSet;

            this.securityValue = securityValue;
            this.deviceID = this.uiController.DeviceID;

            // Creates every control. The combo setup and the Prepare/Populate steps below all
            // dereference these fields, so this call must come first.
            this.InitializeComponent();

            // The order of items in each list fixes what a combo's Value index means. For combine:
            // 0 = "Off", 1 = "Permit 2 in 1 and 4 in 1 only", 2 = "Permit 4 in 1 only". These
            // match the enum switches further down.
            LocalizeManager.Instance.setComboBoxValues(
                this.restrictionControlCombine.ComboboxControl,
                this.combineRestrictionsList,
                string.Empty);

            // Duplex list: index 0 is "Off", index 1 is "Permit 2-sided only", matching the Value
            // 0/1 mapping used when loading and saving.
            LocalizeManager.Instance.setComboBoxValues(
                this.restrictionControlDuplex.ComboboxControl,
                this.duplexRestrictionsList,
                string.Empty);

            // EcoPrint list: index 0 is "Off", index 1 is "Permit EcoPrint only".
            LocalizeManager.Instance.setComboBoxValues(
                this.restrictionControlEcoPrint.ComboboxControl,
                this.ecoPrintRestrictionsList,
                string.Empty);

            WindowManager.SetFormIcon(this);

            // Enabling runs before loading. GetSecurityVelueFromControls later reads the Enabled
            // state, so a control disabled here is never written back to the SecurityValue.
            this.PrepareControls();
            // Puts the stored values into the controls while no change handlers are attached yet,
            // so the initial load leaves isDataChanged false.
            this.PopulateControls();

            // Hooks change events last, so that only edits made after construction mark the dialog
            // as changed.
            setEventsToControls(this.Controls);
        }

        #endregion

        /// <summary>
        /// Recursively invoke an event-handler to a control and to all of its child controls
        /// </summary>
        /// <param name="val">The Control object</param>
        private void setEventsToControls(Control.ControlCollection val)
        {
            // A null collection ends the recursion quietly; this is the base case when a control
            // has no children to walk.
            if (val == null) return;

            foreach (Control ctrl in val)
            {
                // Null entries are skipped, so one missing child does not stop the handlers being
                // attached to its siblings.
                if (ctrl == null) continue;
                // Matching is on the exact runtime type name, so a subclass of these control types
                // gets no handler. Each control's own child collection is walked as well.
                switch (ctrl.GetType().ToString())
                {
                    case "System.Windows.Forms.TextBox":
                        //текстовое поле
                        try
                        {
                            ((TextBox)ctrl).TextChanged += new EventHandler(checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                        }

                        break;

                    case "System.Windows.Forms.CheckBox":
                        //чекбокс
                        try
                        {
                            ((CheckBox)ctrl).CheckStateChanged += new EventHandler(checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                        }

                        break;

                    case "System.Windows.Forms.RadioButton":
                        //радиокнопка
                        try
                        {
                            ((RadioButton)ctrl).CheckedChanged += new EventHandler(checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                        }

                        break;

                    case "System.Windows.Forms.NumericUpDown":
                        try
                        {
                            ((NumericUpDown)ctrl).ValueChanged += new EventHandler(checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                        }

                        break;

                    case "System.Windows.Forms.ComboBox":
                        try
                        {
                            ((ComboBox)ctrl).SelectedIndexChanged += new EventHandler(checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                        }

                        break;
                }

                // The recursion also walks into controls that already matched a case, and into the
                // restriction controls and panels. Their inner text boxes, radio buttons or combo
                // boxes therefore get the handler too, as long as their exact runtime type is one
                // of the five listed.
                setEventsToControls(ctrl.Controls);
            }
        }

        /// <summary>
        /// Triggered on a change event for any control, sets 'isDataChanged' value true
        /// </summary>
        private void checkEventDataChanged(object sender, EventArgs e)
        {
            // The flag is only ever raised here. It is cleared only through the IsDataChanged
            // setter, so toggling a value back to its original state still leaves the dialog
            // marked as changed.
            bool value = true;
            this.isDataChanged |= value;
        }
        
        #region IClosingDialog Members

        /// <summary>
        /// Gets or sets a value indicating whether IsDataChanged.
        /// </summary>
        public bool IsDataChanged
        {
            // Exposes the edit flag through IClosingDialog, so the caller can tell whether
            // anything was touched, including by the Permit all / Prohibit all buttons.
            get
            {
                return this.isDataChanged;
            }

            set
            {
                this.isDataChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsMessageBoxShowed.
        /// </summary>
        public bool IsMessageBoxShowed
        {
            // This class only stores this value and never reads it itself; it is there for the
            // IClosingDialog contract.
            get
            {
                return isMessageBoxShowed;
            }

            set
            {
                isMessageBoxShowed = value;
            }
        }

        #endregion

        /// <summary>
        /// Прав доступа к операциям печати, копирования, факса и сохранения данных всех пользователей - DefaultAuthSettings.
        /// </summary>
        public SecurityValue SecurityValue
        {
            // After OK this returns the edited object. If the dialog was built with null, it is a
            // new SecurityValue created by GetSecurityVelueFromControls; after Cancel it is
            // whatever was passed in.
            get
            {
                return this.securityValue;
            }
        }

        /// <summary>
        /// Модель данных, содержит флаги доступности функций и диапазоны параметров.
        /// </summary>
        public SecurityModel Model
        {
            get
            {
                return this.model;
            }

            set
            {
                // Replacing the model after construction does not re-run PrepareControls or
                // PopulateControls. Enabled states stay as set from the model taken from the
                // controller, while later reads in GetSecurityVelueFromControls and
                // SetAllRestrictions use the new model.
                this.model = value;
            }
        }

        /// <summary>
        /// Gets or sets DeviceID.
        /// </summary>
        public string DeviceID
        {
            // Starts as the controller's DeviceID. This class stores it but does not use it
            // otherwise.
            get
            {
                return this.deviceID;
            }

            set
            {
                this.deviceID = value;
            }
        }

        /// <summary>
        /// Gets or sets IsFAX.
        /// </summary>
        public bool IsFAX
        {
            // Defaults to false and the constructor does not set it. Because PrepareControls and
            // PopulateControls run inside the constructor, setting this afterwards does not change
            // whether the fax control is enabled or loaded.
            get
            {
                return this.isFAX;
            }

            set
            {
                this.isFAX = value;
            }
        }

        /// <summary>
        /// Gets or sets MultiSetStyle.
        /// </summary>
        public bool MultiSetStyle
        {
            // Initialised from UIController.IsMultiSet. As with IsFAX, changing it after
            // construction affects only SetAllRestrictions, not the enabled state already set.
            get
            {
                return this.multiSetStyle;
            }

            set
            {
                this.multiSetStyle = value;
            }
        }

        /// <summary>
        /// Включает или отключает контролы в зависимости от возможностей модели.
        /// </summary>
        private void PrepareControls()
        {
            // Each yes/no control is enabled directly from its model capability flag. A disabled
            // control is skipped when values are saved.
            this.restrictionControlPrintBW.Enabled = this.model.AllowPermitPrintBlankAndWhite;
            this.restrictionControlPrintFc.Enabled = this.model.AllowPermitPrintFullColor;
            this.restrictionControlCopyBW.Enabled = this.model.AllowPermitCopyBlankAndWhite;
            this.restrictionControlCopyFc.Enabled = this.model.AllowPermitCopyFullColor;
            this.restrictionControlCopySc.Enabled = this.model.AllowPermitCopySingleColor;
            // Fax needs two conditions: the device must allow fax send, and either multi-set
            // editing is on or IsFAX is true. Example: AllowPermitFaxSend true, multi-set false,
            // IsFAX false gives a disabled fax control.
            this.restrictionControlFaxTX.Enabled = this.model.AllowPermitFaxSend && (this.MultiSetStyle || this.IsFAX);
            this.restrictionControlSend.Enabled = this.model.AllowPermitSend;
            this.restrictionControlStoreInBox.Enabled = this.model.AllowPermitStoringInBox;
            this.restrictionControlSoringInMem.Enabled = this.model.AllowPermitStoringInMemory;
            // A combo is enabled only if the model lists at least one option for it. A null list
            // and an empty list are treated the same, as "not supported".
            this.restrictionControlDuplex.Enabled = this.model.AllowPermitCopyPrintDuplex != null && this.model.AllowPermitCopyPrintDuplex.Count > 0;
            this.restrictionControlCombine.Enabled = this.model.AllowPermitCopyPrintCombine != null && this.model.AllowPermitCopyPrintCombine.Count > 0;
            this.restrictionControlEcoPrint.Enabled = this.model.AllowPermitCopyPrintEcoPrint != null && this.model.AllowPermitCopyPrintEcoPrint.Count > 0;
        }

        /// <summary>
        /// Заполняет контролы значениями прав доступа.
        /// </summary>
        private void PopulateControls()
        {
            // With no SecurityValue to show, the controls keep their designer defaults: yes/no
            // controls Value true, combos Value 0.
            if (this.securityValue == null) return;

            // The same pattern repeats for each yes/no setting. If the feature is supported and a
            // value is stored, it is shown. If it is supported but the stored value is null, the
            // designer default stays. If it is not supported, both radio buttons are unchecked so
            // neither answer appears selected.
            if (this.model.AllowPermitPrintBlankAndWhite)
            {
                if (this.SecurityValue.PermitPrintBlankAndWhite.HasValue)
                    this.restrictionControlPrintBW.Value = this.SecurityValue.PermitPrintBlankAndWhite.Value;
            }
            else
            {
                this.restrictionControlPrintBW.radioButtonPermit.Checked = false;
                this.restrictionControlPrintBW.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitPrintFullColor)
            {
                if (this.SecurityValue.PermitPrintFullColor.HasValue)
                    this.restrictionControlPrintFc.Value = this.SecurityValue.PermitPrintFullColor.Value;
            }
            else
            {
                this.restrictionControlPrintFc.radioButtonPermit.Checked = false;
                this.restrictionControlPrintFc.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitCopyBlankAndWhite)
            {
                if (this.SecurityValue.PermitCopyBlankAndWhite.HasValue)
                    this.restrictionControlCopyBW.Value = this.SecurityValue.PermitCopyBlankAndWhite.Value;
            }
            else
            {
                this.restrictionControlCopyBW.radioButtonPermit.Checked = false;
                this.restrictionControlCopyBW.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitCopyFullColor)
            {
                if (this.SecurityValue.PermitCopyFullColor.HasValue)
                    this.restrictionControlCopyFc.Value = this.SecurityValue.PermitCopyFullColor.Value;
            }
            else
            {
                this.restrictionControlCopyFc.radioButtonPermit.Checked = false;
                this.restrictionControlCopyFc.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitCopySingleColor)
            {
                if (this.SecurityValue.PermitCopySingleColor.HasValue)
                    this.restrictionControlCopySc.Value = this.SecurityValue.PermitCopySingleColor.Value;
            }
            else
            {
                this.restrictionControlCopySc.radioButtonPermit.Checked = false;
                this.restrictionControlCopySc.radioButtonProhibit.Checked = false;
            }

            // Uses the same combined condition as PrepareControls, so the fax control is loaded
            // exactly when it is enabled.
            if (this.model.AllowPermitFaxSend && (this.MultiSetStyle || this.IsFAX))
            {
                if (this.SecurityValue.PermitFaxSend.HasValue)
                    this.restrictionControlFaxTX.Value = this.SecurityValue.PermitFaxSend.Value;
            }
            else
            {
                this.restrictionControlFaxTX.radioButtonPermit.Checked = false;
                this.restrictionControlFaxTX.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitSend)
            {
                if (this.SecurityValue.PermitSend.HasValue)
                    this.restrictionControlSend.Value = this.SecurityValue.PermitSend.Value;
            }
            else
            {
                this.restrictionControlSend.radioButtonPermit.Checked = false;
                this.restrictionControlSend.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitStoringInBox)
            {
                if (this.SecurityValue.PermitStoringInBox.HasValue)
                    this.restrictionControlStoreInBox.Value = this.SecurityValue.PermitStoringInBox.Value;
            }
            else
            {
                this.restrictionControlStoreInBox.radioButtonPermit.Checked = false;
                this.restrictionControlStoreInBox.radioButtonProhibit.Checked = false;
            }

            if (this.model.AllowPermitStoringInMemory)
            {
                if (this.SecurityValue.PermitStoringInMemory.HasValue)
                    this.restrictionControlSoringInMem.Value = this.SecurityValue.PermitStoringInMemory.Value;
            }
            else
            {
                this.restrictionControlSoringInMem.radioButtonPermit.Checked = false;
                this.restrictionControlSoringInMem.radioButtonProhibit.Checked = false;
            }

            // Combo settings are loaded only when the model offers options. A null stored value,
            // or an enum member not listed in the switch, leaves the control at its designer
            // default index 0.
            if (this.model.AllowPermitCopyPrintDuplex != null && this.model.AllowPermitCopyPrintDuplex.Count > 0)
            {
                SecurityValue.DuplexPermitProhibitType? duplex = this.securityValue.PermitCopyPrintDuplex;
                if (duplex.HasValue)
                {
                    switch (duplex.Value)
                    {
                        case SecurityValue.DuplexPermitProhibitType.Off:
                            // Index 0 is the "Off" entry of duplexRestrictionsList.
                            this.restrictionControlDuplex.Value = 0;
                            break;
                        case SecurityValue.DuplexPermitProhibitType.Permit2SidedOnly:
                            // Index 1 is "Permit 2-sided only", the second entry of the duplex
                            // list.
                            this.restrictionControlDuplex.Value = 1;
                            break;
                    }
                }
            }

            if (this.model.AllowPermitCopyPrintCombine != null && this.model.AllowPermitCopyPrintCombine.Count > 0)
            {
                SecurityValue.CombinePermitProhibitType? combine = this.securityValue.PermitCopyPrintCombine;
                if (combine.HasValue)
                {
                    switch (combine.Value)
                    {
                        case SecurityValue.CombinePermitProhibitType.Off:
                            // Index 0 is "Off" in combineRestrictionsList.
                            this.restrictionControlCombine.Value = 0;
                            break;
                        case SecurityValue.CombinePermitProhibitType.Permit2In1And4In1Only:
                            // Index 1 is "Permit 2 in 1 and 4 in 1 only".
                            this.restrictionControlCombine.Value = 1;
                            break;
                        case SecurityValue.CombinePermitProhibitType.Permit4In1Only:
                            // Index 2 is "Permit 4 in 1 only", the third and last combine entry.
                            this.restrictionControlCombine.Value = 2;
                            break;
                    }
                }
            }

            if (this.model.AllowPermitCopyPrintEcoPrint != null && this.model.AllowPermitCopyPrintEcoPrint.Count > 0)
            {
                SecurityValue.EcoPrintPermitProhibitType? ecoPrint = this.securityValue.PermitCopyPrintEcoPrint;
                if (ecoPrint.HasValue)
                {
                    switch (ecoPrint.Value)
                    {
                        case SecurityValue.EcoPrintPermitProhibitType.Off:
                            // Index 0 is "Off" in ecoPrintRestrictionsList.
                            this.restrictionControlEcoPrint.Value = 0;
                            break;
                        case SecurityValue.EcoPrintPermitProhibitType.PermitEcoPrintOnly:
                            // Index 1 is "Permit EcoPrint only".
                            this.restrictionControlEcoPrint.Value = 1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The button ok click.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Moving focus onto the OK button makes any control still being edited lose focus
            // first, so its pending input is finished before the values are read below.
            this.buttonOK.Focus();
            // Writes into the same SecurityValue instance the dialog was given, or into a new one
            // if it was null. Fields for unsupported or disabled features keep their previous
            // values.
            this.securityValue = this.GetSecurityVelueFromControls(this.securityValue);
            // Setting DialogResult tells the caller of ShowDialog that the edit was accepted.
            this.DialogResult = DialogResult.OK;
            // ORs rather than assigns, so an earlier change recorded on the controller is never
            // cleared by a dialog where nothing changed.
            this.uiController.isDataChanged |= this.isDataChanged;
            this.Close();
        }

        /// <summary>
        /// The button cancel click.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not read the controls and does not pass isDataChanged to the controller.
            // The SecurityValue stays as it was passed in.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The button permit all click.
        /// </summary>
        private void buttonPermitAll_Click(object sender, EventArgs e)
        {
            bool value = true;
            // Passing true for the second argument marks every supported control as having an
            // explicit value, then sets each one to "permit".
            this.SetAllRestrictions(true, true);
            // These bulk changes also mark the dialog as changed, even if the controls already
            // held these values.
            this.isDataChanged |= value;
        }

        /// <summary>
        /// The button prohibit all click.
        /// </summary>
        private void buttonProhibitAll_Click(object sender, EventArgs e)
        {
            bool value = true;
            // Same as Permit all, but sets every supported control to "prohibit". Combos move to
            // their most restrictive index (duplex 1, combine 2, EcoPrint 1).
            this.SetAllRestrictions(false, true);
            this.isDataChanged |= value;
        }

        /// <summary>
        /// Считывает права доступа из контролов.
        /// </summary>
        /// <param name="securityValue">
        /// The security value.
        /// </param>
        /// <returns>
        /// Заполненные права доступа.
        /// </returns>
        private SecurityValue GetSecurityVelueFromControls(SecurityValue securityValue)
        {
            // A null input produces a fresh SecurityValue, so the caller always gets a non-null
            // result.
            if (securityValue == null) securityValue = new SecurityValue();

            // Each yes/no field is written only when the model allows it and the control is
            // enabled. For fax, Enabled also carries the multi-set/IsFAX condition, so a fax
            // control disabled in single-device mode leaves PermitFaxSend untouched.
            if (this.model.AllowPermitPrintBlankAndWhite && this.restrictionControlPrintBW.Enabled)
                securityValue.PermitPrintBlankAndWhite = this.restrictionControlPrintBW.Value;
            if (this.model.AllowPermitPrintFullColor && this.restrictionControlPrintFc.Enabled)
                securityValue.PermitPrintFullColor = this.restrictionControlPrintFc.Value;
            if (this.model.AllowPermitCopyBlankAndWhite && this.restrictionControlCopyBW.Enabled)
                securityValue.PermitCopyBlankAndWhite = this.restrictionControlCopyBW.Value;
            if (this.model.AllowPermitCopyFullColor && this.restrictionControlCopyFc.Enabled)
                securityValue.PermitCopyFullColor = this.restrictionControlCopyFc.Value;
            if (this.model.AllowPermitCopySingleColor && this.restrictionControlCopySc.Enabled)
                securityValue.PermitCopySingleColor = this.restrictionControlCopySc.Value;
            if (this.model.AllowPermitFaxSend && this.restrictionControlFaxTX.Enabled)
                securityValue.PermitFaxSend = this.restrictionControlFaxTX.Value;
            if (this.model.AllowPermitSend && this.restrictionControlSend.Enabled)
                securityValue.PermitSend = this.restrictionControlSend.Value;
            if (this.model.AllowPermitStoringInBox && this.restrictionControlStoreInBox.Enabled)
                securityValue.PermitStoringInBox = this.restrictionControlStoreInBox.Value;
            if (this.model.AllowPermitStoringInMemory && this.restrictionControlSoringInMem.Enabled)
                securityValue.PermitStoringInMemory = this.restrictionControlSoringInMem.Value;

            // Unlike the yes/no settings, combo settings do not check Enabled; they are written
            // whenever the model lists options. Any index other than 1, such as -1 for no
            // selection, is saved as Off.
            if (this.model.AllowPermitCopyPrintDuplex != null && this.model.AllowPermitCopyPrintDuplex.Count > 0)
            {
                // Example: with Value 1 the result is Permit2SidedOnly; with Value 0 or -1 it is
                // Off. This mirrors the loading switch in PopulateControls.
                switch (this.restrictionControlDuplex.Value)
                {
                    case 1:
                        securityValue.PermitCopyPrintDuplex = SecurityValue.DuplexPermitProhibitType.Permit2SidedOnly;
                        break;
                    default:
                        securityValue.PermitCopyPrintDuplex = SecurityValue.DuplexPermitProhibitType.Off;
                        break;
                }
            }

            if (this.model.AllowPermitCopyPrintCombine != null && this.model.AllowPermitCopyPrintCombine.Count > 0)
            {
                // Mapping: 1 becomes Permit2In1And4In1Only, 2 becomes Permit4In1Only, and any
                // other index, including 0, becomes Off.
                switch (this.restrictionControlCombine.Value)
                {
                    case 1:
                        securityValue.PermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.Permit2In1And4In1Only;
                        break;
                    case 2:
                        securityValue.PermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.Permit4In1Only;
                        break;
                    default:
                        securityValue.PermitCopyPrintCombine = SecurityValue.CombinePermitProhibitType.Off;
                        break;
                }
            }

            if (this.model.AllowPermitCopyPrintEcoPrint != null && this.model.AllowPermitCopyPrintEcoPrint.Count > 0)
            {
                // Mapping: 1 becomes PermitEcoPrintOnly, and every other index becomes Off.
                switch (this.restrictionControlEcoPrint.Value)
                {
                    case 1:
                        securityValue.PermitCopyPrintEcoPrint = SecurityValue.EcoPrintPermitProhibitType.PermitEcoPrintOnly;
                        break;
                    default:
                        securityValue.PermitCopyPrintEcoPrint = SecurityValue.EcoPrintPermitProhibitType.Off;
                        break;
                }
            }

            // Returns the same object it was passed when that was non-null; the OK handler stores
            // it back into the field.
            return securityValue;
        }

        /// <summary>
        /// Устанавливает все ограничения в одно значение.
        /// </summary>
        /// <param name="value">
        /// Разрешить (true) или запретить (false).
        /// </param>
        /// <param name="isNonEmtryValue">
        /// Задано ли значение.
        /// </param>
        private void SetAllRestrictions(bool value, bool isNonEmtryValue)
        {
            // Unsupported yes/no controls are reset to "permit" with an empty-value mark, instead
            // of receiving the bulk value.
            bool defaultValue = true;

            // Example: Prohibit all with AllowPermitPrintBlankAndWhite false gives IsValueNonEmpty
            // false, and Value falls back to defaultValue true. With the flag true, Value becomes
            // false.
            this.restrictionControlPrintBW.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitPrintBlankAndWhite;
            this.restrictionControlPrintBW.Value = this.restrictionControlPrintBW.IsValueNonEmpty ? value : defaultValue;

            this.restrictionControlPrintFc.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitPrintFullColor;
            this.restrictionControlPrintFc.Value = this.restrictionControlPrintFc.IsValueNonEmpty ? value : defaultValue;

            this.restrictionControlCopyBW.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitCopyBlankAndWhite;
            this.restrictionControlCopyBW.Value = this.restrictionControlCopyBW.IsValueNonEmpty ? value : defaultValue;

            this.restrictionControlCopyFc.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitCopyFullColor;
            this.restrictionControlCopyFc.Value = this.restrictionControlCopyFc.IsValueNonEmpty ? value : defaultValue;

            this.restrictionControlCopySc.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitCopySingleColor;
            this.restrictionControlCopySc.Value = this.restrictionControlCopySc.IsValueNonEmpty ? value : defaultValue;

            // Fax is handled only when its control is enabled. Its Value is set only under the
            // condition below, and it never falls back to defaultValue the way the other yes/no
            // controls do.
            if (this.restrictionControlFaxTX.Enabled)
            {
                this.restrictionControlFaxTX.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitFaxSend;
                // At construction, Enabled already implied AllowPermitFaxSend and either multi-set
                // or IsFAX. This check is evaluated against the current IsFAX and MultiSetStyle
                // values, so it can differ if they were changed afterwards.
                if ((this.model.AllowPermitFaxSend && this.IsFAX) || this.MultiSetStyle)
                    this.restrictionControlFaxTX.Value = value;
            }

            // isRamDiskMode starts true and nothing in this class changes it, so the box-storage
            // control is updated on every call. Its IsValueNonEmpty also requires the control to
            // be enabled.
            if (this.isRamDiskMode)
            {
                this.restrictionControlStoreInBox.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitStoringInBox && this.restrictionControlStoreInBox.Enabled;
                this.restrictionControlStoreInBox.Value = this.restrictionControlStoreInBox.IsValueNonEmpty ? value : defaultValue;
            }

            // Memory-storage and send controls follow the same rule as the print and copy
            // controls: the bulk value if supported, otherwise "permit" with an empty mark.
            this.restrictionControlSoringInMem.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitStoringInMemory;
            this.restrictionControlSoringInMem.Value = this.restrictionControlSoringInMem.IsValueNonEmpty ? value : defaultValue;

            this.restrictionControlSend.IsValueNonEmpty = isNonEmtryValue && this.model.AllowPermitSend;
            this.restrictionControlSend.Value = this.restrictionControlSend.IsValueNonEmpty ? value : defaultValue;

            // A combo counts as supported only if the model's option list is non-null and
            // non-empty, the same test used by PrepareControls and PopulateControls.
            bool hasDuplex = this.model.AllowPermitCopyPrintDuplex != null && this.model.AllowPermitCopyPrintDuplex.Count > 0;
            this.restrictionControlDuplex.IsValueNonEmpty = isNonEmtryValue && hasDuplex;
            // Permit all chooses index 0 ("Off", meaning no duplex restriction). Prohibit all
            // chooses index 1 ("Permit 2-sided only"). An unsupported combo is reset to 0.
            this.restrictionControlDuplex.Value = hasDuplex ? (value ? 0 : 1) : 0;

            bool hasCombine = this.model.AllowPermitCopyPrintCombine != null && this.model.AllowPermitCopyPrintCombine.Count > 0;
            this.restrictionControlCombine.IsValueNonEmpty = isNonEmtryValue && hasCombine;
            // For combine, prohibit jumps to index 2 ("Permit 4 in 1 only"), the last and most
            // restrictive entry in combineRestrictionsList; permit picks 0 ("Off").
            this.restrictionControlCombine.Value = hasCombine ? (value ? 0 : 2) : 0;

            bool hasEcoPrint = this.model.AllowPermitCopyPrintEcoPrint != null && this.model.AllowPermitCopyPrintEcoPrint.Count > 0;
            this.restrictionControlEcoPrint.IsValueNonEmpty = isNonEmtryValue && hasEcoPrint;
            // EcoPrint mirrors duplex: permit gives index 0 ("Off"), prohibit gives index 1
            // ("Permit EcoPrint only"), and unsupported gives 0.
            this.restrictionControlEcoPrint.Value = hasEcoPrint ? (value ? 0 : 1) : 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless a designer-created component container is assigned, so
            // the null check matters. Child controls are disposed through base.Dispose along with
            // the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DefaultAuthSettingsDlg));
            this.flowPanel = new FlowLayoutPanel();
            this.pnlName = new Panel();
            this.buttonProhibitAll = new Button();
            this.buttonPermitAll = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.restrictionControlPrintBW = new RestrictionControl();
            this.restrictionControlPrintFc = new RestrictionControl();
            this.restrictionControlCopyBW = new RestrictionControl();
            this.restrictionControlCopySc = new RestrictionControl();
            this.restrictionControlCopyFc = new RestrictionControl();
            this.restrictionControlSend = new RestrictionControl();
            this.restrictionControlFaxTX = new RestrictionControl();
            this.restrictionControlStoreInBox = new RestrictionControl();
            this.restrictionControlSoringInMem = new RestrictionControl();
            this.restrictionControlDuplex = new RestrictionComboBoxControl();
            this.restrictionControlCombine = new RestrictionComboBoxControl();
            this.restrictionControlEcoPrint = new RestrictionComboBoxControl();
            this.flowPanel.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.SuspendLayout();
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
            // pnlName
            // 
            this.pnlName.Controls.Add(this.buttonProhibitAll);
            this.pnlName.Controls.Add(this.buttonPermitAll);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // buttonProhibitAll
            // 
            this.buttonProhibitAll.BackColor = SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonProhibitAll, "buttonProhibitAll");
            this.buttonProhibitAll.Name = "buttonProhibitAll";
            this.buttonProhibitAll.UseVisualStyleBackColor = false;
            this.buttonProhibitAll.Click += new EventHandler(this.buttonProhibitAll_Click);
            // 
            // buttonPermitAll
            // 
            this.buttonPermitAll.BackColor = SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonPermitAll, "buttonPermitAll");
            this.buttonPermitAll.Name = "buttonPermitAll";
            this.buttonPermitAll.UseVisualStyleBackColor = false;
            this.buttonPermitAll.Click += new EventHandler(this.buttonPermitAll_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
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
            // DefaultAuthSettingsDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.flowPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DefaultAuthSettingsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.flowPanel.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Права доступа, редактируемые в окне.
        /// </summary>
        private SecurityValue securityValue;

        /// <summary>
        /// Модель данных.
        /// </summary>
        private SecurityModel model;

        /// <summary>
        /// The ui controller.
        /// </summary>
        private UIController uiController;

        /// <summary>
        /// The is data changed.
        /// </summary>
        private bool isDataChanged = false;

        /// <summary>
        /// The multi set style.
        /// </summary>
        private bool multiSetStyle = false;

        /// <summary>
        /// The is ram disk mode.
        /// </summary>
        private bool isRamDiskMode = true;

        /// <summary>
        /// The is fax.
        /// </summary>
        private bool isFAX = false;

        /// <summary>
        /// The device id.
        /// </summary>
        private string deviceID = string.Empty;

        /// <summary>
        /// The combine restrictions list.
        /// </summary>
        private readonly List<string> combineRestrictionsList = new List<string>
        {
            "Off", 
            "Permit 2 in 1 and 4 in 1 only", 
            "Permit 4 in 1 only"
        };

        /// <summary>
        /// The duplex restrictions list.
        /// </summary>
        private readonly List<string> duplexRestrictionsList = new List<string> { "Off", "Permit 2-sided only" };

        /// <summary>
        /// The eco print restrictions list.
        /// </summary>
        private readonly List<string> ecoPrintRestrictionsList = new List<string> { "Off", "Permit EcoPrint only" };

        /// <summary>
        /// The components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The is message box showed.
        /// </summary>
        private bool isMessageBoxShowed;

        /// <summary>
        /// The flow panel.
        /// </summary>
        private FlowLayoutPanel flowPanel;

        /// <summary>
        /// The pnl name.
        /// </summary>
        private Panel pnlName;

        /// <summary>
        /// The button prohibit all.
        /// </summary>
        private Button buttonProhibitAll;

        /// <summary>
        /// The button permit all.
        /// </summary>
        private Button buttonPermitAll;


        /// <summary>
        /// Контрол - Разрешать выполнять задания печати - черно-белую печать.
        /// </summary>
        private RestrictionControl restrictionControlPrintBW;

        /// <summary>
        /// Контрол - Разрешать выполнять задания печати - полноцветную печать.
        /// </summary>
        private RestrictionControl restrictionControlPrintFc;

        /// <summary>
        /// Контрол - Разрешать выполнять задания копирования - черно-белое копирование.
        /// </summary>
        private RestrictionControl restrictionControlCopyBW;

        /// <summary>
        /// Контрол - Разрешать выполнять задания копирования - одноцветное копирование.
        /// </summary>
        private RestrictionControl restrictionControlCopySc;

        /// <summary>
        /// Контрол - Разрешать выполнять задания копирования - полноцветное копирование.
        /// </summary>
        private RestrictionControl restrictionControlCopyFc;

        /// <summary>
        /// Контрол - Разрешать задания отправки сканирования при копировании.
        /// </summary>
        private RestrictionControl restrictionControlSend;

        /// <summary>
        /// Контрол - Разрешать задания факсимильной передачи при сканировании.
        /// </summary>
        private RestrictionControl restrictionControlFaxTX;

        /// <summary>
        /// Контрол - Разрешать задания записи при копировании.
        /// </summary>
        private RestrictionControl restrictionControlStoreInBox;

        /// <summary>
        /// Контрол - Разрешать задания записи при сканировании и факсе.
        /// </summary>
        private RestrictionControl restrictionControlSoringInMem;

        /// <summary>
        /// Контрол - Где разрешается.
        /// </summary>
        private RestrictionComboBoxControl restrictionControlDuplex;

        /// <summary>
        /// Контрол - Где разрешается.
        /// </summary>
        private RestrictionComboBoxControl restrictionControlCombine;

        /// <summary>
        /// Контрол - Где разрешается.
        /// </summary>
        private RestrictionComboBoxControl restrictionControlEcoPrint;

        /// <summary>
        /// The button cancel.
        /// </summary>
        private Button buttonCancel;

        /// <summary>
        /// The button ok.
        /// </summary>
        private Button buttonOK;
    }
}
