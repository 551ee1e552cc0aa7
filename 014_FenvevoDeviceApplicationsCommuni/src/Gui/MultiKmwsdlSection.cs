/*
 * Edits one set of WSDL connection settings shared by several devices. Setting WsdlList fills the
 * controls from the list, and Save writes the controls back to the items. Reflection links each
 * control to a property of the same name minus its first three characters, so nmrWsdlPort maps to
 * WsdlPort and cbxUseSSL maps to UseSSL. When the items disagree, a check box shows Indeterminate
 * and a numeric box is left empty; such controls are skipped on save, so each item keeps its own
 * value. Owner must be set before a numeric box can show its range message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection.Hardware;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    public partial class MultiKmwsdlSection : RichUserControl, IPropertiesSection
    {
        #region Constructors and automatically generated methods
        public MultiKmwsdlSection()
        {
            InitializeComponent();
            nmrWsdlTimeout.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            nmrWsdlPort.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            // Reading Handle creates the window handle now, which BeginInvoke in
            // NumericUpDownLostFocus needs.
            IntPtr test = Handle;
        }

        /// <summary>
        /// The owning dialog. It receives IsMessageBoxShowed and is passed to the invalid-value
        /// message.
        /// </summary>
        private MultiDeviceCommunicationSettingsDlg frmProp;
        /// <summary>
        /// Every item in this list is read when binding and written on save.
        /// </summary>
        private List<ConnectionKMWSDLInfo> wsdlList;
        private string sId = "MultiKmwsdlSection";
        #endregion

        #region Properties
        /// <summary>
        /// frmProp multi control
        /// </summary>
        public object Owner
        {
            get { return frmProp; }
            // A value of any other type throws InvalidCastException here; null is accepted.
            set { frmProp = (MultiDeviceCommunicationSettingsDlg)value; }
        }

        private string sectionId;

        /// <summary>
        /// The Section Unique ID
        /// </summary>
        public string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Section Unique ID
        /// </summary>
        public string SectioID
        {
            get { return sId; }
            // The setter ignores its value, so SectioID always returns sId.
            set { }
        }

        /// <summary>
        /// Get Pnl from WSDL
        /// </summary>
        public Panel SectionPanel
        {
            get { return cpnlWsdl; }
        }

        /// <summary>
        /// KMWSDL ConnectionKMWSDLInfo data
        /// </summary>
        public List<ConnectionKMWSDLInfo> WsdlList
        {
            set
            {
                // The controls are not saved back into the previous list before it is replaced.
                wsdlList = value;
                BindDataToControls();
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Enable WSDL Pnl
        /// </summary>
        public void Enable()
        {
            // No Implementation
        }
        /// <summary>
        /// Disable WSDL Pnl
        /// </summary>
        public void Disable()
        {
            // No Implementation
        }
        /// <summary>
        /// Init WSDL GUI
        /// </summary>
        /// <returns></returns>
        public bool RefreshPane()
        {
            return true;
        }

        /// <summary>
        /// Save WSDL Properties and Config
        /// </summary>
        /// <returns>True: Data Valid False: No Valid</returns>
        public bool Save()
        {
            // ValidateControl always returns true, so Save always binds back and returns true.
            if (!ValidateControl())
                return false;
            BindDataFromControls();
            return true;
        }

        /// <summary>
        /// WSDL Get Error
        /// </summary>
        /// <returns>String</returns>
        public string GetErrorMessage()
        {
            return null;
        }

        /// <summary>
        /// The GUI pane was not implemented public void SetProperties(IDictionary prop) 
        /// </summary>
        /// <param name="prop"></param>
        public void SetProperties(IDictionary prop)
        {
        }

        /// <summary>
        /// GetProperties
        /// </summary>
        /// <returns>IDictionary, this pane implemented Null</returns>
        public IDictionary GetProperties()
        {
            return null;
        }
        #endregion

        #region WSDL Gui Methods
        /// <summary>
        /// Pnl Visible Methods
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs Argument</param>
        private void LoginSection_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every VisibleChanged event and keeps the collapsible panel in step with this
            // control's visibility.
            cpnlWsdl.Visible = Visible;
        }

        private void BindDataToControls()
        {
            // A null list leaves the controls at their designer defaults or at their last bound
            // values.
            if (wsdlList == null)
                return;

            // Labels reach setProperty but fall through its switch unchanged.
            foreach (Control ctl in pnlContent.Controls)
            {
                setProperty(ctl);
            }
        }

        private void BindDataFromControls()
        {
            foreach (Control ctl in pnlContent.Controls)
            {
                getProperty(ctl);
            }
        }

        /// <summary>
        /// Validate Control Methods
        /// </summary>
        /// <returns>True: Data Valid False: No Valid</returns>
        private bool ValidateControl()
        {
            return true;
        }

        private void setProperty(Control ctl)
        {
            // Any failure is swallowed and leaves this control as it was. That includes an empty
            // list, where index 0 throws, and a property that is not found, where GetProperty
            // returns null.
            try
            {
                // For "nmrWsdlTimeout" this gives "WsdlTimeout". A name shorter than three
                // characters throws, and the catch below swallows it.
                string propName = ctl.Name.Substring(3, ctl.Name.Length - 3);
                // The match is on the exact runtime type name, so a subclass of CheckBox or
                // NumericUpDown is skipped.
                switch (ctl.GetType().Name)
                {
                    case "Label":
                        break;
                    case "CheckBox":
                        CheckBox ck = (CheckBox)ctl;
                        // When all items agree, the first item supplies the value. Its ToString
                        // result, such as "True", is parsed back to bool.
                        if (isPropertyEquals(propName))
                            ck.Checked = bool.Parse(wsdlList[0].GetType().GetProperty(propName).GetValue(wsdlList[0], null).ToString());
                        else
                            ck.CheckState = CheckState.Indeterminate;
                        break;
                    case "NumericUpDown":
                        NumericUpDown nud = (NumericUpDown)ctl;
                        if (isPropertyEquals(propName))
                        {
                            decimal dValue = decimal.Parse(wsdlList[0].GetType().GetProperty(propName).GetValue(wsdlList[0], null).ToString());
                            // An out-of-range value leaves the designer default in place. For
                            // example, a timeout of 600 against Maximum 500 keeps 20.
                            if ((nud.Minimum <= dValue) && (nud.Maximum >= dValue))
                                nud.Value = dValue;
                        }
                        else
                            nud.Text = string.Empty;
                        break;
                }
            }
            catch
            {
            }
        }

        private void getProperty(Control ctl)
        {
            try
            {
                string propName = ctl.Name.Substring(3, ctl.Name.Length - 3);
                switch (ctl.GetType().Name)
                {
                    case "Label":
                        break;
                    case "CheckBox":
                        CheckBox ck = (CheckBox)ctl;
                        // Indeterminate means the items differed and the user chose nothing, so no
                        // item is overwritten.
                        if (ck.CheckState != CheckState.Indeterminate)
                            foreach (ConnectionKMWSDLInfo wsdl in wsdlList)
                                wsdl.GetType().GetProperty(propName).SetValue(wsdl, ck.Checked, null);
                        break;
                    case "NumericUpDown":
                        NumericUpDown nud = (NumericUpDown)ctl;
                        // Empty text marks mixed values. Value goes through its string to int; for
                        // example, 1024m becomes "1024" and then 1024.
                        if (!string.IsNullOrEmpty(nud.Text))
                            foreach (ConnectionKMWSDLInfo wsdl in wsdlList)
                                wsdl.GetType().GetProperty(propName).SetValue(wsdl, int.Parse(nud.Value.ToString()), null);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only if the first item's value is non-null and every item's value Equals
        /// it. A null first value returns false, so the control shows as mixed.
        /// </summary>
        private bool isPropertyEquals(string propertyName)
        {
            if (wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null) == null)
                return false;
            object value;
            foreach (ConnectionKMWSDLInfo wsdl in wsdlList)
            {
                value = wsdl.GetType().GetProperty(propertyName).GetValue(wsdl, null);
                // Boxed Equals compares by value, so two boxed ints of 20 match.
                if (!wsdlList[0].GetType().GetProperty(propertyName).GetValue(wsdlList[0], null).Equals(value))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Method When the NumericUpDownLostFocus
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs Argument</param>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            // The flag becomes true when the typed text is a number within range, and the message
            // is shown only while it stays false.
            bool isInvalidValue = false;

            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                // An empty box stands for mixed values and is left as it is.
                if (string.IsNullOrEmpty(nud.Text))
                    return;
                try
                {
                    // Text that is not a number throws, the flag stays false, and the message
                    // follows.
                    decimal numValue = decimal.Parse(nud.Text);
                    if ((numValue >= nud.Minimum) && (numValue <= nud.Maximum))
                        isInvalidValue = true;
                }
                catch
                {
                }

                // Puts the last accepted Value back.
                nud.Text = nud.Value.ToString();
            }
            else
            {
                // A sender that is not a NumericUpDown never triggers the message.
                isInvalidValue = true;
            }

            //Cambio para mostrar mensaje sólo una vez
            if (!isInvalidValue)
            {
                // The dialog is flagged before the message is queued.
                frmProp.IsMessageBoxShowed = true;
                // BeginInvoke posts the message so it runs after this focus handler returns. It
                // passes the range, the owner form's title and the dialog.
                this.BeginInvoke(new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue), new object[] { nud.Minimum, nud.Maximum, ((Form)this.Owner).Text, frmProp });
            }
        }
        #endregion
    }
}
