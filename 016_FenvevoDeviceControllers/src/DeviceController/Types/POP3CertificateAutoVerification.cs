/*
 * Holds certificate verification settings for POP3: the verification and revocation modes, a list
 * of signing entries, revocation check types, and flags for hard disk, optional memory and two
 * support capabilities. Only the two modes and the signing list are registered in Init and
 * compared by Equals. The other members are carried along but are neither listed nor compared.
 * Equals treats the signing list as a set.
 */
using System.Collections.Generic;
using System.Linq;


namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class POP3CertificateAutoVerification : BaseDeviceControllerType
    {
        private string _certificateVerification;
        private string _userRevocation;
        private List<string> _certificateSigning;
        private List<string> _listRevocationCheckType;
        private bool _hasHardDiskDrive;
        private bool _hasOptionalMemory;
        private bool _isCRLSupported;
        private bool _isRevCapabilitySupported;

        /// <summary>
        /// POP3CertificateAutoVerification 
        /// </summary>
        public POP3CertificateAutoVerification(){}

        /// <summary>
        /// POP3CertificateAutoVerification 
        /// </summary>
        public POP3CertificateAutoVerification(string certificateVerification, string userRevocation, List<string> certificateSigning, bool hasHardDiskDrive, bool hasOptionalMemory)
        {
            CertificateVerification = certificateVerification;
            UserRevocationMode = userRevocation;
            CertificateSigning = certificateSigning;
            _hasHardDiskDrive = hasHardDiskDrive;
            _hasOptionalMemory = hasOptionalMemory;
        }

        public string CertificateVerification
        {
            get
            {
                return _certificateVerification;
            }
            set
            {
                _certificateVerification = value;
            }
        }

        public string UserRevocationMode
        {
            get
            {
                return _userRevocation;
            }
            set
            {
                _userRevocation = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so later changes made to that list show up
        /// here.
        /// </summary>
        public List<string> CertificateSigning
        {
            get
            {
                return _certificateSigning;
            }
            set
            {
                _certificateSigning = value;
            }
        }

        /// <summary>
        /// No default list is created, so this stays null until it is set.
        /// </summary>
        public List<string> ListRevocationCheckType
        {
            get
            {
                return _listRevocationCheckType;
            }
            set
            {
                _listRevocationCheckType = value;
            }
        }

        public bool HasHardDiskDrive
        {
            get
            {
                return _hasHardDiskDrive;
            }
            set
            {
                _hasHardDiskDrive = value;
            }
        }

        public bool HasOptionalMemory
        {
            get
            {
                return _hasOptionalMemory;
            }
            set
            {
                _hasOptionalMemory = value;
            }
        }

        /// <summary>        
        /// Gets / sets value which indicates if CRLSupport is available.
        /// </summary>
        public bool IsCRLSupported
        {
            get
            {
                return _isCRLSupported;
            }
            set
            {
                _isCRLSupported = value;
            }
        }

        /// <summary>
        /// Gets / sets value which indicates if RevocationCheckCapabilitySupported is speciefied.
        /// </summary>
        public bool IsRevCapabilitySupported
        {
            get
            {
                return _isRevCapabilitySupported;
            }
            set
            {
                _isRevCapabilitySupported = value;
            }
        }

        #region overrided

        /// <summary>
        /// A mode that is null on obj matches anything here, while a non-null mode must be equal,
        /// so a.Equals(b) and b.Equals(a) can differ. For example, an obj with a null
        /// CertificateVerification passes that check against "On" here. The signing lists are
        /// compared through CompareHash, and any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            if( obj is POP3CertificateAutoVerification )
            {
                POP3CertificateAutoVerification pop3 = (POP3CertificateAutoVerification)obj;

                result = ( ( pop3.CertificateVerification == null )
                            || ( pop3.CertificateVerification == CertificateVerification ) )

                    && ( ( pop3.UserRevocationMode == null )
                            || ( pop3.UserRevocationMode == UserRevocationMode ) ) 

                    && ( CompareHash( pop3.CertificateSigning, CertificateSigning ) );
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Only these three names are registered, so the flags and ListRevocationCheckType are not
        /// in the list.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("CertificateVerification");
            savePropertiesNames.Add("UserRevocationMode");
            savePropertiesNames.Add("CertificateSigning");
        }

        /// <summary>
        /// Treats two lists as equal when they hold the same distinct strings, ignoring order and
        /// repeats. For example, ["A","B","B"] and ["B","A"] give empty differences both ways, so
        /// the result is true. Two nulls are equal and a single null is not. Except uses the
        /// default string comparer, so case matters.
        /// </summary>
        private bool CompareHash( List<string> hash1, List<string> hash2 )
        {
            if( ( hash1 == null ) && ( hash2 == null) )
            {
                return true;
            }

            if( ( hash1 == null ) && ( hash2 != null) )
            {
                return false;
            }

            if( ( hash2 == null ) && ( hash1 != null) )
            {
                return false;
            }

            List<string> except1 = ( hash1.Except( hash2 ) ).ToList();
            List<string> except2 = (hash2.Except(hash1)).ToList();

            return !( ( except1.Any() ) || ( except2.Any() ) );
        }
    }
}
