/*
 * Shows and edits the automatic certificate settings of one device installation area, driven by
 * the SCEP enrollment state read through uiController.CertificateController. The two-argument
 * constructor wires the handlers and calls LoadControls, which reads the enrollment and
 * certificate status and enables or disables each action panel. When the verification panel ends
 * up enabled, LoadControls also fills the verification checkboxes, interval and revocation type
 * from the device. Device-changing actions (check, apply, renew, cancel, delete, restart) each run
 * as a delegate inside a LoadingWindow from UIController.CreateProgress, hold
 * uiController.SyncObject while calling the controller and report through IProgressSender. The
 * fields status, enrollmentStatus, SCEPstatusIsFail and scepRestarted are set while loading and
 * read later by the click handlers, so LoadControls must run before any of those handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    /// <summary>
    /// Modal settings form. The parameterless constructor only builds the controls, while the
    /// two-argument constructor also attaches handlers and loads device data.
    /// </summary>
    public class AutoImportSettingDlg : Form
    {
        /// <summary>
        /// Set once by the constructor and passed to the controller calls and worker delegates, so
        /// reads and writes target the same area.
        /// </summary>
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea;
        private UIController uiController;
        /// <summary>
        /// Certificate status from the last DisplayUIControls. CA_ISSUED decides whether Delete
        /// removes the issued certificate, followed by a network restart, or the CSR. It also
        /// decides whether a failed enrollment still allows the certificate actions.
        /// </summary>
        private CERTIFICATE_STATUS_TYPE status;
        /// <summary>
        /// Enrollment progress from the last DisplayUIControls. It selects which panels are enabled
        /// and, after a Refresh, whether a restart is offered.
        /// </summary>
        private SCEP_ENROLLMENT_STATUS_TYPE enrollmentStatus;
        /// <summary>
        /// True when enrollment failed and no CA-issued certificate exists. It switches the View
        /// and Delete labels to CSR wording and makes ViewCertificate open the CSR.
        /// </summary>
        private bool SCEPstatusIsFail = false;
        /// <summary>
        /// Set by WarnRestart after a successful restart and by DeleteThreadMethod, and reset to
        /// false on each DisplayUIControls. ButtonRefresh_Click closes the form when it is true.
        /// </summary>
        private bool scepRestarted = false;
        /// <summary>
        /// True when device property 5011 reads YES or property 5085 is non-empty. The
        /// revocation-type panel can only be enabled when this is true and the revocation box is
        /// checked.
        /// </summary>
        private bool hasHardDiskAndOptMemory = false;

        #region Properties
        /// <summary>
        /// Public accessor to scepRestarted. DeleteThreadMethod sets the flag through this
        /// property.
        /// </summary>
        public bool ScepRestarted
        {
            get { return scepRestarted; }
            set { scepRestarted = value; }
        }

        /// <summary>
        /// Public accessor. DisplayUIControls reads the value back through it to pick the localized
        /// status label text.
        /// </summary>
        public SCEP_ENROLLMENT_STATUS_TYPE EnrollmentStatus
        {
            get { return enrollmentStatus; }
            set { enrollmentStatus = value; }

        }
        #endregion

        private IContainer components;
        #region "UI Controls"

        private FlowLayoutPanel flowLayoutPanelSCEP;
        private Panel panelEnrollStatus;
        private Label labelEnrollStatus;
        private Label lblServerName;
        private Panel panelView;
        private Button buttonView;
        private Label labelViewCsr;
        private Panel panelDelete;
        private Button buttonDelete;
        private Label labelDeleteCsr;
        private Panel panelExport;
        private Button buttonExport;
        private Label label4;
        private Panel panelRenew;
        private Button buttonRenew;
        private Label label2;
        private Panel panelEdit;
        private Button buttonEditScep;
        private Label label7;
        private Panel panelCheck;
        private Button buttonCheck;
        private Label label8;
        private Panel panelVerification;
        private Label label9;
        private Panel panelCancel;
        private Button buttonCancel;
        private Label label6;
        private Panel pnlAutoCertVer;
        private Label label12;
        private Panel panelRevocCheckType;
        private Label label17;
        private Panel panelStatus;
        /// <summary>
        /// Read-only box holding the localized result of the last revocation check. Refresh clears
        /// it.
        /// </summary>
        private TextBox tbCertStatus;
        private Panel panel1;
        private Button buttonRefresh;
        private CheckBox chbRevocation;
        private CheckBox chbChain;
        private CheckBox chbIdentity;
        private CheckBox chbValidity;
        private Panel pnlExpVerificationInt;
        /// <summary>
        /// Limited to 1..720 in InitializeComponent. It is left blank when the device reports 0,
        /// and a blank box means no interval is sent.
        /// </summary>
        private NumericUpDown numericUpDownExpVerInterval;
        private Label label5;
        /// <summary>
        /// Three-item drop-down whose selected index is cast directly to and from
        /// SCEP_REVOCATION_CHECK_TYPE, so the item order must follow the enum's numeric order.
        /// </summary>
        private ComboBox CbRevocType;
        private Button btnApply;
        private Button btnCancel;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only, without the SetEvents handlers, the checkbox handlers or any
        /// device data.
        /// </summary>
        public AutoImportSettingDlg()
        {
            InitializeComponent();
        }

        public AutoImportSettingDlg(UIController uiController, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            InitializeComponent();
            // Button handlers are attached before any device data is read.
            this.SetEvents();
            this.installationArea = installationArea;
            this.uiController = uiController;
            // Hooks the checkbox CheckStateChanged handlers before LoadControls, so the Checked
            // changes made while populating already cascade through them.
            RenderVerificationLevelControl();
            // Blanks the interval box and attaches its LostFocus validation before the device
            // value is written into it.
            RenderNumericUpDownControl();

            LoadControls();
            // Gives Apply the initial focus. Apply is also the form's AcceptButton.
            btnApply.Select();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Loads UI controls with data from device
        /// </summary>
        public void LoadControls()
        {
            // Must run first: it reads the enrollment and certificate status and sets
            // pnlAutoCertVer.Enabled, which LoadVerificationControls tests.
            DisplayUIControls();

            // The checkbox and panel settings made here override part of what DisplayUIControls
            // just enabled, namely panelCheck, panelStatus and panelRevocCheckType.
            LoadVerificationControls();
        }

        private void LoadVerificationControls()
        {
            // The device is queried only when DisplayUIControls enabled the verification panel.
            // For REQUESTED, IDLE, PENDING, and failed enrollments without an issued certificate,
            // the verification controls keep whatever they held before.
            if (pnlAutoCertVer.Enabled)
            {
                try
                {
                    ScepValue scepValues = this.uiController.CertificateController.GetScepValuesFromDevice(this.installationArea);
                    PopulateControls(scepValues);
                }
                catch (Exception ex)
                {
                    // A failed read is only logged, and the dialog stays open with the earlier
                    // control contents.
                    Log.Debug("LoadVerificationControls error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Logger for the errors this dialog swallows. Some traces go to UIController.Log instead.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Copies the device values into the controls in this order: the level, then the interval,
        /// then the storage check that gates the revocation type, then the selected revocation
        /// type.
        /// </summary>
        private void PopulateControls(ScepValue scepValues)
        {
            PopulateVerificationLevel(scepValues.AutoCertVerLevel);

            // A device interval of 0 leaves the box blank. Any other value is shown; for example,
            // 24 sets both Text and Value to 24. NumericUpDown.Value throws outside 1..720, and
            // LoadVerificationControls catches and logs that.
            if (scepValues.CheckInterval != 0)
            {
                numericUpDownExpVerInterval.Text = Convert.ToString(scepValues.CheckInterval);
                numericUpDownExpVerInterval.Value = scepValues.CheckInterval;
            }
            else
            {
                DropTextFromAllChildNumbericBox(pnlExpVerificationInt);
            }

            // Opens a read-only access handle on the device to read two properties through its
            // controller.
            AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(this.uiController.DeviceID, AccessMode.ReadOnly);
            RequestResult hddOption = accessHandle.Controller.GetProperty(5011) as RequestResult;
            // The YES test is case-insensitive because of ToUpper. A result that is not a
            // RequestResult, or a null string, counts as absent.
            bool hardDisk = (hddOption != null && hddOption.StringValue != null && hddOption.StringValue.ToUpper().Equals("YES"));
            hddOption = accessHandle.Controller.GetProperty(5085) as RequestResult;
            // Counts as present for any non-null, non-empty string value.
            bool optMemory = (hddOption != null && ((hddOption.StringValue != null) && !hddOption.StringValue.Equals("")));

            this.hasHardDiskAndOptMemory = hardDisk || optMemory;
            this.panelRevocCheckType.Enabled = this.chbRevocation.Checked && this.hasHardDiskAndOptMemory;


            // The index equals the enum's numeric value; for example, a value of 1 selects the
            // second item.
            this.CbRevocType.SelectedIndex = (int)scepValues.RevocType;
        }

        /// <summary>
        /// Each level enables the checkbox for the next level up, so the level can only be raised
        /// one step at a time. NONE enables only validity, VALIDATITY also enables chain, and CHAIN
        /// and REVOCATIONCHECK also enable revocation. chbIdentity is left unchecked and disabled
        /// at each of the four levels.
        /// </summary>
        private void PopulateVerificationLevel(DEVICE_CERTIFICATION_TYPE autoCertLevel)
        {
            // All four boxes start disabled. A level not matched below leaves them disabled with
            // their check states unchanged.
            this.chbValidity.Enabled = this.chbRevocation.Enabled = this.chbIdentity.Enabled = this.chbChain.Enabled = false;
            if (autoCertLevel == DEVICE_CERTIFICATION_TYPE.NONE)
            {
                this.chbValidity.Enabled = true;
                // Each change of Checked fires the matching CheckStateChanged handler, which can
                // uncheck and disable dependent boxes before the next line runs.
                this.chbIdentity.Checked = this.chbChain.Checked = this.chbValidity.Checked = this.chbRevocation.Checked = false;
            }
            else if (autoCertLevel == DEVICE_CERTIFICATION_TYPE.VALIDATITY)
            {
                this.chbRevocation.Checked = false;
                this.chbIdentity.Checked = this.chbChain.Checked = false;
                this.chbValidity.Enabled = this.chbChain.Enabled = true;
                this.chbValidity.Checked = true;
            }
            else if (autoCertLevel == DEVICE_CERTIFICATION_TYPE.CHAIN)
            {
                this.chbIdentity.Checked = false;
                this.chbRevocation.Checked = false;
                this.chbValidity.Checked = this.chbChain.Checked = true;
                this.chbChain.Enabled = this.chbValidity.Enabled = this.chbRevocation.Enabled = true;
            }
            else if (autoCertLevel == DEVICE_CERTIFICATION_TYPE.REVOCATIONCHECK)
            {
                this.chbIdentity.Checked = false;
                this.chbValidity.Checked = this.chbChain.Checked = true;
                this.chbValidity.Enabled = this.chbChain.Enabled = this.chbRevocation.Enabled = true;
                this.chbRevocation.Checked = true;
            }

            // The Check button panel and the status box follow the validity box, overriding what
            // DisplayUIControls set.
            if (this.chbValidity.Checked)
            {
                this.panelCheck.Enabled = this.panelStatus.Enabled = true;
            }
            else
            {
                this.panelCheck.Enabled = this.panelStatus.Enabled = false;
            }

            // This ignores hasHardDiskAndOptMemory; PopulateControls recomputes the panel state
            // right afterwards.
            if (this.chbRevocation.Checked)
            {
                this.panelRevocCheckType.Enabled = true;
            }
            else
            {
                this.panelRevocCheckType.Enabled = false;
            }
        }

        /// <summary>
        /// Set events
        /// </summary>
        private void SetEvents()
        {
            // Called once from the two-argument constructor; a second call would attach each
            // handler again. Apply is wired in InitializeComponent instead.
            this.buttonEditScep.Click += new EventHandler(this.ButtonEditScep_Click);
            this.buttonCheck.Click += new EventHandler(this.ButtonCheck_Click);
            this.buttonRenew.Click += new EventHandler(this.ButtonRenew_Click);
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            this.buttonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            this.buttonView.Click += new EventHandler(this.ButtonView_Click);
            this.buttonExport.Click += new EventHandler(this.ButtonExport_Click);
            this.buttonRefresh.Click += new EventHandler(this.ButtonRefresh_Click);
        }

        /// <summary>
        /// Builds the object that SetScepValuesToDevice sends, from the current control states. The
        /// Specified flags mark which optional fields carry a value.
        /// </summary>
        private ScepValue GetScepValuesFromUI()
        {
            ScepValue scepValues = new ScepValue();

            // Logs VerifyDeviceCert as the freshly constructed object holds it, before any field
            // is filled.
            UIController.Log.Debug("SCEPDlg->GetScepValuesFromUI() started! Verify Device Cert: " + scepValues.VerifyDeviceCert.ToString());

            scepValues.InstallationArea = this.installationArea;
            scepValues.AutoCertVerLevel = GetVerificationLevel();
            scepValues.AutoCertVerLevelSpecified = true;

            // RevocTypeSpecified is set only while the revocation-type panel is enabled, meaning
            // revocation is checked and storage is present. RevocType itself is always copied from
            // the combo index.
            if (this.panelRevocCheckType.Enabled)
            {
                scepValues.RevocTypeSpecified = true;
            }
            scepValues.RevocType = (SCEP_REVOCATION_CHECK_TYPE)this.CbRevocType.SelectedIndex;

            // A new empty PROXY_ACCOUNT_ENTRY is attached on every call.
            scepValues.AccountEntry = new PROXY_ACCOUNT_ENTRY();

            // Blank text leaves CheckInterval unspecified. Otherwise the control's Value is sent,
            // truncated to int.
            if (!string.IsNullOrEmpty(this.numericUpDownExpVerInterval.Text.Trim()))
            {
                scepValues.CheckInterval = (int)this.numericUpDownExpVerInterval.Value;
                scepValues.CheckIntervalSpecified = true;
            }

            return scepValues;
        }


        /// <summary>
        /// Display UI controls 
        /// </summary>
        private void DisplayUIControls()
        {
            // Every action starts enabled and the switch below only turns actions off, so an
            // enrollment status it does not list keeps everything enabled.
            bool enableViewCertificate = true;
            bool enableDeleteCertificate = true;
            bool enableCancelCertificate = true;
            bool enableEditScep = true;
            bool enableCheckCertificateStatus = true;
            bool enableStatus = true;
            bool enableExportCertificate = true;
            bool enableRenewCertificate = true;
            bool enableVerificationLevel = true;
            bool enableVerificationLevelControl = true;
            bool enableExpVerificationInverval = true;

            // Reset on each load so a failure or restart from an earlier load does not carry over.
            this.SCEPstatusIsFail = false;
            this.scepRestarted = false;

            // The status of closedesk (How far have we gotten through the enrollment process).
            this.enrollmentStatus = this.uiController.CertificateController.GetCertificateEnrollmentStatus(this.installationArea);
            this.labelEnrollStatus.Text = this.GetSCEPEnrollmentStatus(this.EnrollmentStatus);

            // CA-issued / CSR or none
            this.status = this.uiController.CertificateController.GetCertificateStatus(this.installationArea);

            // Worked case: FAILED_EXPIRED with status CA_ISSUED disables only Cancel, because an
            // issued certificate is still present. The same status without an issued certificate
            // sets SCEPstatusIsFail and leaves only View, Delete and Edit enabled.
            switch (this.enrollmentStatus)
            {
                case SCEP_ENROLLMENT_STATUS_TYPE.ISSUED://4
                    enableCancelCertificate = false;
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.ISSUED_WITH_RBF_CHANGE_NOT_COMPLETED://3
                    enableCancelCertificate = false;
                    break;
                // A request in progress leaves only Cancel enabled.
                case SCEP_ENROLLMENT_STATUS_TYPE.REQUESTED://1
                    enableViewCertificate = false;
                    enableDeleteCertificate = false;
                    enableExportCertificate = false;
                    enableRenewCertificate = false;
                    enableStatus = false;
                    enableEditScep = false;
                    enableCheckCertificateStatus = false;
                    enableVerificationLevel = false;
                    enableVerificationLevelControl = false;
                    enableExpVerificationInverval = false;
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_MAX_POLLING_TIME_REACHED://5
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_MOUNTING_POINT_ACCESS_DENIED://6
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_INTERNAL_ERROR://7
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_INVALID_CA://8
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_NO_CERT_RETURNED://9
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_EXPIRED://10
                case SCEP_ENROLLMENT_STATUS_TYPE.FAILED_CA_REJECTED://11
                    if (this.status != CERTIFICATE_STATUS_TYPE.CA_ISSUED)
                    {
                        this.SCEPstatusIsFail = true;
                        enableCheckCertificateStatus = false;
                        enableStatus = false;
                        enableRenewCertificate = false;
                        enableVerificationLevel = false;
                        enableVerificationLevelControl = false;
                        enableExpVerificationInverval = false;
                        enableExportCertificate = false;
                        enableCancelCertificate = false;
                    }
                    else
                    {
                        enableCancelCertificate = false;
                    }
                    break;
                // IDLE and PENDING disable every action panel, including the verification
                // controls.
                case SCEP_ENROLLMENT_STATUS_TYPE.PENDING://2
                case SCEP_ENROLLMENT_STATUS_TYPE.IDLE://0
                    enableExportCertificate = false;
                    enableVerificationLevel = false;
                    enableVerificationLevelControl = false;
                    enableExpVerificationInverval = false;
                    enableRenewCertificate = false;
                    enableStatus = false;
                    enableCancelCertificate = false;
                    enableEditScep = false;
                    enableCheckCertificateStatus = false;
                    enableDeleteCertificate = false;
                    enableViewCertificate = false;
                    break;
            }

            // Applies the flags. When the verification panel is enabled, LoadVerificationControls
            // may change panelCheck, panelStatus and panelRevocCheckType again.
            this.panelCheck.Enabled = enableCheckCertificateStatus;
            this.panelCancel.Enabled = enableCancelCertificate;
            this.panelDelete.Enabled = enableDeleteCertificate;
            this.panelEdit.Enabled = enableEditScep;
            this.panelExport.Enabled = enableExportCertificate;
            this.panelRenew.Enabled = enableRenewCertificate;
            this.panelView.Enabled = enableViewCertificate;
            this.panelStatus.Enabled = enableStatus;
            this.pnlAutoCertVer.Enabled = enableVerificationLevelControl;
            this.panelRevocCheckType.Enabled = enableVerificationLevel;
            this.pnlExpVerificationInt.Enabled = enableExpVerificationInverval;

            // Must follow the switch because it reads SCEPstatusIsFail.
            RenderViewCertificate();
        }

        private void RenderViewCertificate()
        {
            // The labels use the same test as ViewCertificate, so the wording matches what View
            // opens.
            if (this.SCEPstatusIsFail)
            {
                this.labelViewCsr.Text = LocalizeManager.GetLocalized("scep_view_csr");
                this.labelDeleteCsr.Text = LocalizeManager.GetLocalized("scep_delete_csr");
            }
            else
            {
                this.labelViewCsr.Text = LocalizeManager.GetLocalized("scep_view_cert");
                this.labelDeleteCsr.Text = LocalizeManager.GetLocalized("scep_delete_cert");
            }
        }

        /// <summary>
        /// On View button
        /// </summary>
        private void ButtonView_Click(object sender, EventArgs e)
        {
            ViewCertificate();
        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            ExportCertificate();
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // RefreshThreadMethod reloads all controls, so enrollmentStatus is fresh when it is
            // tested below. No argument is passed to the delegate.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_please_wait"), true, false, RefreshThreadMethod, null);

            progress.ShowDialog();

            /* Refresh Thread Method has no indication on device result of failing, so it returns object type.
             * Geting the Enrollment Status to check in advance the state of device to confirm with user and warn about 
             * a required network restart.
             */
            if (this.enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.ISSUED_WITH_RBF_CHANGE_NOT_COMPLETED)
            {
                WarnRestart();
            }

            // Clears any earlier revocation check result.
            this.tbCertStatus.Text = string.Empty;
            this.Refresh();
            // Closes the form when WarnRestart reported a successful restart.
            if (this.scepRestarted)
            {
                this.Close();
            }
        }

        /// <summary>
        /// On Delete button
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            // An issued certificate gets its own confirmation plus a warning that the network will
            // restart, while a CSR only needs confirmation. Each message box has a right-to-left
            // variant for RTL UI cultures.
            if (this.status == CERTIFICATE_STATUS_TYPE.CA_ISSUED)
            {
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    dialogResult = MessageBox.Show(LocalizeManager.GetLocalized("cert_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    dialogResult = MessageBox.Show(LocalizeManager.GetLocalized("cert_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
                // Any answer other than Yes stops before anything is sent to the device.
                if (dialogResult != DialogResult.Yes)
                {
                    return;
                }


                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("cert_network_restart_message"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("cert_network_restart_message"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    dialogResult = MessageBox.Show(LocalizeManager.GetLocalized("scep_csr_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    dialogResult = MessageBox.Show(LocalizeManager.GetLocalized("scep_csr_confirm_deletion"), LocalizeManager.GetLocalized("cert_confirm_deletion_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (dialogResult != DialogResult.Yes)
                {

                    return;
                }
            }

            // The area travels to the delegate as prms[0]. DeleteThreadMethod reads the status
            // field itself to pick the delete call.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, DeleteThreadMethod, this.installationArea);
            progress.ShowDialog();

            // DeleteThreadMethod ends by storing a Result enum in progress.Result, which this cast
            // expects. The form closes only on SUCCEEDED.
            if ((Result)progress.Result == Result.SUCCEEDED)
            {
                this.Close();
            }
        }

        public DialogResult WarnRestart()
        {

            // Returns No when the user declines. Otherwise it returns Yes once the restart was
            // attempted, whether or not it succeeded.
            if (MessageBox.Show(LocalizeManager.GetLocalized("scep_confirm_restart"), LocalizeManager.GetLocalized("Certificate"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return DialogResult.No;
            }

            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, true, RestartMethod, this.installationArea);
            progress.ShowDialog();

            // Result can be null, so it is tested before the cast. scepRestarted is set only on
            // SUCCEEDED.
            if (progress.Result != null && (Result)progress.Result == Result.SUCCEEDED)
            {
                this.scepRestarted = true;
            }

            return DialogResult.Yes;
        }

        private void WaitCertificateTobeIssued(object attemptNumber)
        {
            // Polls the enrollment status once a second by recursing. Starting from 0, it checks
            // at most 120 times and sleeps 119 times, about two minutes, then returns silently
            // whether or not ISSUED was reached.
            if (this.uiController.CertificateController.GetCertificateEnrollmentStatus(this.installationArea) != SCEP_ENROLLMENT_STATUS_TYPE.ISSUED)
            {
                // attemptNumber is a boxed object, so it is unboxed, incremented and boxed again
                // for the next call.
                attemptNumber = (int)attemptNumber + 1;
                if ((int)attemptNumber < 120)
                {
                    System.Threading.Thread.Sleep(1000);
                    WaitCertificateTobeIssued(attemptNumber);
                }
            }
        }

        /// <summary>
        /// On cancel button
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // CancelThreadMethod reports its own outcome in the progress window. The dialog
            // reloads afterwards regardless of the result.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, CancelThreadMethod, this.installationArea);
            progress.ShowDialog();

            NotifyReload();
        }

        /// <summary>
        /// On renew button
        /// </summary>
        private void ButtonRenew_Click(object sender, EventArgs e)
        {
            // The outcome is shown only in the progress window. The reload then reflects the new
            // enrollment state.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, RenewThreadMethod, this.installationArea);
            progress.ShowDialog();
            NotifyReload();
        }

        private void NotifyReload()
        {
            // Single reload point after Cancel, Renew and Edit. It runs LoadControls directly on
            // the calling thread.
            LoadControls();
        }


        private string GetSCEPEnrollmentStatus(SCEP_ENROLLMENT_STATUS_TYPE type)
        {
            // Maps the enrollment code to a resource key through
            // UIController.GetScepEnrollStatusByCode, then localizes that key.
            return LocalizeManager.GetLocalized(UIController.GetScepEnrollStatusByCode(type));
        }

        /// <summary>
        /// Renders verification level control
        /// </summary>
        private void RenderVerificationLevelControl()
        {
            // State before any device data arrives: only validity can be ticked.
            this.chbValidity.Enabled = true;
            this.chbIdentity.Enabled = false;
            this.chbChain.Enabled = false;
            this.chbRevocation.Enabled = false;

            // The handlers chain: validity enables chain, chain enables revocation, and revocation
            // toggles the revocation-type panel. Unchecking a box clears and disables the boxes
            // above it.
            this.chbValidity.CheckStateChanged += new EventHandler(this.ChbValidity_CheckStateChanged);
            this.chbIdentity.CheckStateChanged += new EventHandler(this.ChbIdentity_CheckStateChanged);
            this.chbChain.CheckStateChanged += new EventHandler(this.ChbChain_CheckStateChanged);
            this.chbRevocation.CheckStateChanged += new EventHandler(this.ChbRevocation_CheckStateChanged);
        }

        private void ChbValidity_CheckStateChanged(object sender, EventArgs e)
        {
            // Unchecking validity clears and disables chain, identity and revocation, whose own
            // handlers then run as well. It also disables the check and status panels.
            if (this.chbValidity.Checked)
            {
                this.chbChain.Enabled = true;
                this.panelCheck.Enabled = this.panelStatus.Enabled = true;
            }
            else
            {
                this.chbIdentity.Checked = this.chbChain.Checked = this.chbRevocation.Checked = false;
                this.chbRevocation.Enabled = this.chbIdentity.Enabled = this.chbChain.Enabled = false;
                this.panelCheck.Enabled = this.panelStatus.Enabled = false;
            }
        }

        private void ChbIdentity_CheckStateChanged(object sender, EventArgs e)
        {
            // Ticking identity enables chain. Unticking it clears and disables chain and
            // revocation.
            if (this.chbIdentity.Checked)
            {
                this.chbChain.Enabled = true;
            }
            else
            {
                this.chbChain.Checked = this.chbRevocation.Checked = false;
                this.chbRevocation.Enabled = this.chbChain.Enabled = false;
            }
        }

        private void ChbChain_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.chbChain.Checked)
            {
                this.chbRevocation.Enabled = true;
            }
            else
            {
                // Clearing revocation here fires ChbRevocation_CheckStateChanged, which disables
                // the revocation-type panel.
                this.chbRevocation.Enabled = this.chbRevocation.Checked = false;
            }
        }

        private void ChbRevocation_CheckStateChanged(object sender, EventArgs e)
        {
            // Both conditions are needed; for example, revocation ticked on a device with neither
            // property present leaves the type list disabled.
            this.panelRevocCheckType.Enabled = (this.chbRevocation.Checked && this.hasHardDiskAndOptMemory);
        }

        private DEVICE_CERTIFICATION_TYPE GetVerificationLevel()
        {
            DEVICE_CERTIFICATION_TYPE contollerVerLevel;
            // Tests from the highest level down. Identity takes no part, and revocation counts
            // only together with validity and chain; for example, validity plus revocation without
            // chain yields VALIDATITY.
            if (this.chbValidity.Checked && this.chbChain.Checked && this.chbRevocation.Checked)
            {
                contollerVerLevel = DEVICE_CERTIFICATION_TYPE.REVOCATIONCHECK;
            }
            else if (this.chbValidity.Checked && this.chbChain.Checked)
            {
                contollerVerLevel = DEVICE_CERTIFICATION_TYPE.CHAIN;
            }
            else if (this.chbValidity.Checked)
            {
                contollerVerLevel = DEVICE_CERTIFICATION_TYPE.VALIDATITY;
            }
            else
            {
                contollerVerLevel = DEVICE_CERTIFICATION_TYPE.NONE;
            }

            return contollerVerLevel;
        }

        #region EventHandlers
        private void ButtonEditScep_Click(object sender, EventArgs e)
        {
            SCEPDlg scepdlg = new SCEPDlg(this.uiController, this.installationArea, true);
            // SCEPDlg is shown, with this dialog as owner, only when it loaded its controls. The
            // reload below runs either way.
            if (scepdlg.LoadControlOk)
            {
                scepdlg.ShowDialog(this);
            }

            NotifyReload();

        }

        private void ButtonCheck_Click(object sender, EventArgs e)
        {
            // Runs CheckRevocThreadMethod, which first writes the current UI settings to the
            // device so the check uses them.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_please_wait"), true, true, CheckRevocThreadMethod, null);
            progress.ShowDialog();

        }

        private void ViewCertificate()
        {
            // Placeholder wrapper, so the properties dialog still opens with placeholder content
            // if the controller call throws.
            X509CertificateWrapper certificateWrapper = new X509CertificateWrapper(CertificateType.CA_ISSUED, CERTIFICATE_STATUS_TYPE.NONE, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.USER_SSL_CLIENT_AND_TARGET_HOST);
            try
            {
                // Failed enrollment shows the CSR; otherwise the CA-issued certificate is shown.
                if (!this.SCEPstatusIsFail)
                {
                    certificateWrapper = this.uiController.CertificateController.ViewCAIssuedCertificate(this.installationArea);
                }
                else
                {
                    certificateWrapper = this.uiController.CertificateController.ViewCsrCertificate(this.installationArea);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("ViewCertificate error: " + ex.Message);
            }

            // The window title comes from the wrapper's fType.
            new CertProperties(certificateWrapper) { Text = certificateWrapper.fType }.ShowDialog();

        }

        private void ExportCertificate()
        {
            // Like ViewCertificate, but it always reads the CA-issued certificate and passes
            // showFormForExport as true to CertProperties.
            X509CertificateWrapper certificateWrapper = new X509CertificateWrapper(CertificateType.CA_ISSUED, CERTIFICATE_STATUS_TYPE.NONE, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.USER_SSL_CLIENT_AND_TARGET_HOST);
            bool showFormForExport = true;
            try
            {
                certificateWrapper = this.uiController.CertificateController.ViewCAIssuedCertificate(this.installationArea);
            }
            catch (Exception ex)
            {
                Log.Debug("ExportCertificate error: " + ex.Message);

            }

            new CertProperties(certificateWrapper, showFormForExport) { Text = certificateWrapper.fType }.ShowDialog();

        }

        private void CheckRevocThreadMethod(IProgressSender progSender, params object[] prms)
        {
            try
            {
                // Copies the thread's culture into its UI culture so the localized lookups below
                // match it. SyncObject is entered only after the header shows the waiting text.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitPACController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("pacLoading"));

                try
                {
                    // Pushes the current settings before checking. A write failure is only logged
                    // and the check still runs.
                    this.uiController.CertificateController.SetScepValuesToDevice(GetScepValuesFromUI());
                }
                catch (Exception ex)
                {
                    Log.Debug("ButtonCheck_Click error: " + ex.Message);

                }

                // The controller's code is mapped to a resource key by
                // UIController.GetValidateStatusByCode, and the localized text goes straight into
                // tbCertStatus.
                string status = LocalizeManager.GetLocalized(UIController.GetValidateStatusByCode(this.uiController.CertificateController.CheckRevocation(this.installationArea)));

                this.tbCertStatus.Text = status;
                progSender.Result = "Success";
                progSender.CloseProgress();
            }
            catch (Exception ex)
            {
                // An error becomes a message in the progress window and a null Result.
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.Result = null;
                progSender.ThreadFinished();
            }
            finally
            {
                // The finally block finishes the thread and releases SyncObject on both paths.
                progSender.ThreadFinished();
                this.uiController.SyncObject.Exit();
            }
        }

        private void RefreshThreadMethod(IProgressSender progSender, params object[] prms)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitPACController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("pacLoading"));

                // Reloads every control while SyncObject is held, so the enrollment and
                // verification state are read together under the lock.
                LoadControls();
                progSender.Result = "Success";
                progSender.CloseProgress();
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.Result = null;
                progSender.ThreadFinished();
            }
            finally
            {
                progSender.ThreadFinished();
                this.uiController.SyncObject.Exit();
            }
        }

        private void RefreshUI()
        {
            try
            {
                // Reloads the controls, logging any failure instead of throwing.
                LoadControls();
            }
            catch (Exception ex)
            {
                Log.Debug("RefreshUI error: " + ex.Message);
            }
        }

        private void RenewThreadMethod(IProgressSender progSender, params object[] prms)
        {
            string resultText = "";
            string reason = "";
            bool isFailed = false;

            try
            {
                // The area comes from the CreateProgress argument in ButtonRenew_Click.
                DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea = (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)prms[0];

                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                OperationResult result = null;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));

                // Runs the renewal under SyncObject. The outcome becomes a result text, and on
                // failure a reason, for the single device message posted below.
                result = this.uiController.CertificateController.RenewalCertificate(installationArea);
                progSender.Result = "";
                if (result.Result == Result.SUCCEEDED)
                {
                    resultText = LocalizeManager.GetLocalized("cert_result_success");

                }
                else
                {
                    isFailed = true;
                    resultText = LocalizeManager.GetLocalized("cert_result_failed");
                    // A CANCELLED result replaces the generic failed text but still counts as
                    // failed.
                    if (result.Result == Result.CANCELLED)
                    {
                        resultText = LocalizeManager.GetLocalized("cert_result_cancelled");
                    }

                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
                }

            }
            catch (Exception ex)
            {
                isFailed = true;
                resultText = LocalizeManager.GetLocalized("cert_result_failed");

                // A CertificateControllerException carries an OperationResult whose reason code is
                // localized. Any other exception gets the generic unknown-error reason.
                if (ex is CertificateControllerException)
                {
                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode((ex as CertificateControllerException).OperationResult.Reason));
                }
                else
                {
                    reason = LocalizeManager.GetLocalized("cert_reason_unknown_error");
                }
            }

            try
            {
                // Posting the message has its own try, so a failure here still reaches
                // ThreadFinished and the SyncObject release.
                CoperUtilites.AddExtendedDeviceMessage(progSender, this.uiController.DeviceID, LocalizeManager.GetLocalized("renewal_certificate"), resultText, reason, isFailed ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            }

            // The failed header is set only when the progress reports IsCanceled. Otherwise a
            // failure leaves the header as it was.
            if (!isFailed)
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_success"));
            }
            else if (progSender.IsCanceled)
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_failed"));
            }
            progSender.ThreadFinished();
            this.uiController.SyncObject.Exit();
        }

        private void RestartMethod(IProgressSender progSender, params object[] prms)
        {
            // Starts as FAILED, so an early exception still reports failure in progress.Result.
            OperationResult result = new OperationResult(Result.FAILED, Reason.NONE);
            try
            {
                this.uiController.SyncObject.Enter();


                // SendRestartCommand returns true when the restart did not succeed.
                bool isFailed = SendRestartCommand(progSender, this.uiController.DeviceID);

                if (isFailed)
                {
                    // On failure the thread finishes without CloseProgress. On success it waits
                    // for issuance and then closes the window.
                    progSender.IsWaitAfterCancel(false);
                    progSender.ThreadFinished();
                }
                else
                {
                    result.Result = Result.SUCCEEDED;
                    progSender.Result = result.Result;
                    // Blocks this delegate up to about two minutes until the enrollment status
                    // reads ISSUED.
                    WaitCertificateTobeIssued(0);
                    progSender.CloseProgress();
                }

                if (!isFailed)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_success"));
                }
                else if (progSender.IsCanceled)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_failed"));
                }
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }

            // Written last, so WarnRestart sees SUCCEEDED only when the restart command succeeded.
            progSender.Result = result.Result;
            this.uiController.SyncObject.Exit();
        }

        private void DeleteThreadMethod(IProgressSender progSender, params object[] prms)
        {
            string resultText = "";
            string reason = "";
            OperationResult result = null;
            bool isFailed = false;
            try
            {
                DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea = (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)prms[0];

                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));


                // Chooses the delete call from the status field read at load time, which is the
                // same test ButtonDelete_Click used for its confirmation.
                if (status == CERTIFICATE_STATUS_TYPE.CA_ISSUED)
                {
                    result = this.uiController.CertificateController.DeleteCAIssuedCertificate(installationArea);
                }
                else
                {
                    result = this.uiController.CertificateController.DeleteCsrCertificate(installationArea);
                }
                // Set to an empty string here and overwritten with the Result enum at the end of
                // the method.
                progSender.Result = "";
                if (result.Result == Result.SUCCEEDED)
                {
                    resultText = LocalizeManager.GetLocalized("cert_result_success");//device return 0 = > ok
                    progSender.Result = result.Result;
                }
                else
                {
                    isFailed = true;
                    resultText = LocalizeManager.GetLocalized("cert_result_failed");
                    if (result.Result == Result.CANCELLED)
                    {
                        resultText = LocalizeManager.GetLocalized("cert_result_cancelled");
                    }

                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
                }

            }
            catch (Exception ex)
            {
                isFailed = true;
                resultText = LocalizeManager.GetLocalized("cert_result_failed");

                if (ex is CertificateControllerException)
                {
                    CertificateControllerException certificateControllerException = ex as CertificateControllerException;
                    // Keeps the exception's OperationResult so the restart decision and the final
                    // Result use it.
                    result = certificateControllerException.OperationResult;
                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(certificateControllerException.OperationResult.Reason));
                }
                else
                {
                    // Other errors get a synthetic FAILED result so the code below can read
                    // result.Result.
                    result = new OperationResult(Result.FAILED, Reason.NONE);
                    reason = LocalizeManager.GetLocalized("cert_reason_unknown_error");
                }
            }

            try
            {
                CoperUtilites.AddExtendedDeviceMessage(progSender, this.uiController.DeviceID, LocalizeManager.GetLocalized("cert_confirm_info_action_deletion"), resultText, reason, isFailed ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);

                bool isRestarted = false;

                // A network restart follows only a successful delete of a CA-issued certificate.
                // isRestarted receives SendRestartCommand's return value, which is true when the
                // restart did not succeed.
                if (result.Result == Result.SUCCEEDED && status == CERTIFICATE_STATUS_TYPE.CA_ISSUED)
                {
                    isRestarted = SendRestartCommand(progSender, this.uiController.DeviceID);
                }
                // Set whether or not a restart was sent.
                this.ScepRestarted = true;

                // When the delete or the restart did not succeed, the thread finishes without
                // CloseProgress; otherwise the window is closed.
                if (isFailed || isRestarted)
                {
                    progSender.IsWaitAfterCancel(false);
                    progSender.ThreadFinished();
                }
                else
                {
                    progSender.CloseProgress();
                }
                if (!isFailed)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_success"));
                }
                else if (progSender.IsCanceled)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_failed"));
                }
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            // ButtonDelete_Click casts this value to Result to decide whether to close the form.
            progSender.Result = result.Result;
            this.uiController.SyncObject.Exit();
        }

        private void CancelThreadMethod(IProgressSender progSender, params object[] prms)
        {

            string resultText = "";
            string reason = "";
            bool isFailed = false;
            try
            {
                DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea = (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)prms[0];

                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                OperationResult result = null;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));

                // Same result handling as RenewThreadMethod, applied to CancelEnrollment for the
                // area in prms[0].
                result = this.uiController.CertificateController.CancelEnrollment(installationArea);

                progSender.Result = "";
                if (result.Result == Result.SUCCEEDED)
                {
                    resultText = LocalizeManager.GetLocalized("cert_result_success");

                }
                else
                {
                    isFailed = true;
                    resultText = LocalizeManager.GetLocalized("cert_result_failed");
                    if (result.Result == Result.CANCELLED)
                    {
                        resultText = LocalizeManager.GetLocalized("cert_result_cancelled");

                    }

                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));
                }
            }
            catch (Exception ex)
            {
                isFailed = true;
                resultText = LocalizeManager.GetLocalized("cert_result_failed");

                if (ex is CertificateControllerException)
                {
                    reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode((ex as CertificateControllerException).OperationResult.Reason));
                }
                else
                {
                    reason = LocalizeManager.GetLocalized("cert_reason_unknown_error");
                }
            }

            try
            {
                CoperUtilites.AddExtendedDeviceMessage(progSender, this.uiController.DeviceID, LocalizeManager.GetLocalized("cancel_certificate_enrollment"), resultText, reason, isFailed ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            }

            // As in the other workers, the failed header appears only when the progress reports
            // IsCanceled.
            if (!isFailed)
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_success"));
            }
            else if (progSender.IsCanceled)
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_failed"));
            }
            progSender.ThreadFinished();
            this.uiController.SyncObject.Exit();
        }

        private bool SendRestartCommand(IProgressSender sender, string deviceId)
        {
            string resultText;
            string reason = String.Empty;
            bool isFailed = false;

            UIController.Log.Debug("CertificateSetupDlg->SendRestartCommand() called...");

            OperationResult operationResult = new OperationResult(Result.SUCCEEDED, Reason.NONE);
            // Passes a fresh SUCCEEDED result object along with the restart request and uses the
            // returned result for the outcome.
            OperationResult result = this.uiController.CertificateController.RestartNetwork(true, operationResult);
            // Only SUCCEEDED counts as success; CANCELLED and every other result return true.
            if (result.Result == Result.SUCCEEDED)
            {
                resultText = LocalizeManager.GetLocalized("cert_result_success");
            }
            else
            {
                isFailed = true;
                resultText = LocalizeManager.GetLocalized("cert_result_failed");
                if (result.Result == Result.CANCELLED)
                {
                    resultText = LocalizeManager.GetLocalized("cert_result_cancelled");
                }

                reason = LocalizeManager.GetLocalized(UIController.GetReasonByCode(result.Reason));

            }

            // One device message line is posted per restart, with the error icon unless the
            // restart succeeded.
            CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, LocalizeManager.GetLocalized("restartNetwork"), resultText, reason, result.Result == Result.SUCCEEDED ? ProgressSenderIconList.noIcon : ProgressSenderIconList.error);

            return isFailed;
        }
        #endregion
        #endregion   

        /// <summary>
        /// Renders up/down control
        /// </summary>
        private void RenderNumericUpDownControl()
        {
            // Starts blank. GetScepValuesFromUI treats blank text as no interval, even though
            // Value still holds the designer default of 1.
            this.numericUpDownExpVerInterval.Text = "";
            // Validation runs when the box loses focus, not on each keystroke.
            this.numericUpDownExpVerInterval.LostFocus += new EventHandler(NumericUpDownLostFocus);
        }

        /// <summary>
        /// Drops all the invalid characters into empty text box.
        /// </summary>
        /// <param name="Item"></param>
        private static void DropTextFromAllChildNumbericBox(Control Item)
        {
            try
            {
                // Walks the whole control tree under Item: NumericUpDownExt controls get empty
                // text, and every other control is searched further. Exceptions are swallowed,
                // both per control and for the whole walk.
                foreach (Control ctl in Item.Controls)
                {
                    if ((ctl is NumericUpDownExt))
                    {
                        try
                        {
                            ctl.Text = "";
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        DropTextFromAllChildNumbericBox(ctl);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Change numberic up down value based on entered text if, it is within the range 
        /// other waise show the error popup. Mathod is called when control lost the focus.
        /// </summary>       
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            bool isValid = false;
            NumericUpDown numericUpDown = sender as NumericUpDown;

            if (numericUpDown != null)
            {

                try
                {
                    // An entry is valid when its text parses as a decimal between Minimum and
                    // Maximum, 1..720 for the interval box. For example, '800' or 'abc' fails and
                    // '30' passes. Empty text also fails, because parsing it throws.
                    decimal value = decimal.Parse(numericUpDown.Text);
                    if (value >= numericUpDown.Minimum && value <= numericUpDown.Maximum)
                    {
                        isValid = true;
                    }
                }
                catch { }

                // The text is always rewritten from Value, so after focus leaves, the box shows
                // whatever Value currently holds.
                numericUpDown.Text = numericUpDown.Value.ToString();
            }
            else
            {
                // A sender that is not a NumericUpDown counts as valid.
                isValid = true;
            }
            if (!isValid)
            {
                // Off the UI thread, the message is posted with BeginInvoke. On the UI thread, the
                // text is reset again and the message is shown directly.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvokerMaxMin(ShowMessageNudInvalidValue), new object[] { numericUpDown.Minimum, numericUpDown.Maximum, this.Text });
                }
                else
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                    ShowMessageNudInvalidValue(numericUpDown.Minimum, numericUpDown.Maximum, this.Text);
                }
            }
        }

        /// <summary>
        /// Signature matching ShowMessageNudInvalidValue for the BeginInvoke path.
        /// </summary>
        private delegate void MethodInvokerMaxMin(decimal min, decimal max, string text);
        private void ShowMessageNudInvalidValue(decimal min, decimal max, string caption)
        {
            // Moves focus to buttonCancel before showing the allowed range, for example 1 and 720,
            // in the localized message. The message is shown right-to-left when the UI culture
            // needs it.
            buttonCancel.Focus();
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Writes the settings through SetVerificationThreadMethod, then closes the form
            // whatever the outcome.
            LoadingWindow progress = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_please_wait"), true, true, SetVerificationThreadMethod, null);
            progress.ShowDialog();
            this.Close();
        }


        private void SetVerificationThreadMethod(IProgressSender progSender, params object[] prms)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitPACController"));
                this.uiController.SyncObject.Enter();

                progSender.SetHeaderText(LocalizeManager.GetLocalized("pacLoading"));

                try
                {
                    // A write failure is only logged, and Result is still set to Success below.
                    this.uiController.CertificateController.SetScepValuesToDevice(GetScepValuesFromUI());
                }
                catch (Exception ex)
                {
                    Log.Debug("ButtonOK_Click error: " + ex.Message);

                }

                progSender.Result = "Success";
                progSender.CloseProgress();
            }
            catch (Exception ex)
            {
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.Result = null;
                progSender.ThreadFinished();
            }
            finally
            {
                progSender.ThreadFinished();
                // Releases SyncObject on both the success and the error path.
                this.uiController.SyncObject.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true, then lets the
            // base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoImportSettingDlg));
            this.flowLayoutPanelSCEP = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEnrollStatus = new System.Windows.Forms.Panel();
            this.labelEnrollStatus = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.panelView = new System.Windows.Forms.Panel();
            this.buttonView = new System.Windows.Forms.Button();
            this.labelViewCsr = new System.Windows.Forms.Label();
            this.panelDelete = new System.Windows.Forms.Panel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelDeleteCsr = new System.Windows.Forms.Label();
            this.panelExport = new System.Windows.Forms.Panel();
            this.buttonExport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelCancel = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panelRenew = new System.Windows.Forms.Panel();
            this.buttonRenew = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.buttonEditScep = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panelVerification = new System.Windows.Forms.Panel();
            this.pnlExpVerificationInt = new System.Windows.Forms.Panel();
            this.numericUpDownExpVerInterval = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCertStatus = new System.Windows.Forms.TextBox();
            this.pnlAutoCertVer = new System.Windows.Forms.Panel();
            this.chbRevocation = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chbIdentity = new System.Windows.Forms.CheckBox();
            this.chbChain = new System.Windows.Forms.CheckBox();
            this.chbValidity = new System.Windows.Forms.CheckBox();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panelRevocCheckType = new System.Windows.Forms.Panel();
            this.CbRevocType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.flowLayoutPanelSCEP.SuspendLayout();
            this.panelEnrollStatus.SuspendLayout();
            this.panelView.SuspendLayout();
            this.panelDelete.SuspendLayout();
            this.panelExport.SuspendLayout();
            this.panelCancel.SuspendLayout();
            this.panelRenew.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.panelVerification.SuspendLayout();
            this.pnlExpVerificationInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpVerInterval)).BeginInit();
            this.panelStatus.SuspendLayout();
            this.pnlAutoCertVer.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelRevocCheckType.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelSCEP
            // 
            resources.ApplyResources(this.flowLayoutPanelSCEP, "flowLayoutPanelSCEP");
            this.flowLayoutPanelSCEP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowLayoutPanelSCEP.Controls.Add(this.panelEnrollStatus);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelView);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelDelete);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelExport);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelCancel);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelRenew);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelEdit);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelVerification);
            this.flowLayoutPanelSCEP.Name = "flowLayoutPanelSCEP";
            // 
            // panelEnrollStatus
            // 
            resources.ApplyResources(this.panelEnrollStatus, "panelEnrollStatus");
            this.panelEnrollStatus.Controls.Add(this.labelEnrollStatus);
            this.panelEnrollStatus.Controls.Add(this.lblServerName);
            this.panelEnrollStatus.Name = "panelEnrollStatus";
            // 
            // labelEnrollStatus
            // 
            resources.ApplyResources(this.labelEnrollStatus, "labelEnrollStatus");
            this.labelEnrollStatus.Name = "labelEnrollStatus";
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.buttonView);
            this.panelView.Controls.Add(this.labelViewCsr);
            resources.ApplyResources(this.panelView, "panelView");
            this.panelView.Name = "panelView";
            // 
            // buttonView
            // 
            resources.ApplyResources(this.buttonView, "buttonView");
            this.buttonView.Name = "buttonView";
            this.buttonView.UseVisualStyleBackColor = true;
            // 
            // labelViewCsr
            // 
            resources.ApplyResources(this.labelViewCsr, "labelViewCsr");
            this.labelViewCsr.Name = "labelViewCsr";
            // 
            // panelDelete
            // 
            this.panelDelete.Controls.Add(this.buttonDelete);
            this.panelDelete.Controls.Add(this.labelDeleteCsr);
            resources.ApplyResources(this.panelDelete, "panelDelete");
            this.panelDelete.Name = "panelDelete";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            // 
            // labelDeleteCsr
            // 
            resources.ApplyResources(this.labelDeleteCsr, "labelDeleteCsr");
            this.labelDeleteCsr.Name = "labelDeleteCsr";
            // 
            // panelExport
            // 
            this.panelExport.Controls.Add(this.buttonExport);
            this.panelExport.Controls.Add(this.label4);
            resources.ApplyResources(this.panelExport, "panelExport");
            this.panelExport.Name = "panelExport";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panelCancel
            // 
            this.panelCancel.Controls.Add(this.buttonCancel);
            this.panelCancel.Controls.Add(this.label6);
            resources.ApplyResources(this.panelCancel, "panelCancel");
            this.panelCancel.Name = "panelCancel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panelRenew
            // 
            this.panelRenew.Controls.Add(this.buttonRenew);
            this.panelRenew.Controls.Add(this.label2);
            resources.ApplyResources(this.panelRenew, "panelRenew");
            this.panelRenew.Name = "panelRenew";
            // 
            // buttonRenew
            // 
            resources.ApplyResources(this.buttonRenew, "buttonRenew");
            this.buttonRenew.Name = "buttonRenew";
            this.buttonRenew.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.buttonEditScep);
            this.panelEdit.Controls.Add(this.label7);
            resources.ApplyResources(this.panelEdit, "panelEdit");
            this.panelEdit.Name = "panelEdit";
            // 
            // buttonEditScep
            // 
            resources.ApplyResources(this.buttonEditScep, "buttonEditScep");
            this.buttonEditScep.Name = "buttonEditScep";
            this.buttonEditScep.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panelVerification
            // 
            resources.ApplyResources(this.panelVerification, "panelVerification");
            this.panelVerification.Controls.Add(this.pnlExpVerificationInt);
            this.panelVerification.Controls.Add(this.panelStatus);
            this.panelVerification.Controls.Add(this.pnlAutoCertVer);
            this.panelVerification.Controls.Add(this.panelCheck);
            this.panelVerification.Controls.Add(this.panel1);
            this.panelVerification.Controls.Add(this.panelRevocCheckType);
            this.panelVerification.Name = "panelVerification";
            // 
            // pnlExpVerificationInt
            // 
            this.pnlExpVerificationInt.Controls.Add(this.numericUpDownExpVerInterval);
            this.pnlExpVerificationInt.Controls.Add(this.label5);
            resources.ApplyResources(this.pnlExpVerificationInt, "pnlExpVerificationInt");
            this.pnlExpVerificationInt.Name = "pnlExpVerificationInt";
            // 
            // numericUpDownExpVerInterval
            // 
            resources.ApplyResources(this.numericUpDownExpVerInterval, "numericUpDownExpVerInterval");
            this.numericUpDownExpVerInterval.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.numericUpDownExpVerInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownExpVerInterval.Name = "numericUpDownExpVerInterval";
            this.numericUpDownExpVerInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panelStatus
            // 
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Controls.Add(this.label9);
            this.panelStatus.Controls.Add(this.tbCertStatus);
            this.panelStatus.Name = "panelStatus";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tbCertStatus
            // 
            resources.ApplyResources(this.tbCertStatus, "tbCertStatus");
            this.tbCertStatus.Name = "tbCertStatus";
            this.tbCertStatus.ReadOnly = true;
            // 
            // pnlAutoCertVer
            // 
            resources.ApplyResources(this.pnlAutoCertVer, "pnlAutoCertVer");
            this.pnlAutoCertVer.Controls.Add(this.chbRevocation);
            this.pnlAutoCertVer.Controls.Add(this.label12);
            this.pnlAutoCertVer.Controls.Add(this.chbIdentity);
            this.pnlAutoCertVer.Controls.Add(this.chbChain);
            this.pnlAutoCertVer.Controls.Add(this.chbValidity);
            this.pnlAutoCertVer.Name = "pnlAutoCertVer";
            // 
            // chbRevocation
            // 
            resources.ApplyResources(this.chbRevocation, "chbRevocation");
            this.chbRevocation.Name = "chbRevocation";
            this.chbRevocation.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // chbIdentity
            // 
            resources.ApplyResources(this.chbIdentity, "chbIdentity");
            this.chbIdentity.Name = "chbIdentity";
            this.chbIdentity.UseVisualStyleBackColor = true;
            // 
            // chbChain
            // 
            resources.ApplyResources(this.chbChain, "chbChain");
            this.chbChain.Name = "chbChain";
            this.chbChain.UseVisualStyleBackColor = true;
            // 
            // chbValidity
            // 
            resources.ApplyResources(this.chbValidity, "chbValidity");
            this.chbValidity.Name = "chbValidity";
            this.chbValidity.UseVisualStyleBackColor = true;
            // 
            // panelCheck
            // 
            resources.ApplyResources(this.panelCheck, "panelCheck");
            this.panelCheck.Controls.Add(this.buttonCheck);
            this.panelCheck.Controls.Add(this.label8);
            this.panelCheck.Name = "panelCheck";
            // 
            // buttonCheck
            // 
            resources.ApplyResources(this.buttonCheck, "buttonCheck");
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.buttonRefresh);
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            // 
            // panelRevocCheckType
            // 
            resources.ApplyResources(this.panelRevocCheckType, "panelRevocCheckType");
            this.panelRevocCheckType.Controls.Add(this.CbRevocType);
            this.panelRevocCheckType.Controls.Add(this.label17);
            this.panelRevocCheckType.Name = "panelRevocCheckType";
            // 
            // CbRevocType
            // 
            this.CbRevocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRevocType.FormattingEnabled = true;
            this.CbRevocType.Items.AddRange(new object[] {
            resources.GetString("CbRevocType.Items"),
            resources.GetString("CbRevocType.Items1"),
            resources.GetString("CbRevocType.Items2")});
            resources.ApplyResources(this.CbRevocType, "CbRevocType");
            this.CbRevocType.Name = "CbRevocType";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // AutoImportSettingDlg
            // 
            this.AcceptButton = this.btnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flowLayoutPanelSCEP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AutoImportSettingDlg";
            this.ShowIcon = false;
            this.flowLayoutPanelSCEP.ResumeLayout(false);
            this.flowLayoutPanelSCEP.PerformLayout();
            this.panelEnrollStatus.ResumeLayout(false);
            this.panelEnrollStatus.PerformLayout();
            this.panelView.ResumeLayout(false);
            this.panelView.PerformLayout();
            this.panelDelete.ResumeLayout(false);
            this.panelDelete.PerformLayout();
            this.panelExport.ResumeLayout(false);
            this.panelExport.PerformLayout();
            this.panelCancel.ResumeLayout(false);
            this.panelCancel.PerformLayout();
            this.panelRenew.ResumeLayout(false);
            this.panelRenew.PerformLayout();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.panelVerification.ResumeLayout(false);
            this.panelVerification.PerformLayout();
            this.pnlExpVerificationInt.ResumeLayout(false);
            this.pnlExpVerificationInt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpVerInterval)).EndInit();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.pnlAutoCertVer.ResumeLayout(false);
            this.pnlAutoCertVer.PerformLayout();
            this.panelCheck.ResumeLayout(false);
            this.panelCheck.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelRevocCheckType.ResumeLayout(false);
            this.panelRevocCheckType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
