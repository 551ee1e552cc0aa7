using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection.Hardware;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    public partial class KmwsdlSection : RichUserControl, IPropertiesSection
	{
        /// <summary>
        /// Owning dialog; its message flag is set when a number is rejected.
        /// </summary>
        private DeviceCommunicationSettingsDlg frmProp;
		private ConnectionKMWSDLInfo wsdl;
		private string sId = "KmwsdlSection";

        #region Constructor
        public KmwsdlSection()
        {
            InitializeComponent();

			nmrWsdlTimeout.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            nmrWsdlPort.LostFocus += new EventHandler(this.NumericUpDownLostFocus);			
			// Reading Handle creates the window handle now, so the BeginInvoke in
			// NumericUpDownLostFocus works even before the section is first shown.
			IntPtr test = Handle;
		}
        #endregion

        #region Properties
        /// <summary>
        /// frmProp multi control
        /// </summary>
        public object Owner
		{
			get { return frmProp; }
			set { frmProp = (DeviceCommunicationSettingsDlg)value; }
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
		public ConnectionKMWSDLInfo Wsdl
		{
			// The previous object gets the current control values before the swap, so switching
			// devices keeps unsaved edits.
			set 
			{
				if (wsdl != null)
					BindDataFromControls(this.pnlContent, wsdl);				
				wsdl = value;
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
            if (!ValidateControl())
                return false;

			// ValidateControl has run first, so an emptied number box never reaches the bound
			// object.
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
			// The collapsible panel follows this control's visibility.
			cpnlWsdl.Visible = Visible;
		}

		private void BindDataToControls()
		{			
			if (wsdl == null)
				return;
			BindDataToControls(this.pnlContent, wsdl);
		}

		private void BindDataFromControls()
		{
			BindDataFromControls(this.pnlContent, wsdl);
		}

        /// <summary>
        /// Validate Control Methods
        /// </summary>
        /// <returns>True: Data Valid False: No Valid</returns>
        private bool ValidateControl()
        {
            bool ret = true;
            // Text is checked instead of Value because a cleared box still holds its last Value.
            if( String.IsNullOrEmpty(nmrWsdlTimeout.Text) )
            {
                ret = false;
                errorProvider.SetError(nmrWsdlTimeout, ResourceService.GetString("incorrectValue"));
            }
            else
            {
                // An empty string clears the error icon left by an earlier failed save.
                errorProvider.SetError(nmrWsdlTimeout, string.Empty);
            }

            if( String.IsNullOrEmpty(nmrWsdlPort.Text) )
            {
                ret = false;
                errorProvider.SetError(nmrWsdlPort, ResourceService.GetString("incorrectValue"));
            }
            else
            {
                errorProvider.SetError(nmrWsdlPort, string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// Method When the NumericUpDownLostFocus
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs Argument</param>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            bool isInvalidValue = false;

            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                try
                {
                    // A parse failure leaves the flag false, like an out-of-range number.
                    decimal numValue = decimal.Parse(nud.Text);
                    if ((numValue >= nud.Minimum) && (numValue <= nud.Maximum))
                        isInvalidValue = true;
                }
                catch
                {
                }

                // Puts the last accepted Value back into the box, e.g. typing 80 into the port box
                // shows 1024 again and reports the range 1024 to 65535.
                nud.Text = nud.Value.ToString();
            }
            else
            {
                isInvalidValue = true;
            }

            //Cambio para mostrar mensaje sólo una vez
            if (!isInvalidValue)
            {
                // The flag is set before the message is queued, so the dialog can tell a message
                // is already on its way.
                frmProp.IsMessageBoxShowed = true;
                // BeginInvoke defers the message box until the focus change has finished. Owner
                // must be set to a Form before any number box loses focus.
                this.BeginInvoke(new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue), new object[] { nud.Minimum, nud.Maximum, ((Form)this.Owner).Text, frmProp });
            }
        }
        #endregion
	}
}
