/*
 * Carries the settings for enrolling a device certificate over SCEP: CA server address and
 * challenge password, installation area, server and device certificate checks, timeout, and
 * automatic renewal with its period. It also holds the verification level, check interval,
 * revocation check type, proxy account, host name and country code. Eight of the values are paired
 * with a ...Specified flag, and each pair is set independently. Setting a value never updates its
 * flag, so callers must assign both. Clone returns a shallow copy.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    /// <summary>
    /// Simple Certificate Enrollment Protocol value object.
    /// </summary>
    public class ScepValue
    {
        private string caServerAddress;
        private string caChallengePassword;
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea;
        private bool verifyServerCert;

        /// <summary>
        /// Defaults to false, so a new ScepValue reports none of the optional values as specified,
        /// even after their value fields have been set.
        /// </summary>
        private bool verifyServerCertSpecified;

        private bool verifyDeviceCert;

        private bool verifyDeviceCertSpecified;

        /// <summary>
        /// Plain int with no range check; zero is both the default and a possible setting, which
        /// TimeoutSpecified can tell apart.
        /// </summary>
        private int timeout;

        private bool timeoutSpecified;

        private bool autoRenew;

        private bool autoRenewSpecified;

        /// <summary>
        /// No link to AutoRenew is enforced, so a period can be stored while AutoRenew is false.
        /// </summary>
        private int renewalPeriod;

        private bool renewalPeriodSpecified;

        private DEVICE_CERTIFICATION_TYPE autoCertVerLevel;

        private bool autoCertVerLevelSpecified;

        private int checkInterval;

        private bool checkIntervalSpecified;

        private SCEP_REVOCATION_CHECK_TYPE revocType;

        private bool revocTypeSpecified;

        /// <summary>
        /// A reference-type entry: Clone copies the reference, so the original and the clone share
        /// one PROXY_ACCOUNT_ENTRY.
        /// </summary>
        private PROXY_ACCOUNT_ENTRY accountEntry;

        /// <summary>
        /// hostName and countryCode have no Specified flag and default to null.
        /// </summary>
        private string hostName;
        private string countryCode;

        public string CaServerAddress
        {
            get { return caServerAddress; }
            set { caServerAddress = value; }
        }
        public string CaChallengePassword
        {
            get { return caChallengePassword; }
            set { caChallengePassword = value; }
        }
        
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE InstallationArea
        {
            get { return installationArea; }
            set { installationArea = value; }
        }
        public bool VerifyServerCert
        {
            get { return verifyServerCert; }
            set { verifyServerCert = value; }
        }
        public bool VerifyDeviceCert
        {
            get { return verifyDeviceCert; }
            set { verifyDeviceCert = value; }
        }
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
        public bool AutoRenew
        {
            get { return autoRenew; }
            set { autoRenew = value; }
        }
        public int RenewalPeriod
        {
            get { return renewalPeriod; }
            set { renewalPeriod = value; }
        }
        public DEVICE_CERTIFICATION_TYPE AutoCertVerLevel
        {
            get { return autoCertVerLevel; }
            set { autoCertVerLevel = value; }
        }
        public int CheckInterval
        {
            get { return checkInterval; }
            set { checkInterval = value; }
        }
        public SCEP_REVOCATION_CHECK_TYPE RevocType
        {
            get { return revocType; }
            set { revocType = value; }
        }

        public PROXY_ACCOUNT_ENTRY AccountEntry {
            get {
                return this.accountEntry;
            }
            set {
                this.accountEntry = value;
            }
        }

        public bool VerifyServerCertSpecified {
            get {
                return this.verifyServerCertSpecified;
            }
            set {
                this.verifyServerCertSpecified = value;
            }
        }

        public bool TimeoutSpecified {
            get {
                return this.timeoutSpecified;
            }
            set {
                this.timeoutSpecified = value;
            }
        }

        public bool AutoRenewSpecified {
            get {
                return this.autoRenewSpecified;
            }
            set {
                this.autoRenewSpecified = value;
            }
        }

        public bool RenewalPeriodSpecified {
            get {
                return this.renewalPeriodSpecified;
            }
            set {
                this.renewalPeriodSpecified = value;
            }
        }

        public bool AutoCertVerLevelSpecified {
            get {
                return this.autoCertVerLevelSpecified;
            }
            set {
                this.autoCertVerLevelSpecified = value;
            }
        }

        public bool CheckIntervalSpecified {
            get {
                return this.checkIntervalSpecified;
            }
            set {
                this.checkIntervalSpecified = value;
            }
        }

        public bool RevocTypeSpecified {
            get {
                return this.revocTypeSpecified;
            }
            set {
                this.revocTypeSpecified = value;
            }
        }

        public bool VerifyDeviceCertSpecified {
            get {
                return this.verifyDeviceCertSpecified;
            }
            set {
                this.verifyDeviceCertSpecified = value;
            }
        }


        public string HostName {
            get {
                return this.hostName;
            }
            set {
                this.hostName = value;
            }
        }


        public string CountryCode {
            get {
                return this.countryCode;
            }
            set {
                this.countryCode = value;
            }
        }
        
        
        /// <summary>
        /// MemberwiseClone copies every field; value fields and strings act independently per copy
        /// because strings are immutable, but AccountEntry is shared. The result is typed object
        /// and must be cast back to ScepValue.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
