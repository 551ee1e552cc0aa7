/*
 * Collects a device registration from a dialog and sends it to the device through a progress
 * window. The combo box picks one of two modes; every mode switch clears the inputs and turns the
 * credential panels on or off. On OK, the char-set, byte-length and non-empty checkers registered
 * in InitValueCheckers must all pass. The form's fields are then copied into a clone of
 * registrationObjToSave and handed to EditThreadMethod. That method holds the controller's
 * SyncObject while it sets the proxy and registers the device, and the dialog closes only when it
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Controllers.RemoteSettingsController.Exceptions;
using System.Threading;
namespace Fenvevo.Device.Applications.DeviceRemoteSettings.Gui
{
    public partial class DeviceRegistration : Form
    {
        /// <summary>
        /// Key under which the WindowManager tracks this dialog; it stays null when the
        /// parameterless constructor is used, and FormClosed then skips deregistration.
        /// </summary>
        private readonly string dialogKey;
        private bool isMessageBoxShowed = false;
        private DeviceRegistrationObj registrationObj = null;
        /// <summary>
        /// Template that Edit clones on each attempt, so a failed send never leaves UI values in
        /// it.
        /// </summary>
        private DeviceRegistrationObj registrationObjToSave = null;
        private bool _isDataChanged = false;
        private readonly DeviceRegistrationUIController uiController = null;
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        private ToolTip toolTip = new ToolTip();
        private System.Windows.Forms.Timer toolTipTimer = new System.Windows.Forms.Timer();
        IDeviceRegistrationController _controller = null;
        private bool canShowToolTip = true;
        private Form toCenterWith;
        public DeviceRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the combo items must exist before SelectedIndex can be set to 0.
        /// Going from -1 to 0 raises SelectedIndexChanged, and the explicit update call after it
        /// reapplies the same reset and panel states. The checkers are registered last, after the
        /// boxes already hold their reset values.
        /// </summary>
        public DeviceRegistration(DeviceRegistrationUIController controller, string deviceId, string key)
            : this()
        {
            dialogKey = key;

            RenderRegistrationControl();
            comboBoxRegistration.SelectedIndex = 0;
            comboBoxRegistration_Update_Controls();

            registrationObjToSave = new DeviceRegistrationObj();
            uiController = controller;
            InitValueCheckers();
        }

        private List<TextBoxValueChecker> valCheckers;
        private List<BeyondXByteStringEditBoxChecker> valMaxByteCheckers;

        /// <summary>
        /// Each box in validChars gets its own char-set checker, and the two password boxes get
        /// byte-limit checkers. These lists are what ValidateControls walks.
        /// </summary>
        private void InitValueCheckers()
        {
            valCheckers = new List<TextBoxValueChecker>();

            TextBox[] validChars = { txtProxyUsername, txtURL, txtAccessCode, txtUsername, txtDescription };

            valMaxByteCheckers = new List<BeyondXByteStringEditBoxChecker>();
            TextBox[] validBytes = { txtProxyPassword, txtPassword };

            foreach (TextBox tb in validChars)
            {
                TextBoxValueCharSetChecker checkerCharPatterns = new TextBoxValueCharSetChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.X);
                checkerCharPatterns.RegisterTextBox(tb);
                valCheckers.Add(checkerCharPatterns);
            }

            foreach (TextBox tb in validBytes)
            {
                BeyondXByteStringEditBoxChecker checkerMaxBytes = new BeyondXByteStringEditBoxChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.DCU, 1024 * 1 + 512, 256);
                checkerMaxBytes.RegisterTextBox(tb);
                valMaxByteCheckers.Add(checkerMaxBytes);
            }

            //checking exclusions from valCheckers
            TextBox[] tbtestIfNotEmpty = validChars.Skip(2).ToArray();

            foreach (TextBox tb in tbtestIfNotEmpty)
                if (tb.Name != "txtDescription")
                {
                    EmptyStringEditBoxChecker checkerNonEmpty = new EmptyStringEditBoxChecker();
                    checkerNonEmpty.RegisterTextBox(tb);
                    valCheckers.Add(checkerNonEmpty);
                }
        }

        public Form ToCenterWith
        {
            get
            {
                return this.toCenterWith;
            }
            set
            {
                this.toCenterWith = value;
            }
        }

        public bool Read()
        {
            return true;
        }

        private void RenderRegistrationControl()
        {
            comboBoxRegistration.Items.Add(LocalizeManager.GetLocalized("use_access_code"));
            comboBoxRegistration.Items.Add(LocalizeManager.GetLocalized("use_username_access_code"));
        }
        /// <summary>
        /// Every mode switch calls ResetTextBoxValues, so anything typed before the switch is lost.
        /// The mode is matched by the displayed text against the same localized strings that
        /// RenderRegistrationControl added. Access code only enables just the access code panel;
        /// the credentials mode enables the user name and password panels as well.
        /// </summary>
        private void comboBoxRegistration_Update_Controls()
        {
            ResetTextBoxValues();

            if (comboBoxRegistration.Text == LocalizeManager.GetLocalized("use_access_code"))
            {
                panelAccessCode.Enabled = true;
                panelUsername.Enabled = false;
                panelPassword.Enabled = false;
            }
            else if (comboBoxRegistration.Text == LocalizeManager.GetLocalized("use_username_access_code"))
            {
                panelAccessCode.Enabled = true;
                panelUsername.Enabled = true;
                panelPassword.Enabled = true;
            }
        }
        private void comboBoxRegistration_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxRegistration_Update_Controls();
        }

        private void ResetTextBoxValues()
        {
            txtProxyUsername.Text = String.Empty;
            txtProxyPassword.ResetText();
            // The URL box is seeded with the scheme prefix rather than left empty.
            txtURL.Text = "https://";
            txtUsername.Text = String.Empty;
            txtPassword.ResetText();
            txtDescription.Text = String.Empty;
            txtAccessCode.ResetText();
        }

        /// <summary>
        /// When the caller passes null, a new object is filled; otherwise the given object is
        /// changed in place and returned. Index 0 maps to UseAccessCodeOnly and index 1 to
        /// UseCredentials, following the order in which RenderRegistrationControl added the items.
        /// Any other index leaves RegistrationMode as it was.
        /// </summary>
        private DeviceRegistrationObj GetValuesFromUI(DeviceRegistrationObj uiValues)
        {
            if (uiValues == null)
                uiValues = new DeviceRegistrationObj();

            if (comboBoxRegistration.SelectedIndex == 0)
            {
                uiValues.RegistrationMode = DeviceRegistrationObj.RegistrationModeType.UseAccessCodeOnly;
            }
            else if (comboBoxRegistration.SelectedIndex == 1)
            {
                uiValues.RegistrationMode = DeviceRegistrationObj.RegistrationModeType.UseCredentials;
            }
            if (txtProxyUsername.Text != null)
                uiValues.ProxyUsername = txtProxyUsername.Text;

            if (txtProxyPassword.Text != null)
                uiValues.ProxyPassword = txtProxyPassword.Text;

            if (txtURL.Text != null)
                uiValues.URL = txtURL.Text;

            if (txtUsername.Text != null)
                uiValues.UserName = txtUsername.Text;

            if (txtPassword.Text != null)
                uiValues.Password = txtPassword.Text;

            if (txtDescription.Text != null)
                uiValues.Description = txtDescription.Text;

            if (txtAccessCode.Text != null)
                uiValues.AccessCode = txtAccessCode.Text;
            return uiValues;

        }

        /// <summary>
        /// Returns true only when the progress window closes with OK and its Result is non-null.
        /// EditThreadMethod sets Result only after both controller calls succeed, so any exception
        /// makes this return false and the dialog stays open.
        /// </summary>
        private bool Edit()
        {
            //preparing regObj
            DeviceRegistrationObj uiValues = GetValuesFromUI((DeviceRegistrationObj)(this.registrationObjToSave.Clone()));

            LoadingWindow wnd = DeviceRegistrationUIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device")
               , true, false, EditThreadMethod, uiValues);

            DialogResult result = wnd.ShowDialog();

            if (wnd.Result == null || result != DialogResult.OK)
                return false;
            else
                return true;
        }
        private void EditThreadMethod(IProgressSender progSender, object[] prms)
        {


            string _details = "";
            string _endStatus = "";
            ProgressSenderIconList iconList = (ProgressSenderIconList)(-1);
            try
            {
                DeviceRegistrationObj ExecSettings = prms[0] as DeviceRegistrationObj;
                // Copies the culture setting into the UI culture of the thread that runs this
                // method, before any LocalizeManager text is fetched on it.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                // This header stays visible while Enter blocks waiting for SyncObject.
                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));
                uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));
                if (ExecSettings != null)
                {
                    // The proxy is set before RegisterDevice is called with the same settings
                    // object.
                    uiController.Controller.SetRegistrationProxy(ExecSettings);
                    uiController.Controller.RegisterDevice(ExecSettings);
                }

                // Any non-null Result is what Edit reads as success; the text itself is not
                // checked in this class.
                progSender.Result = "Zashibis!";
                iconList = ProgressSenderIconList.successfully;
                _endStatus = LocalizeManager.GetLocalized("Success");
                progSender.OpenDetails();
                progSender.SendMessage(new string[]{uiController.ModelName, 
                                                    uiController.IpAddress, 
                                                    uiController.HostName,
                                                    LocalizeManager.GetLocalized("DeviceRegistration"),
                                                    _endStatus
                }, iconList);

            }
            catch (Exception e)
            {
                // A controller exception produces the same five-column row as success, plus a
                // localized detail column built from its message. Any other exception is reported
                // by its raw message only.
                if (e is RemoteSettingsControllerException)
                {
                    iconList = ProgressSenderIconList.error;
                    _endStatus = LocalizeManager.GetLocalized("Failed");
                    _details = LocalizeManager.GetLocalized(e.Message);
                    progSender.SendMessage(new string[]{uiController.ModelName, 
                                                        uiController.IpAddress, 
                                                        uiController.HostName, 
                                                        LocalizeManager.GetLocalized("DeviceRegistration"),
                                                        _endStatus,
                                                        _details
                    }, iconList);
                }
                else
                {
                    progSender.SendMessage(e.Message, ProgressSenderIconList.error);
                }
            }
            finally
            {
                // Runs on both success and failure: the progress window is told the work ended,
                // and SyncObject is released for other users of the controller.
                progSender.ThreadFinished();
                uiController.SyncObject.Exit();
            }
        }

        /// <summary>
        /// Every checker in both lists runs, with no stop at the first failure, so all invalid
        /// boxes are flagged in one pass.
        /// </summary>
        private bool ValidateControls()
        {
            bool isValid = true;

            foreach (var _vacl in valCheckers)
            {
                if (_vacl.CheckAllAndAlarm(false) == false)
                    isValid = false;
            }

            foreach (var _vacl in valMaxByteCheckers)
            {
                if (_vacl.CheckAllAndAlarm(false) == false)
                    isValid = false;
            }

            return isValid;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Focus leaves the box being edited before the checks run.
            buttonOK.Focus();
            //Validate
            if (!ValidateControls())
            {
                TextBoxValueChecker.ShowErrorMessageBox();
                return;
            }

            if (Edit())
            {
                this.DialogResult = DialogResult.OK;
                // The OR keeps a change already recorded on the controller from being cleared by
                // this dialog.
                this.uiController.isDataChanged |= this.isDataChanged;
                this.Close();
            }
        }

        /// <summary>
        /// Closing is refused while isMessageBoxShowed is true.
        /// </summary>
        private void DeviceRegistration_FormClosing(object sender, FormClosingEventArgs e)
        {
            buttonCancel.Focus();
            if (this.isMessageBoxShowed)
                e.Cancel = true;
        }

        private void DeviceRegistration_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dialogKey != null)
                WindowManager.Instance().RemoveDialogWindow(this.dialogKey);
        }

        private void DeviceRegistration_Load(object sender, EventArgs e)
        {
            if (this.toCenterWith != null)
                WindowManager.Instance().CenterFormTo(this, this.toCenterWith);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        public string DeviceInfo
        {
            // The base title is read from resources on every set, so setting this again replaces
            // the suffix instead of adding another one.
            set
            {
                System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceRegistration));
                this.Text = resources.GetString("$this.Text") + " " + value;
            }
        }

        void DeviceRegistration_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.DeviceRegistration);
        }
    }
}
