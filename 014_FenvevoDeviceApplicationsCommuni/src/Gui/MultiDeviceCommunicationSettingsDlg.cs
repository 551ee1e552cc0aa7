/*
 * Builds a modal dialog for editing the communication settings of several devices at once. The
 * constructor loads each device's primary connection and builds the property sections from the
 * add-in tree. It then hands every section the device list, plus type-specific data for the
 * settings, login and secure-protocol sections. The login and secure-protocol sections are hidden
 * when no device qualifies for them. On OK the first three sections are saved as a group. Only if
 * all three succeed are the connections written back through DeviceConnection, the remaining
 * sections saved and the dialog closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
using Fenvevo.Device.Services.DeviceSettings;


namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    /// <summary>
    /// Summary description for MultiDeviceCommunicationSettingsDlg.
    /// </summary>
    public sealed class MultiDeviceCommunicationSettingsDlg : Form, IClosingDialog
    {
        private Fenvevo.Core.Common.Gui.PropertiesPanel pnlProperties;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imglstStatus;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Ids of the devices this dialog edits. After construction only devices with a primary
        /// connection remain.
        /// </summary>
        private List<string> deviceIDs;
        /// <summary>
        /// Primary connection of each remaining device, in the same order as the device ids. Every
        /// entry is written back to DeviceConnection after a successful OK.
        /// </summary>
        private List<ConnectionInfo> communicationSettingsList;

        /// <summary>
        /// True when the active view id starts with "Account", ignoring case. It chooses the add-in
        /// path for the sections and widens which devices the login section accepts.
        /// </summary>
        private bool isAccountingMode;
        private ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// While this is true, FormClosing cancels every attempt to close the dialog, including OK
        /// and Cancel.
        /// </summary>
        private bool isMessageBoxShowed = false;


        public MultiDeviceCommunicationSettingsDlg(List<string> deviceIDs)
        {
            #region InitializeComponent

            InitializeComponent();

            // The wait cursor covers the connection lookups and section setup that follow, and is
            // reset to the default at the end of the constructor.
            Cursor.Current = Cursors.WaitCursor;

            #endregion
            #region Check Active form
            // Any failure while reading the active view leaves isAccountingMode false.
            try
            {
                // The flag isAccountingMode is set to true if the active view is AccountLicenseCheckerView
                // or AccountManagerView, and is set to false if the active view is LicenseCheckerView or
                // ManagerView.
                isAccountingMode = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith(
                    "Account", StringComparison.CurrentCultureIgnoreCase);
            }
            catch { }
            #endregion
            #region Get the communications settings by deviceID

            // The loop iterates this copy, so it can remove failed ids from the deviceIDs argument
            // without disturbing the enumeration.
            this.deviceIDs = new List<string>(deviceIDs);
            communicationSettingsList = new List<ConnectionInfo>();
            foreach (string deviceID in this.deviceIDs)
            {
                try
                {
                    // Gets the primary connection by Id.
                    ConnectionInfo deviceConnectionInfo =
                        DeviceConnection.Instance.GetPrimaryConnection(deviceID);
                    communicationSettingsList.Add(deviceConnectionInfo);
                }
                catch (DeviceConnectionNotFoundException e)
                {
                    // A device without a primary connection is dropped and logged. Other
                    // exceptions from the lookup propagate out of the constructor.
                    deviceIDs.Remove(deviceID);
                    logger.Error("Error device not found:" + e.Message);
                }
            }

            if (deviceIDs.Count == 0)
            {
                // When no device has a primary connection the dialog cannot be built, so callers
                // must expect the constructor to throw.
                throw new NullReferenceException();
            }

            // The list of the devices which communications settings can be edited in this form.
            this.deviceIDs = deviceIDs;
            #endregion
            #region Add sections (login, device settings, protocol settings....) to the multidevice dialog box.

            ArrayList MultiCommunicationSettings;
            if (isAccountingMode)
                MultiCommunicationSettings = ICSharpCode.Core.AddInTree.BuildItems("/Fenvevo/Account/MultiCommunicationSettings/Properties", this, false);
            else
                MultiCommunicationSettings = ICSharpCode.Core.AddInTree.BuildItems("/Fenvevo/MultiCommunicationSettings/Properties", this, false);

            // Moves up to two leading sections whose text contains "polling" to the end. For
            // example [pollingA, pollingB, login, settings] becomes [login, settings, pollingA,
            // pollingB]. btnOK_Click relies on login, device settings and protocol settings
            // sitting at positions 0 to 2.
            if (MultiCommunicationSettings.Count > 0)
            {
                if (MultiCommunicationSettings[0].ToString().ToLowerInvariant().Contains("polling"))
                {
                    MultiCommunicationSettings.Add(MultiCommunicationSettings[0]);
                    MultiCommunicationSettings.RemoveAt(0);
                    if (MultiCommunicationSettings[0].ToString().ToLowerInvariant().Contains("polling"))
                    {
                        MultiCommunicationSettings.Add(MultiCommunicationSettings[0]);
                        MultiCommunicationSettings.RemoveAt(0);
                    }
                }
            }

            pnlProperties.AddPropertiesSections(this, MultiCommunicationSettings);

            // Every section gets the same table, holding the filtered id list under
            // "deviceidlist". A section that throws while reading it is logged and still receives
            // its type-specific data below.
            Hashtable properties = new Hashtable();
            properties.Add("deviceidlist", deviceIDs);

            foreach (UserControl multiDeviceSection in pnlProperties.Sections)
            {
                try
                {
                    ((IPropertiesSection)multiDeviceSection).SetProperties(properties);
                }
                catch (Exception e)
                {
                    logger.Error("Error setting properties. Reason:" + e.Message);
                }

                // The checks compare exact types, so a subclass of these section types receives
                // only the shared table.
                if (typeof(MultiDeviceSettingsSection) == multiDeviceSection.GetType())
                {
                    // Settings are copied in the order of the connection list, so index i here
                    // matches index i of deviceIDs.
                    List<ConnectionSettingsInfo> communicationSettingInfoList = new List<ConnectionSettingsInfo>();
                    foreach (ConnectionInfo communicationSettingInfo in communicationSettingsList)
                    {
                        communicationSettingInfoList.Add(communicationSettingInfo.Settings);
                    }

                    ((MultiDeviceSettingsSection)multiDeviceSection).DeviceIDs = deviceIDs;
                    ((MultiDeviceSettingsSection)multiDeviceSection).DeviceSettingsList = communicationSettingInfoList;
                }

                else if (typeof(LoginSection) == multiDeviceSection.GetType())
                {
                    #region Format of ID are different in Embedded and NT Type
                    // Collects only the connections whose devices can use the login section. The
                    // section receives this subset rather than all devices.
                    List<ConnectionInfo> infos = new List<ConnectionInfo>();
                    foreach (ConnectionInfo deviceItem in communicationSettingsList)
                    {
                        DeviceGeneration Generation = PropertyControllerBase.GetDeviceGeneration(deviceItem.ModelName);
                        IDeviceController deviceController = DeviceController.GetController(deviceItem.ModelName, null);
                        // A failed property request keeps the value "no". That device can then
                        // qualify only through its generation, accounting mode or model name.
                        string bstrPrivateOI = "no";
                        Fenvevo.Device.Controllers.DeviceController.RequestResult objDeviceResult =
                            (RequestResult)deviceController.GetProperty(2104325, null);
                        if (!objDeviceResult.isError())
                            bstrPrivateOI = objDeviceResult.StringValue;

                        // A device joins the login list if any of these holds: the property reads
                        // "yes" in any letter case, its generation is embedded, it is an MFP in
                        // accounting mode, or its model name is one of the three listed.
                        if (bstrPrivateOI.ToLower().Equals("yes") || Generation == DeviceGeneration.TypeEmbedded || (isAccountingMode && Generation == DeviceGeneration.TypeMfp) || deviceItem.ModelName.Equals("FS-1060DN") || deviceItem.ModelName.Equals("FS-1025MFP") || deviceItem.ModelName.Equals("FS-1125MFP"))
                            infos.Add(deviceItem);
                    }

                    // With no qualifying device the login section is hidden and gets no connection
                    // data.
                    if (infos.Count != 0)
                    {
                        ((LoginSection)multiDeviceSection).IsAccountingMode = isAccountingMode;
                        ((LoginSection)multiDeviceSection).Infos = infos;
                    }
                    else
                        ((LoginSection)multiDeviceSection).Visible = false;

                    #endregion
                }
                else if (typeof(MultiSecureProtocolSettingsSection) == multiDeviceSection.GetType())
                {
                    List<ConnectionKMWSDLInfo> wsdlList = new List<ConnectionKMWSDLInfo>();
                    foreach (ConnectionInfo connectionInfo in communicationSettingsList)
                    {
                        // Reads the NIC firmware text from the in-memory device table. A database
                        // null is treated the same as a missing value.
                        object firmware_nic = DeviceInfoMemoryDB.GetPropertyByColumnName(connectionInfo.DeviceId, "FIRMWARE_NIC");
                        if (firmware_nic is System.DBNull)
                            firmware_nic = null;

                        string firmware_nicStr = (string)firmware_nic;
                        // Without NIC firmware text, support depends on generation (embedded or
                        // color embedded) or the listed model names. An exception here just leaves
                        // the device out of the list.
                        if (string.IsNullOrEmpty(firmware_nicStr))
                        {
                            try
                            {
                                DeviceGeneration Generation = PropertyControllerBase.GetDeviceGeneration(connectionInfo.ModelName);
                                if (Generation == DeviceGeneration.TypeColorEmbedded || Generation == DeviceGeneration.TypeEmbedded || connectionInfo.ModelName.Equals("FS-1060DN") || connectionInfo.ModelName.Equals("FS-1025MFP") || connectionInfo.ModelName.Equals("FS-1125MFP"))
                                    wsdlList.Add(connectionInfo.Wsdl);
                            }
                            catch (Exception)
                            { }
                        }
                        else
                        {
                            // With NIC firmware text present, the device qualifies when that text
                            // contains any of the listed substrings.
                            if (firmware_nicStr.Contains("IB-21") || firmware_nicStr.Contains("IB-20") || firmware_nicStr.Contains("IB-110") || firmware_nicStr.Contains("SEH") || firmware_nicStr.Contains("IB-100") || firmware_nicStr.Contains("IB-40"))
                                wsdlList.Add(connectionInfo.Wsdl);
                        }

                    }

                    //if devices support wsdl project just show the panel 
                    if (wsdlList.Count != 0)
                        ((MultiSecureProtocolSettingsSection)multiDeviceSection).WsdlList = wsdlList;
                    else
                        multiDeviceSection.Visible = false;
                }
            }
            #endregion

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Exposes the connections loaded by the constructor, one for each device that had a
        /// primary connection.
        /// </summary>
        internal List<ConnectionInfo> CommunicationSettingsList
        {
            get { return communicationSettingsList; }
        }

        internal List<string> DeviceIDs
        {
            get { return deviceIDs; }
            set { deviceIDs = value;}
        }
        /// <summary>
        /// Once the form is first shown, each login section refreshes its panel, and only then is
        /// OK enabled.
        /// </summary>
        private void DeviceCommunicationSettings_Shown(object sender, EventArgs e)
        {
            LoginSection loginSection;
            foreach (UserControl multiDeviceSection in pnlProperties.Sections)
            {
                if (typeof(LoginSection) == multiDeviceSection.GetType())
                {
                    loginSection = (LoginSection)multiDeviceSection;
                    loginSection.UpdatePanel();
                }
            }

            btnOk.Enabled = true;
            pnlProperties.Focus();
        }
        /// <summary>
        /// When you click OK button on Multidevice Communications Settings dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

 
            btnOk.Focus();
            // Moving focus to OK and pumping messages lets pending UI work run, such as leaving
            // the edited field, before the sections are saved.
            Application.DoEvents();
            #region Save updated information
            bool isSaved;
            // With fewer than three sections nothing is saved, and the dialog stays open.
            if (pnlProperties.Sections.Count >= 3)
            {
                // Each Save() call sits before the && so it always runs. All three sections are
                // saved even after one fails, and isSaved is true only when all three succeed.
                isSaved = pnlProperties.Sections[0].Save(); // Login
                isSaved = pnlProperties.Sections[1].Save() && isSaved; // Device Info and Settings
                isSaved = pnlProperties.Sections[2].Save() && isSaved; // Protocol Settings

                if (isSaved)
                {
                    // Check whether the device settings are has the warning message
                    string warningMessage = string.Empty;
                    // If several device settings sections exist, the warning from the last one is
                    // used.
                    foreach (UserControl multiDeviceSection in pnlProperties.Sections)
                    {
                        if (typeof(MultiDeviceSettingsSection) == multiDeviceSection.GetType())
                            warningMessage = ((MultiDeviceSettingsSection)multiDeviceSection).WarningMessage;
                    }
                    if (!string.IsNullOrEmpty(warningMessage))
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            System.Windows.Forms.MessageBox.Show(warningMessage, ResourceService.GetString("information"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            System.Windows.Forms.MessageBox.Show(warningMessage, ResourceService.GetString("information"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Update the setting only if login was fully successful.
                    if (communicationSettingsList != null)
                    {
                        // Every loaded connection is written back, not only the ones a section
                        // changed.
                        foreach (ConnectionInfo connectionInfo in communicationSettingsList)
                        {
                            DeviceConnection.Instance.UpdateConnection(connectionInfo);
                        }
                    }

                    #region Save the devices param to  PSW
                    // Sections after the third are saved only once the connections are updated,
                    // and their return values are ignored.
                    for (int i = 3; i < pnlProperties.Sections.Count; i++)
                    {
                        pnlProperties.Sections[i].Save();
                    }
                    #endregion

                    // Setting DialogResult ends ShowDialog for the caller. Close still passes
                    // through the FormClosing check.
                    DialogResult = DialogResult.OK;
                    Close();

                }
                else
                {
                    // The error box switches to right-aligned, right-to-left reading when the UI
                    // culture is right-to-left. The dialog stays open so the fields can be
                    // corrected.
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        System.Windows.Forms.MessageBox.Show(ResourceService.GetString("incorrectFields"), ResourceService.GetString("information"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        System.Windows.Forms.MessageBox.Show(ResourceService.GetString("incorrectFields"), ResourceService.GetString("information"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            #endregion
            
            Cursor.Current = Cursors.Default;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without saving any section or connection.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void MultiDeviceCommunicationSettingsDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens a fixed topic from the workbench help file, using a new Form as the owner of
            // the help window.
            Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "66284.html");
        }

        private void MultiDeviceCommunicationSettingsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Focus moves to Cancel on every close attempt, before the close may be cancelled.
            this.btnCancel.Focus();
            if (isMessageBoxShowed == true)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// The public setter lets code outside the form block closing. Set it back to false to
        /// allow closing again.
        /// </summary>
        public bool IsMessageBoxShowed
        {
            get { return isMessageBoxShowed; }
            set { isMessageBoxShowed = value; }
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the image list that was created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDeviceCommunicationSettingsDlg));
            this.pnlProperties = new Fenvevo.Core.Common.Gui.PropertiesPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imglstStatus = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlProperties
            // 
            resources.ApplyResources(this.pnlProperties, "pnlProperties");
            this.pnlProperties.BackColor = System.Drawing.Color.White;
            this.pnlProperties.Name = "pnlProperties";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imglstStatus
            // 
            this.imglstStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStatus.ImageStream")));
            this.imglstStatus.TransparentColor = System.Drawing.Color.White;
            this.imglstStatus.Images.SetKeyName(0, "device_ready.png");
            this.imglstStatus.Images.SetKeyName(1, "device_warnning.png");
            this.imglstStatus.Images.SetKeyName(2, "device_error.png");
            this.imglstStatus.Images.SetKeyName(3, "device_notconnected.png");
            this.imglstStatus.Images.SetKeyName(4, "device_busy.png");
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MultiDeviceCommunicationSettingsDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlProperties);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "MultiDeviceCommunicationSettingsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Shown += new System.EventHandler(this.DeviceCommunicationSettings_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiDeviceCommunicationSettingsDlg_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MultiDeviceCommunicationSettingsDlg_HelpRequested);
            this.ResumeLayout(false);

        }

        
        #endregion

    }
}
