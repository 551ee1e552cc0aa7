/*
 * Checks the digital signatures of firmware download files before an upgrade, showing a small
 * progress dialog while it works. The public VerifySignature takes an NWDL file, stores its folder
 * in path, and reads the master files listed there. For each master file it picks a certificate
 * (.pem) and a signature (.bin), sorts the certificate chain as Official, Dev or NotVerified,
 * hashes every file the master file lists with SHA-256, and checks the RSA signature over that
 * hash. The outcome is left in the public fields for the caller to read after the call returns.
 * Low-level failures are wrapped in CertificateVerificationException so they can be told apart
 * from other errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Text;
using System.IO;
using log4net;
using Fenvevo.Device.Applications.FirmwareUpgrade.Resources;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    internal partial class CertificateValidationProgressBarDlg : Form
    {

        #region private attributes
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Number of progress steps for each master file: VerifySignature advances the bar three
        /// times per item, so four master files give a Maximum of 12.
        /// </summary>
        private const int PROGRESS_BAR_MAXIMUM = 3;
        /// <summary>
        /// Running step count, reset to zero in GetDigitalSignatureFiles and advanced in
        /// VerifySignature, so it counts steps for one call only.
        /// </summary>
        private int progress = 0;

        #endregion

        #region public attributes
        /// <summary>
        /// Result fields start optimistic and are only lowered by VerifySignature. isRootInstalled
        /// becomes false when a certificate chain cannot be built as either Official or Dev.
        /// </summary>
        public bool isRootInstalled = true;
        public bool digitalSignatureValidationResult = true;
        /// <summary>
        /// 0 means nothing is missing, 1 means a master file had no certificate file, and 2 means
        /// it had no signature file.
        /// </summary>
        public int validationFileMissing = 0;
        /// <summary>
        /// Set only when the wrapped cause was an OutOfMemoryException from hashing. In that case
        /// digitalSignatureValidationResult is left unchanged.
        /// </summary>
        public bool insufficientMemory = false;
        #endregion

        public CertificateValidationProgressBarDlg()
        {
            InitializeComponent();
        }

        #region accessors
        /// <summary>
        /// Private and not assigned anywhere here, so every chain built in CheckForSpecificResult
        /// uses the enum's default revocation mode.
        /// </summary>
        private X509RevocationMode RevocationMode { get; set; }
        #endregion

        #region methods
        /// <summary>
        /// Folder of the NWDL file, set at the start of VerifySignature. Every relative file name
        /// from NWDL and master files is resolved against it, so the private methods depend on that
        /// call having run first.
        /// </summary>
        private string path = string.Empty;

        /// <summary>
        /// Metoda, która sprawdza, czy podany certyfikat jest oficjalny, czy do testów wewnątrzfirmowych.
        /// </summary>
        /// <param name="targetResult">Parametr określający, czy szukamy oficjalnego, czy wewnątrzfirmowego certyfikatu.</param>
        /// <param name="certificatesCollectionFromFile">Kolekcja certyfikatów danego urządzenia.</param>
        private bool CheckForSpecificResult(CertificateVerificationInfo targetResult, X509Certificate2Collection certificatesCollectionFromFile)
        {
            log.Debug("CertificateValidationProgressBarDlg.CheckForSpecificResult() Started.");

            bool? intermediateCertificateVerification = null;
            X509Certificate2 userCertificate = new X509Certificate2();

            // Every certificate in the file must produce a valid chain, because the results are
            // ANDed together. One failure makes the whole check false.
            foreach (var item in certificatesCollectionFromFile)
            {
                userCertificate = item;

                X509Chain chainCert = new X509Chain
                {
                    ChainPolicy = { RevocationMode = this.RevocationMode }
                };

                // For Dev, the file's own certificates are added as extra chain material, so a
                // chain can complete through certificates shipped in the file. For Official, only
                // the certificates already installed on the machine are used.
                if(targetResult == CertificateVerificationInfo.Dev)
                {
                    chainCert.ChainPolicy.ExtraStore.AddRange(certificatesCollectionFromFile);
                }

                if (intermediateCertificateVerification == null)
                    intermediateCertificateVerification = chainCert.Build(userCertificate);
                else
                    intermediateCertificateVerification = chainCert.Build(userCertificate) && intermediateCertificateVerification.Value;
            }

            // Still null only when the collection was empty, which counts as not verified.
            if (intermediateCertificateVerification.HasValue == false)
            {
                return false;
            }
            else
            {
                return intermediateCertificateVerification.Value;
            }
        }

        /// <summary>
        /// Metoda, która sprawdza sygnaturę plików downloadowych znajdujących się lokalnie na komputerze.
        /// </summary>
        /// <param name="textFileWithSignsName">Nazwa pliku z sygnaturą.</param>
        /// <param name="masterFileName">Plik główny na którym sprawdzamy sygnaturę.</param>
        /// <param name="sertificateFileName">Plik z certyfikatem.</param>
        private bool CheckSignatureForFirmwareFiles(string textFileWithSignsName, string masterFileName, string sertificateFileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.CheckSignatureForFirmwareFiles() Started.");

            // Only the last certificate in the file is used as the signer, as returned by
            // GetSingleCertificateFromFile.
            X509Certificate2 certificate = new X509Certificate2(GetSingleCertificateFromFile(sertificateFileName));
            byte[] signature = GetDataFromFile(textFileWithSignsName);

            return VerifySignature(masterFileName, certificate, signature);
        }

        /// <summary>
        /// Pobiera dane z pliku o określonej nazwie.
        /// </summary>
        /// <param name="fileName">Nazwa pliku.</param>
        private X509Certificate2Collection GetCertificatesFromFile(string fileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetCertificatesFromFile() Started... filename: " + fileName);
            byte[] data = GetDataFromFile(fileName);
            X509Certificate2Collection cert = new X509Certificate2Collection();
            // An unreadable certificate file is reported as an invalid firmware file rather than a
            // raw cryptographic error.
            try
            {
                cert.Import(data);
            }
            catch (CryptographicException)
            {
                throw new CertificateVerificationException(StringResource.FIRMWARE_FILE_IS_NOT_VALID);
            }

            log.Debug("CertificateValidationProgressBarDlg.GetCertificatesFromFile() Result... certificates: " + cert);
            return cert;
        }

        /// <summary>
        /// Metoda, która sprawdza, czy certyfikat jest oficjalny, czy do testów.
        /// </summary>
        /// <param name="certificatesCollectionFromFile">Kolekcja certyfikatów danego urządzenia.</param>
        private CertificateVerificationInfo GetCertificateVerificationInfo(X509Certificate2Collection certificatesCollectionFromFile)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetCertificateVerificationInfo() Started.");

            // Official is tried first, so a chain that would build both ways is reported as
            // Official. Dev is the fallback, and NotVerified means both attempts failed.
            if (CheckForSpecificResult(CertificateVerificationInfo.Official, certificatesCollectionFromFile) == true)
            {
                return CertificateVerificationInfo.Official;
            }

            if (CheckForSpecificResult(CertificateVerificationInfo.Dev, certificatesCollectionFromFile) == true)
            {
                return CertificateVerificationInfo.Dev;
            }

            return CertificateVerificationInfo.NotVerified;
        }

        /// <summary>
        /// Reads the whole file into memory one byte at a time. Only a missing file is turned into
        /// CertificateVerificationException; other IO errors reach the general catch in
        /// VerifySignature.
        /// </summary>
        private byte[] GetDataFromFile(string fileName)
        {
            byte[] data;
            try
            {
                using (FileStream sourceStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    long sourceLength = sourceStream.Length;
                    data = new byte[sourceLength];
                    for (int i = 0; i < sourceLength; i++)
                    {
                        data[i] = (byte)sourceStream.ReadByte();
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                throw new CertificateVerificationException(ex.Message);
            }

            return data;
        }

        /// <summary>
        /// Metoda pobierająca hash dla plików downloadowych.
        /// </summary>
        /// <param name="masterFileName">Nazwa pliku głównego, na którym sprawdzamy hash.</param>
        /// <returns>Wartość hasha dla określonych plików.</returns>
        private byte[] GetHashForFirmwareFiles(string masterFileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetHashForFirmwareFiles() Started... filename: " + masterFileName);

            SHA256Managed sha256 = new SHA256Managed();
            // The listed files are concatenated in the order the master file gives them and hashed
            // once. Reordering the list changes the hash and breaks verification.
            List<string> filesList = GetListOfFilesFromMasterFile(masterFileName);

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    byte[] fileData;

                    foreach (string item in filesList)
                    {
                        fileData = GetDataFromFile(item);

                        stream.Write(fileData, 0, fileData.Length);
                    }

                    byte[] dataFile = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(dataFile, 0, (int)stream.Length);

                    return sha256.ComputeHash(dataFile);
                }
            }
            catch (OutOfMemoryException ex)
            {
                throw new CertificateVerificationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Metoda, która zwraca pliki znajdujące się w danym pliku głównym.
        /// </summary>
        /// <param name="masterFileName">Plik główny.</param>
        private List<string> GetListOfFilesFromMasterFile(string masterFileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetListOfFilesFromMasterFile() Started.");

            byte[] data = GetDataFromFile(masterFileName);

            // Parses the master file line by line. Only lines after the first line whose first
            // token is "this" (any case) are listings, and that marker line is not listed itself,
            // because the flag is set after the listing check. The second token of each listed
            // line is a file name relative to path.
            string[] stringList = Encoding.UTF8.GetString(data).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var fileNames = new List<string>();
            bool isListing = false;
            foreach (string s in stringList)
            {
                // A line with too few tokens makes response[0] or response[1] throw
                // IndexOutOfRangeException. The general catch in VerifySignature turns that into a
                // failed validation.
                string[] response = s.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (isListing == true)
                {
                    // The read-only attribute is cleared on each listed file before it is read.
                    File.SetAttributes(path + "\\" + response[1], File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                    fileNames.Add(path + "\\" + response[1]);
                }

                if (response[0].ToLower() == "this")
                {
                    isListing = true;
                }
            }

            log.Debug("CertificateValidationProgressBarDlg.GetListOfFilesFromMasterFile() Result: " + fileNames);
            return fileNames;
        }

        /// <summary>
        /// Uzyskiwanie listy plików głównych na podstawie parsowania pliku NWDL.
        /// </summary>
        /// <param name="NWDLFileName">Nazwa pliku NWDL</param>
        /// <returns>Lista plików głównych.</returns>
        private List<string> GetListOfMasterFilesFromNWDL(string NWDLFileName)
        {
            var fileNames = new List<string>();

            byte[] data = GetDataFromFile(NWDLFileName);
            // Uses the same "this" marker rule as the master-file parser. Only listed second
            // tokens that start with "DL_" count as master files, and they are kept as bare names
            // without path.
            string[] stringList = Encoding.UTF8.GetString(data).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            bool isListing = false;
            foreach (string s in stringList)
            {
                string[] response = s.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (isListing == true && response[1].StartsWith("DL_"))
                {
                    fileNames.Add(response[1]);
                }

                if (response[0].ToLower() == "this")
                {
                    isListing = true;
                }
            }

            return fileNames;
        }

        /// <summary>
        /// Metoda zwracająca listę plików cyfrowej sygnatury na podstawie pliku NWDL.
        /// </summary>
        /// <param name="fileName">Nazwa pliku NWDL</param>
        /// <returns>Lista obiektów plików do sprawdzenia sygnatury.</returns>
        private List<DigitalSignatureFiles> GetDigitalSignatureFiles(string fileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetDigitalSignatureFiles() Started... filename: " + fileName);

            var filesListForSignature = new List<DigitalSignatureFiles>();
            var masterFilesListForSignature = new List<string>();

            masterFilesListForSignature = GetListOfMasterFilesFromNWDL(fileName);

            // When the NWDL lists a DL_PKG_CTRL file, that file is parsed with the same rules and
            // its DL_ entries replace the original list. This is done for one level only.
            string ctrl = masterFilesListForSignature.FirstOrDefault(s => s.Contains("DL_PKG_CTRL"));
            if (ctrl != null)
            {
                int index = masterFilesListForSignature.IndexOf(ctrl);
                masterFilesListForSignature = GetListOfMasterFilesFromNWDL(path + "\\" + masterFilesListForSignature[index]);
            }
            // The bar length is fixed here from the final list. With an empty list Maximum stays
            // 0, which VerifySignature treats as finished.
            progressBar.Maximum = PROGRESS_BAR_MAXIMUM * masterFilesListForSignature.Count;
            progress = 0;

            int index2 = 0;
            foreach (var item in masterFilesListForSignature)
            {
                DigitalSignatureFiles fileForSignature = new DigitalSignatureFiles();
                fileForSignature.MasterFile = path + "\\" + item;

                string defaultSignatureFile = null;
                string defaultCertificateFile = null;

                // Regroups the master file name into a prefix, a middle part and a last part. For
                // example, "DL_ABC_123.txt" splits into DL, ABC, 123, txt, then becomes
                // "DL-ABC_123-txt", which gives itemSplit[1] = "ABC_123" and itemSplit[2] = "txt".
                // Names with a part count other than 4 or 5 keep their raw split.
                string[] itemSplit = (masterFilesListForSignature.ElementAt(index2)).Split(new char[] { '_', '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (itemSplit.Length == 4)
                {
                    itemSplit = (itemSplit[0] + "-" + itemSplit[1] + "_" + itemSplit[2] + "-" + itemSplit[3]).Split('-');
                }
                else if (itemSplit.Length == 5)
                {
                    itemSplit = (itemSplit[0] + "-" + itemSplit[1] + "_" + itemSplit[2] + "_" + itemSplit[3] + "-" + itemSplit[4]).Split('-');
                }

                string[] certificateFilesWithBackup = Directory.GetFiles(path, "*.pem");
                // The expected certificate name joins the last part and the middle part, for
                // example "txt_ABC_123_cert.pem" in path. An exact full-path match wins over the
                // fallback.
                string certificateToSearch = path + "\\" + itemSplit[2] + "_" + itemSplit[1] + "_cert.pem";
                for (int i = 0; i < certificateFilesWithBackup.Length; i++)
                {
                    // Any .pem whose name contains "devel_cert" becomes the fallback. If several
                    // match, the last one returned by Directory.GetFiles is used.
                    if (certificateFilesWithBackup[i].Contains("devel_cert"))
                    {
                        defaultCertificateFile = certificateFilesWithBackup[i];
                    }
                    if (certificateToSearch.Equals(certificateFilesWithBackup[i]))
                    {
                        fileForSignature.CertificateFile = certificateToSearch;
                    }
                }

                // Still null when neither an exact nor a fallback certificate exists.
                // VerifySignature then stops with missing_cert_file.
                if (fileForSignature.CertificateFile == null)
                {
                    fileForSignature.CertificateFile = defaultCertificateFile;
                }

                string[] signFilesWithBackup = Directory.GetFiles(path, "*.bin");
                // The signature file is chosen with the same rule as the certificate, using the
                // "_sign.bin" suffix and a "devel_sign" fallback.
                string signToSearch = path + "\\" + itemSplit[2] + "_" + itemSplit[1] + "_sign.bin";
                for (int i = 0; i < signFilesWithBackup.Length; i++)
                {
                    if (signFilesWithBackup[i].Contains("devel_sign"))
                    {
                        defaultSignatureFile = signFilesWithBackup[i];
                    }
                    if (signToSearch.Equals(signFilesWithBackup[i]))
                    {
                        fileForSignature.SignatureFile = signToSearch;
                    }
                }

                if (fileForSignature.SignatureFile == null)
                {
                    fileForSignature.SignatureFile = defaultSignatureFile;
                }

                filesListForSignature.Add(fileForSignature);
                index2++;
            }

            log.Debug("CertificateValidationProgressBarDlg.GetDigitalSignatureFiles() Result: " + filesListForSignature);
            return filesListForSignature;
        }

        /// <summary>
        /// Metoda pobierająca certyfikat posiadacza pliku downloadowego.
        /// </summary>
        /// <param name="SignFileName">Nazwa pliku z certyfikatem.</param>
        /// <returns>Certyfikat pobrany z pliku.</returns>
        private X509Certificate2 GetSingleCertificateFromFile(string SignFileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.GetDigitalSignaGetSingleCertificateFromFiletureFiles() Started... SignFilename: " + SignFileName);

            X509Certificate2Collection collection = GetCertificatesFromFile(SignFileName);

            // The last certificate in the file is treated as the signer. An empty collection makes
            // the indexer throw, and VerifySignature's general catch turns that into a failed
            // result.
            return collection[collection.Count - 1];
        }

        /// <summary>
        /// Metoda, która weryfikuje plik na podstawie sygnatury cyfrowej. 
        /// </summary>
        /// <param name="fileName">Plik, który posiada sygnaturę.</param>
        public void VerifySignature(string fileName)
        {
            log.Debug("CertificateValidationProgressBarDlg.VerifySignature() Started...");

            // Show and Refresh paint the dialog before the checks, which run synchronously on the
            // calling thread.
            Show();
            this.Refresh();

            try
            {
                path = Path.GetDirectoryName(fileName);

                log.Debug("CertificateValidationProgressBarDlg.VerifySignature() Path: " + path);

                List<DigitalSignatureFiles> digitalSignatureFilesList = GetDigitalSignatureFiles(fileName);

                // A missing certificate or signature file aborts the whole run at the first such
                // master file. The catch below maps the message to validationFileMissing.
                foreach (var item in digitalSignatureFilesList)
                {
                    if (item.CertificateFile == null)
                    {
                        throw new Exception("missing_cert_file");
                    }
                    if (item.SignatureFile == null)
                    {
                        throw new Exception("missing_sig_file");
                    }

                    progressBar.Value = ++progress;

                    // The parameter is reused for the current master file, which is what
                    // CheckSignatureForFirmwareFiles receives.
                    fileName = item.MasterFile;

                    X509Certificate2Collection cert = GetCertificatesFromFile(item.CertificateFile);
                    progressBar.Value = ++progress;

                    CertificateVerificationInfo certInfo = GetCertificateVerificationInfo(cert);
                    // An unrecognised chain only triggers a warning and clears isRootInstalled.
                    // The signature itself is still checked below.
                    if (certInfo.Equals(CertificateVerificationInfo.NotVerified))
                    {
                        isRootInstalled = false;
                        log.Debug("CertificateValidationProgressBarDlg.VerifySignature() isRootInstalled = false");
                        MessageBox.Show(String.Format(StringResource.ROOT_CERTIFICATE_IS_NOT_INSTALLED), StringResource.DIGITAL_SIGNATURE_VALIDATION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Results are ANDed, so one bad master file leaves the final result false even
                    // if later ones pass.
                    digitalSignatureValidationResult = CheckSignatureForFirmwareFiles(item.SignatureFile, fileName, item.CertificateFile) && digitalSignatureValidationResult;
                    log.Debug("CertificateValidationProgressBarDlg.VerifySignature() digitalSignatureValidationResult: " + digitalSignatureValidationResult.ToString());

                    progressBar.Value = ++progress;
                }

                // After a full run, progress equals 3 × the item count, which is Maximum, so the
                // dialog closes. An empty list has 0 == 0 and closes too.
                if (progressBar.Value.Equals(progressBar.Maximum))
                {
                    Close();
                }
            }
            catch (CertificateVerificationException ex)
            {
                Close();
                // Running out of memory while hashing is reported through insufficientMemory and
                // leaves the signature result as it was. Every other wrapped failure marks
                // validation as failed.
                insufficientMemory = ex.InnerException is OutOfMemoryException;
                if (!insufficientMemory)
                {
                    digitalSignatureValidationResult = false;
                }
            }
            catch (Exception ex)
            {
                // The two marker messages are the ones thrown above for missing files. Any other
                // exception, such as a parse error or a non-RSA key, only sets the result to
                // false.
                if (ex.Message.Equals("missing_cert_file"))
                {
                    validationFileMissing = 1;
                }
                else if (ex.Message.Equals("missing_sig_file"))
                {
                    validationFileMissing = 2;
                }

                digitalSignatureValidationResult = false;

                log.Debug("CertificateValidationProgressBarDlg.VerifySignature() digitalSignatureValidationResult: " + digitalSignatureValidationResult.ToString());
                log.Debug("CertificateValidationProgressBarDlg.VerifySignature() Exception message: " + ex.Message);
                log.Debug("CertificateValidationProgressBarDlg.VerifySignature() Exception validationFileMissing: " + validationFileMissing.ToString());
                Close();
            }
        }

        /// <summary>
        /// Metoda weryfikująca sygnaturę pliku.
        /// </summary>
        /// <param name="masterFileName">Plik, który ma zostać sprawdzony pod kątem sygnatury.</param>
        /// <param name="certificate">Certyfikat użytkownika.</param>
        /// <param name="signature">Sygnatura w postaci tablicy bajtów.</param>
        private bool VerifySignature(string masterFileName, X509Certificate2 certificate, byte[] signature)
        {
            log.Debug("CertificateValidationProgressBarDlg.VerifySignature() masterfile: " + masterFileName + ", certificate: " + certificate);

            // The cast requires an RSA public key. Any other key type throws InvalidCastException,
            // which the public VerifySignature treats as a failure.
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)certificate.PublicKey.Key;
            byte[] hash = GetHashForFirmwareFiles(masterFileName);

            // Checks an RSA PKCS#1 v1.5 signature over the SHA-256 hash of the concatenated listed
            // files, not over the master file's own bytes.
            return key.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA256"), signature);
        }

        #endregion

    }

    #region exception methods
    /// <summary>
    /// Marks failures raised while reading files, importing certificates or hashing. The protected
    /// constructor supports deserialization of this serializable type.
    /// </summary>
    [Serializable]
    public class CertificateVerificationException : Exception
    {
        public CertificateVerificationException() { }
        public CertificateVerificationException(string message) : base(message) { }
        protected CertificateVerificationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Keeps the cause as InnerException. VerifySignature uses it to tell out-of-memory
        /// failures from the rest.
        /// </summary>
        public CertificateVerificationException(string message, Exception inner) : base(message, inner) { }
    }
    #endregion
}
