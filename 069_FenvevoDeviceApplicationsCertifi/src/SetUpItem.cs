/*
 * Pairs a device serial number with the certificate file name and password to apply to it. The
 * constructor leaves InnerDevice null, so it must be assigned separately before code reads it.
 */
namespace Fenvevo.Device.Applications.CertificateSetup
{
    public class SetUpItem
    {
        #region Public properties
		public InnerDevice InnerDevice { get; set; }
        public string DeviceSerialNumber { get; set; }
        public string CertificateFileName { get; set; }
        public string CertificatePassword { get; set; }
        #endregion
        #region Constructors
        public SetUpItem(string deviceSerialNumber, string certificateFileName, string certificatePassword)
        {
            DeviceSerialNumber = deviceSerialNumber;
            CertificateFileName = certificateFileName;
            CertificatePassword = certificatePassword;
        }
        #endregion
    }
}
