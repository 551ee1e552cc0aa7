/*
 * Groups three strings, naming a master, a certificate and a signature file, into one object with
 * plain read-write properties and no checks.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.ModelHandling
{
    public class DigitalSignatureFiles
    {
        /// <summary>
        /// Each backing field starts as null and stays null until its property is set; the setters
        /// accept any value, including null or empty.
        /// </summary>
        private string masterFile;
        private string certificateFile;
        private string signatureFile;

        public string MasterFile
        {
            get { return masterFile; }
            set { masterFile = value; }
        }
        public string CertificateFile
        {
            get { return certificateFile; }
            set { certificateFile = value; }
        }
        public string SignatureFile
        {
            get { return signatureFile; }
            set { signatureFile = value; }
        }
    }
}
