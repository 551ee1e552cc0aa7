/*
 * Carries the choices made across the certificate wizard's steps: the action and certificate type,
 * the target devices, the certificate file and password, protocols to bind, CSV and ZIP inputs for
 * bulk setup, and CSR or SCEP settings. Every list and string starts non-null, CsrValue and
 * ScepValue start as new objects, and IsValidData starts true, so any step can read a field before
 * another step fills it. The setters accept null, though, so that guarantee lasts only until
 * something assigns null. Two methods turn the action and certificate type into localized summary
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CertificateSetup.Gui;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CertificateSetup.Resources;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    public class WizardParams
    {
        #region Private fields
        internal const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        internal const string STATUS_UPGRADING = "UPGRADING";
        internal const string STATUS_CONFIGURING = "CONFIGURING";

        /// <summary>
        /// IsConfirmed starts false and changes only through its setter.
        /// </summary>
        private bool _isConfirmed;
        private bool _isValidData = true;
        /// <summary>
        /// The list setters replace the whole list. A step that kept a reference to the earlier
        /// list goes on seeing the old contents after another step assigns a new one.
        /// </summary>
        private List<InnerDevice> _destDevices = new List<InnerDevice>();
        private string _certificateSubject = String.Empty;
        private string _certificateFilePath = String.Empty;
        private string _certificatePassword = String.Empty;
        private List<BoundedObject> _assignedProtocols = new List<BoundedObject>();
        /// <summary>
        /// Action, Type, DeletionType and DeviceInstallationArea hold their enum's zero value until
        /// set.
        /// </summary>
        private ActionType _action;
        private CertType _certificateType;
        private DeletionType _deletionType;
        /// <summary>
        /// Stored apart from Action. Nothing in this class keeps it in step with the Import_Assign
        /// action.
        /// </summary>
        private bool _assignCertAfterImport;
        private List<SetUpItem> _setUpItems = new List<SetUpItem>();
        private string _csvFilePath = String.Empty;
        private string _zipFilePath = String.Empty;
        private CsrValue csrValue = new CsrValue();
        private ScepValue scepValue = new ScepValue();
        /// <summary>
        /// A separate flag that starts false. It is not read from UIController.SupportsAutoCert, so
        /// a caller has to copy the value across.
        /// </summary>
        bool supportsAutoCert;
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE deviceInstallationArea;
        #endregion
        #region Public properties
        public bool IsValidData
        {
            get { return _isValidData; }
            set { _isValidData = value; }
        }

        /// <summary>
        /// Wizard and FirstWizardStepType stay null until assigned.
        /// </summary>
        public IWizard Wizard { get; set; }
        public Type FirstWizardStepType { get; set; }
        public ActionType Action
        {
            get { return _action; }
            set { _action = value; }
        }
        public CertType Type
        {
            get { return _certificateType; }
            set { _certificateType = value; }
        }
        public bool IsConfirmed
        {
            get { return _isConfirmed; }
            set { _isConfirmed = value; }
        }
        public List<InnerDevice> DestDevices
        {
            get { return _destDevices; }
            set { _destDevices = value; }
        }
        public string CertificateSubject
        {
            get { return _certificateSubject; }
            set { _certificateSubject = value; }
        }
        public string CertificateFilePath
        {
            get { return _certificateFilePath; }
            set { _certificateFilePath = value; }
        }

        public string CertificatePassword
        {
            get { return _certificatePassword; }
            set { _certificatePassword = value; }
        }
        public DeletionType DeletionType
        {
            get { return _deletionType; }
            set { _deletionType = value; }
        }
        public List<BoundedObject> AssignedProtocols
        {
            get { return _assignedProtocols; }
            set { _assignedProtocols = value; }
        }

        public bool AssignCertAfterImport
        {
            get { return _assignCertAfterImport; }
            set { _assignCertAfterImport = value; }
        }
        public string CsvFilePath
        {
            get { return _csvFilePath; }
            set { _csvFilePath = value; }
        }
        public string ZipFilePath
        {
            get { return _zipFilePath; }
            set { _zipFilePath = value; }
        }

        public List<SetUpItem> SetUpItems
        {
            get { return _setUpItems; }
            set { _setUpItems = value; }

        }
        public CsrValue CsrValue
        {
            get { return csrValue; }
            set { csrValue = value; }
        }
        public ScepValue ScepValue
        {
            get { return scepValue; }
            set { scepValue = value; }
        }

        public bool SupportsAutoCert
        {
            get { return supportsAutoCert; }
            set { supportsAutoCert = value; }
        }
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE DeviceInstallationArea
        {
            get { return deviceInstallationArea; }
            set { deviceInstallationArea = value; }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Builds the action label for the confirmation page. Delete, Import and Assign use
        /// underscore-style keys. SetScep uses the English phrase itself as its lookup key. Any
        /// other action returns the empty string.
        /// </summary>
        public string GetActionLocalized()
        {
            string action = string.Empty;
            switch (_action)
            {
                
                case ActionType.Delete: action = LocalizeManager.GetLocalized("cert_confirm_info_action_deletion"); break;
                case ActionType.Import: action = LocalizeManager.GetLocalized("cert_confirm_info_action_import"); break;
                case ActionType.Assign: action = LocalizeManager.GetLocalized("cert_confirm_info_action_assign"); break;
                // Import_Assign is shown as the plain Import choice, so it takes the import label.
                case ActionType.Import_Assign: action = LocalizeManager.GetLocalized("cert_confirm_info_action_import"); break;
                case ActionType.SetScep: action = LocalizeManager.GetLocalized("Retrieve certificate via SCEP"); break;
            }
            return action;
        }
        /// <summary>
        /// Only Device and Root get labels. Any other CertType returns the empty string, so the
        /// caller gets blank text rather than an exception.
        /// </summary>
        public string GetCertificateTypeLocalized()
        {
            string type = string.Empty;
            switch (_certificateType)
            {
                case CertType.Device: type = LocalizeManager.GetLocalized("cert_device"); break;
                case CertType.Root: type = LocalizeManager.GetLocalized("cert_root"); break;
            }

            return type;
        }
        #endregion
    }
}
