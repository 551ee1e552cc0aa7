/*
 * Edits the SCEP enrollment settings and certificate signing request fields for one device
 * certificate installation area, either on a single device or on a list of devices. In
 * single-device mode, LoadControls runs ReadThreadMethod behind a progress window to read a
 * ScepValue from the device while holding the controller's SyncObject. PopulateControls then fills
 * the form, and setEventsToControls hooks change tracking afterwards. On OK, ValidateControls runs
 * every registered checker. SaveProperties or SavePropertiesMultiset then build ScepValue and
 * CsrValue from the controls and pass them, in a fixed parameter order, to EditThreadMethod or
 * MultisetThreadMethod. Those write the SCEP settings first and enroll a certificate only when
 * that write succeeds and setSCEPonly is false; in multiset mode the common name and subject
 * alternative names are computed per device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;
using Fenvevo.Device.Applications.CertificateSetup.Helpers;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfo;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    /// <summary>
    /// A modal dialog whose behaviour is fixed at construction by two flags: IsMultiSet switches
    /// between typed per-device values and values derived from each device, and setSCEPonly
    /// switches between a settings write plus enrollment and a settings write alone.
    /// </summary>
    public class SCEPDlg : Form
    {
        #region Member variables
        /// <summary>
        /// Assigned only by the two constructors that take a UIController, so it is null in the
        /// multiset constructors; the single-device code paths that read it are reached through
        /// those two constructors.
        /// </summary>
        private readonly UIController uiController;
        /// <summary>
        /// Filled by ReadThreadMethod on the progress worker and read by LoadControls after the
        /// progress window returns. It holds what the device reported, separate from scepValue,
        /// which holds what the user saves.
        /// </summary>
        private ScepValue scepValues;
        /// <summary>
        /// Checkers that ValidateControls walks in full; each one validates every text box
        /// registered with it.
        /// </summary>
        private List<TextBoxValueChecker> valCheckers;
        /// <summary>
        /// Kept apart from valCheckers because BeyondXByteStringEditBoxChecker is validated through
        /// its own CheckAllAndAlarm call in ValidateControls.
        /// </summary>
        private List<BeyondXByteStringEditBoxChecker> valMaxByteCheckers;

        /// <summary>
        /// Passed to the device reads and status queries, and stamped onto ScepValue and CsrValue
        /// before they are sent, so every write targets the same area the dialog was opened for.
        /// </summary>
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea;

        private CERTIFICATE_STATUS_TYPE status;
        /// <summary>
        /// Set to true by checkEventDataChanged and never reset here. After a successful
        /// single-device save it is ORed into uiController.isDataChanged.
        /// </summary>
        private bool _isDataChanged;
        /// <summary>
        /// Starts true; the single-device constructors overwrite it with the result of
        /// LoadControls, so a caller can tell whether the device read succeeded before showing the
        /// dialog.
        /// </summary>
        private bool loadControlOk = true;

        /// <summary>
        /// Byte-length checker for the SCEP proxy password built with CharPatterns.SingleByte and
        /// the arguments 1536 (1024 + 512) and 256. PrepareControls registers the password box with
        /// it and adds it to valMaxByteCheckers.
        /// </summary>
        private BeyondXByteStringEditBoxChecker maxByteBoxOAuth2Checkers =
               new BeyondXByteStringEditBoxChecker(
                    CharPatterns.SingleByte,
                        1024 + 512,
                        256);

        /// <summary>
        /// Backing field for IsMultiSet. Many render and save methods read this field directly, so
        /// it must be set before PrepareControls runs.
        /// </summary>
        private bool isMultiSet = false;
        /// <summary>
        /// These four localized labels are both the items of cboCommonNameMultiset and the strings
        /// AssignCommonNameValueForMultiset compares the combo text against, so the two uses stay
        /// in step only while both take the same strings.
        /// </summary>
        private string macAddress = LocalizeManager.GetLocalized("mac_address");
        private string ipAddress = LocalizeManager.GetLocalized("ip_address");
        private string hostName = LocalizeManager.GetLocalized("host_name");
        private string fqdn = LocalizeManager.GetLocalized("fqdn");
        /// <summary>
        /// The SCEP settings built from the form by the save methods; exposed through ScepValue for
        /// the caller after the dialog closes.
        /// </summary>
        private ScepValue scepValue;
        /// <summary>
        /// The CSR built from the form. In single-device mode it is left unchanged when setSCEPonly
        /// is true, because SaveProperties then skips GetCsrValuesFromUI.
        /// </summary>
        private CsrValue csrValue;
        /// <summary>
        /// When true, RenderCSRSettings disables the panels and both thread methods skip
        /// EnrollCertificate. SaveProperties can also switch it on when the device already holds a
        /// certificate, and nothing switches it back.
        /// </summary>
        private bool setSCEPonly = false;
        /// <summary>
        /// Computed in ReadThreadMethod from two device properties: true when either the first
        /// reads "YES" in any letter case or the second is a non-empty string.
        /// </summary>
        private bool hasHardDiskAndOptMemory = false;

        /// <summary>
        /// Created in PrepareControls with CharPatterns.None. It covers the CA address, the CA
        /// password, the free-text CSR fields, and any SAN box switched to DNS in single-device
        /// mode.
        /// </summary>
        private TextBoxValueChecker checker;
        /// <summary>
        /// Letter-only checker; PrepareControls registers only the country code box with it.
        /// </summary>
        private TextBoxValueChecker ccchecker;
        /// <summary>
        /// Non-empty checker, shared by the country code, the common name and whichever SAN boxes
        /// Register adds for DNS, RFC822, IPv4 or IPv6.
        /// </summary>
        private TextBoxValueChecker emptyStringChecker;
        /// <summary>
        /// Constructed with tbCtyCode as its argument, so PrepareControls adds it to valCheckers
        /// without a separate RegisterTextBox call.
        /// </summary>
        private CountryCodeTwoCharChecker twoCharChecker;
        private TextBoxValueChecker mailChecker;
        private TextBoxValueChecker ipv4Checker;
        private TextBoxValueChecker ipv6Checker;
        /// <summary>
        /// UTF-8 length limit of 256 applied to SAN boxes in RFC822 mode.
        /// </summary>
        private TextBoxValueChecker mailLengthChecker;
        /// <summary>
        /// UTF-8 length limit of 253 applied to SAN boxes in DNS mode, in single-device mode only.
        /// </summary>
        private TextBoxValueChecker dnsLengthChecker;
        /// <summary>
        /// Set only by the three-argument multiset constructor; SavePropertiesMultiset hands it to
        /// MultisetThreadMethod as the first parameter.
        /// </summary>
        private List<InnerDevice> multisetDevices;
        #endregion Member variables

        #region Public properties

        /// <summary>
        /// Redirect isMultiset variable
        /// </summary>
        public bool isDataChanged
        {
            // Returns the change flag that checkEventDataChanged raises once any hooked control
            // changes.
            get
            {
                return this._isDataChanged;
            }
            set
            {
                this._isDataChanged = value;
            }
        }

        /// <summary>
        /// Changing this after PrepareControls does not re-render anything; the constructors set it
        /// before PrepareControls so the rendering methods see the right mode.
        /// </summary>
        public bool IsMultiSet
        {
            get { return isMultiSet; }
            set { isMultiSet = value; }
        }

        /// <summary>
        /// Holds the last ScepValue built by a save method; it is null until OK is pressed.
        /// </summary>
        public ScepValue ScepValue
        {
            get { return scepValue; }
            set { scepValue = value; }
        }

        public CsrValue CsrValue
        {
            get { return csrValue; }
            set { csrValue = value; }
        }

        /// <summary>
        /// False when the device read was cancelled, threw, or reported no SCEP values; the caller
        /// should check it before showing the dialog.
        /// </summary>
        public bool LoadControlOk
        {
            get { return loadControlOk; }
            set { loadControlOk = value; }
        }
        #endregion Public properties

        #region Public methods
        /// <summary>
        /// Builds the designer layout and the common-name choices only. It neither prepares
        /// checkers nor reads a device, and it leaves uiController null.
        /// </summary>
        public SCEPDlg()
            : base()
        {
            InitializeComponent();
            FIPS1403_Constraints();
            InitializeComboBoxValues(cboCommonNameMultiset);
        }

        /// <summary>
        /// Sets the mode before PrepareControls because the SAN defaults, multiset constraints and
        /// key-length list all branch on it.
        /// </summary>
        public SCEPDlg(bool isMultiSet)
            : base()
        {
            InitializeComponent();
            IsMultiSet = isMultiSet;
            this.PrepareControls();
            FIPS1403_Constraints();
            InitializeComboBoxValues(cboCommonNameMultiset);
        }

        /// <summary>
        /// Stores the device list and area before building controls; SavePropertiesMultiset later
        /// reads both when the user confirms.
        /// </summary>
        public SCEPDlg (bool isMultiSet, List<InnerDevice> devicesToSet, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE devArea)
            : base()
        {
            multisetDevices = devicesToSet;
            installationArea = devArea;

            InitializeComponent();
            IsMultiSet = isMultiSet;
            this.PrepareControls();
            FIPS1403_Constraints();
            InitializeComboBoxValues(cboCommonNameMultiset);
        }

        /// <summary>
        /// The order matters. PrepareControls builds the checkers and combo defaults, LoadControls
        /// then reads the device and fills the fields, and FIPS1403_Constraints runs last because
        /// it removes an entry from the key-length list that RenderKeyLengthControl filled.
        /// </summary>
        public SCEPDlg(UIController uiController, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
            : base()
        {
            InitializeComponent();
            this.uiController = uiController;
            this.installationArea = installationArea;
            setSCEPonly = false;
            IsMultiSet = false;
            this.PrepareControls();
            LoadControlOk = this.LoadControls(installationArea);
            FIPS1403_Constraints();
            InitializeComboBoxValues(cboCommonNameMultiset);
        }
        /// <summary>
        /// Same sequence as the previous constructor. setSCEPonly is stored before LoadControls so
        /// that PopulateControls → RenderCSRSettings can disable the CSR part as soon as values
        /// arrive.
        /// </summary>
        public SCEPDlg(UIController uiController, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea, bool setSCEPonly)
            : base()
        {
            InitializeComponent();
            this.uiController = uiController;
            this.installationArea = installationArea;
            this.IsMultiSet = false;
            this.setSCEPonly = setSCEPonly;
            this.PrepareControls();
            LoadControlOk = this.LoadControls(installationArea);
            FIPS1403_Constraints();
            InitializeComboBoxValues(cboCommonNameMultiset);
        }
        
        /// <summary>
        /// Render all controls and init checkers
        /// </summary>
        public void PrepareControls()
        {
            // Fresh lists on every call, so calling this again drops the earlier checker instances
            // rather than adding duplicates to the same list.
            valCheckers = new List<TextBoxValueChecker>();
            valMaxByteCheckers = new List<BeyondXByteStringEditBoxChecker>();

            // Every checker is created here before any RegisterTextBox call, because Register and
            // Unregister later expect all seven to exist.
            checker = new TextBoxValueCharSetChecker(CharPatterns.None);
            ccchecker = new TextBoxValueCharSetChecker(CharPatterns.AlphaLetter);
            emptyStringChecker = new EmptyStringEditBoxChecker();
            mailChecker = new MailTextBoxCheker();
            ipv4Checker = new AddressChecker(Address.IPv4, true);
            ipv6Checker = new AddressChecker(Address.IPv6, true);
            mailLengthChecker = new RawUTF8MaxLengthCheker(256);
            dnsLengthChecker = new RawUTF8MaxLengthCheker(253);
            // Bound to tbCtyCode at construction; together with ccchecker and emptyStringChecker,
            // the country code must be non-empty letters that also pass the two-character rule.
            twoCharChecker = new CountryCodeTwoCharChecker(this.tbCtyCode);

            // The CA address and challenge password are checked only by the CharPatterns.None
            // checker.
            checker.RegisterTextBox(this.tbCAAddress);            
            checker.RegisterTextBox(this.tbCAPwd);
            
            // The proxy password gets only the byte-length check, not the character-set checker.
            maxByteBoxOAuth2Checkers.RegisterTextBox(this.tbScepProxyPw);

            // Render order matters. RenderSubjAltNameControl sets the initial SAN selections
            // before hooking their change handlers, so Register is not run for the defaults;
            // RenderMultisetConstraints then reads those selections in disableSAN.
            this.RenderNumericUpDownControl();
            this.RenderCommonControl();
            this.RenderKeyLengthControl();
            this.RenderSubjAltNameControl();
            this.RenderMultisetConstraints();
            // Registration of the CSR text fields comes after rendering. Which checker a box joins
            // decides what ValidateControls reports for it on OK.
            ccchecker.RegisterTextBox(this.tbCtyCode);
            emptyStringChecker.RegisterTextBox(this.tbCtyCode);
            checker.RegisterTextBox(this.tbState);
            checker.RegisterTextBox(this.tbLocalName);
            checker.RegisterTextBox(this.tbOrgName);
            checker.RegisterTextBox(this.tbOrgUnName);
            // The common name must be non-empty; in multiset mode the box is disabled, but it
            // stays registered here.
            emptyStringChecker.RegisterTextBox(this.tbCommonName);
            mailChecker.RegisterTextBox(this.tbEmail);

            // All nine checkers go into the list, including ones that start empty, since Register
            // adds SAN boxes to them later as combo selections change.
            valCheckers.Add(checker);
            valCheckers.Add(ccchecker);
            valCheckers.Add(twoCharChecker);
            valCheckers.Add(mailChecker);
            valCheckers.Add(emptyStringChecker);
            valCheckers.Add(ipv4Checker);
            valCheckers.Add(ipv6Checker);
            valCheckers.Add(mailLengthChecker);
            valCheckers.Add(dnsLengthChecker);
            valMaxByteCheckers.Add(maxByteBoxOAuth2Checkers);
        }


        /// <summary>
        /// Loads all controls with device values
        /// </summary>
        /// <param name="installationArea"></param>
        /// <returns></returns>
        public bool LoadControls(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            // Runs ReadThreadMethod on a worker behind a modal progress window, passing the area
            // as its only parameter; ShowDialog below blocks until the worker finishes.
            LoadingWindow loadingwindow = UIController.CreateProgress(LocalizeManager.GetLocalized("cert_please_wait"), true, true, new ProgressRoutineDelegateParams(this.ReadThreadMethod), installationArea);
            // Sentinel string that ReadThreadMethod stores as the result when the device returns
            // no SCEP values; it is also used as the localization key for the error message.
            string strNotSupported = "Not supported";

            DialogResult ret = loadingwindow.ShowDialog();

            // A null Result comes from ReadThreadMethod's exception path; any dialog result other
            // than OK means the progress was not completed. Both leave the form unfilled and
            // return false.
            if (loadingwindow.Result == null || ret != DialogResult.OK)
            {
                return false;
            }

            if (Convert.ToString(loadingwindow.Result).Equals(strNotSupported))
            {
                // Right-to-left cultures get the RtlReading and RightAlign options so the message
                // box lays out correctly; the same split recurs for every message box in this
                // class.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized(strNotSupported), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized(strNotSupported), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                return false;
            }
                 
            // Runs only after a successful read, so scepValues is non-null here.
            PopulateControls(this.scepValues);

            // setEventsToControls looks only at the direct children of the collection it is given,
            // so each panel holding radio buttons is passed separately. Hooking after
            // PopulateControls keeps the loaded values from counting as user changes.
            this.setEventsToControls(this.pnlCAServerCert.Controls);
            this.setEventsToControls(this.pnlDevCert.Controls);
            this.setEventsToControls(this.Controls);

            return true;
        }

        /// <summary>
        /// Renders common controls for webdav or scep - ensures proper behaviour of password text boxes
        /// </summary>
        private void RenderCommonControl()
        {
            // Starts both password boxes empty before any device values are loaded.
            tbCAPwd.Text = string.Empty;
            tbScepProxyPw.Text = string.Empty;
        }



        /// <summary>
        /// Renders CSR settings
        /// </summary>
        private void RenderCSRSettings()
        {
            // Acts only in SCEP-only mode: it disables both the SCEP server panels and the CSR
            // panels and clears the key length and SAN selections.
            if (setSCEPonly)
            {
                pnlCAAddress.Enabled = pnlCAPassword.Enabled = pnlProxySetting.Enabled = pnlScepPwProxyAuth.Enabled = pnlScepUsProxyAuth.Enabled = pnlSCEPTimeout.Enabled = false;
                pnlCSR.Enabled = pnlCtyCode.Enabled = pnlLocalName.Enabled = pnlOrgName.Enabled = pnlOrgUnName.Enabled = pnlKeyLength.Enabled = pnlState.Enabled = pnlCommonName.Enabled = pnlEmail.Enabled = pnlsan1.Enabled = pnlsan2.Enabled = pnlsan3.Enabled = pnlsan4.Enabled = pnlsan5.Enabled = false;
                this.buttonOK.Text = LocalizeManager.GetLocalized("OK");
                // Setting the SAN combos to -1 raises their SelectedIndexChanged handlers, which
                // unregister each SAN box's checkers; Register with -1 adds none back, so hidden
                // SAN boxes cannot fail validation.
                cbKeyLength.SelectedIndex = ComboSubjName1.SelectedIndex = ComboSubjName2.SelectedIndex = ComboSubjName3.SelectedIndex = ComboSubjName4.SelectedIndex = ComboSubjName5.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Render the validation for multiset
        /// </summary>
        private void RenderMultisetConstraints()
        {
            // In multiset mode the common name comes from the combo per device, and SAN text boxes
            // are disabled unless their type needs typed text, because the other values are read
            // from each device at save time.
            if (IsMultiSet)
            {
                this.pnlCommonName.Enabled = true;
                this.pnlCommonName.Visible = true;

                tbCommonName.Enabled = false;
                tbCommonName.BackColor = SystemColors.Control;

                // Reapplied on every SAN combo change, because Register re-enables the box it is
                // given.
                disableSAN(ComboSubjName1, tbSubj1);
                disableSAN(ComboSubjName2, tbSubj2);
                disableSAN(ComboSubjName3, tbSubj3);
                disableSAN(ComboSubjName4, tbSubj4);
                disableSAN(ComboSubjName5, tbSubj5);

                cboCommonNameMultiset.Enabled = true;
                cboCommonNameMultiset.Visible = true;
            }
            else
            {
                // Single-device mode hides the per-device common-name combo and uses the free-text
                // box with a normal background.
                this.cboCommonNameMultiset.Enabled = false;
                this.cboCommonNameMultiset.Visible = false;
                this.pnlCommonName.Enabled = true;
                this.tbCommonName.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Disables a SAN box in multiset mode unless its combo selects SENDTO. The combo index is
        /// cast straight to SANS_TYPE, so -1 (no selection) also leaves the box disabled.
        /// </summary>
        private void disableSAN(ComboBox cb, TextBox tb)
        {
            SANS_ENTRY sanEntry = new SANS_ENTRY { type = (SANS_TYPE)cb.SelectedIndex };

            if (sanEntry.type != SANS_TYPE.SENDTO)
            {
                tb.Enabled = false;
                tb.BackColor = SystemColors.Control;
            }
            else
            {
                tb.Enabled = true;               
                tb.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// This function initializes values of CommonName comboBox
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitializeComboBoxValues(ComboBox comboBox)
        {
            // Cleared first so the repeated call from each constructor does not add the four
            // labels twice. The order is MAC address, IP address, host name, FQDN.
            comboBox.Items.Clear();
            comboBox.Items.Add(this.macAddress);
            comboBox.Items.Add(this.ipAddress);
            comboBox.Items.Add(this.hostName);
            comboBox.Items.Add(this.fqdn);
        }

        /// <summary>
        /// This function renders numeric updown box in the UI
        /// </summary>
        private void RenderNumericUpDownControl()
        {
            // Blank text marks the value as not supplied; GetScepValuesFromUI sends Timeout and
            // RenewalPeriod only when the text is non-blank.
            this.numericUpDownRenewPeriod.Text = "";
            this.numScepTimeout.Text = "";

            // Range checking runs on losing focus, so an out-of-range value is reported before
            // buttonOK_Click reads the box.
            this.numScepTimeout.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            this.numericUpDownRenewPeriod.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
        }
        #endregion Public methods

        #region Thread Methods

        /// <summary>
        /// This function fetches the values from Device
        /// </summary>
        /// <param name="progSender"></param>
        /// <param name="prms"></param>
        private void ReadThreadMethod(IProgressSender progSender, Object[] prms)
        {
            try
            {
                // Copies the thread culture into the UI culture on the worker so localized strings
                // match the main thread.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitPACController"));
                // Holds the controller's lock for the whole read; the finally block releases it on
                // both success and exception.
                this.uiController.SyncObject.Enter();


                progSender.SetHeaderText(LocalizeManager.GetLocalized("pacLoading"));
                
                // prms[0] is the installation area that LoadControls passed to CreateProgress.
                DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE areaName = (DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE)prms[0];
                UIController.Log.Debug("SCEPDlg->ReadThreadMethod() started! Device Cert: " + areaName.ToString());
                // A null result means the device has no SCEP values for this area and becomes the
                // "Not supported" result below.
                this.scepValues = this.uiController.CertificateController.GetScepValuesFromDevice(areaName);

                AccessHandle devCon = DeviceConnection.Instance.RequestAccess(this.uiController.DeviceID, AccessMode.ReadWrite);

                RequestResult reqRes = devCon.Controller.GetProperty(5011) as RequestResult;
                // Only the exact word YES, in any letter case, counts; a null result or null
                // string gives false.
                bool foundHdd = reqRes != null && reqRes.StringValue != null && reqRes.StringValue.ToUpper().Equals("YES");

                reqRes = devCon.Controller.GetProperty(5085) as RequestResult;
                // Any non-null, non-empty string counts as found; the content itself is not
                // examined.
                bool foundOptMem = reqRes != null && reqRes.StringValue != null && !reqRes.StringValue.Equals("");

                this.hasHardDiskAndOptMemory = foundHdd || foundOptMem;


                // These result strings are what LoadControls compares against; only "Not
                // supported" is tested by name there, and any other non-null value counts as
                // success.
                if (this.scepValues == null)
                {                    
                    progSender.Result = "Not supported";
                }
                else
                {
                    progSender.Result = "Success";
                }
                // Closes the progress window on the normal path so ShowDialog in LoadControls
                // returns.
                progSender.CloseProgress();

            }
            catch (Exception ex)
            {
                // The error is shown in the progress window; Result null makes LoadControls return
                // false.
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
                progSender.Result = null;
                progSender.ThreadFinished();                
            }
            finally
            {
                // Runs whether or not the read threw, so the lock taken above is always released.
                this.uiController.SyncObject.Exit();
            }
        }


        /// <summary>
        /// For single device set operation, this function render all controls values fetched from device - according to firmware version
        /// </summary>
        /// <param name="scepValues"></param>
        private void PopulateControls(ScepValue scepValues)
        {
            // One try covers all the assignments, so an exception partway through leaves the later
            // fields at their defaults and is only logged.
            try
            {
                tbCAAddress.Text = scepValues.CaServerAddress;
                tbCAPwd.Text = scepValues.CaChallengePassword;

                // Exactly one radio button of each pair is checked here, so GetScepValuesFromUI
                // later finds the value specified.
                if (scepValues.VerifyServerCert == true)
                {
						rbCAServerCertOn.Checked = true;
                }
                else
                {
						rbCAServerCertOff.Checked = true;

                }

                if (scepValues.VerifyDeviceCert == true)
                {
						rbDeviceCertOn.Checked = true;	
				}
                else	
				{
						rbDeviceCertOff.Checked = true;	
				}

                UIController.Log.Debug("SCEPDlg->PopulateControls() scepValues.Timeout: " + scepValues.Timeout.ToString());

                // Zero is treated as no value: the box is blanked and the timeout stays unsent on
                // save. For example, Timeout 30 gives text "30" and Value 30; a value above 7200
                // makes the Value setter throw and skips the remaining fields.
                if (scepValues.Timeout != 0)
                {
                    numScepTimeout.Text = Convert.ToString(scepValues.Timeout);
                    numScepTimeout.Value = scepValues.Timeout;
                }
                else
                {
                    // Blanks every numeric box found inside the timeout panel, at any depth.
                    DropTextFromAllChildNumbericBox(this.pnlSCEPTimeout);
                }
                

                if (scepValues.AutoRenew == true)
                {
						radioAutoRenewOn.Checked = true;
                }
                else
                {
						radioAutoRenewOff.Checked = true;

                }
                
                // Same rule as the timeout, with the designer range 1 to 1200 for the renewal
                // period.
                if (scepValues.RenewalPeriod != 0)
                {
                    numericUpDownRenewPeriod.Text = Convert.ToString(scepValues.RenewalPeriod);
                    numericUpDownRenewPeriod.Value = scepValues.RenewalPeriod;
                }
                else
                {
                    DropTextFromAllChildNumbericBox(this.pnlRenewPeriod);
                }

                // Reads AccountEntry without a null check; if it were null, the catch below would
                // log and skip the remaining assignments.
                tbScepProxyUn.Text = scepValues.AccountEntry.user_name;
                tbScepProxyPw.Text = scepValues.AccountEntry.password;

                // The device host name prefills the CSR common name; the country code comes from
                // the same ScepValue.
                tbCommonName.Text = scepValues.HostName;
                tbCtyCode.Text = scepValues.CountryCode;

                // Runs last so SCEP-only mode disables the panels after the values are in place.
                this.RenderCSRSettings();
            }
            catch (Exception ex)
            {
                UIController.Log.Error("CertificateController.SetScepValues(): Exception catch:", ex);
            }
        }

        /// <summary>
        /// Gets Current UTC time
        /// </summary>
        /// <returns></returns>
        string getUTC()
        {
            // Uses the 12-hour "hh" pattern with no AM/PM marker, so 14:05 UTC formats as "02:05"
            // on that date.
            System.DateTime CurrentSystemUTC = System.DateTime.UtcNow;
            string format = "yyyy/MM/dd hh:mm";
            return CurrentSystemUTC.ToString(format);
        }

        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            // A value counts as valid only if the text parses as a decimal and lies within
            // Minimum..Maximum. For example, with the 1–7200 timeout range, "9000" parses but
            // fails the range test, and "abc" or blank makes Parse throw and stays invalid.
            bool valid = false;
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                try
                {
                    decimal val = decimal.Parse(nud.Text);
                    if (val >= nud.Minimum && val <= nud.Maximum)
                    {
                        valid = true;
                    }
                }
                catch
                {
                }

                // Writes the control's own Value back into the text, so a rejected entry is
                // replaced by the last value the control accepted.
                nud.Text = nud.Value.ToString();
            }
            else
            {
                // A sender other than a NumericUpDown is not checked and raises no message.
                valid = true;
            }

            if (!valid)
            {
                // When raised off the UI thread, the message is marshalled with BeginInvoke so the
                // MessageBox is created on the form's thread.
                if (this.InvokeRequired)
                {
                    BeginInvoke((MethodInvokerMaxMin)ShowMessageNudInvalidValue, nud.Minimum, nud.Maximum, this.Text);
                }
                else
                {
                    nud.Text = nud.Value.ToString();

                    ShowMessageNudInvalidValue(nud.Minimum, nud.Maximum, this.Text);
                }
            }
        }

        /// <summary>
        /// Signature used to marshal ShowMessageNudInvalidValue through BeginInvoke.
        /// </summary>
        private delegate void MethodInvokerMaxMin(decimal min, decimal max, string text);

        private void ShowMessageNudInvalidValue(decimal min, decimal max, string caption)
        {
            // Moves focus to Cancel before the message appears, so the numeric box is not left
            // focused behind the message box.
            this.buttonCancel.Focus();
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
            {
                // The localized template receives the control's minimum and maximum as its two
                // format arguments, for example 1 and 1200 for the renewal period.
                MessageBox.Show(String.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(String.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// This function clears values in numeric up down text boxes if it is not supported
        /// </summary>
        /// <param name="Item"></param>
        private static void DropTextFromAllChildNumbericBox(Control Item)
        {
            // Walks the control tree recursively: controls of type NumericUpDownExt get empty
            // text, and every other control is searched for children. Failures are swallowed per
            // control and for the walk as a whole.
            try
            {
                foreach (Control ctrl in Item.Controls)
                {
                    if (ctrl is NumericUpDownExt)
                    {
                        try
                        {
                            ctrl.Text = "";
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    else
                    {
                        DropTextFromAllChildNumbericBox(ctrl);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Perform valid checks on control
        /// </summary>
        /// <returns></returns>
        private bool ValidateControls()
        {
            // Every checker runs, even after one fails, so each CheckAllAndAlarm call can flag its
            // own boxes; the result is true only if all of them pass.
            bool ok = true;
            foreach (TextBoxValueChecker checker in this.valCheckers)
            {
                if (!checker.CheckAllAndAlarm(false))
                {
                    ok = false;
                }
            }

            // The byte-length checkers are run the same way, and any failure also clears ok.
            foreach (BeyondXByteStringEditBoxChecker maxBytechecker in this.valMaxByteCheckers)
            {
                if (!maxBytechecker.CheckAllAndAlarm(false))
                {
                    ok = false;
                }
            }

            return ok;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Taking focus first fires LostFocus on whichever numeric box was being edited, so its
            // text is normalized before validation and reading.
            buttonOK.Focus();
            
            if (!ValidateControls())
            {
                // A single generic message is shown; the dialog stays open so the user can correct
                // the flagged fields.
                TextBoxValueChecker.ShowErrorMessageBox();
                return;
            }

            if (!IsMultiSet)
            {
                // In single-device mode the dialog closes only when the save succeeds; otherwise
                // it stays open with the entered values.
                if (this.SaveProperties())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                // In multiset mode the dialog closes after every attempt; DialogResult is OK only
                // when the multiset progress reported success.
                if(this.SavePropertiesMultiset())
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;                                                      
                Close();
            }            
        }

        /// <summary>
        /// For single device set operation, save the values to the device
        /// </summary>
        /// <returns></returns>
        private bool SaveProperties()
        {
            // Values are rebuilt from the form on each OK click and bound to this dialog's
            // installation area.
            this.scepValue = GetScepValuesFromUI();
            this.scepValue.InstallationArea = this.installationArea;

            // Both the enrollment status and the certificate status are queried synchronously on
            // the UI thread before anything is sent.
            SCEP_ENROLLMENT_STATUS_TYPE scepStatus = this.uiController.CertificateController.GetCertificateEnrollmentStatus(this.installationArea);
            CERTIFICATE_STATUS_TYPE certificateStatus = this.uiController.CertificateController.GetCertificateStatus(this.installationArea);

            // If a certificate is already installed, issued, or valid, the user is warned and the
            // save falls back to writing SCEP settings only. setSCEPonly stays true for the rest
            // of this dialog's life.
            if (scepStatus == SCEP_ENROLLMENT_STATUS_TYPE.CERTIFICATE_INSTALLED || scepStatus == SCEP_ENROLLMENT_STATUS_TYPE.CERTIFICATE_ISSUED_TO_DEVICE || certificateStatus == CERTIFICATE_STATUS_TYPE.VALID)
            {
                String certMessage = LocalizeManager.GetLocalized("scep_set_warn");
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized(certMessage), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized(certMessage), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                setSCEPonly = true;
            }

            
            // The CSR is built only when an enrollment will follow; otherwise csrValue keeps its
            // previous value, and EditThreadMethod skips enrollment because of the same flag.
            if (!setSCEPonly)
            {
                this.csrValue = this.GetCsrValuesFromUI();
                this.csrValue.InstallationArea = this.installationArea;
            }

            if (!isMultiSet)
            {
                // Parameter order matters: scepValue becomes prms[0] and the csrValue added next
                // becomes prms[1], the order EditThreadMethod reads them in.
                LoadingWindow loadingWindow = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, new ProgressRoutineDelegateParams(this.EditThreadMethod), this.scepValue);
                loadingWindow.AddParameter(this.csrValue);
                DialogResult Ret = loadingWindow.ShowDialog();

                // A null result or a non-OK dialog result counts as failure, and the dialog stays
                // open.
                if (loadingWindow.Result == null || Ret != DialogResult.OK)
                {
                    return false;
                }
                // Changes are reported to the shared controller only after a successful send.
                uiController.isDataChanged |= this.isDataChanged;
                return true;
            }
            else 
            {
                return true;

            }
        }

        /// <summary>
        /// For Multi set operation, save the values to the device
        /// </summary>
        /// <returns></returns>
        private bool SavePropertiesMultiset()
        {
            // The multiset path skips the status check and always builds both values. The CSR has
            // no SAN entries yet, because MultisetThreadMethod fills common name and SANs per
            // device.
            this.scepValue = GetScepValuesFromUI();
            scepValue.InstallationArea = this.installationArea;

            this.csrValue = GetCsrValuesFromUI();
            this.csrValue.InstallationArea = this.installationArea;

            // Parameter order is devices, SCEP values, CSR values, matching prms[0..2] in
            // MultisetThreadMethod.
            LoadingWindow loadingWindow = UIController.CreateProgress(LocalizeManager.GetLocalized("sending_data_to_device"), true, false, new ProgressRoutineDelegateParams(this.MultisetThreadMethod), this.multisetDevices);
            loadingWindow.AddParameter(this.scepValue);
            loadingWindow.AddParameter(this.csrValue);
            DialogResult ret = loadingWindow.ShowDialog();
            if (loadingWindow.Result == null || ret != DialogResult.OK)
            {
                return false;
            }
            return true;
        }

        #endregion Thread Methods

        #region Events
        private void checkEventDataChanged(object sender, EventArgs e)
        {
            // Any hooked change sets the flag; nothing here clears it.
            bool changed = true;
            this.isDataChanged |= changed;
        }

        private void setEventsToControls(Control.ControlCollection val)
        {
            // A null collection is ignored so callers can pass any panel's Controls.
            if (val == null)
                return;

            foreach (Control control in val)
            {
                if (control != null)
                {
                    // Matching on the exact runtime type name means only controls of these five
                    // framework types are hooked; derived types such as PasswordTextBox or
                    // NumericUpDownExt fall through the switch.
                    string comparer = control.GetType().ToString();
                    switch (comparer)
                    {
                        case "System.Windows.Forms.TextBox":
                            try
                            {
                                (control as TextBox).TextChanged += new EventHandler(checkEventDataChanged);
                            }
                            catch (Exception)
                            {
                               
                            }
                            break;

                        case "System.Windows.Forms.CheckBox":
                            try
                            {
                                (control as CheckBox).CheckStateChanged += new EventHandler(checkEventDataChanged);
                            }
                            catch (Exception)
                            {
                               
                            }
                            break;

                        case "System.Windows.Forms.RadioButton":
                            try
                            {
                                (control as RadioButton).CheckedChanged += new EventHandler(checkEventDataChanged);
                            }
                            catch (Exception)
                            {
                               
                            }
                            break;

                        case "System.Windows.Forms.NumericUpDown":
                            try
                            {
                                (control as NumericUpDown).ValueChanged += new EventHandler(checkEventDataChanged);
                            }
                            catch (Exception)
                            {
                               
                            }
                            break;

                        case "System.Windows.Forms.ComboBox":
                            try
                            {
                                (control as ComboBox).SelectedIndexChanged += new EventHandler(checkEventDataChanged);
                            }
                            catch (Exception)
                            {
                               
                            }
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Gets the values from UI and populates all GUI Controls - application based on firmware version
        /// </summary>
        /// <returns></returns>
        private ScepValue GetScepValuesFromUI()
        {
            // Starts from a fresh ScepValue, so fields the form leaves empty keep their defaults
            // and stay unspecified.
            ScepValue scepValues = new ScepValue();
            UIController.Log.Debug("SCEPDlg->GetScepValuesFromUI() started! Verify Device Cert: " + scepValues.VerifyDeviceCert.ToString());
            // An empty CA address or password is left unset rather than sent as an empty string.
            if (!String.IsNullOrEmpty(tbCAAddress.Text))
            {
                scepValues.CaServerAddress = tbCAAddress.Text;                
            }

            if (!String.IsNullOrEmpty(tbCAPwd.Text))
            {
                scepValues.CaChallengePassword = tbCAPwd.Text;                
            }

            // Each on/off pair maps to a value plus a Specified flag. On gives true/specified, Off
            // gives false/specified, and neither checked gives false/unspecified, so the device
            // setting is left unchanged.
            scepValues.VerifyServerCert =  rbCAServerCertOn.Checked;
            scepValues.VerifyServerCertSpecified = true;
            if (!rbCAServerCertOn.Checked && !rbCAServerCertOff.Checked)
            {
                scepValues.VerifyServerCert = false;
                scepValues.VerifyServerCertSpecified = false;
            }

            scepValues.VerifyDeviceCert = rbDeviceCertOn.Checked;
            scepValues.VerifyDeviceCertSpecified = true;
            if (!rbDeviceCertOn.Checked && !rbDeviceCertOff.Checked)
            {
                scepValues.VerifyDeviceCert = false;
                scepValues.VerifyDeviceCertSpecified = false;
            }

            // Blank text leaves the timeout unspecified. Otherwise Value, which the control keeps
            // within 1..7200, is sent; text "60" gives Timeout 60.
            if (!String.IsNullOrEmpty(numScepTimeout.Text.Trim()))
            {
                scepValues.Timeout = Convert.ToInt32(numScepTimeout.Value);
                scepValues.TimeoutSpecified = true;
            }

            // Same three-way rule as the verification pairs: unspecified only when neither radio
            // button is checked.
            scepValues.AutoRenew = radioAutoRenewOn.Checked;
            scepValues.AutoRenewSpecified = true;

            if (!radioAutoRenewOn.Checked && !radioAutoRenewOff.Checked)
            {
                scepValues.AutoRenew = false;
                scepValues.AutoRenewSpecified = false;
            }

            // Same rule as the timeout, using the renewal period range of 1..1200.
            if (!string.IsNullOrEmpty(numericUpDownRenewPeriod.Text.Trim()))
            {
                scepValues.RenewalPeriod = Convert.ToInt32(numericUpDownRenewPeriod.Value);
                scepValues.RenewalPeriodSpecified = true;
            }


            // A proxy account entry is always sent, even with empty user name and password.
            scepValues.AccountEntry = new PROXY_ACCOUNT_ENTRY();
            scepValues.AccountEntry.user_name = this.tbScepProxyUn.Text;
            scepValues.AccountEntry.password = this.tbScepProxyPw.Text;

            return scepValues;
        }

        /// <summary>
        /// Gets the values from UI and populates all GUI Controls - application based on firmware version
        /// </summary>
        /// <returns></returns>
        private CsrValue GetCsrValuesFromUI()
        {
            // Each CSR text field is copied as typed, including empty strings.
            CsrValue csrValues = new CsrValue();

            if (this.tbCtyCode.Text != null)
            {
                csrValues.CountryCode = this.tbCtyCode.Text;              
            }

            if (this.tbState.Text != null)
            {
                csrValues.State = this.tbState.Text;                
            }

            if (this.tbLocalName.Text != null)
            {
                csrValues.LocalName = this.tbLocalName.Text;                
            }

            if (this.tbOrgName.Text != null)
            {
                csrValues.OrgName = this.tbOrgName.Text;                
            }

            if (this.tbOrgUnName.Text != null)
            {
                csrValues.OrgUnName = this.tbOrgUnName.Text;                
            }

            if (this.tbCommonName.Text != null)
            {
                csrValues.CommonName = this.tbCommonName.Text;                
            }

            if (this.tbEmail.Text != null)
            {
                csrValues.Email = this.tbEmail.Text;                
            }

            // The key length comes from the visible combo text through SCEPConvertor, so it
            // depends on the list RenderKeyLengthControl and FIPS1403_Constraints leave behind.
            csrValues.KeyLength = this.GetKeyLengthValue();

            // SANs are filled here only in single-device mode; in multiset mode they are computed
            // per device in MultisetThreadMethod.
            if (!isMultiSet)
            {
                csrValues.SansEntry = GetAllSANInfo();
            }

            return csrValues;
        }

        /// <summary>
        /// Initializes the subject alternative name selections and hooks their change events
        /// </summary>
        private void RenderSubjAltNameControl()
        {
            // Multiset mode defaults SAN 1 to index 1 and SAN 2 to index 3, which Register labels
            // DNS and IPv4, so those two values come from each device. Combo order must match
            // SANS_TYPE because indexes are cast directly to it.
            if (isMultiSet)
            {
                ComboSubjName1.SelectedIndex = 1;
                ComboSubjName2.SelectedIndex = 3;
            }
            else
            {
                ComboSubjName1.SelectedIndex = 0;
                ComboSubjName2.SelectedIndex = 0;//Not specified
            }
            ComboSubjName3.SelectedIndex = 0;
            ComboSubjName4.SelectedIndex = 0;
            ComboSubjName5.SelectedIndex = 0;

            // All five SAN boxes start disabled. The handlers hooked below re-enable a box once
            // its combo moves off index 0.
            tbSubj1.Enabled = false;
            tbSubj2.Enabled = false;
            tbSubj3.Enabled = false;
            tbSubj4.Enabled = false;
            tbSubj5.Enabled = false;

            // Hooked after the initial indexes are set, so the defaults do not run Register or
            // RenderMultisetConstraints.
            ComboSubjName1.SelectedIndexChanged += ComboSubjName1_SelectedIndexChanged;
            ComboSubjName2.SelectedIndexChanged += ComboSubjName2_SelectedIndexChanged;
            ComboSubjName3.SelectedIndexChanged += ComboSubjName3_SelectedIndexChanged;
            ComboSubjName4.SelectedIndexChanged += ComboSubjName4_SelectedIndexChanged;
            ComboSubjName5.SelectedIndexChanged += ComboSubjName5_SelectedIndexChanged;
        }


        /// <summary>
        /// Gets SAN Info from UI
        /// </summary>
        /// <returns></returns>
        private SANS_ENTRY[] GetAllSANInfo()
        {            
            // Always five slots, one per SAN row; a row that is not kept leaves its slot null.
            SANS_ENTRY[] sanValues = new SANS_ENTRY[5];
         
            // Take Subject Alternate Name 1
            SANS_ENTRY sanlValue1 = new SANS_ENTRY();
            // typeSpecified starts true. For any type other than NOT_SPECIFIED it becomes true
            // only with non-empty text, so a NOT_SPECIFIED row is stored with its (normally empty)
            // text, while a DNS row with empty text leaves slot 0 null.
            sanlValue1.type = (SANS_TYPE)this.ComboSubjName1.SelectedIndex;
            sanlValue1.typeSpecified = true;

            if (sanlValue1.type != SANS_TYPE.NOT_SPECIFIED)
            {
                sanlValue1.typeSpecified = string.IsNullOrEmpty(this.tbSubj1.Text) ? false : true;
            }
            sanlValue1.value = this.tbSubj1.Text;
            if (sanlValue1.typeSpecified)
            {
                sanValues[0] = sanlValue1;
            }

            // Take Subject Alternate Name 2
            SANS_ENTRY sanlValue2 = new SANS_ENTRY();
            // Row 2 follows the same rule as row 1, filling slot 1.
            sanlValue2.type = (SANS_TYPE)this.ComboSubjName2.SelectedIndex;
            sanlValue2.typeSpecified = true;

            if (sanlValue2.type != SANS_TYPE.NOT_SPECIFIED)
            {
                sanlValue2.typeSpecified = string.IsNullOrEmpty(this.tbSubj2.Text) ? false : true;
            }
            sanlValue2.value = this.tbSubj2.Text;
            if (sanlValue2.typeSpecified)
            {
                sanValues[1] = sanlValue2;
            }

            // Take Subject Alternate Name 3
            SANS_ENTRY sanlValue3 = new SANS_ENTRY();
            // Row 3, same rule, slot 2.
            sanlValue3.type = (SANS_TYPE)this.ComboSubjName3.SelectedIndex;
            sanlValue3.typeSpecified = true;

            if (sanlValue3.type != SANS_TYPE.NOT_SPECIFIED)
            {
                sanlValue3.typeSpecified = string.IsNullOrEmpty(this.tbSubj3.Text) ? false : true;
            }
            sanlValue3.value = this.tbSubj3.Text;
            if (sanlValue3.typeSpecified)
            {
                sanValues[2] = sanlValue3;
            }

            // Take Subject Alternate Name 4
            SANS_ENTRY sanlValue4 = new SANS_ENTRY();
            // Row 4, same rule, slot 3.
            sanlValue4.type = (SANS_TYPE)this.ComboSubjName4.SelectedIndex;
            sanlValue4.typeSpecified = true;

            if (sanlValue4.type != SANS_TYPE.NOT_SPECIFIED)
            {
                sanlValue4.typeSpecified = string.IsNullOrEmpty(this.tbSubj4.Text) ? false : true;
            }
            sanlValue4.value = this.tbSubj4.Text;
            if (sanlValue4.typeSpecified)
            {
                sanValues[3] = sanlValue4;
            }

            // Take Subject Alternate Name 5
            SANS_ENTRY sanlValue5 = new SANS_ENTRY();
            // Row 5, same rule, slot 4.
            sanlValue5.type = (SANS_TYPE)this.ComboSubjName5.SelectedIndex;
            sanlValue5.typeSpecified = true;

            if (sanlValue5.type != SANS_TYPE.NOT_SPECIFIED)
            {
                sanlValue5.typeSpecified = string.IsNullOrEmpty(this.tbSubj5.Text) ? false : true;
            }
            sanlValue5.value = this.tbSubj5.Text;
            if (sanlValue5.typeSpecified)
            {
                sanValues[4] = sanlValue5;
            }

            return sanValues;

        }

        /// <summary>
        /// Builds the subject alternate names of the given device for multiset
        /// </summary>
        /// <param name="eachDevice"></param>
        /// <returns></returns>
        private SANS_ENTRY[] AssignSANInfoForMultiset(InnerDevice eachDevice)
        {
            // Five slots as in GetAllSANInfo. If reading the device fails, the catch logs the
            // error and the array is returned with whatever slots were filled before the failure.
            SANS_ENTRY[] sanValues = new SANS_ENTRY[5];

            try
            {
                // Builds a separate controller from the device's primary connection, so these
                // reads use the device being enrolled, not the dialog's uiController.
                ConnectionInfo conInfo = DeviceConnection.Instance.GetPrimaryConnection(eachDevice.DeviceID);
                IMultiSetStatefulDeviceController controller = DeviceController.GetController(conInfo.ModelName, conInfo.GetAdaptorParams());
                RequestResult requestResult1 = (RequestResult)controller.GetProperty(10010);
                RequestResult requestResult2 = (RequestResult)controller.GetProperty(10514);
                RequestResult requestResult3 = (RequestResult)controller.GetProperty(10024);
                RequestResult requestResult4 = (RequestResult)controller.GetProperty(10533);
                RequestResult ipv6Result = (RequestResult)controller.GetProperty(10028);

                RequestResult requestResult5 = (RequestResult)controller.GetProperty(60735);

                // The DNS value is the host name alone when the property read here is empty,
                // otherwise host name plus "." plus that string; for example "dev1" and "lab" give
                // "dev1.lab".
                string hostName = "";
                if (string.IsNullOrEmpty(requestResult5.StringValue))
                {
                    hostName = eachDevice.HostName;
                }
                else
                {
                    hostName = eachDevice.HostName + "." + requestResult5.StringValue;
                }

                // Each row combines its own combo type with the same per-device IPv4, IPv6 and DNS
                // strings; only rows whose entry stays specified are stored.
                SANS_ENTRY sanlValue1 = constructSanValueForMultiset(tbSubj1, ComboSubjName1, eachDevice.IpAddress, ipv6Result.StringValue, hostName);
                if (sanlValue1.typeSpecified)
                {
                    sanValues[0] = sanlValue1;
                }

                SANS_ENTRY sanlValue2 = constructSanValueForMultiset(tbSubj2, ComboSubjName2, eachDevice.IpAddress, ipv6Result.StringValue, hostName);
                if (sanlValue2.typeSpecified)
                {
                    sanValues[1] = sanlValue2;
                }

                SANS_ENTRY sanlValue3 = constructSanValueForMultiset(tbSubj3, ComboSubjName3, eachDevice.IpAddress, ipv6Result.StringValue, hostName);
                if (sanlValue3.typeSpecified)
                {
                    sanValues[2] = sanlValue3;
                }

                SANS_ENTRY sanlValue4 = constructSanValueForMultiset(tbSubj4, ComboSubjName4, eachDevice.IpAddress, ipv6Result.StringValue, hostName);
                if (sanlValue4.typeSpecified)
                {
                    sanValues[3] = sanlValue4;
                }

                SANS_ENTRY sanlValue5 = constructSanValueForMultiset(tbSubj5, ComboSubjName5, eachDevice.IpAddress, ipv6Result.StringValue, hostName);
                if (sanlValue5.typeSpecified)
                {
                    sanValues[4] = sanlValue5;
                }
                
            }
            catch (Exception exc)
            {                
                UIController.Log.Error("AssignSANInfoForMultiset - > Exception caught (1): " + exc);
            }
            
            return sanValues;
        }

        private SANS_ENTRY constructSanValueForMultiset(TextBox tb, ComboBox cb, string iPv4Add, string iPv6Add, string dns)
        {
            // typeSpecified starts true. Types without a branch below, such as NOT_SPECIFIED, are
            // returned specified with a null value.
            SANS_ENTRY sanlValue = new SANS_ENTRY();
            sanlValue.type = (SANS_TYPE)cb.SelectedIndex;
            sanlValue.typeSpecified = true;

            // DNS uses the computed host name, and an empty one makes the entry unspecified.
            if (sanlValue.type == SANS_TYPE.DNS)
            {
                sanlValue.value = dns;
                sanlValue.typeSpecified = string.IsNullOrEmpty(dns) ? false : true;
            }

            // IPv4 uses the device list's address; if that is empty, the row is dropped by the
            // caller.
            if (sanlValue.type == SANS_TYPE.IPV4)
            {
                sanlValue.value = iPv4Add;
                sanlValue.typeSpecified = string.IsNullOrEmpty(iPv4Add) ? false : true;
            }

            // IPv6 uses the string read from the device.
            if (sanlValue.type == SANS_TYPE.IPV6)
            {
                sanlValue.value = iPv6Add;
                sanlValue.typeSpecified = string.IsNullOrEmpty(iPv6Add) ? false : true;
            }

            // SENDTO is the one type whose value is typed by the user, which is why disableSAN
            // leaves only that box enabled in multiset mode.
            if (sanlValue.type == SANS_TYPE.SENDTO)
            {
                sanlValue.value = tb.Text;
                sanlValue.typeSpecified = string.IsNullOrEmpty(tb.Text) ? false : true;
            }

            return sanlValue;
        }

        /// <summary>
        /// This function is invoked when SAN Name 5 combo box value changes – which registers or Deregisters the corresponding SAN value based on selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSubjName5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unregister first so the box carries only the checkers for its new type, then reapply
            // the multiset disabling, since Register may have re-enabled the box.
            Unregister(this.tbSubj5);
            Register(this.tbSubj5, ComboSubjName5.SelectedIndex);

            this.RenderMultisetConstraints();
        }

        /// <summary>
        /// This function is invoked when SAN Name 4 combo box value changes – which registers or Deregisters the corresponding SAN value based on selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSubjName4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same re-register sequence for SAN row 4.
            Unregister(this.tbSubj4);
            Register(this.tbSubj4, ComboSubjName4.SelectedIndex);

            this.RenderMultisetConstraints();
        }

        /// <summary>
        /// This function is invoked when SAN Name 3 combo box value changes – which registers or Deregisters the corresponding SAN value based on selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSubjName3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same re-register sequence for SAN row 3.
            Unregister(this.tbSubj3);
            Register(this.tbSubj3, ComboSubjName3.SelectedIndex);

            this.RenderMultisetConstraints();
        }

        /// <summary>
        /// This function is invoked when SAN Name 2 combo box value changes – which registers or Deregisters the corresponding SAN value based on selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSubjName2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same re-register sequence for SAN row 2.
            Unregister(this.tbSubj2);
            Register(this.tbSubj2, ComboSubjName2.SelectedIndex);

            this.RenderMultisetConstraints();
        }

        /// <summary>
        /// This function is invoked when SAN Name 1 combo box value changes – which registers or Deregisters the corresponding SAN value based on selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSubjName1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same re-register sequence for SAN row 1.
            Unregister(this.tbSubj1);
            Register(this.tbSubj1, ComboSubjName1.SelectedIndex);

            this.RenderMultisetConstraints();
        }

        private void Register(TextBox tb, int comboIndex)
        {
            // Index 0 disables and clears the box. Any other index, including -1, enables it,
            // although -1 registers no checkers.
            bool Enable = true;
                       
            if (comboIndex == 0)
            {
                Enable = false;
                tb.Text = "";
            }
            tb.Enabled = Enable;

            // DNS, IPv4 and IPv6 text is validated only in single-device mode, because multiset
            // mode takes those values from each device. RFC822 text is validated in both modes.
            if (comboIndex == 1 && !isMultiSet)              // DNS
            {
                this.checker.RegisterTextBox(tb);
                this.emptyStringChecker.RegisterTextBox(tb);
                this.dnsLengthChecker.RegisterTextBox(tb);
            }

            if (comboIndex == 2)              // RFC822
            {
                this.mailChecker.RegisterTextBox(tb);
                this.emptyStringChecker.RegisterTextBox(tb);
                this.mailLengthChecker.RegisterTextBox(tb);
            }

            if (comboIndex == 3 && !isMultiSet)              // IPv4
            {
                this.emptyStringChecker.RegisterTextBox(tb);
                this.ipv4Checker.RegisterTextBox(tb);
            }

            if (comboIndex == 4 && !isMultiSet)              // IPv6
            {
                this.emptyStringChecker.RegisterTextBox(tb);
                this.ipv6Checker.RegisterTextBox(tb);
            }
        }

        private void Unregister(TextBox tb)
        {
            // Removes the box from every checker Register might have added it to, so switching
            // type never leaves stale rules behind.
            this.checker.UnregisterTextBox(tb);
            this.emptyStringChecker.UnregisterTextBox(tb);
            this.mailChecker.UnregisterTextBox(tb);
            this.ipv4Checker.UnregisterTextBox(tb);
            this.ipv6Checker.UnregisterTextBox(tb);
            this.mailLengthChecker.UnregisterTextBox(tb);
            this.dnsLengthChecker.UnregisterTextBox(tb);
        }

        /// <summary>
        /// Prepares the key length control
        /// </summary>
        private void RenderKeyLengthControl()
        {
            if (!IsMultiSet)
            {
                // Single-device mode asks the device-model controller for the supported key
                // lengths and lists them, skipping any entry containing "STUB". An empty or
                // missing list disables the combo.
                string ModelName = this.uiController.ModelName;
                RequestResult KeyLengthVector = (RequestResult)DeviceController.GetController(ModelName, null).GetProperty(2157264);
                cbKeyLength.Items.Clear();
                cbKeyLength.Enabled = true;

                if (KeyLengthVector.VectorValue != null && KeyLengthVector.VectorValue.Count > 0)
                {
                    foreach (string item in KeyLengthVector.VectorValue)
                    {
                        if (!item.Contains("STUB"))
                        {
                            cbKeyLength.Items.Add(item);
                        }
                    }
                }
                else
                {
                    cbKeyLength.Enabled = false;
                }
                // Tries to preselect 2048 bit whatever list came back.
                cbKeyLength.SelectedItem = "2048 bit";
            }
            else
            {
                // Multiset mode uses a fixed list of three lengths with no preselection, and
                // FIPS1403_Constraints leaves it unchanged in that mode.
                cbKeyLength.Items.Add("1024 bit");
                cbKeyLength.Items.Add("2048 bit");
                cbKeyLength.Items.Add("4096 bit");
            }
        }

        private CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE GetKeyLengthValue()
        {
            // Conversion works on the displayed text, so list entries must be strings
            // SCEPConvertor understands.
            return SCEPConvertor.KeyLengthConvertor(this.cbKeyLength.Text);
        }

        #endregion Events

        #region Thread functions
        /// <summary>
        /// This function saves the values read from CertificateWizard to device
        /// </summary>
        /// <param name="progSender"></param>
        /// <param name="prms"></param>
        private void EditThreadMethod(IProgressSender progSender, Object[] prms)
        {
            // Two message parts for the device result line: a headline and a reason.
            string c_szResult1 = "";
            string c_szResult2 = "";

            bool errorOccurred = false;
            
            try
            {
                // prms[0] and prms[1] are the values SaveProperties queued, in that order.
                ScepValue scepValues = prms[0] as ScepValue;
                CsrValue csrValues = prms[1] as CsrValue;

                // RTL languages workaround
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                OperationResult res = null;//init value


                progSender.SetHeaderText(LocalizeManager.GetLocalized("waitRSController"));

                // Serializes device access with other users of the same controller; the matching
                // Exit is at the end of this method.
                uiController.SyncObject.Enter();


                progSender.SetHeaderText(LocalizeManager.GetLocalized("sending_data_to_device"));


                // SCEP settings are written first. Enrollment follows only if that write
                // succeeded, a CSR exists, and the dialog is not in SCEP-only mode.
                if (scepValues != null)
                {
                    res = this.uiController.CertificateController.SetScepValuesToDevice(scepValues);
                    if (csrValues != null && res.Result == Result.Success && !setSCEPonly)
                    {
                        res = this.uiController.CertificateController.EnrollCertificate(csrValues);
                    }
                }

                // The progress result is "Success" whatever res holds, so SaveProperties treats
                // the send as finished; the real outcome is reported through the device message
                // below.
                progSender.Result = "Success";

                // On success the reason text comes straight from res.Reason. On failure it is
                // looked up with GetReasonByCode, and a Cancel result replaces the "failed"
                // headline with "cancelled".
                if (res.Result == Result.Success)
                {
                    c_szResult1 = LocalizeManager.GetLocalized("cert_result_success");
                    c_szResult2 = LocalizeManager.GetLocalized(res.Reason.ToString());
                }
                else
                {
                    errorOccurred = true;

                    c_szResult1 = LocalizeManager.GetLocalized("cert_result_failed");
                    if (res.Result == Result.Cancel)
                    {
                        c_szResult1 = LocalizeManager.GetLocalized("cert_result_cancelled");
                    }

                    c_szResult2 = LocalizeManager.GetLocalized(UIController.GetReasonByCode(res.Reason));
                }
                
            }
            catch (Exception exc)
            {
                // An exception counts as a failure. A CertificateControllerException supplies its
                // own reason, and any other exception gets the generic unknown-error text.
                errorOccurred = true;

                c_szResult1 = LocalizeManager.GetLocalized("cert_result_failed");
                if (exc is CertificateControllerException)
                {
                    c_szResult2 = LocalizeManager.GetLocalized((exc as CertificateControllerException).OperationResult.Reason.ToString());
                }
                else
                {
                    c_szResult2 = LocalizeManager.GetLocalized("cert_reason_unknown_error");
                }
            }

            // output result to buffer
            try
            {
                // The result line is added on both success and failure; a failure in adding it is
                // shown as a plain error message instead.
                CoperUtilites.AddExtendedDeviceMessage(progSender, this.uiController.DeviceID, LocalizeManager.GetLocalized("cert_confirm_info_action_set_scep"), c_szResult1, c_szResult2, errorOccurred ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);
            }
            catch (Exception addEx)
            {
                progSender.SendMessage(addEx.Message, ProgressSenderIconList.error);
            }

            // The header becomes the success text only when no error occurred; after an error it
            // changes only if the user cancelled.
            if (!errorOccurred)
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_success"));                
            }
            else
            {
                if (progSender.IsCanceled)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_result_failed"));                    
                }
            }

            // Signals completion before releasing the lock taken above.
            progSender.ThreadFinished();

            uiController.SyncObject.Exit();
        }

        /// <summary>
        /// This function saves the values read from CertificateWizard to multi device
        /// </summary>
        /// <param name="progSender"></param>
        /// <param name="prms"></param>
        private void MultisetThreadMethod(IProgressSender progSender, Object[] prms)
        {
            try
            {
                // RTL languages workaround
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                // The parameters arrive in the order SavePropertiesMultiset added them: devices,
                // SCEP values, CSR values.
                List<InnerDevice> deviceIDs = prms[0] as List<InnerDevice>;
                ScepValue scepValues = prms[1] as ScepValue;
                CsrValue csrValues = prms[2] as CsrValue;

                bool errorOccurred = false;
                foreach (InnerDevice eachDevice in deviceIDs)
                {
                    bool errorInDevice = false;
                    // Each device gets its own UIController and therefore its own lock, which is
                    // entered and released within this loop iteration.
                    UIController uiController = new UIController(eachDevice.DeviceID, true);
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
                    uiController.SyncObject.Enter();
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
                    // Keeps the progress window open and running after a cancel so the remaining
                    // devices can still report, and opens the details list where each device's
                    // line appears.
                    progSender.IsWaitAfterCancel(true);
                    progSender.IsCloseOnCancel(false);
                    (progSender as LoadingWindow).IsProgressAfterCancel = true;
                    progSender.OpenDetails();

                    string c_szResult1 = string.Empty;
                    string c_szResult2 = string.Empty;
                    string states = string.Format(LocalizeManager.GetLocalized("cert_confirm_info_action_set_scep"), LocalizeManager.GetLocalized(prms[0].ToString().ToLower()));

                    // After a cancel, each device reached gets a cancelled line and its lock is
                    // released without any write.
                    if (progSender.IsCanceled)
                    {
                        CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, states, LocalizeManager.GetLocalized("cert_result_failed"), LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), ProgressSenderIconList.error);                       
                        progSender.Result = false;
                        errorInDevice = true;
                        uiController.SyncObject.Exit();
                    }
                    else
                    {
                        try
                        {
                            OperationResult res = null;

                            if (scepValues != null)
                            {
                                res = uiController.CertificateController.SetScepValuesToDevice(scepValues);
                                // Per device, the shared CSR object gets that device's common name
                                // and SANs just before enrollment, so it ends up holding the last
                                // device's values.
                                if (csrValues != null && res.Result == Result.Success && !this.setSCEPonly)
                                {
                                    csrValues.CommonName = this.AssignCommonNameValueForMultiset(eachDevice);
                                    csrValues.SansEntry = this.AssignSANInfoForMultiset(eachDevice);
                                    res = uiController.CertificateController.EnrollCertificate(csrValues);
                                }

                                // A device counts as failed when the final result (the enrollment
                                // if attempted, else the SCEP write) is not Success.
                                if (res.Result == Result.Success)
                                {
                                    c_szResult1 = LocalizeManager.GetLocalized("cert_result_success");
                                }
                                else
                                {
                                    errorInDevice = true;
                                    c_szResult1 = LocalizeManager.GetLocalized("cert_result_failed");
                                    c_szResult2 = LocalizeManager.GetLocalized(UIController.GetReasonByCode(res.Reason));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Unexpected exceptions are mapped to reasons by substrings of the
                            // message. The checks run in order, so when several substrings match,
                            // the last one wins.
                            UIController.Log.Debug("CertificateWizardDlg->MultisetThreadMethod() Exception caught (0): ", exc);
                            errorInDevice = true;
                            c_szResult1 = LocalizeManager.GetLocalized("cert_result_failed");

                            c_szResult2 = LocalizeManager.GetLocalized("exc_unexpected");
                            if (exc.Message.Contains("CertificateExistsError"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("cert_reason_exists");
                            }
                            if (exc.Message.Contains("AuthenticationError"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("cert_reason_authentication_error");
                            }
                            if (exc.Message.Contains("ConnectionError"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("cert_reason_status_error");
                            }
                            if (exc.Message.Contains("FailedToSendDataWithHTTPS"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("failed_to_send_data_with_https");
                            }
                            if (exc.Message.Contains("UnknownError"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("cert_reason_unknown_error");
                            }
                            if (exc.Message.Contains("InvalidCertificate"))
                            {
                                c_szResult2 = LocalizeManager.GetLocalized("invalid_certificate_error");
                            }         
                        }

                        // output result to buffer                        
                        CoperUtilites.AddExtendedDeviceMessage(progSender, uiController.DeviceID, states, c_szResult1, c_szResult2, errorInDevice ? ProgressSenderIconList.error : ProgressSenderIconList.noIcon);                        
                        // The per-device lock is released after its result line is added, and this
                        // device's error state is folded into the overall flag.
                        uiController.SyncObject.Exit();
                        errorOccurred |= errorInDevice;
                    }
                }
                // Called with true once every device has been handled; the header text that
                // follows depends on whether any device failed.
                progSender.ThreadFinished(true);//IsFinish

                if (!errorOccurred)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
                }
                else
                {
                    if (progSender.IsCanceled)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any exception outside the per-device try ends the run here, reporting the
                // message and finishing the progress.
                UIController.Log.Error("CertificateWizardDlg->DeleteTreadMethod() Exception caught (1): ", exc);
                progSender.SendMessage(exc.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
        }

        /// <summary>
        /// This function assigns CommonName value for multiset based on selected device and Combo Box value
        /// </summary>
        /// <param name="currentDevice"></param>
        /// <returns></returns>
        private string AssignCommonNameValueForMultiset(InnerDevice currentDevice)
        {
            // Returns an empty string when no combo choice matches or a device read fails;
            // failures are logged, not rethrown.
            string commonName = "";
            try
            {
                // The MAC choice reads a property from a controller built on the device's primary
                // connection and uses its string as is.
                if (cboCommonNameMultiset.Text.Equals(macAddress))
                {
                    try
                    {
                        ConnectionInfo conInfo = DeviceConnection.Instance.GetPrimaryConnection(currentDevice.DeviceID);
                        IMultiSetStatefulDeviceController controller = DeviceController.GetController(conInfo.ModelName, conInfo.GetAdaptorParams());
                        commonName = (((RequestResult)controller.GetProperty(5016)).StringValue);
                    }
                    catch (Exception exc)
                    {                        
                        UIController.Log.Error("AssignCommonNameValueForMultiset - > Exception caught : " + exc);
                    }
                }
                else if (cboCommonNameMultiset.Text.Equals(ipAddress))
                {
                    commonName = currentDevice.IpAddress;
                }
                else if (cboCommonNameMultiset.Text.Equals(hostName))
                {
                    commonName = currentDevice.HostName;
                }
                else if (cboCommonNameMultiset.Text.Equals(fqdn))
                {
                    try
                    { 
                        ConnectionInfo conInfo = DeviceConnection.Instance.GetPrimaryConnection(currentDevice.DeviceID);
                        IMultiSetStatefulDeviceController controller = DeviceController.GetController(conInfo.ModelName, conInfo.GetAdaptorParams());
                        RequestResult requestResult5 = (RequestResult)controller.GetProperty(60735);
                        if (string.IsNullOrWhiteSpace(requestResult5.StringValue))
                        {
                            commonName = currentDevice.HostName;
                        }
                        else
                        {
                            commonName = currentDevice.HostName + "." + requestResult5.StringValue;
                        }
                    }
                    catch (Exception exc)
                    {
                        UIController.Log.Error("AssignCommonNameValueForMultiset - > Exception caught : " + exc);
                    }                    
                }
            }
            catch (Exception exc)
            {               
                UIController.Log.Error("AssignCommonNameValueForMultiset - > Exception caught : " + exc);
            }
            return commonName;
        }

        /// <summary>
        /// Hooked to the country code box by InitializeComponent; validation for that box runs
        /// through the checkers registered in PrepareControls.
        /// </summary>
        private void tbCtyCode_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the 1024 bit key length when the device runs in FIPS 140-3 mode
        /// </summary>
        public void FIPS1403_Constraints()
        {
            // Single-device mode only: reads a device property and, when its value prints as "On"
            // and the list contains "1024 bit", removes that entry. It must run after
            // RenderKeyLengthControl has filled the list.
            if (!isMultiSet)
            {
                ConnectionInfo conInfo = DeviceConnection.Instance.GetPrimaryConnection(this.uiController.DeviceID);
                IMultiSetStatefulDeviceController controller = DeviceController.GetController(conInfo.ModelName, conInfo.GetAdaptorParams());
                var _FIPS1403mode = new RequestResult();
                _FIPS1403mode = (RequestResult)controller.GetProperty(60706);

                // An error result, a null value, or any other value leaves the list as it is.
                if ((_FIPS1403mode != null
                    && !_FIPS1403mode.isError()
                    && _FIPS1403mode.getValue() != null
                    && _FIPS1403mode.getValue().ToString() == "On"
                    && cbKeyLength.Items.Contains("1024 bit")))
                {
                    cbKeyLength.Items.Remove("1024 bit");
                }
            }
        }
        #endregion Thread functions

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container when present, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Resources supply text, layout and the five items of each SAN
        /// combo, whose order the SANS_TYPE casts rely on; the numeric ranges set here (1–7200 and
        /// 1–1200) are the bounds NumericUpDownLostFocus checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCEPDlg));
            this.tbOrgName = new System.Windows.Forms.TextBox();
            this.tbLocalName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlCSR = new System.Windows.Forms.Panel();
            this.labelAuthenticateAs = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlCtyCode = new System.Windows.Forms.Panel();
            this.tbCtyCode = new System.Windows.Forms.TextBox();
            this.labelLoginUserName = new System.Windows.Forms.Label();
            this.tbState = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlState = new System.Windows.Forms.Panel();
            this.pnlLocalName = new System.Windows.Forms.Panel();
            this.pnlOrgName = new System.Windows.Forms.Panel();
            this.pnlOrgUnName = new System.Windows.Forms.Panel();
            this.tbOrgUnName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAuthenticationProtocol = new System.Windows.Forms.Label();
            this.pnlKeyLength = new System.Windows.Forms.Panel();
            this.cbKeyLength = new System.Windows.Forms.ComboBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.tbCommonName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlCommonName = new System.Windows.Forms.Panel();
            this.cboCommonNameMultiset = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelSCEP = new System.Windows.Forms.Panel();
            this.panelSCEPsettings = new System.Windows.Forms.Panel();
            this.pnlServerName = new System.Windows.Forms.Panel();
            this.lblServerName = new System.Windows.Forms.Label();
            this.pnlProxySetting = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.pnlSCEPTimeout = new System.Windows.Forms.Panel();
            this.numScepTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.pnlCAAddress = new System.Windows.Forms.Panel();
            this.tbCAAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlScepUsProxyAuth = new System.Windows.Forms.Panel();
            this.tbScepProxyUn = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlRenewPeriod = new System.Windows.Forms.Panel();
            this.numericUpDownRenewPeriod = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDevCert = new System.Windows.Forms.Panel();
            this.rbDeviceCertOff = new System.Windows.Forms.RadioButton();
            this.rbDeviceCertOn = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlCAPassword = new System.Windows.Forms.Panel();
            this.tbCAPwd = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlScepPwProxyAuth = new System.Windows.Forms.Panel();
            this.tbScepProxyPw = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlAutoRenew = new System.Windows.Forms.Panel();
            this.radioAutoRenewOff = new System.Windows.Forms.RadioButton();
            this.radioAutoRenewOn = new System.Windows.Forms.RadioButton();
            this.lblSmtpProtocol = new System.Windows.Forms.Label();
            this.pnlCAServerCert = new System.Windows.Forms.Panel();
            this.rbCAServerCertOff = new System.Windows.Forms.RadioButton();
            this.rbCAServerCertOn = new System.Windows.Forms.RadioButton();
            this.lblServerTLSversion = new System.Windows.Forms.Label();
            this.panelCSRSettings = new System.Windows.Forms.Panel();
            this.pnlsan5 = new System.Windows.Forms.Panel();
            this.tbSubj5 = new System.Windows.Forms.TextBox();
            this.ComboSubjName5 = new System.Windows.Forms.ComboBox();
            this.pnlsan4 = new System.Windows.Forms.Panel();
            this.tbSubj4 = new System.Windows.Forms.TextBox();
            this.ComboSubjName4 = new System.Windows.Forms.ComboBox();
            this.pnlsan3 = new System.Windows.Forms.Panel();
            this.tbSubj3 = new System.Windows.Forms.TextBox();
            this.ComboSubjName3 = new System.Windows.Forms.ComboBox();
            this.pnlsan2 = new System.Windows.Forms.Panel();
            this.tbSubj2 = new System.Windows.Forms.TextBox();
            this.ComboSubjName2 = new System.Windows.Forms.ComboBox();
            this.pnlsan1 = new System.Windows.Forms.Panel();
            this.tbSubj1 = new System.Windows.Forms.TextBox();
            this.ComboSubjName1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelWrap = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
            this.pnlCSR.SuspendLayout();
            this.pnlCtyCode.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.pnlLocalName.SuspendLayout();
            this.pnlOrgName.SuspendLayout();
            this.pnlOrgUnName.SuspendLayout();
            this.pnlKeyLength.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlCommonName.SuspendLayout();
            this.flowLayoutPanelSCEP.SuspendLayout();
            this.panelSCEPsettings.SuspendLayout();
            this.pnlServerName.SuspendLayout();
            this.pnlProxySetting.SuspendLayout();
            this.pnlSCEPTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScepTimeout)).BeginInit();
            this.pnlCAAddress.SuspendLayout();
            this.pnlScepUsProxyAuth.SuspendLayout();
            this.pnlRenewPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRenewPeriod)).BeginInit();
            this.pnlDevCert.SuspendLayout();
            this.pnlCAPassword.SuspendLayout();
            this.pnlScepPwProxyAuth.SuspendLayout();
            this.pnlAutoRenew.SuspendLayout();
            this.pnlCAServerCert.SuspendLayout();
            this.panelCSRSettings.SuspendLayout();
            this.pnlsan5.SuspendLayout();
            this.pnlsan4.SuspendLayout();
            this.pnlsan3.SuspendLayout();
            this.pnlsan2.SuspendLayout();
            this.pnlsan1.SuspendLayout();
            this.panelWrap.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbOrgName
            // 
            this.tbOrgName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbOrgName, "tbOrgName");
            this.tbOrgName.Name = "tbOrgName";
            // 
            // tbLocalName
            // 
            this.tbLocalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbLocalName, "tbLocalName");
            this.tbLocalName.Name = "tbLocalName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pnlCSR
            // 
            this.pnlCSR.Controls.Add(this.labelAuthenticateAs);
            resources.ApplyResources(this.pnlCSR, "pnlCSR");
            this.pnlCSR.Name = "pnlCSR";
            // 
            // labelAuthenticateAs
            // 
            resources.ApplyResources(this.labelAuthenticateAs, "labelAuthenticateAs");
            this.labelAuthenticateAs.Name = "labelAuthenticateAs";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pnlCtyCode
            // 
            this.pnlCtyCode.Controls.Add(this.tbCtyCode);
            this.pnlCtyCode.Controls.Add(this.labelLoginUserName);
            resources.ApplyResources(this.pnlCtyCode, "pnlCtyCode");
            this.pnlCtyCode.Name = "pnlCtyCode";
            // 
            // tbCtyCode
            // 
            this.tbCtyCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbCtyCode, "tbCtyCode");
            this.tbCtyCode.Name = "tbCtyCode";
            this.tbCtyCode.TextChanged += new System.EventHandler(this.tbCtyCode_TextChanged);
            // 
            // labelLoginUserName
            // 
            resources.ApplyResources(this.labelLoginUserName, "labelLoginUserName");
            this.labelLoginUserName.Name = "labelLoginUserName";
            // 
            // tbState
            // 
            this.tbState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbState, "tbState");
            this.tbState.Name = "tbState";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pnlState
            // 
            this.pnlState.Controls.Add(this.tbState);
            this.pnlState.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlState, "pnlState");
            this.pnlState.Name = "pnlState";
            // 
            // pnlLocalName
            // 
            this.pnlLocalName.Controls.Add(this.tbLocalName);
            this.pnlLocalName.Controls.Add(this.label7);
            resources.ApplyResources(this.pnlLocalName, "pnlLocalName");
            this.pnlLocalName.Name = "pnlLocalName";
            // 
            // pnlOrgName
            // 
            this.pnlOrgName.Controls.Add(this.tbOrgName);
            this.pnlOrgName.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlOrgName, "pnlOrgName");
            this.pnlOrgName.Name = "pnlOrgName";
            // 
            // pnlOrgUnName
            // 
            this.pnlOrgUnName.Controls.Add(this.tbOrgUnName);
            this.pnlOrgUnName.Controls.Add(this.label9);
            resources.ApplyResources(this.pnlOrgUnName, "pnlOrgUnName");
            this.pnlOrgUnName.Name = "pnlOrgUnName";
            // 
            // tbOrgUnName
            // 
            this.tbOrgUnName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbOrgUnName, "tbOrgUnName");
            this.tbOrgUnName.Name = "tbOrgUnName";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lblAuthenticationProtocol
            // 
            resources.ApplyResources(this.lblAuthenticationProtocol, "lblAuthenticationProtocol");
            this.lblAuthenticationProtocol.Name = "lblAuthenticationProtocol";
            // 
            // pnlKeyLength
            // 
            this.pnlKeyLength.Controls.Add(this.cbKeyLength);
            this.pnlKeyLength.Controls.Add(this.lblAuthenticationProtocol);
            resources.ApplyResources(this.pnlKeyLength, "pnlKeyLength");
            this.pnlKeyLength.Name = "pnlKeyLength";
            // 
            // cbKeyLength
            // 
            this.cbKeyLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyLength.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyLength, "cbKeyLength");
            this.cbKeyLength.Name = "cbKeyLength";
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbEmail, "tbEmail");
            this.tbEmail.Name = "tbEmail";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // pnlEmail
            // 
            this.pnlEmail.Controls.Add(this.tbEmail);
            this.pnlEmail.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlEmail, "pnlEmail");
            this.pnlEmail.Name = "pnlEmail";
            // 
            // tbCommonName
            // 
            this.tbCommonName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbCommonName, "tbCommonName");
            this.tbCommonName.Name = "tbCommonName";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pnlCommonName
            // 
            this.pnlCommonName.Controls.Add(this.cboCommonNameMultiset);
            this.pnlCommonName.Controls.Add(this.tbCommonName);
            this.pnlCommonName.Controls.Add(this.label10);
            resources.ApplyResources(this.pnlCommonName, "pnlCommonName");
            this.pnlCommonName.Name = "pnlCommonName";
            // 
            // cboCommonNameMultiset
            // 
            this.cboCommonNameMultiset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommonNameMultiset.FormattingEnabled = true;
            resources.ApplyResources(this.cboCommonNameMultiset, "cboCommonNameMultiset");
            this.cboCommonNameMultiset.Name = "cboCommonNameMultiset";
            // 
            // flowLayoutPanelSCEP
            // 
            resources.ApplyResources(this.flowLayoutPanelSCEP, "flowLayoutPanelSCEP");
            this.flowLayoutPanelSCEP.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanelSCEP.Controls.Add(this.panelSCEPsettings);
            this.flowLayoutPanelSCEP.Controls.Add(this.panelCSRSettings);
            this.flowLayoutPanelSCEP.Name = "flowLayoutPanelSCEP";
            // 
            // panelSCEPsettings
            // 
            this.panelSCEPsettings.Controls.Add(this.pnlServerName);
            this.panelSCEPsettings.Controls.Add(this.pnlProxySetting);
            this.panelSCEPsettings.Controls.Add(this.pnlSCEPTimeout);
            this.panelSCEPsettings.Controls.Add(this.pnlCAAddress);
            this.panelSCEPsettings.Controls.Add(this.pnlScepUsProxyAuth);
            this.panelSCEPsettings.Controls.Add(this.pnlRenewPeriod);
            this.panelSCEPsettings.Controls.Add(this.pnlDevCert);
            this.panelSCEPsettings.Controls.Add(this.pnlCAPassword);
            this.panelSCEPsettings.Controls.Add(this.pnlScepPwProxyAuth);
            this.panelSCEPsettings.Controls.Add(this.pnlAutoRenew);
            this.panelSCEPsettings.Controls.Add(this.pnlCAServerCert);
            resources.ApplyResources(this.panelSCEPsettings, "panelSCEPsettings");
            this.panelSCEPsettings.Name = "panelSCEPsettings";
            // 
            // pnlServerName
            // 
            this.pnlServerName.Controls.Add(this.lblServerName);
            resources.ApplyResources(this.pnlServerName, "pnlServerName");
            this.pnlServerName.Name = "pnlServerName";
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // pnlProxySetting
            // 
            this.pnlProxySetting.Controls.Add(this.label16);
            resources.ApplyResources(this.pnlProxySetting, "pnlProxySetting");
            this.pnlProxySetting.Name = "pnlProxySetting";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // pnlSCEPTimeout
            // 
            this.pnlSCEPTimeout.Controls.Add(this.numScepTimeout);
            this.pnlSCEPTimeout.Controls.Add(this.lblPort);
            resources.ApplyResources(this.pnlSCEPTimeout, "pnlSCEPTimeout");
            this.pnlSCEPTimeout.Name = "pnlSCEPTimeout";
            // 
            // numScepTimeout
            // 
            resources.ApplyResources(this.numScepTimeout, "numScepTimeout");
            this.numScepTimeout.Maximum = new decimal(new int[] { 7200, 0, 0, 0 });
            this.numScepTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numScepTimeout.Name = "numScepTimeout";
            this.numScepTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // pnlCAAddress
            // 
            this.pnlCAAddress.Controls.Add(this.tbCAAddress);
            this.pnlCAAddress.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlCAAddress, "pnlCAAddress");
            this.pnlCAAddress.Name = "pnlCAAddress";
            // 
            // tbCAAddress
            // 
            this.tbCAAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbCAAddress, "tbCAAddress");
            this.tbCAAddress.Name = "tbCAAddress";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlScepUsProxyAuth
            // 
            this.pnlScepUsProxyAuth.Controls.Add(this.tbScepProxyUn);
            this.pnlScepUsProxyAuth.Controls.Add(this.label14);
            resources.ApplyResources(this.pnlScepUsProxyAuth, "pnlScepUsProxyAuth");
            this.pnlScepUsProxyAuth.Name = "pnlScepUsProxyAuth";
            // 
            // tbScepProxyUn
            // 
            this.tbScepProxyUn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbScepProxyUn, "tbScepProxyUn");
            this.tbScepProxyUn.Name = "tbScepProxyUn";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // pnlRenewPeriod
            // 
            this.pnlRenewPeriod.Controls.Add(this.numericUpDownRenewPeriod);
            this.pnlRenewPeriod.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlRenewPeriod, "pnlRenewPeriod");
            this.pnlRenewPeriod.Name = "pnlRenewPeriod";
            // 
            // numericUpDownRenewPeriod
            // 
            resources.ApplyResources(this.numericUpDownRenewPeriod, "numericUpDownRenewPeriod");
            this.numericUpDownRenewPeriod.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.numericUpDownRenewPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRenewPeriod.Name = "numericUpDownRenewPeriod";
            this.numericUpDownRenewPeriod.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlDevCert
            // 
            this.pnlDevCert.Controls.Add(this.rbDeviceCertOff);
            this.pnlDevCert.Controls.Add(this.rbDeviceCertOn);
            this.pnlDevCert.Controls.Add(this.label13);
            resources.ApplyResources(this.pnlDevCert, "pnlDevCert");
            this.pnlDevCert.Name = "pnlDevCert";
            // 
            // rbDeviceCertOff
            // 
            resources.ApplyResources(this.rbDeviceCertOff, "rbDeviceCertOff");
            this.rbDeviceCertOff.Name = "rbDeviceCertOff";
            this.rbDeviceCertOff.TabStop = true;
            this.rbDeviceCertOff.Tag = "Off";
            this.rbDeviceCertOff.UseVisualStyleBackColor = true;
            // 
            // rbDeviceCertOn
            // 
            resources.ApplyResources(this.rbDeviceCertOn, "rbDeviceCertOn");
            this.rbDeviceCertOn.Name = "rbDeviceCertOn";
            this.rbDeviceCertOn.TabStop = true;
            this.rbDeviceCertOn.Tag = "On";
            this.rbDeviceCertOn.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pnlCAPassword
            // 
            this.pnlCAPassword.Controls.Add(this.tbCAPwd);
            this.pnlCAPassword.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlCAPassword, "pnlCAPassword");
            this.pnlCAPassword.Name = "pnlCAPassword";
            // 
            // tbCAPwd
            // 
            this.tbCAPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCAPwd.IsChanged = false;
            resources.ApplyResources(this.tbCAPwd, "tbCAPwd");
            this.tbCAPwd.Name = "tbCAPwd";
            this.tbCAPwd.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlScepPwProxyAuth
            // 
            this.pnlScepPwProxyAuth.Controls.Add(this.tbScepProxyPw);
            this.pnlScepPwProxyAuth.Controls.Add(this.label15);
            resources.ApplyResources(this.pnlScepPwProxyAuth, "pnlScepPwProxyAuth");
            this.pnlScepPwProxyAuth.Name = "pnlScepPwProxyAuth";
            // 
            // tbScepProxyPw
            // 
            this.tbScepProxyPw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbScepProxyPw.IsChanged = false;
            resources.ApplyResources(this.tbScepProxyPw, "tbScepProxyPw");
            this.tbScepProxyPw.Name = "tbScepProxyPw";
            this.tbScepProxyPw.UseSystemPasswordChar = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // pnlAutoRenew
            // 
            this.pnlAutoRenew.Controls.Add(this.radioAutoRenewOff);
            this.pnlAutoRenew.Controls.Add(this.radioAutoRenewOn);
            this.pnlAutoRenew.Controls.Add(this.lblSmtpProtocol);
            resources.ApplyResources(this.pnlAutoRenew, "pnlAutoRenew");
            this.pnlAutoRenew.Name = "pnlAutoRenew";
            // 
            // radioAutoRenewOff
            // 
            resources.ApplyResources(this.radioAutoRenewOff, "radioAutoRenewOff");
            this.radioAutoRenewOff.Name = "radioAutoRenewOff";
            this.radioAutoRenewOff.TabStop = true;
            this.radioAutoRenewOff.Tag = "Off";
            this.radioAutoRenewOff.UseVisualStyleBackColor = true;
            // 
            // radioAutoRenewOn
            // 
            resources.ApplyResources(this.radioAutoRenewOn, "radioAutoRenewOn");
            this.radioAutoRenewOn.Name = "radioAutoRenewOn";
            this.radioAutoRenewOn.TabStop = true;
            this.radioAutoRenewOn.Tag = "On";
            this.radioAutoRenewOn.UseVisualStyleBackColor = true;
            // 
            // lblSmtpProtocol
            // 
            resources.ApplyResources(this.lblSmtpProtocol, "lblSmtpProtocol");
            this.lblSmtpProtocol.Name = "lblSmtpProtocol";
            // 
            // pnlCAServerCert
            // 
            this.pnlCAServerCert.Controls.Add(this.rbCAServerCertOff);
            this.pnlCAServerCert.Controls.Add(this.rbCAServerCertOn);
            this.pnlCAServerCert.Controls.Add(this.lblServerTLSversion);
            resources.ApplyResources(this.pnlCAServerCert, "pnlCAServerCert");
            this.pnlCAServerCert.Name = "pnlCAServerCert";
            // 
            // rbCAServerCertOff
            // 
            resources.ApplyResources(this.rbCAServerCertOff, "rbCAServerCertOff");
            this.rbCAServerCertOff.Name = "rbCAServerCertOff";
            this.rbCAServerCertOff.TabStop = true;
            this.rbCAServerCertOff.Tag = "Off";
            this.rbCAServerCertOff.UseVisualStyleBackColor = true;
            // 
            // rbCAServerCertOn
            // 
            resources.ApplyResources(this.rbCAServerCertOn, "rbCAServerCertOn");
            this.rbCAServerCertOn.Name = "rbCAServerCertOn";
            this.rbCAServerCertOn.TabStop = true;
            this.rbCAServerCertOn.Tag = "On";
            this.rbCAServerCertOn.UseVisualStyleBackColor = true;
            // 
            // lblServerTLSversion
            // 
            resources.ApplyResources(this.lblServerTLSversion, "lblServerTLSversion");
            this.lblServerTLSversion.Name = "lblServerTLSversion";
            // 
            // panelCSRSettings
            // 
            this.panelCSRSettings.BackColor = System.Drawing.SystemColors.Control;
            this.panelCSRSettings.Controls.Add(this.pnlCSR);
            this.panelCSRSettings.Controls.Add(this.pnlCtyCode);
            this.panelCSRSettings.Controls.Add(this.pnlKeyLength);
            this.panelCSRSettings.Controls.Add(this.pnlState);
            this.panelCSRSettings.Controls.Add(this.pnlsan5);
            this.panelCSRSettings.Controls.Add(this.pnlLocalName);
            this.panelCSRSettings.Controls.Add(this.pnlsan4);
            this.panelCSRSettings.Controls.Add(this.pnlOrgName);
            this.panelCSRSettings.Controls.Add(this.pnlsan3);
            this.panelCSRSettings.Controls.Add(this.pnlOrgUnName);
            this.panelCSRSettings.Controls.Add(this.pnlsan2);
            this.panelCSRSettings.Controls.Add(this.pnlCommonName);
            this.panelCSRSettings.Controls.Add(this.pnlsan1);
            this.panelCSRSettings.Controls.Add(this.pnlEmail);
            this.panelCSRSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.panelCSRSettings, "panelCSRSettings");
            this.panelCSRSettings.Name = "panelCSRSettings";
            // 
            // pnlsan5
            // 
            this.pnlsan5.Controls.Add(this.tbSubj5);
            this.pnlsan5.Controls.Add(this.ComboSubjName5);
            resources.ApplyResources(this.pnlsan5, "pnlsan5");
            this.pnlsan5.Name = "pnlsan5";
            // 
            // tbSubj5
            // 
            this.tbSubj5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSubj5, "tbSubj5");
            this.tbSubj5.Name = "tbSubj5";
            // 
            // ComboSubjName5
            // 
            this.ComboSubjName5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubjName5.FormattingEnabled = true;
            this.ComboSubjName5.Items.AddRange(new object[] {
            resources.GetString("ComboSubjName5.Items"),
            resources.GetString("ComboSubjName5.Items1"),
            resources.GetString("ComboSubjName5.Items2"),
            resources.GetString("ComboSubjName5.Items3"),
            resources.GetString("ComboSubjName5.Items4")});
            resources.ApplyResources(this.ComboSubjName5, "ComboSubjName5");
            this.ComboSubjName5.Name = "ComboSubjName5";
            // 
            // pnlsan4
            // 
            this.pnlsan4.Controls.Add(this.tbSubj4);
            this.pnlsan4.Controls.Add(this.ComboSubjName4);
            resources.ApplyResources(this.pnlsan4, "pnlsan4");
            this.pnlsan4.Name = "pnlsan4";
            // 
            // tbSubj4
            // 
            this.tbSubj4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSubj4, "tbSubj4");
            this.tbSubj4.Name = "tbSubj4";
            // 
            // ComboSubjName4
            // 
            this.ComboSubjName4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubjName4.FormattingEnabled = true;
            this.ComboSubjName4.Items.AddRange(new object[] {
            resources.GetString("ComboSubjName4.Items"),
            resources.GetString("ComboSubjName4.Items1"),
            resources.GetString("ComboSubjName4.Items2"),
            resources.GetString("ComboSubjName4.Items3"),
            resources.GetString("ComboSubjName4.Items4")});
            resources.ApplyResources(this.ComboSubjName4, "ComboSubjName4");
            this.ComboSubjName4.Name = "ComboSubjName4";
            // 
            // pnlsan3
            // 
            this.pnlsan3.Controls.Add(this.tbSubj3);
            this.pnlsan3.Controls.Add(this.ComboSubjName3);
            resources.ApplyResources(this.pnlsan3, "pnlsan3");
            this.pnlsan3.Name = "pnlsan3";
            // 
            // tbSubj3
            // 
            this.tbSubj3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSubj3, "tbSubj3");
            this.tbSubj3.Name = "tbSubj3";
            // 
            // ComboSubjName3
            // 
            this.ComboSubjName3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubjName3.FormattingEnabled = true;
            this.ComboSubjName3.Items.AddRange(new object[] {
            resources.GetString("ComboSubjName3.Items"),
            resources.GetString("ComboSubjName3.Items1"),
            resources.GetString("ComboSubjName3.Items2"),
            resources.GetString("ComboSubjName3.Items3"),
            resources.GetString("ComboSubjName3.Items4")});
            resources.ApplyResources(this.ComboSubjName3, "ComboSubjName3");
            this.ComboSubjName3.Name = "ComboSubjName3";
            // 
            // pnlsan2
            // 
            this.pnlsan2.Controls.Add(this.tbSubj2);
            this.pnlsan2.Controls.Add(this.ComboSubjName2);
            resources.ApplyResources(this.pnlsan2, "pnlsan2");
            this.pnlsan2.Name = "pnlsan2";
            // 
            // tbSubj2
            // 
            this.tbSubj2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSubj2, "tbSubj2");
            this.tbSubj2.Name = "tbSubj2";
            // 
            // ComboSubjName2
            // 
            this.ComboSubjName2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubjName2.FormattingEnabled = true;
            this.ComboSubjName2.Items.AddRange(new object[] {
            resources.GetString("ComboSubjName2.Items"),
            resources.GetString("ComboSubjName2.Items1"),
            resources.GetString("ComboSubjName2.Items2"),
            resources.GetString("ComboSubjName2.Items3"),
            resources.GetString("ComboSubjName2.Items4")});
            resources.ApplyResources(this.ComboSubjName2, "ComboSubjName2");
            this.ComboSubjName2.Name = "ComboSubjName2";
            // 
            // pnlsan1
            // 
            this.pnlsan1.Controls.Add(this.tbSubj1);
            this.pnlsan1.Controls.Add(this.ComboSubjName1);
            this.pnlsan1.Controls.Add(this.label19);
            resources.ApplyResources(this.pnlsan1, "pnlsan1");
            this.pnlsan1.Name = "pnlsan1";
            // 
            // tbSubj1
            // 
            this.tbSubj1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSubj1, "tbSubj1");
            this.tbSubj1.Name = "tbSubj1";
            // 
            // ComboSubjName1
            // 
            this.ComboSubjName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubjName1.FormattingEnabled = true;
            this.ComboSubjName1.Items.AddRange(new object[] {
            resources.GetString("ComboSubjName1.Items"),
            resources.GetString("ComboSubjName1.Items1"),
            resources.GetString("ComboSubjName1.Items2"),
            resources.GetString("ComboSubjName1.Items3"),
            resources.GetString("ComboSubjName1.Items4")});
            resources.ApplyResources(this.ComboSubjName1, "ComboSubjName1");
            this.ComboSubjName1.Name = "ComboSubjName1";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelWrap
            // 
            resources.ApplyResources(this.panelWrap, "panelWrap");
            this.panelWrap.BackColor = System.Drawing.SystemColors.Control;
            this.panelWrap.Controls.Add(this.flowLayoutPanelSCEP);
            this.panelWrap.Name = "panelWrap";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SCEPDlg
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelWrap);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SCEPDlg";
            this.ShowIcon = false;
            this.pnlCSR.ResumeLayout(false);
            this.pnlCSR.PerformLayout();
            this.pnlCtyCode.ResumeLayout(false);
            this.pnlCtyCode.PerformLayout();
            this.pnlState.ResumeLayout(false);
            this.pnlState.PerformLayout();
            this.pnlLocalName.ResumeLayout(false);
            this.pnlLocalName.PerformLayout();
            this.pnlOrgName.ResumeLayout(false);
            this.pnlOrgName.PerformLayout();
            this.pnlOrgUnName.ResumeLayout(false);
            this.pnlOrgUnName.PerformLayout();
            this.pnlKeyLength.ResumeLayout(false);
            this.pnlKeyLength.PerformLayout();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlCommonName.ResumeLayout(false);
            this.pnlCommonName.PerformLayout();
            this.flowLayoutPanelSCEP.ResumeLayout(false);
            this.panelSCEPsettings.ResumeLayout(false);
            this.pnlServerName.ResumeLayout(false);
            this.pnlServerName.PerformLayout();
            this.pnlProxySetting.ResumeLayout(false);
            this.pnlProxySetting.PerformLayout();
            this.pnlSCEPTimeout.ResumeLayout(false);
            this.pnlSCEPTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScepTimeout)).EndInit();
            this.pnlCAAddress.ResumeLayout(false);
            this.pnlCAAddress.PerformLayout();
            this.pnlScepUsProxyAuth.ResumeLayout(false);
            this.pnlScepUsProxyAuth.PerformLayout();
            this.pnlRenewPeriod.ResumeLayout(false);
            this.pnlRenewPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRenewPeriod)).EndInit();
            this.pnlDevCert.ResumeLayout(false);
            this.pnlDevCert.PerformLayout();
            this.pnlCAPassword.ResumeLayout(false);
            this.pnlCAPassword.PerformLayout();
            this.pnlScepPwProxyAuth.ResumeLayout(false);
            this.pnlScepPwProxyAuth.PerformLayout();
            this.pnlAutoRenew.ResumeLayout(false);
            this.pnlAutoRenew.PerformLayout();
            this.pnlCAServerCert.ResumeLayout(false);
            this.pnlCAServerCert.PerformLayout();
            this.panelCSRSettings.ResumeLayout(false);
            this.pnlsan5.ResumeLayout(false);
            this.pnlsan5.PerformLayout();
            this.pnlsan4.ResumeLayout(false);
            this.pnlsan4.PerformLayout();
            this.pnlsan3.ResumeLayout(false);
            this.pnlsan3.PerformLayout();
            this.pnlsan2.ResumeLayout(false);
            this.pnlsan2.PerformLayout();
            this.pnlsan1.ResumeLayout(false);
            this.pnlsan1.PerformLayout();
            this.panelWrap.ResumeLayout(false);
            this.panelWrap.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The CSR subject text fields below are read by GetCsrValuesFromUI and registered with
        /// checkers in PrepareControls.
        /// </summary>
        private System.Windows.Forms.TextBox tbOrgName;
        private System.Windows.Forms.TextBox tbLocalName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlCSR;
        private System.Windows.Forms.Label labelAuthenticateAs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlCtyCode;
        /// <summary>
        /// Prefilled from the device's country code; it must be non-empty letters that also pass
        /// the two-character checker.
        /// </summary>
        private System.Windows.Forms.TextBox tbCtyCode;
        private System.Windows.Forms.Label labelLoginUserName;
        private System.Windows.Forms.TextBox tbState;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlState;
        private System.Windows.Forms.Panel pnlLocalName;
        private System.Windows.Forms.Panel pnlOrgName;
        private System.Windows.Forms.Panel pnlOrgUnName;
        private System.Windows.Forms.TextBox tbOrgUnName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblAuthenticationProtocol;
        private System.Windows.Forms.Panel pnlKeyLength;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlEmail;
        /// <summary>
        /// Free-text common name for single-device mode; in multiset mode it is disabled and
        /// cboCommonNameMultiset decides the value.
        /// </summary>
        private System.Windows.Forms.TextBox tbCommonName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlCommonName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Drop-down list whose text GetKeyLengthValue converts, filled by RenderKeyLengthControl
        /// and trimmed by FIPS1403_Constraints.
        /// </summary>
        private System.Windows.Forms.ComboBox cbKeyLength;
        private System.Windows.Forms.Panel pnlsan4;
        private System.Windows.Forms.Panel pnlsan1;
        /// <summary>
        /// Text for SAN row 1, used directly in single-device mode and in multiset mode only for
        /// SENDTO.
        /// </summary>
        private System.Windows.Forms.TextBox tbSubj1;
        /// <summary>
        /// Each SAN combo's SelectedIndex is cast to SANS_TYPE, and its change handler re-registers
        /// the paired text box's checkers.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboSubjName1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel pnlsan2;
        private System.Windows.Forms.TextBox tbSubj2;
        private System.Windows.Forms.ComboBox ComboSubjName2;
        private System.Windows.Forms.Panel pnlsan3;
        private System.Windows.Forms.TextBox tbSubj3;
        private System.Windows.Forms.ComboBox ComboSubjName3;
        private System.Windows.Forms.TextBox tbSubj4;
        private System.Windows.Forms.ComboBox ComboSubjName4;
        private System.Windows.Forms.Panel pnlsan5;
        private System.Windows.Forms.TextBox tbSubj5;
        private System.Windows.Forms.ComboBox ComboSubjName5;
        private System.Windows.Forms.Panel flowLayoutPanelSCEP;
        private System.Windows.Forms.Panel pnlServerName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Panel pnlCAAddress;
        /// <summary>
        /// CA server address, sent only when not empty.
        /// </summary>
        private System.Windows.Forms.TextBox tbCAAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlCAPassword;
        /// <summary>
        /// The CA challenge password is cleared by RenderCommonControl, then prefilled from the
        /// device value, and sent only when not empty.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbCAPwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlCAServerCert;
        /// <summary>
        /// The CA server certificate On/Off pair; with neither checked, GetScepValuesFromUI sends
        /// the setting as unspecified.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCAServerCertOff;
        private System.Windows.Forms.RadioButton rbCAServerCertOn;
        private System.Windows.Forms.Label lblServerTLSversion;
        private System.Windows.Forms.Panel pnlDevCert;
        /// <summary>
        /// The device certificate On/Off pair, read the same way as the CA server pair.
        /// </summary>
        private System.Windows.Forms.RadioButton rbDeviceCertOff;
        private System.Windows.Forms.RadioButton rbDeviceCertOn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlSCEPTimeout;
        /// <summary>
        /// SCEP timeout box: blank text means unsent, otherwise its Value within 1..7200 is sent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numScepTimeout;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Panel pnlProxySetting;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel pnlScepUsProxyAuth;
        private System.Windows.Forms.TextBox tbScepProxyUn;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlScepPwProxyAuth;
        /// <summary>
        /// Proxy password box, checked only by the byte-length checker.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbScepProxyPw;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel pnlAutoRenew;
        /// <summary>
        /// The auto-renew On/Off pair, with the same three-way rule as the verification pairs.
        /// </summary>
        private System.Windows.Forms.RadioButton radioAutoRenewOff;
        private System.Windows.Forms.RadioButton radioAutoRenewOn;
        private System.Windows.Forms.Label lblSmtpProtocol;
        private System.Windows.Forms.Panel pnlRenewPeriod;
        /// <summary>
        /// Renewal period box: blank means unsent, otherwise Value within 1..1200.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownRenewPeriod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelCSRSettings;
        private System.Windows.Forms.Panel panelWrap;
        private System.Windows.Forms.Panel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelSCEPsettings;
        /// <summary>
        /// Holds the four localized common-name choices; AssignCommonNameValueForMultiset matches
        /// its text against them for each device.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCommonNameMultiset;

        #endregion
    }
}
