/*
 * Drives one device's certificate-setup session. The constructor copies the device's primary
 * connection into CommunicationSettings. Start clears that device's cached session data, runs an
 * admin login inside a progress window, and opens the setup dialog only when the login reports
 * boolean true. The login routine rebuilds the settings and creates the certificate controller
 * before returning, so the controller exists before the dialog is built. IsRevocationTypeSupported
 * and isAutoCertSuppported query the device and its model for feature support. Three static
 * methods map device status codes to localization keys.
 */
using System;
using System.Globalization;
using System.Threading;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Session;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using System.Net;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
using Fenvevo.Device.Applications.DeviceInfo;
using REVOCATION_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    using CommunicationSettings = Fenvevo.Device.Controllers.CertificateSetupController.CommunicationSettings;
    using ModelHandler = Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling.ModelHandler;
    using FlowController = Fenvevo.Device.Services.DeviceSettings.FlowController;
    public partial class UIController
    {
        #region private fields

        /// <summary>
        /// Shared by every instance and exposed through the static Log property.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Null until Start gets past the login check. Start is the only code here that assigns it.
        /// </summary>
        private Gui.CertificateSetupDlg certificateSetupDlg;
        /// <summary>
        /// Created with the controller and only handed out through SyncObject; this class never
        /// locks on it itself.
        /// </summary>
        private UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();

        /// <summary>
        /// Set in the constructor only when bMs is true. Otherwise it is first set by the login
        /// routine, so reading CertificateController before either step returns null.
        /// </summary>
        private ICertificateController certificateController;

        /// <summary>
        /// Replaced by every call to InitComunicationSettings, so it reflects the primary
        /// connection as of the last call.
        /// </summary>
        private CommunicationSettings communicationSettings;

        private string deviceID = "";       // идентификатор выбранного устройства

        /// <summary>
        /// Filled in Start from the MODEL_NAME device property for the dialog header. It is
        /// separate from BasedModelName in communicationSettings.
        /// </summary>
        private string displayModelName;

        private bool _isDataChanged;
        #endregion

        #region public methods and properties
        public static log4net.ILog Log
        {
            get { return log; }
        }
        public UILoaderSyncObject SyncObject
        {
            get { return uiSyncObject; }
        }
        /// <summary>
        /// The first letter of this property name is the Cyrillic С, not the Latin C. References
        /// must use that exact character.
        /// </summary>
        public Gui.CertificateSetupDlg СertificateSetupDlg
        {
            get { return certificateSetupDlg; }
        }
        public ICertificateController CertificateController
        {
            get { return certificateController; }
        }
        public string DeviceID
        {
            get { return deviceID; }
        }
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }
        /// <summary>
        /// Filled by the constructor from the model table, and written again whenever
        /// isAutoCertSuppported is called.
        /// </summary>
        bool supportsAutoCert;
        public bool SupportsAutoCert
        {
            get { return supportsAutoCert; }
            set { supportsAutoCert = value; }
        }
        /// <summary>
        /// Copied from BasedModelName once in the constructor. Later InitComunicationSettings calls
        /// do not update it.
        /// </summary>
        string modelName;
        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }
        #endregion

        /// <summary>
        /// The connection settings must be read first, because both the optional controller
        /// creation and the auto-cert lookup use communicationSettings. With bMs true the
        /// controller is created at once, without the login that Start performs.
        /// </summary>
        public UIController(string pDeviceID, bool bMs = false)
        {
            deviceID = pDeviceID;
            InitComunicationSettings();
            if (bMs)
            {
                certificateController = CertificateControllerFactory.GetCertificateController(communicationSettings);
            }
            supportsAutoCert = isAutoCertSuppported();
            modelName = communicationSettings.BasedModelName;
            
        }

        /// <summary>
        /// Looks up the model by BasedModelName. A model that ModelHandler does not know gives
        /// false and leaves the property unchanged. When the model is found, the assignment stores
        /// its flag in SupportsAutoCert and also returns it, so each call refreshes the property.
        /// </summary>
        public bool isAutoCertSuppported()
        {
            CertificateManagementModel model = ModelHandler.getInstance().getModel(communicationSettings.BasedModelName);
            if (model != null)
            {

                return SupportsAutoCert = model.SupportsAutoCert;
            }
            return false;
        }

        /// <summary>
        /// Copies the address, model name, device id, HTTPS flag and three login credentials from
        /// the device's primary connection. IsCCRX is always reset to false. A second call builds a
        /// new object rather than patching the old one, so values set directly on the earlier
        /// object are lost.
        /// </summary>
        private void InitComunicationSettings()
        {
            communicationSettings = new CommunicationSettings();
            ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            communicationSettings.AdaptorParams = primaryConnection.GetAdaptorParams();
            communicationSettings.BasedModelName = primaryConnection.ModelName;
            communicationSettings.DeviceId = primaryConnection.DeviceId;
            communicationSettings.IpAddress = primaryConnection.IpAddress;
            communicationSettings.IsCCRX = false;
            communicationSettings.UseHttps = primaryConnection.getSoapParams().IsUseSSL;
            communicationSettings.CommandSyvaRadministratorPassword = primaryConnection.getLoginParams().CommandCenterPassword;
            communicationSettings.LoginUserName = primaryConnection.getLoginParams().UserAccessLogin;
            communicationSettings.Password = primaryConnection.getLoginParams().UserAccessPassword;
        }

        /// <summary>
        /// The revocation type is determined based on whether the applicable device's FW is old or new.
        /// </summary>
        /// <returns>Is OCSP supported</returns>
        public bool IsRevocationTypeSupported()
        {
            // The device controller is obtained before the list check, even on the path that
            // returns without using it.
            ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            IDeviceController deviceController = DeviceController.GetController(primaryConnection.ModelName, primaryConnection.GetAdaptorParams());

            // A list property is filled by FlowController from device property 2157546. A null or
            // empty value list is taken to mean support, and the method returns true without
            // asking the device for its revocation settings.
            ListPropertyEntity prop = new ListPropertyEntity(-1);
            prop.ValuesPropertyId = 2157546;
            new FlowController(deviceID).LoadSingleProperty(prop);

            if (prop.Values == null || prop.Values.Count == 0)
                return true;
            else
            {
                // Property 60394 is read as a REVOCATION_TYPE array. Any entry equal to ocsp or
                // ocsp_crl gives true. A value of another type, or an array without those entries,
                // gives false: for example [crl] gives false and [crl, ocsp] gives true. A null
                // result or a null value falls through to the final true.
                RequestResult resOcsp = (RequestResult)deviceController.GetProperty(60394);
                if (resOcsp != null && resOcsp.getValue() != null)
                {
                    Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[] prop2 = resOcsp.getValue() as Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[];
                    if (prop2 != null)
                    {
                        foreach(REVOCATION_TYPE type in prop2)
                        {
                            if (type == REVOCATION_TYPE.ocsp || type == REVOCATION_TYPE.ocsp_crl)
                                return true;
                        }
                    }

                    return false;
                }
            }

            return true;
        }

        #region public methods


        /// <summary>
        /// key identifies the dialog to WindowManager. The session cache for this device is cleared
        /// before login, so the session starts without data cached by an earlier one.
        /// </summary>
        public void Start(string key)
        {
            SessionCacheManager.Instance.ClearCacheByDeviceId(deviceID);
            // Runs the login routine modally, with close-on-cancel and a disabled cancel button,
            // and passes no extra parameter.
            LoadingWindow loginFrm = CreateProgress(LocalizeManager.GetLocalized("CpPleaseWait"), true, true, AuthenticateAndInitCertificateController, null);
            loginFrm.ShowDialog();

            //check on authenticate
            if (loginFrm.IsCanceled || !(loginFrm.Result is bool) || !(bool)loginFrm.Result)
            {
                return;
            }

            // The dialog is built only after a successful login, which has already set
            // certificateController.
            certificateSetupDlg = new Gui.CertificateSetupDlg(this, key);
            // IPAddress.Parse throws FormatException for a host name or a malformed address, so
            // this path requires IpAddress to be a literal IPv4 or IPv6 address.
            certificateSetupDlg.DeviceIP = IPAddress.Parse(communicationSettings.IpAddress);
            displayModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            // Formats the model name followed by the address in parentheses. The trailing U+200E
            // left-to-right mark keeps the closing parenthesis in place when the UI runs in a
            // right-to-left language.
            certificateSetupDlg.DeviceInfo = String.Format(CultureInfo.InvariantCulture, "{0} ({1})\u200E", displayModelName, communicationSettings.IpAddress);

            certificateSetupDlg.FormToCenterWith = Fenvevo.Core.Workbench.WorkbenchForm.Instance;

            // Registered with WindowManager under key before it is shown. Show with an owner is
            // modeless, so Start returns while the dialog stays open above the workbench.
            WindowManager.Instance().SetDialogWindow(key, certificateSetupDlg);
           
            certificateSetupDlg.Show(Fenvevo.Core.Workbench.WorkbenchForm.Instance);
        }
       
        /// <summary>
        /// Returns a localization key, not display text, so callers must localize it. NO_REASON
        /// gives the empty string, and any code not listed gives "cert_reason_unknown_error".
        /// </summary>
        public static string GetReasonByCode(Reason code)
        {
            string reason = "";
            switch (code)
            {
                case Reason.AUTHENTICATION_ERROR:
                    reason = "cert_reason_authentication_error";
                    break;
                case Reason.CANCELLED_ON_THE_WAY:
                    reason = "cert_reason_cancelled_on_the_way";
                    break;
                case Reason.CERTIFICATE_NOT_FOUND_ERROR:
                    reason = "cert_reason_not_found_error";
                    break;
                case Reason.ERROR:
                    reason = "cert_reason_status_error";
                    break;
                case Reason.FILE_ACCESS_ERROR:
                    reason = "cert_reason_file_access_error";
                    break;
                case Reason.NO_REASON:
                    reason = "";
                    break;
                case Reason.REACHED_MAX_CERTIFICATES:
                    reason = "cert_reason_reached_max_certificates";
                    break;
                case Reason.INVALID_CERTIFICATE:
                    reason = "invalid_certificate_error";
                    break;
                case Reason.INVALID_PASSWORD:
                    reason = "invalid_password_error";
                    break;
                case Reason.CERT_ALREADY_EXISTS:
                    reason = "cert_reason_exists";
                    break;
                case Reason.FAILED_TO_SEND_DATA:
                    reason = "failed_to_send_data_with_https";
                    break;
                case Reason.DEVICE_ISSUED:
                    reason = "cert_reason_dev_issued_error";
                    break;
                case Reason.WSD_OVER_SSL:
                    reason = "cert_reason_wsd_over_ssl_error";
                    break;
                case Reason.INVALID_VALUE_ERROR:
                    reason = "cert_reason_invalid_value_error";
                    break;
                default: reason = "cert_reason_unknown_error"; break;
            }

            return reason;
        }

        /// <summary>
        /// Returns a localization key. Any status not listed shares the OTHER_ERROR key, so a new
        /// enum value shows as a generic error rather than blank text.
        /// </summary>
        public static string GetScepEnrollStatusByCode(SCEP_ENROLLMENT_STATUS_TYPE type)
        {
            string status = "";
            switch (type)
            {
                case SCEP_ENROLLMENT_STATUS_TYPE.NOT_ENROLLED:
                    status = "scep_not_enrolled";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.ENROLL_CANCELLING:
                    status = "scep_enroll_cancelling";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.ENROLL_RUNNING:
                    status = "scep_enroll_running";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.ENROLL_COMPLETED:
                    status = "scep_enroll_completed";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.ENROLL_ISSUED:
                    status = "scep_enroll_issued";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.CONNECT_ERROR:
                    status = "scep_enroll_connect_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.SERVER_ERROR:
                    status = "scep_enroll_server_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.SETTING_ERROR:
                    status = "scep_enroll_setting_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.TRANSFER_ERROR:
                    status = "scep_enroll_transfer_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.VERIFY_CHECK_ERROR:
                    status = "scep_enroll_verify_check_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.USER_CANCEL_ERROR:
                    status = "scep_enroll_user_cancel_error";
                    break;
                case SCEP_ENROLLMENT_STATUS_TYPE.OTHER_ERROR:
                    status = "scep_enroll_other_error";
                    break;
                default: status = "scep_enroll_other_error"; break;
            }

            return status;
        }
        /// <summary>
        /// Status of validate certificate task.
        /// </summary>
        public static string GetValidateStatusByCode(VALIDATE_STATUS_TYPE type)
        {
            // Returns a localization key. Any value not listed maps to the same key as UNKNOWN.
            string status = "";
            switch (type)
            {
                case VALIDATE_STATUS_TYPE.CANCELED:
                    status = "validate_status_canceled";
                    break;
                case VALIDATE_STATUS_TYPE.CANCELING:
                    status = "validate_status_canceling";
                    break;
                case VALIDATE_STATUS_TYPE.CANCEL_FAILED:
                    status = "validate_status_cancel_failed";
                    break;
                case VALIDATE_STATUS_TYPE.EXPIRE:
                    status = "validate_status_expire";
                    break;
                case VALIDATE_STATUS_TYPE.FAILED:
                    status = "validate_status_failed";
                    break;
                case VALIDATE_STATUS_TYPE.OK:
                    status = "validate_status_ok";
                    break;
                case VALIDATE_STATUS_TYPE.REVOKED:
                    status = "validate_status_revoked";
                    break;
                case VALIDATE_STATUS_TYPE.STARTING:
                    status = "validate_status_starting";
                    break;
                case VALIDATE_STATUS_TYPE.UNKNOWN:
                    status = "validate_status_unknown";
                    break;
                case VALIDATE_STATUS_TYPE.VALIDATING:
                    status = "validate_status_validating";
                    break;
                case VALIDATE_STATUS_TYPE.VERIFY_FAILED:
                    status = "validate_status_verify_failed";
                    break;
                default: status = "validate_status_unknown"; break;
            }

            return status;
        }
        #endregion

        #region private methods

        #region private methods for getting Dialog's GUIs

        /// <summary>
        /// Runs on the progress window's worker thread as the delegate that Start passes; prms is
        /// not used. Result starts as false, and the failure branches below read it as a
        /// DialogResult, Exception or string left by GuiCheckLogin.Login. Start accepts none of
        /// those as success.
        /// </summary>
        private void AuthenticateAndInitCertificateController(IProgressSender progSender, object[] prms)
        {
            // Copies the formatting culture into the UI culture, so culture-dependent resource
            // lookups on this worker thread use the same culture as its formatting.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            progSender.Result = false;
            try
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_connecting_to_device"));
                if (!GuiCheckLogin.Login(progSender, deviceID, GuiCheckLogin.LoginLevel.Admin))
                {
                    // A Cancel from the login prompt closes the progress window silently and
                    // resets Result to false. Any other failure keeps the window open, with an
                    // error row and the details expanded.
                    if (progSender.Result is DialogResult && (DialogResult)progSender.Result == DialogResult.Cancel)
                    {
                        progSender.ThreadFinished(false);
                        progSender.Result = false;
                        progSender.CloseProgress();
                    }
                    else
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_error_has_occured"));
                        String errMsg = LocalizeManager.GetLocalized("cert_reason_authentication_error");
                        // Picks the message in this order: the exception's text, else a string
                        // result, else the generic authentication-error text.
                        if (progSender.Result is Exception)
                        {
                            errMsg = ((Exception)progSender.Result).Message;
                        }
                        else  if (progSender.Result is string)
                        {
                            errMsg = (string)progSender.Result;
                        }
                        CoperUtilites.AddExtendedMessage(progSender, deviceID, LocalizeManager.GetLocalized("cert_connecting_to_device"),
                            LocalizeManager.GetLocalized("cert_result_failed"), errMsg,
                           ProgressSenderIconList.error, false);
                        progSender.OpenDetails();
                        progSender.ThreadFinished(false);
                    }
                }
                else
                {
                    // Settings are read again after login, so the controller is built from the
                    // connection data current after login rather than the copy taken in the
                    // constructor.
                    InitComunicationSettings();
                    certificateController = CertificateControllerFactory.GetCertificateController(communicationSettings);

                    // True is set before ThreadFinished and CloseProgress, so Start sees success
                    // once ShowDialog returns.
                    progSender.Result = true;
                    progSender.ThreadFinished();
                    progSender.CloseProgress();
                }
            }
            catch (Exception ex)
            {
                // An exception from login or controller creation is reported in the details list
                // like a failed login. This routine has not yet set Result to true at those steps,
                // so Start does not open the dialog.
                CoperUtilites.AddExtendedMessage(progSender, deviceID, LocalizeManager.GetLocalized("cert_connecting_to_device"),
                    LocalizeManager.GetLocalized("cert_result_failed"), ex.Message,
                     ProgressSenderIconList.error, false);
                progSender.OpenDetails();
                progSender.ThreadFinished(false);
                
            }

        }
        #endregion

        #endregion
    }
}
