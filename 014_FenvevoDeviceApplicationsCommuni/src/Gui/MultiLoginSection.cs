/*
 * Properties section for editing one login shared by several devices at once. Assigning LoginList
 * splits each ConnectionInfo into a model name and its login record at matching indexes, switches
 * the authentication-mode controls on only if some model qualifies, and fills the controls. A
 * model qualifies when its generation is Ga or Gc and its controller reports the property
 * U3InstalledPropertyId as "yes". Username and password show a value only when every record holds
 * the same one. Save checks both text boxes with the character-set checker, then writes the
 * entered values and the chosen mode back into the login records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using Fenvevo.Core.Common;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    /// <summary>
    /// Enable, Disable, SetProperties, GetProperties and RefreshPane do nothing here; data only
    /// arrives through the LoginList setter.
    /// </summary>
    public class MultiLoginSection : RichUserControl, IPropertiesSection
    {
        private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlLogin;
        private System.Windows.Forms.Label lblUserListUsername;
        private System.Windows.Forms.Label lblUserListPassword;
        private System.Windows.Forms.TextBox tbxUserListUsername;
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbxUserListPassword;
        private System.Windows.Forms.RadioButton rbnFollowDeviceSetting;
        private System.Windows.Forms.RadioButton rbnUseLocalAuthentication;
        private System.Windows.Forms.Label lblAuthenticateModeSwitch;
        private System.Windows.Forms.Panel pnlContent;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default id returned by SectionId until the owner assigns another.
        /// </summary>
        private string sectionId = "MultiLoginSection";

        /// <summary>
        /// Property id queried on each model's controller; an error reply counts the same as "no".
        /// </summary>
        private const int U3InstalledPropertyId = 2104325;

        /// <summary>
        /// Set through Owner, whose setter casts, so assigning an object of another type throws
        /// InvalidCastException.
        /// </summary>
        private MultiDeviceCommunicationSettingsDlg frmDeviceProp;

		/// <summary>
		/// Index-aligned with modelNames: record i belongs to the model at modelNames[i].
		/// </summary>
		private List<ConnectionLoginInfo> loginList;

        private List<string> modelNames;

        /// <summary>
        /// Registered with both text boxes in the constructor; Save runs it before changing any
        /// record.
        /// </summary>
        private TextBoxValueCharSetChecker U6Checker;

        public MultiLoginSection()
        {
            InitializeComponent();
            // InitializeComponent must run first, since registration needs the text boxes it
            // creates.
            U6Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.U1);
            U6Checker.RegisterTextBox(this.tbxUserListPassword);
            U6Checker.RegisterTextBox(this.tbxUserListUsername);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiLoginSection));
            this.cpnlLogin = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblUserListUsername = new System.Windows.Forms.Label();
            this.rbnUseLocalAuthentication = new System.Windows.Forms.RadioButton();
            this.lblUserListPassword = new System.Windows.Forms.Label();
            this.rbnFollowDeviceSetting = new System.Windows.Forms.RadioButton();
            this.lblAuthenticateModeSwitch = new System.Windows.Forms.Label();
            this.tbxUserListUsername = new System.Windows.Forms.TextBox();
            this.tbxUserListPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.cpnlLogin.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlLogin
            // 
            this.cpnlLogin.BackColor = System.Drawing.Color.White;
            this.cpnlLogin.Collapsed = false;
            this.cpnlLogin.Controls.Add(this.pnlContent);
            this.cpnlLogin.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlLogin, "cpnlLogin");
            this.cpnlLogin.Name = "cpnlLogin";
            this.cpnlLogin.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlLogin.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblUserListUsername);
            this.pnlContent.Controls.Add(this.rbnUseLocalAuthentication);
            this.pnlContent.Controls.Add(this.lblUserListPassword);
            this.pnlContent.Controls.Add(this.rbnFollowDeviceSetting);
            this.pnlContent.Controls.Add(this.lblAuthenticateModeSwitch);
            this.pnlContent.Controls.Add(this.tbxUserListUsername);
            this.pnlContent.Controls.Add(this.tbxUserListPassword);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblUserListUsername
            // 
            resources.ApplyResources(this.lblUserListUsername, "lblUserListUsername");
            this.lblUserListUsername.Name = "lblUserListUsername";
            // 
            // rbnUseLocalAuthentication
            // 
            resources.ApplyResources(this.rbnUseLocalAuthentication, "rbnUseLocalAuthentication");
            this.rbnUseLocalAuthentication.Name = "rbnUseLocalAuthentication";
            this.rbnUseLocalAuthentication.TabStop = true;
            this.rbnUseLocalAuthentication.UseVisualStyleBackColor = true;
            // 
            // lblUserListPassword
            // 
            resources.ApplyResources(this.lblUserListPassword, "lblUserListPassword");
            this.lblUserListPassword.Name = "lblUserListPassword";
            // 
            // rbnFollowDeviceSetting
            // 
            resources.ApplyResources(this.rbnFollowDeviceSetting, "rbnFollowDeviceSetting");
            this.rbnFollowDeviceSetting.Name = "rbnFollowDeviceSetting";
            this.rbnFollowDeviceSetting.TabStop = true;
            this.rbnFollowDeviceSetting.UseVisualStyleBackColor = true;
            // 
            // lblAuthenticateModeSwitch
            // 
            resources.ApplyResources(this.lblAuthenticateModeSwitch, "lblAuthenticateModeSwitch");
            this.lblAuthenticateModeSwitch.Name = "lblAuthenticateModeSwitch";
            // 
            // tbxUserListUsername
            // 
            resources.ApplyResources(this.tbxUserListUsername, "tbxUserListUsername");
            this.tbxUserListUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxUserListUsername.Name = "tbxUserListUsername";
            // 
            // tbxUserListPassword
            // 
            resources.ApplyResources(this.tbxUserListPassword, "tbxUserListPassword");
            this.tbxUserListPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxUserListPassword.Name = "tbxUserListPassword";
            this.tbxUserListPassword.UseSystemPasswordChar = true;
            // 
            // MultiLoginSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlLogin);
            this.Name = "MultiLoginSection";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.MultiLoginSection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cpnlLogin.ResumeLayout(false);
            this.cpnlLogin.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }

        #region IPropertiesSection Members

        public object Owner
        {
            get
            {
                return this.frmDeviceProp;
            }
            set
            {
                this.frmDeviceProp = (MultiDeviceCommunicationSettingsDlg)value;
            }
        }

        public string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        public Panel SectionPanel
        {
            get
            {
                // The collapsible panel, not this control, is handed to the host; VisibleChanged
                // keeps its visibility in step with this control.
                return this.cpnlLogin;
            }
        }

        public void Enable()
        {            
        }

        public void Disable()
        {
            
        }

        public bool RefreshPane()
        {
            return false;
        }

        /// <summary>
        /// Check the values of login controls is valid, then save the values of login controls.
        /// </summary>
        /// <returns>
        /// If the validation of the values of login controls is failed, return false.
        /// </returns>
        public bool Save()
        {
            // If any registered box fails the check, Save returns false before a single login
            // record is changed.
            bool checkNormal = U6Checker.CheckAllAndAlarm(false);
            if (checkNormal == false)
                return false;
            BindDataFromControls();

            return true;
        }

        public string GetErrorMessage()
        {
            return null;
        }

        public void SetProperties(IDictionary prop)
        {
        }

        public IDictionary GetProperties()
        {
            return null;
        }
        #endregion

        private void MultiLoginSection_VisibleChanged(object sender, System.EventArgs e)
        {
            cpnlLogin.Visible = this.Visible;
        }

        /// <summary>
        /// bind the data to controls
        /// </summary>
        private void BindDataToControls()
        {
            // For a null or empty list the controls keep their text; otherwise each box shows the
            // first record's value only when all records agree on it and it is not null, and is
            // cleared otherwise.
            if (loginList == null || loginList.Count == 0)
                return;

            // login panel
            if (this.isPropertyEquals("UserAccessLogin"))
                this.tbxUserListUsername.Text = this.loginList[0].UserAccessLogin;
            else
                this.tbxUserListUsername.Text = string.Empty;
            if (this.isPropertyEquals("UserAccessPassword"))
                this.tbxUserListPassword.Text = this.loginList[0].UserAccessPassword;
            else
                this.tbxUserListPassword.Text = string.Empty;

            // Stays true unless two qualifying devices disagree on the mode; only then are both
            // radio buttons left as they were.
            bool isTheSameAutSwt = true;
            // EnableControls sets this label's Enabled flag, so it tells whether any model
            // supports the mode switch.
            if (this.lblAuthenticateModeSwitch.Enabled)
            {
                // The first qualifying device fixes the reference mode and later ones are compared
                // to it; for example, modes Local, Local, FollowDeviceSetting on three qualifying
                // devices stop the loop at the third with isTheSameAutSwt false.
                bool isFirstLoginMode = false;
                ConnectionLoginInfo.AuthenticateModeValues mode = ConnectionLoginInfo.AuthenticateModeValues.FollowDeviceSetting;

                for (int i = 0; i < this.loginList.Count; i++)
                {
                    try
                    {
                        // A failing controller lookup or property call is only logged, and that
                        // device is skipped as if it did not qualify.
                        IDeviceController con = DeviceController.GetController(modelNames[i], null);
                        String u3Installed = "no";
                        RequestResult res = (RequestResult)con.GetProperty(U3InstalledPropertyId, null);
                        if (!res.isError()) u3Installed = res.StringValue;
                        
                        //Check generation and option
                        DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelNames[i]);
                        // ToLower before Equals makes "YES" or "Yes" count as installed too.
                        if ((generation == DeviceGeneration.Ga || generation == DeviceGeneration.Gc) && u3Installed.ToLower().Equals("yes"))
                        {
                            if (!isFirstLoginMode)
                            {
                                mode = loginList[i].AuthenticateMode;
                                isFirstLoginMode = true;
                            }
                            else
                            {                                
                                if (mode != loginList[i].AuthenticateMode)
                                {
                                    isTheSameAutSwt = false;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.Message);
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.StackTrace);                            
                        }
                    }


                }

                if( isTheSameAutSwt )
                {
                    // If no device qualified, mode keeps its FollowDeviceSetting default, so that
                    // button is checked.
                    if (mode == ConnectionLoginInfo.AuthenticateModeValues.FollowDeviceSetting)
                        this.rbnFollowDeviceSetting.Checked = true;
                    else
                        this.rbnUseLocalAuthentication.Checked = true;
                }
            }

        }

        private void BindDataFromControls()
        {
            if (loginList == null || loginList.Count == 0)
                return;

            // A non-empty box overwrites every record; an empty box clears them only when they
            // already shared one non-null value, so leaving a differing field blank keeps each
            // device's own value.
            if ( this.tbxUserListUsername.Text != string.Empty || isPropertyEquals("UserAccessLogin") )
            {
                foreach (ConnectionLoginInfo li in loginList)
                {
                    li.UserAccessLogin = this.tbxUserListUsername.Text ;
                }
            }
            if ( this.tbxUserListPassword.Text != string.Empty || isPropertyEquals("UserAccessPassword")  )
            {
                foreach (ConnectionLoginInfo li in loginList)
                {
                    li.UserAccessPassword = this.tbxUserListPassword.Text;
                }
            }

            // Only qualifying devices get the chosen mode and the rest keep theirs; a device whose
            // lookup throws is logged and left unchanged.
            if (this.rbnFollowDeviceSetting.Checked == true)
            {
                for (int i = 0; i < this.loginList.Count; i++)
                {
                    try
                    {
                        IDeviceController con = DeviceController.GetController(modelNames[i], null);
                        String u3Installed = "no";
                        RequestResult res = (RequestResult)con.GetProperty(U3InstalledPropertyId, null);
                        if (!res.isError()) u3Installed = res.StringValue;
                        
                        //Check generation and option
                        DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelNames[i]);
                        if ((generation == DeviceGeneration.Ga || generation == DeviceGeneration.Gc) && u3Installed.ToLower().Equals("yes"))
                        {
                            loginList[i].AuthenticateMode = ConnectionLoginInfo.AuthenticateModeValues.FollowDeviceSetting;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.Message);
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.StackTrace);                            
                        }
                    }
                }
            }

            // Both radio buttons sit in pnlContent and so exclude each other, which means at most
            // one of these two blocks runs, and none if neither is checked.
            if (this.rbnUseLocalAuthentication.Checked == true)
            {
                for (int i = 0; i < this.loginList.Count; i++)
                {
                    try
                    {
                        IDeviceController con = DeviceController.GetController(modelNames[i], null);
                        String u3Installed = "no";
                        RequestResult res = (RequestResult)con.GetProperty(U3InstalledPropertyId, null);
                        if (!res.isError()) u3Installed = res.StringValue;
                        
                        //Check generation and option
                        DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelNames[i]);
                        if ((generation == DeviceGeneration.Ga || generation == DeviceGeneration.Gc) && u3Installed.ToLower().Equals("yes"))
                        {
                            loginList[i].AuthenticateMode = ConnectionLoginInfo.AuthenticateModeValues.Local;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.Message);
                            logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.StackTrace);                            
                        }
                    }
                }
            }


        }

        private void EnableControls()
        {            
            // Becomes true as soon as one model qualifies; with no models, or only failing
            // lookups, the three mode controls end up disabled.
            bool show = false;
            foreach (string modelName in modelNames)
            {
                try
                {
                    IDeviceController con = DeviceController.GetController(modelName, null);
                    String u3Installed = "no";
                    RequestResult res = (RequestResult)con.GetProperty(U3InstalledPropertyId, null);
                    if (!res.isError()) u3Installed = res.StringValue;

                    //Check generation and option
                    DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelName);
                    if ((generation == DeviceGeneration.Ga || generation == DeviceGeneration.Gc) && u3Installed.ToLower().Equals("yes"))
                    {
                        show = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.Message);
                        logger.Debug("CommunicationSettings: MultiLoginSection: " + ex.StackTrace);                            
                    }
                }
            }

            this.lblAuthenticateModeSwitch.Enabled = show;
            this.rbnUseLocalAuthentication.Enabled = show;
            this.rbnFollowDeviceSetting.Enabled = show;
        }

        /// <summary>
        /// Compares the named property by reflection across all records. It returns false for an
        /// empty list or when the first record's value is null, and otherwise true only if each
        /// value equals the first one, so a later null also gives false; logins "a", "a", "b"
        /// return false.
        /// </summary>
        private bool isPropertyEquals(string propertyName)
        {
            if (loginList == null || loginList.Count == 0)
                return false;
            if (loginList[0].GetType().GetProperty(propertyName).
                GetValue(loginList[0], null) == null)
                return false;

            foreach (ConnectionLoginInfo li in loginList)
            {
                object val = li.GetType().GetProperty(propertyName).GetValue(li, null);
                if (!(
                    (loginList[0]).GetType().GetProperty(propertyName).
                    GetValue(loginList[0], null).Equals(val)
                    ))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Set LoginList
        /// </summary>
        public List<ConnectionInfo> LoginList
        {
            set
            {
                // Both lists are rebuilt on each assignment so their indexes stay aligned;
                // EnableControls runs before BindDataToControls because binding reads the label's
                // Enabled state.
                modelNames = new List<string>();
                loginList = new List<ConnectionLoginInfo>();
                foreach (ConnectionInfo info in value)
                {
                    modelNames.Add(info.ModelName);
                    loginList.Add(info.Login);
                }
                EnableControls();
                BindDataToControls();
            }
        }

    }
}
