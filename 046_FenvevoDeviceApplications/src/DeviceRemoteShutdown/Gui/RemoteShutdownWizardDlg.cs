/*
 * A Windows Forms dialog that hosts a chain of wizard step controls, swapping each into a body
 * panel, and after the last step shuts down a list of devices inside a modal progress window. All
 * steps share one WizardParams object, which also holds a back-reference to the dialog so steps
 * can toggle the Next button through NextButtonEnable. BtnNextClick asks the current step to
 * accept its input, runs the shutdown when that step has no successor, then loads the step's
 * NextStep type. A null step type ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Resources;
using Fenvevo.Device.Controllers.ShutdownDeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui
{
    /// <summary>
    /// Wizard host that shows one IWizardStep at a time (the pattern of 067's DeviceRestartWizardDlg).
    /// After the last step every device in DestDevices is shut down, behind a progress window with
    /// one result row per device.
    /// </summary>
    public class RemoteShutdownWizardDlg : Form, IWizard
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private readonly WizardParams _wizardParams;
        private IWizardStep _currentStep;
        private Label lblTitle = new Label();
        private Label lblSubTitle = new Label();
        private Panel pnlWizardBody = new Panel();
        private Button btnNext = new Button();
        private Button btnCancel = new Button();

        public RemoteShutdownWizardDlg(WizardParams pWizardParams)
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);

            _wizardParams = pWizardParams;
            // The back-reference is set before the first step is built, so every step finds Wizard
            // already filled when it receives these params.
            _wizardParams.Wizard = this;
            InitCurrentStep(_wizardParams.FirstWizardStepType);
        }

        public bool NextButtonEnable
        {
            set { btnNext.Enabled = value; }
        }

        /// <summary>Shows a fresh step of currentStepType; null closes the dialog with OK.</summary>
        private void InitCurrentStep(Type currentStepType)
        {
            // On the first call there is no previous step, so nothing is removed; afterwards the
            // old control leaves the panel before it is disposed.
            if (_currentStep != null)
            {
                pnlWizardBody.Controls.Clear();
                ((UserControl)_currentStep).Dispose();
            }
            if (currentStepType == null)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // The step type needs a parameterless constructor and must implement IWizardStep and
            // derive from UserControl, otherwise the casts here and below throw.
            _currentStep = (IWizardStep)System.Activator.CreateInstance(currentStepType);
            _currentStep.WizardParams = _wizardParams;
            pnlWizardBody.Controls.Add((UserControl)_currentStep);
            lblTitle.Text = _currentStep.Title;
            lblSubTitle.Text = _currentStep.Subtitle;
            // The caption depends on the newly shown step: no NextStep gives Finish, otherwise
            // Next.
            btnNext.Text = LocalizeManager.GetLocalized(_currentStep.NextStep == null
                                                            ? "wizard_button_caption_Finish"
                                                            : "wizard_button_caption_Next");
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            // A false result keeps the current step on screen, so a step can refuse to advance.
            if (!_currentStep.NextButtonClick())
                return;
            if (_currentStep.NextStep == null)
            {
                using (LoadingWindow progress = new LoadingWindow())
                {
                    progress.SetWindowCaption(StringResource.shutdown_loading_window_title);
                    progress.DisableCancelButton = true;
                    progress.EnanleDetails = true;
                    progress.SetColumns(LocalizeManager.GetLocalized("MsProgressColumns").Split(';'));
                    progress.ProcessParamsDelegate = new ProgressRoutineDelegateParams(Shutdown);
                    // Shutdown reads this back as prms[0] cast to List<InnerDevice>, so the list
                    // must be the first and only parameter.
                    progress.AddParameter(_wizardParams.DestDevices);
                    // The wizard stays hidden while the progress window is modal; the
                    // InitCurrentStep call below then receives null and closes it.
                    Visible = false;
                    progress.ShowDialog();
                }
            }
            InitCurrentStep(_currentStep.NextStep);
        }

        /// <summary>
        /// Shuts the devices down one after the other through 070's controller; a device that
        /// fails gets an error row with the exception's message and the others still run.
        /// </summary>
        private static void Shutdown(IProgressSender progSender, object[] prms)
        {
            // Resource lookups on this thread then use the same culture as formatting.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<InnerDevice> devices = (List<InnerDevice>)prms[0];
            bool anyError = false;
            progSender.SetHeaderText(StringResource.shutdown_in_progress);
            foreach (InnerDevice device in devices)
            {
                try
                {
                    // Any failure while connecting, resolving the controller or shutting down
                    // lands in the catch, so one bad device does not stop the loop.
                    ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(device.DeviceID);
                    IShutdownDeviceController controller =
                        ShutdownDeviceController.GetShutdownDeviceController(connection.ModelName, connection.GetAdaptorParams());
                    controller.ShutdownDevice();
                    // Each row has six cells that line up with the column names split from
                    // MsProgressColumns; the last cell stays empty on success.
                    progSender.SendMessage(new string[] { device.DisplayName, device.IpAddress, device.HostName,
                        StringResource.shutdown_action, StringResource.shutdown_result_success, string.Empty },
                        ProgressSenderIconList.successfully);
                }
                catch (Exception ex)
                {
                    log.Debug("RemoteShutdownWizardDlg->Shutdown() Exception caught: ", ex);
                    anyError = true;
                    // The exception message is used as a localization key for the error cell.
                    progSender.SendMessage(new string[] { device.DisplayName, device.IpAddress, device.HostName,
                        StringResource.shutdown_action, StringResource.shutdown_result_failed, LocalizeManager.GetLocalized(ex.Message) },
                        ProgressSenderIconList.error);
                }
            }
            progSender.ThreadFinished();
            // The final header reports errors if at least one device failed, for example two
            // successes and one failure give the with-errors text.
            progSender.SetHeaderText(anyError ? StringResource.shutdown_complete_with_errors : StringResource.shutdown_completed);
        }

        /// <summary>
        /// Cancel is registered as the form's CancelButton, so Escape closes the wizard with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Text = StringResource.menu_remote_shutdown;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(500, 360);
            lblTitle.SetBounds(12, 10, 476, 20);
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblSubTitle.SetBounds(24, 32, 464, 30);
            pnlWizardBody.SetBounds(12, 70, 476, 240);
            btnNext.SetBounds(318, 322, 80, 26);
            btnNext.Click += BtnNextClick;
            btnCancel.SetBounds(408, 322, 80, 26);
            btnCancel.Text = LocalizeManager.GetLocalized("cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblTitle, lblSubTitle, pnlWizardBody, btnNext, btnCancel });
        }
    }
}
