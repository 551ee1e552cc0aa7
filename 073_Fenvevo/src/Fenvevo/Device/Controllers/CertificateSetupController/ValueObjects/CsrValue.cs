/*
 * Carries the inputs for creating a certificate signing request. These are the subject fields
 * (country, state, locality, organization, unit, common name and email), the key length, the
 * device installation area, and the subject alternative name type with its entries. It is a plain
 * holder with no validation and no defaults beyond those of the field types. Unset strings and the
 * SAN array are therefore null, and the enum fields hold their zero value.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    /// <summary>
    /// Certificate Signing Request value object.
    /// </summary>
    public class CsrValue
    {
        private string countryCode;
        private string state;
        private string localName;
        private string orgName;
        private string orgUnName;
        private string commonName;
        private string email;
        private CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE keyLength;
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea;
        private SUBJECT_ALTERNATIVE_NAME_TYPE subjAltName;
        /// <summary>
        /// The setter stores the caller's array itself, so later changes to that array show through
        /// SansEntry.
        /// </summary>
        private SANS_ENTRY[] sansEntry;

        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string LocalName
        {
            get { return localName; }
            set { localName = value; }
        }
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        public string OrgUnName
        {
            get { return orgUnName; }
            set { orgUnName = value; }
        }
        public string CommonName
        {
            get { return commonName; }
            set { commonName = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        
        public CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE KeyLength
        {
            get { return keyLength; }
            set { keyLength = value; }
        }
        /// <summary>
        /// Uses the same installation area type as ScepValue, so both enrollment paths name areas
        /// the same way.
        /// </summary>
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE InstallationArea
        {
            get { return installationArea; }
            set { installationArea = value; }
        }

        public SUBJECT_ALTERNATIVE_NAME_TYPE SubjAltName {
            get {
                return this.subjAltName;
            }
            set {
                this.subjAltName = value;
            }
        }

        public SANS_ENTRY[] SansEntry {
            get {
                return this.sansEntry;
            }
            set {
                this.sansEntry = value;
            }
        }
    }
}
