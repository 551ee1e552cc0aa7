/*
 * A modal dialog that shows and edits a device's remote services and remote operation settings. On
 * Load it reads both settings objects from the controller's remote part and fills the check boxes,
 * combo boxes and the numeric box from them. OK writes the controls back into those same objects
 * and hands them to a progress window. The window's worker thread sends them to the device while
 * it holds the controller's shared sync object. Only a send that reports a result marks the
 * controller's data as changed and closes the dialog with OK; otherwise the dialog stays open.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Controllers.RemoteSettingsController.Exceptions;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings.Gui
{
    /// <summary>
    /// The remote services settings of one device (menu command and launcher "RemoteSettings"):
    /// the values the controller read are shown, OK sends the changed ones behind a progress
    /// window, as the registration window sends its values.
    /// </summary>
    public class RemoteServices : Form
    {
        /// <summary>
        /// Gives access to the remote settings controller, the shared sync object and the
        /// data-changed flag.
        /// </summary>
        private readonly UIController uiController;
        /// <summary>
        /// The key the window manager knows this dialog under. When it is null, FormClosed removes
        /// nothing.
        /// </summary>
        private readonly string dialogKey;
        /// <summary>
        /// The form to center on once the dialog has loaded, set through ToCenterWith before
        /// showing.
        /// </summary>
        private Form toCenterWith;
        /// <summary>
        /// Filled by Read and overwritten by GetValuesFromUI, so Read must have run before OK can
        /// send anything.
        /// </summary>
        private RemoteServicesObj settings;
        private RemoteOperationObj operationSettings;
        private readonly CheckBox checkRemoteServices = new CheckBox();
        private readonly ComboBox comboConnectionMode = new ComboBox();
        private readonly CheckBox checkExpiration = new CheckBox();
        private readonly NumericUpDown numExpirationTime = new NumericUpDown();
        private readonly CheckBox checkRemoteOperation = new CheckBox();
        private readonly ComboBox comboApprover = new ComboBox();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public RemoteServices(UIController controller, string key)
        {
            uiController = controller;
            dialogKey = key;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = ResourceService.GetString("RemoteServices");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 230);
            checkRemoteServices.Text = "Remote services";
            checkRemoteServices.SetBounds(16, 16, 380, 24);
            AddLabel("Connection mode", 40, 48);
            comboConnectionMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboConnectionMode.Items.AddRange(Enum.GetNames(typeof(RemoteServicesObj.ConnectionModeType)));
            comboConnectionMode.SetBounds(220, 46, 176, 24);
            checkExpiration.Text = "Expiration time (hours)";
            checkExpiration.SetBounds(40, 78, 180, 24);
            numExpirationTime.Minimum = 1;
            numExpirationTime.Maximum = 999;
            numExpirationTime.SetBounds(220, 78, 80, 24);
            checkRemoteOperation.Text = "Remote operation";
            checkRemoteOperation.SetBounds(16, 112, 380, 24);
            AddLabel("Approver", 40, 144);
            comboApprover.DropDownStyle = ComboBoxStyle.DropDownList;
            comboApprover.Items.AddRange(Enum.GetNames(typeof(RemoteOperationObj.RemoteOperationApproverType)));
            comboApprover.SetBounds(220, 142, 176, 24);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(236, 190, 80, 28);
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(324, 190, 80, 28);
            buttonCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            checkRemoteServices.Name = "checkRemoteServices";
            comboConnectionMode.Name = "comboConnectionMode";
            checkExpiration.Name = "checkExpiration";
            numExpirationTime.Name = "numExpirationTime";
            checkRemoteOperation.Name = "checkRemoteOperation";
            comboApprover.Name = "comboApprover";
            buttonOK.Name = "buttonOK";
            buttonCancel.Name = "buttonCancel";
            Controls.AddRange(new Control[] { checkRemoteServices, comboConnectionMode, checkExpiration, numExpirationTime, checkRemoteOperation, comboApprover, buttonOK, buttonCancel });
            // the launcher shows the window without Read: the values are shown on load
            Load += (s, e) => { Read(); if (toCenterWith != null) WindowManager.Instance().CenterFormTo(this, toCenterWith); };
            FormClosed += (s, e) => { if (dialogKey != null) WindowManager.Instance().RemoveDialogWindow(dialogKey); };
        }

        /// <summary>
        /// Puts a caption left of a control, 3 pixels lower so its text lines up with the
        /// control's. It is 170 wide, so with x at 40 it ends at 210, before the controls at 220.
        /// </summary>
        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y + 3, 170, 20);
            Controls.Add(label);
        }

        public Form ToCenterWith
        {
            get { return toCenterWith; }
            set { toCenterWith = value; }
        }

        /// <summary>
        /// Write-only. It replaces the whole title with the localized caption, a space and the
        /// given text.
        /// </summary>
        public string DeviceInfo
        {
            set { Text = ResourceService.GetString("RemoteServices") + " " + value; }
        }

        /// <summary>Shows the settings the controller read from the device.</summary>
        public bool Read()
        {
            settings = uiController.ControllerRemote.GetSettingsValue();
            operationSettings = uiController.ControllerRemote.GetSettingsRemoteOperationValue();
            // Comparing with true turns a null flag into an unchecked box.
            checkRemoteServices.Checked = settings.RemoteServicesEnable == true;
            comboConnectionMode.SelectedItem = settings.ConnectionMode.HasValue ? settings.ConnectionMode.ToString() : null;
            checkExpiration.Checked = settings.ExpirationTimeSetting == true;
            // The device value is clamped into the box's range: 0 becomes 1, and 1500 becomes 999.
            // With no value, the box keeps what it had.
            if (settings.ExpirationTime.HasValue)
                numExpirationTime.Value = Math.Max(numExpirationTime.Minimum, Math.Min(numExpirationTime.Maximum, settings.ExpirationTime.Value));
            checkRemoteOperation.Checked = operationSettings.RemoteOperation == true;
            comboApprover.SelectedItem = operationSettings.RemoteOperationApprover.HasValue ? operationSettings.RemoteOperationApprover.ToString() : null;
            // Always true; failures from the controller come out as exceptions.
            return true;
        }

        /// <summary>
        /// The expiration time is written back even when its check box is off. A combo box with
        /// nothing selected leaves the object's previous value as it is.
        /// </summary>
        private void GetValuesFromUI()
        {
            settings.RemoteServicesEnable = checkRemoteServices.Checked;
            if (comboConnectionMode.SelectedItem != null)
                settings.ConnectionMode = (RemoteServicesObj.ConnectionModeType)Enum.Parse(typeof(RemoteServicesObj.ConnectionModeType), (string)comboConnectionMode.SelectedItem);
            settings.ExpirationTimeSetting = checkExpiration.Checked;
            settings.ExpirationTime = (int)numExpirationTime.Value;
            operationSettings.RemoteOperation = checkRemoteOperation.Checked;
            if (comboApprover.SelectedItem != null)
                operationSettings.RemoteOperationApprover = (RemoteOperationObj.RemoteOperationApproverType)Enum.Parse(typeof(RemoteOperationObj.RemoteOperationApproverType), (string)comboApprover.SelectedItem);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            GetValuesFromUI();
            // Both objects travel as the progress parameters and reach EditThreadMethod as prms[0]
            // and prms[1].
            LoadingWindow wnd = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, EditThreadMethod, settings, operationSettings, null, null, null);
            // The worker sets a result only after both sends succeed, so a failure keeps the
            // dialog open for another try.
            if (wnd.ShowDialog() == DialogResult.OK && wnd.Result != null)
            {
                uiController.isDataChanged = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void EditThreadMethod(IProgressSender progSender, object[] prms)
        {
            try
            {
                // Makes localized strings on the worker thread follow the thread's culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                // The header says it is waiting first, because Enter can block while another
                // operation holds the shared sync object.
                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));
                uiController.SyncObject.Enter();
                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));
                // The settings are sent before the operation settings. If the first send throws,
                // the second is never attempted.
                uiController.ControllerRemote.SetSettingsValue(prms[0] as RemoteServicesObj);
                uiController.ControllerRemote.SetSettingsRemoteOperationValue(prms[1] as RemoteOperationObj);
                progSender.Result = true;
                progSender.SendMessage(LocalizeManager.GetLocalized("Success"), ProgressSenderIconList.successfully);
            }
            catch (Exception ex)
            {
                // Messages of the remote settings controller's own exceptions go through
                // LocalizeManager; any other message is shown as it is.
                progSender.SendMessage(ex is RemoteSettingsControllerException ? LocalizeManager.GetLocalized(ex.Message) : ex.Message, ProgressSenderIconList.error);
            }
            finally
            {
                // The progress window is told the thread has finished before the sync object is
                // released.
                progSender.ThreadFinished();
                uiController.SyncObject.Exit();
            }
        }
    }
}
