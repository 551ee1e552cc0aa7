/*
 * Edits one shared set of settings across a list of ConnectionKMWSDLInfo objects through the
 * controls in pnlContent, using reflection keyed by control name. Assigning WsdlList copies values
 * into the controls, and Save copies control values back into every item of the list. A control
 * shows a value only when all items agree; otherwise it is left indeterminate or blank, and such
 * controls are skipped on save so the differing values stay as they were.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using static Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui {
    public partial class MultiSecureProtocolSettingsSection : RichUserControl, Fenvevo.Core.Common.Gui.IPropertiesSection {
        private string sId = "MultiSecureProtocolSettingsSection";

        private MultiDeviceCommunicationSettingsDlg frmProp;
        private string sectionId;
        private List<ConnectionKMWSDLInfo> wsdlList = null;

        public MultiSecureProtocolSettingsSection() {
            InitializeComponent();
            // Reading Handle forces the window handle to be created now, so the BeginInvoke in
            // NumericUpDownLostFocus has a handle to post to.
            IntPtr handle = this.Handle;
        }

        public object Owner {
            get { return this.frmProp; }
            // The cast throws if the owner is not a MultiDeviceCommunicationSettingsDlg, which
            // NumericUpDownLostFocus relies on.
            set { this.frmProp = (MultiDeviceCommunicationSettingsDlg)value; }
        }

        public string SectionId {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        /// <summary>
        /// Always returns the fixed sId; assignments are ignored.
        /// </summary>
        public string SectioID {
            get { return this.sId; }
            set { }
        }

        public Panel SectionPanel {
            get { return this.cpnlWsdl; }
        }

        public void Enable() { }

        public void Disable() { }

        public bool RefreshPane() { return true; }

        public bool Save() {
            // Validation runs first so nothing is written back when it fails.
            if (!ValidateControl()) return false;
            BindDataFromControls();
            return true;
        }

        public string GetErrorMessage() { return null; }

        public void SetProperties(System.Collections.IDictionary prop) { }

        public IDictionary GetProperties() { return null; }

        private void LoginSection_VisibleChanged(object sender, System.EventArgs e) {
            this.cpnlWsdl.Visible = this.Visible;
        }

        private void BindDataToControls() {
            // With no list assigned, the controls keep their designer defaults, such as cbxUseSSL
            // being checked.
            if (this.wsdlList == null) return;
            foreach (Control ctl in pnlContent.Controls) {
                setProperty(ctl);
            }
        }

        private void BindDataFromControls() {
            foreach (Control ctl in pnlContent.Controls) {
                getProperty(ctl);
            }
        }

        private bool ValidateControl() {
            bool ok = true;

            return ok;
        }

        private void setProperty(Control ctl) {
            // Any failure, such as a missing property, a parse error or an empty list, is
            // swallowed and the control is left as it was.
            try {
                // The control name minus its three-letter prefix names the property, e.g.
                // "cbxUseSSL" gives "UseSSL".
                String propertyName = ctl.Name.Substring(3, ctl.Name.Length - 3);
                switch (ctl.GetType().Name) {
                    case "CheckBox":
                        CheckBox cbx = (CheckBox)ctl;
                        if (isPropertyEquals(propertyName)) {
                            // Reading only the first item is enough because isPropertyEquals has
                            // confirmed every item holds the same value.
                            cbx.Checked = bool.Parse(wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null).ToString());
                        } else {
                            // Indeterminate marks mixed values; getProperty skips such a checkbox.
                            cbx.CheckState = CheckState.Indeterminate;
                        }
                        break;
                    case "NumericUpDown":
                        NumericUpDown nud = (NumericUpDown)ctl;
                        if (isPropertyEquals(propertyName)) {
                            decimal value = decimal.Parse(wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null).ToString());
                            // A value outside the control's range is not applied, so the control
                            // keeps its previous value.
                            if (nud.Minimum <= value && nud.Maximum >= value)
                                nud.Value = value;
                        } else {
                            // Empty text marks mixed values; getProperty skips such a control.
                            nud.Text = string.Empty;
                        }
                        break;
                    case "Label":
                        break;
                }
            } catch { }
        }

        private void getProperty(Control ctl) {
            try {
                String propertyName = ctl.Name.Substring(3, ctl.Name.Length - 3);
                switch (ctl.GetType().Name) {
                    case "CheckBox":
                        CheckBox cbx = (CheckBox)ctl;
                        if (cbx.CheckState == CheckState.Indeterminate) {
                            break;
                        }

                        // The same checked state is written into every item, replacing any earlier
                        // differences.
                        foreach (var wsdl in wsdlList) {
                            wsdl.GetType().GetProperty(propertyName).SetValue(wsdl, cbx.Checked, null);
                        }

                        break;
                    case "NumericUpDown":
                        NumericUpDown nud = (NumericUpDown)ctl;
                        if (string.IsNullOrEmpty(nud.Text))
                            break;

                        foreach (var wsdl in wsdlList) {
                            // The value goes through its string form to int.Parse, so 2.5 fails
                            // before any item is written, while 3 succeeds.
                            wsdl.GetType().GetProperty(propertyName).SetValue(wsdl, int.Parse(nud.Value.ToString()), null);
                        }

                        break;
                    case "Label":
                        break;
                }
            } catch { }
        }


        private bool isPropertyEquals(String propertyName) {
            // A null in the first item counts as not equal, so the control shows the mixed state.
            if (wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null) == null) return false;
            foreach (var wsdl in wsdlList) {
                object valueObject = wsdl.GetType().GetProperty(propertyName).GetValue(wsdl, null);

                // Comparison uses the first item's Equals; one differing item, e.g. true, true,
                // false, makes the result false.
                if (!wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null).Equals(valueObject)) return false;
            }

            return true;
        }

        protected void NumericUpDownLostFocus(object sender, EventArgs e) {
            bool isValid = false;
            NumericUpDown ctl = sender as NumericUpDown;
            if (ctl != null) {
                try {
                    // Unparsable text leaves isValid false, which triggers the message below.
                    decimal value = decimal.Parse(ctl.Text);
                    if (value >= ctl.Minimum && value <= ctl.Maximum) isValid = true;
                } catch {
                }
                // Resetting the text to Value makes the display match the value the control
                // actually holds.
                ctl.Text = ctl.Value.ToString();
            } else
                isValid = true;

            if (!isValid) {
                // The dialog is told a message box is pending before the message is posted.
                frmProp.IsMessageBoxShowed = true;
                MethodInvokerMaxMin m = new MethodInvokerMaxMin(ShowMessageNudInvalidValue);
                // BeginInvoke defers the message until the current focus event has finished; Owner
                // is cast to Form to supply the title.
                this.BeginInvoke(m, new object[] { ctl.Minimum, ctl.Maximum, ((Form)Owner).Text, frmProp });
            }
        }

        public List<ConnectionKMWSDLInfo> WsdlList {
            set {
                this.wsdlList = value;
                // Assigning the list rebinds the controls at once; there is no getter.
                BindDataToControls();
            }
        }
    }
}
