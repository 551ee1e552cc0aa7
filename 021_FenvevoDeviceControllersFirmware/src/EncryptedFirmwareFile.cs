/*
 * Decrypts a packaged firmware file and unpacks the resulting ZIP archive into an NWDL folder next
 * to it, returning the name of the download entry to use. ExtractZipAndGetNwdl calls
 * DecryptFwFile. That method reads a 16-byte plain prefix and a header, then picks a key scheme by
 * format version. Version 1.1 decrypts the header with a fixed PBKDF2 key and derives the body key
 * from the header's fields. Version 1.0 builds the key from hashes of the header, which it reads
 * as plaintext. Parsing sets DevelopmentCode, and for 1.1 also ProductName and FwPackageVersion,
 * so these hold file values only after a decryption call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using log4net;
using System.Reflection;

namespace Fenvevo.Device.Controllers.FirmwareController
{
    public class EncryptedFirmwareFile
    {
        public string FilePath { get; private set; }
        private static readonly ILog log = LogManager.GetLogger(string.Concat("fenvevo.log.", MethodBase.GetCurrentMethod().DeclaringType));
        public List<KeyValuePair<string, byte[]>> DecryptedFiles { get; private set; }
        public List<KeyValuePair<string, string>> FwVersionsFromFile { get; private set; }
        public List<PackageFirmware> PackageFwList { get; private set; }

        /// <summary>
        /// Checked only on the 1.0 path: the file's first eight bytes must equal the
        /// Default-encoded bytes of this text.
        /// </summary>
        private const string MagicNumber = "4657504B";
        /// <summary>
        /// Its SHA-256 hash is the salt for the fixed 1.1 header key.
        /// </summary>
        private const string ASCIIMagicNumber = "<HEADER_SALT_PLACEHOLDER>";
        private const string ConstantFormatVersion1_0 = "1.0";
        private const string ConstantFormatVersion1_1 = "1.1";
        /// <summary>
        /// The 1.0 key prefix and suffix; the New variants below serve the same role for 1.1.
        /// </summary>
        private const string ConstantPrefix = "<KEY_PREFIX_PLACEHOLDER>";
        private const string ConstantNewPrefix = "<NEW_KEY_PREFIX_PLACEHOLDER>";
        private const string ConstantSuffix = "<KEY_SUFFIX_PLACEHOLDER>";
        private const string ConstantNewSuffix = "<NEW_KEY_SUFFIX_PLACEHOLDER>";
        /// <summary>
        /// Its SHA-256 hash is the password for the fixed 1.1 header key.
        /// </summary>
        private const string ConstNewPassword = "<HEADER_PASSWORD_PLACEHOLDER>";
        /// <summary>
        /// The PBKDF2 iteration counts: the per-file body key uses 10000, and the fixed header key
        /// uses 100000.
        /// </summary>
        private const int ConstBodyIterations = 10000;
        private const int ConstHeaderIterations = 100000;

        public string DevelopmentCode { get; private set; }

        public string ProductName { get; private set; }
        public string FwPackageVersion { get; private set; }
        public string FormatVersion { get; private set; }

        /// <summary>
        /// Built from the current DevelopmentCode, so it reads DL_NWDL.XXX until a decryption has
        /// parsed a development code.
        /// </summary>
        public string ParentMasterFileName
        {
            get
            {
                return string.Format("DL_NWDL.{0}", DevelopmentCode);
            }
        }

        private const string SkipCompatibleCheckFileName = "CC_SKIP.ON";
        public bool SkipCompatibleCheck { get; private set; }
        public class PackageFirmware
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string Version { get; set; }
        }
        public const string ConstantNwdl = "NWDL";

        public EncryptedFirmwareFile(string filepath)
        {
            this.FilePath = filepath;
            this.FwVersionsFromFile = new List<KeyValuePair<string, string>>();
            this.DecryptedFiles = new List<KeyValuePair<string, byte[]>>();
            this.PackageFwList = new List<PackageFirmware>();
            // Default kept when the header is too short to carry the 4-byte development code.
            this.DevelopmentCode = "XXX";
            this.SkipCompatibleCheck = false;
        }
        /// <summary>
        /// Finds the last non-zero byte, copies up to it and decodes with the system default
        /// encoding. For example, {0x41, 0x42, 0x00, 0x00} gives "AB". Arrays of length 0 or 1
        /// return null without decoding.
        /// </summary>
        public static string TrimNullBytes(byte[] bytes)
        {
            if (bytes.Length > 1)
            {
                int last = bytes.Length - 1;
                while (last >= 0 && bytes[last].Equals(0x00))
                    --last;
                byte[] trimmedBytes = new byte[last + 1];
                Array.Copy(bytes, trimmedBytes, last + 1);
                return System.Text.Encoding.Default.GetString(trimmedBytes);
            }
            return null;
        }
         /// <summary>
         /// Returns the decrypted ZIP bytes, or null on any read, format, key or check failure;
         /// exceptions are logged and turned into null.
         /// </summary>
         private byte[] DecryptFwFile(string filepath)
        {
            //Declare necessary file info
            const int ConstNonHeaderLengthByteCount = 16;
            // Plain prefix layout: bytes 0 to 7 magic, 8 to 11 format version, 12 to 15 big-endian
            // header length.
            byte[] nonheader = new byte[ConstNonHeaderLengthByteCount];
            int estimatedFileSize;
            try
            {
                FileInfo fileInfo = new FileInfo(filepath);
                // File length plus 10 MiB sizes the output buffer up front. A missing file, or a
                // size past Int32 range in Convert.ToInt32, falls back to 100 MiB.
                estimatedFileSize = Convert.ToInt32(fileInfo.Length + 10 * 1024 * 1024);
            }
            catch (Exception)
            {
                estimatedFileSize = 100 * 1024 * 1024;
            }
            log.Info("DecryptFwFile fwp file size : " + estimatedFileSize);

            byte[] zipFileArray;
            try
            {
                using (FileStream FileReadStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    //Extract all the necessary file info
                    if (FileReadStream.Read(nonheader, 0, nonheader.Length) != nonheader.Length)
                    {
                        return null;
                    }
                    byte[] format = new byte[4];
                    Array.Copy(nonheader, 8, format, 0, format.Length);
                    byte[] headerLength = new byte[4];
                    Array.Copy(nonheader, 12, headerLength, 0, headerLength.Length);
                    // The length is stored big-endian, so it is reversed on little-endian machines
                    // before ToUInt32. For example, bytes 00 00 01 00 give 256.
                    if (BitConverter.IsLittleEndian)
                    {
                        headerLength = headerLength.Reverse().ToArray();
                    }
                    byte[] encryptedHeader = new byte[BitConverter.ToUInt32(headerLength, 0)];
                    // Reads exactly the header; the stream is left at the first body byte, which
                    // the body loops below depend on.
                    if (FileReadStream.Read(encryptedHeader, 0, encryptedHeader.Length) != encryptedHeader.Length)
                    {
                        return null;
                    }
                    FormatVersion = GetFormatVersion(format);
                    if (string.IsNullOrEmpty(FormatVersion))
                    {
                        return null;
                    }
                    //Decrypt body
                    Rfc2898DeriveBytes BodyDerivedKey;
                    if (FormatVersion.Equals(ConstantFormatVersion1_1))
                    {
                        // Returns null when the decrypted header is shorter than 160 bytes; the
                        // GetBytes call below then throws and the catch returns null.
                        BodyDerivedKey = GetBodyDerivedKey(nonheader, encryptedHeader);
                        using (Aes aes = Aes.Create())
                        {
                            // PaddingMode.None requires the body length to be a multiple of 16;
                            // otherwise the CryptoStream throws on dispose and the method returns
                            // null.
                            aes.Padding = PaddingMode.None;
                            aes.Mode = CipherMode.CBC;
                            // KeySize defaults to 256 bits, so 32 bytes are drawn from the derived
                            // key stream; the IV is all zero.
                            aes.Key = BodyDerivedKey.GetBytes(aes.KeySize / 8);
                            aes.IV = new byte[16];
                            ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                            using (MemoryStream zipFileStream = new MemoryStream(estimatedFileSize))
                            {
                                // Disposing this stream flushes the final block into
                                // zipFileStream, so ToArray must come after the inner using ends.
                                using (CryptoStream bodyDecryptor = new CryptoStream(zipFileStream, decryptor, CryptoStreamMode.Write))
                                {
                                    byte[] FileWriteBuff = new byte[4096];
                                    int bytesRead;
                                    while ((bytesRead = FileReadStream.Read(FileWriteBuff, 0, FileWriteBuff.Length)) > 0)
                                    {
                                        bodyDecryptor.Write(FileWriteBuff, 0, bytesRead);
                                    }
                                }
                                zipFileArray = zipFileStream.ToArray();
                            }
                        }
                    }
                    else
                    {
                        string commonKey1 = GetCommonKey(nonheader, encryptedHeader);
                        if (string.IsNullOrEmpty(commonKey1))
                        {
                            return null;
                        }
                        using (Aes aes = Aes.Create())
                        {
                            aes.Padding = PaddingMode.None;
                            aes.Mode = CipherMode.CBC;
                            // The common key is a 32-character hex string, so its encoded bytes
                            // form a 32-byte, 256-bit AES key.
                            aes.Key = System.Text.Encoding.Default.GetBytes(commonKey1);
                            aes.IV = new byte[16];
                            ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                            using (MemoryStream zipFileStream = new MemoryStream(estimatedFileSize))
                            {
                                using (CryptoStream bodyDecryptor = new CryptoStream(zipFileStream, decryptor, CryptoStreamMode.Write))
                                {
                                    byte[] FileWriteBuff = new byte[4096];
                                    int bytesRead;
                                    while ((bytesRead = FileReadStream.Read(FileWriteBuff, 0, FileWriteBuff.Length)) > 0)
                                    {
                                        bodyDecryptor.Write(FileWriteBuff, 0, bytesRead);
                                    }
                                }
                                zipFileArray = zipFileStream.ToArray();
                            }
                        }
                    }
                }

                //verify if the decryption was done correctly by checking its header
                if (zipFileArray[0] == 0x50 && zipFileArray[1] == 0x4B &&// "PK"
                    zipFileArray[2] == 0x03 && zipFileArray[3] == 0x04)//Local file header
                {
                    return zipFileArray;
                }
                return null;
            }
            catch (Exception e)
            {
                log.Error("DecryptFwFile. Error occurred in DecryptFwFile function: " + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps the four format bytes: 00 01 00 01 is 1.1 and 00 01 00 00 is 1.0. Anything else
        /// returns null, which rejects the file.
        /// </summary>
        private string GetFormatVersion(byte[] format)
        {
            if (format[0] == 0x00 && format[1] == 0x01 && format[2] == 0x00 && format[3] == 0x01)
            {
                return ConstantFormatVersion1_1;
            }
            if (format[0] == 0x00 && format[1] == 0x01 && format[2] == 0x00 && format[3] == 0x00)
            {
                return ConstantFormatVersion1_0;
            }
            return null;
        }

        /// <summary>
        /// Decrypts the header with the fixed header key and parses it: 128 bytes of product name,
        /// 32 bytes of package version, then an optional 4-byte development code. It stores these
        /// fields and returns PBKDF2 over the SHA-256 of the new prefix plus product name
        /// (password) and of the version plus new suffix (salt). fileHeader is not read here.
        /// </summary>
        private Rfc2898DeriveBytes GetBodyDerivedKey(byte[] fileHeader, byte[] encryptedHeader)
        {
            byte[] HeaderArray;
            Rfc2898DeriveBytes HeaderCommonKey = GetHeaderCommonKey();
            if (HeaderCommonKey == null)
            {
                return null;
            }
            // Create an Aes instance
            using (Aes aes = Aes.Create())
            {
                aes.Padding = PaddingMode.None;
                aes.Mode = CipherMode.CBC;
                aes.Key = HeaderCommonKey.GetBytes(aes.KeySize / 8);
                aes.IV = new byte[16];
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream bodyDecryptor = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
                    {
                        bodyDecryptor.Write(encryptedHeader, 0, encryptedHeader.Length);
                    }
                    // With no padding removed, the decrypted header has the same length as
                    // encryptedHeader, so the length checks below may use either.
                    HeaderArray = ms.ToArray();
                }
            }
            int NextInputIndex = 0;
            byte[] productNameArray = new byte[128];
            if (HeaderArray.Length < NextInputIndex + productNameArray.Length)
            {
                return null;
            }
            Array.Copy(HeaderArray, NextInputIndex, productNameArray, 0, productNameArray.Length);
            NextInputIndex += productNameArray.Length;
            ProductName = TrimNullBytes(productNameArray);
            byte[] PackageVersionArray = new byte[32];
            if (HeaderArray.Length < NextInputIndex + PackageVersionArray.Length)
            {
                return null;
            }
            Array.Copy(HeaderArray, NextInputIndex, PackageVersionArray, 0, PackageVersionArray.Length);
            NextInputIndex += PackageVersionArray.Length;
            FwPackageVersion = TrimNullBytes(PackageVersionArray);

            byte[] DevCodeArray = new byte[4];
            // A header of exactly 160 bytes skips the code, and DevelopmentCode keeps its prior
            // value.
            if (encryptedHeader.Length < NextInputIndex + DevCodeArray.Length)
            {
                //Still want to continue because this is possible that its firmware where we dont need to check for DevCode
            }
            else
            {
                Array.Copy(HeaderArray, NextInputIndex, DevCodeArray, 0, DevCodeArray.Length);
                NextInputIndex += DevCodeArray.Length;
                DevelopmentCode = TrimNullBytes(DevCodeArray);
            }
            //Prep the prefix and the suffix
            string sPrefix = ConstantNewPrefix + ProductName;
            string sSuffix = FwPackageVersion + ConstantNewSuffix;
            byte[] PrefixHash = new byte[256];
            byte[] SuffixHash = new byte[256];
            //Hash the prefix and the suffix
            using (SHA256 sha256 = SHA256.Create())
            {
                PrefixHash = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sPrefix));
                SuffixHash = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sSuffix));
            }
            // The 256-byte arrays above are replaced by 32-byte hashes, so password and salt are
            // 32 bytes each.
            return new Rfc2898DeriveBytes(PrefixHash, SuffixHash, ConstBodyIterations, HashAlgorithmName.SHA256);
        }
        /// <summary>
        /// Password and salt come only from constants, so every call yields the same key stream. A
        /// fresh instance is returned each time, which makes GetBytes start from the beginning.
        /// </summary>
        private Rfc2898DeriveBytes GetHeaderCommonKey()
        {
            byte[] PasswordArray = new byte[256];
            byte[] SaltArray = new byte[256];
            using (SHA256 sha256 = SHA256.Create())
            {
                PasswordArray = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConstNewPassword));
                SaltArray = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ASCIIMagicNumber));
            }
            return new Rfc2898DeriveBytes(PasswordArray, SaltArray, ConstHeaderIterations, HashAlgorithmName.SHA256);
        }

        /// <summary>
        /// Checks the magic number in the plain prefix and then reads the header as plaintext. The
        /// key is the first 8 bytes of SHA-256(prefix + product name) followed by the first 8 bytes
        /// of SHA-256(version + suffix), rendered as 32 uppercase hex characters. Any short field
        /// or magic mismatch returns null.
        /// </summary>
        private string GetCommonKey(byte[] fileHeader, byte[] header)
        {
            const int ConstCommonKeyByteCount = 16;
            byte[] CommonKey = new byte[ConstCommonKeyByteCount];

            int NextInputIndex = 0;
            byte[] magicNoArray = new byte[8];
            if (fileHeader.Length < NextInputIndex + magicNoArray.Length)
            {
                return null;
            }
            Array.Copy(fileHeader, NextInputIndex, magicNoArray, 0, magicNoArray.Length);
            NextInputIndex += magicNoArray.Length;
            if (!magicNoArray.SequenceEqual(System.Text.Encoding.Default.GetBytes(MagicNumber)))
            {
                return null;
            }

            //Format_version of file is not necessary anymore. Skip format_version
            byte[] FormatVersionArray = new byte[4];
            if (fileHeader.Length < NextInputIndex + FormatVersionArray.Length)
            {
                return null;
            }
            Array.Copy(fileHeader, NextInputIndex, FormatVersionArray, 0, FormatVersionArray.Length);
            NextInputIndex += FormatVersionArray.Length;

            byte[] nonheader_length = new byte[4];
            if (fileHeader.Length < NextInputIndex + nonheader_length.Length)
            {
                return null;
            }
            Array.Copy(fileHeader, NextInputIndex, nonheader_length, 0, nonheader_length.Length);
            NextInputIndex += nonheader_length.Length;

            // Resets the index because the following fields are read from the separate header
            // array.
            NextInputIndex = 0;

            byte[] productNameArray = new byte[128];
            if (header.Length < NextInputIndex + productNameArray.Length)
            {
                return null;
            }
            Array.Copy(header, NextInputIndex, productNameArray, 0, productNameArray.Length);
            NextInputIndex += productNameArray.Length;
            string sProductNameArray = TrimNullBytes(productNameArray);

            byte[] PackageVersionArray = new byte[32];
            if (header.Length < NextInputIndex + PackageVersionArray.Length)
            {
                return null;
            }
            Array.Copy(header, NextInputIndex, PackageVersionArray, 0, PackageVersionArray.Length);
            NextInputIndex += PackageVersionArray.Length;
            string sPackageVersionArray = TrimNullBytes(PackageVersionArray);

            byte[] DevCodeArray = new byte[4];
            if (header.Length < NextInputIndex + DevCodeArray.Length)
            {
                //Still want to continue because this is possible that its firmware where we dont need to check for DevCode
            }
            else
            {
                Array.Copy(header, NextInputIndex, DevCodeArray, 0, DevCodeArray.Length);
                NextInputIndex += DevCodeArray.Length;
                // Only DevelopmentCode is stored on this path; ProductName and FwPackageVersion
                // stay unset.
                DevelopmentCode = TrimNullBytes(DevCodeArray);
            }

            string sPrefix = ConstantPrefix + sProductNameArray;
            string sSuffix = sPackageVersionArray + ConstantSuffix;

            byte[] PrefixHash = new byte[256];
            byte[] SuffixHash = new byte[256];
            using (SHA256 sha256 = SHA256.Create())
            {
                // Uses the Default encoding, whereas the 1.1 path hashes UTF-8 bytes, so the two
                // schemes differ for non-ASCII names.
                PrefixHash = sha256.ComputeHash(System.Text.Encoding.Default.GetBytes(sPrefix));
                SuffixHash = sha256.ComputeHash(System.Text.Encoding.Default.GetBytes(sSuffix));
            }

            Array.Copy(PrefixHash, 0, CommonKey, 0, 8);
            Array.Copy(SuffixHash, 0, CommonKey, 8, 8);

            // BitConverter gives "AB-01-…" for bytes 0xAB and 0x01; removing the dashes leaves
            // "AB01…".
            return BitConverter.ToString(CommonKey).Replace("-", "");
        }

        /// <summary>
        /// Normalizes the folder and forces a trailing separator so that a sibling such as
        /// C:\fw\NWDL2\a is not taken as inside C:\fw\NWDL. The comparison ignores case, and
        /// fullPath must already be normalized by the caller.
        /// </summary>
        private static bool IsInsideFolder(string fullPath, string folderPath)
        {
            string basePath = Path.GetFullPath(folderPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the name of the last entry whose name starts with DL_NWDL, or an empty string
        /// when decryption fails or nothing matches. An exception stops extraction and keeps what
        /// was found so far.
        /// </summary>
        public string ExtractZipAndGetNwdl(string filepath)
        {
            byte[] FileDecryptedArray = DecryptFwFile(filepath);
            string nwdlFileName = "";
            try
            {
                if (FileDecryptedArray != null)
                {
                    using (MemoryStream decryptedFileStream = new MemoryStream(FileDecryptedArray))
                    using (ZipArchive archive = new ZipArchive(decryptedFileStream))
                    {
                        // The target folder is the firmware file's own directory plus NWDL;
                        // existing files there are overwritten by FileMode.Create.
                        string folderpath = Directory.GetParent(filepath).FullName + @"\NWDL";
                        foreach (ZipArchiveEntry file in archive.Entries)
                        {
                            // GetFullPath resolves any ".." in the entry name before the
                            // containment check, so entries that climb out are skipped and never
                            // matched.
                            string completeFileToPath = Path.GetFullPath(Path.Combine(folderpath, file.FullName));
                            if (!IsInsideFolder(completeFileToPath, folderpath))
                            {
                                log.Error("Skipping zip entry outside of extraction folder: " + file.FullName);
                                continue;
                            }

                            if (file.Name.StartsWith("DL_NWDL"))
                            {
                                nwdlFileName = file.Name;
                            }

                            // Gets file name from the path
                            if (Path.GetFileName(completeFileToPath).Length != 0)
                            {
                                // Create directory based on folder name that we're extracting to                                 
                                // also create a sub-folder with the zip name by combining the extract to path and the directory name from the zip file
                                Directory.CreateDirectory(Path.GetDirectoryName(completeFileToPath));
                                using (Stream WriteStream = File.Open(completeFileToPath, FileMode.Create, FileAccess.Write, FileShare.None))
                                {
                                    using (Stream file2 = file.Open())
                                    {
                                        file2.CopyTo(WriteStream);
                                    }
                                }
                            }
                            else
                            {
                                //Else create the a directory so that we will have an Empty folder inside the NWDL folder
                                Directory.CreateDirectory(completeFileToPath);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                log.Error("Error in GetDecryptedFwFiles function: " + e.Message);
            }
            FileDecryptedArray = null;


            log.Debug("NWDL file name: " + nwdlFileName);
            return nwdlFileName;
        }

        /// <summary>
        /// Same extraction as the other overload. When isEmdSupported is set, it also remembers a
        /// DL_NWDL entry that contains the development code without its first character, and that
        /// name wins over the plain match.
        /// </summary>
        public string ExtractZipAndGetNwdl(string filepath, bool isEmdSupported)
        {

            byte[] FileDecryptedArray = DecryptFwFile(filepath);
            string nwdlFileName = "";
            string nwdlFileNameWithEmd = "";
            try
            {
                if (FileDecryptedArray != null)
                {
                    using (MemoryStream decryptedFileStream = new MemoryStream(FileDecryptedArray))
                    using (ZipArchive archive = new ZipArchive(decryptedFileStream))
                    {
                        string folderpath = Directory.GetParent(filepath).FullName + @"\NWDL";
                        foreach (ZipArchiveEntry file in archive.Entries)
                        {
                            string completeFileToPath = Path.GetFullPath(Path.Combine(folderpath, file.FullName));
                            if (!IsInsideFolder(completeFileToPath, folderpath))
                            {
                                log.Error("Skipping zip entry outside of extraction folder: " + file.FullName);
                                continue;
                            }

                            if (file.Name.StartsWith("DL_NWDL"))
                            {
                                nwdlFileName = file.Name;
                            }

                            // Gets file name from the path
                            if (Path.GetFileName(completeFileToPath).Length != 0)
                            {
                                // Create directory based on folder name that we're extracting to                                 
                                // also create a sub-folder with the zip name by combining the extract to path and the directory name from the zip file
                                Directory.CreateDirectory(Path.GetDirectoryName(completeFileToPath));
                                using (Stream WriteStream = File.Open(completeFileToPath, FileMode.Create, FileAccess.Write, FileShare.None))
                                {
                                    using (Stream file2 = file.Open())
                                    {
                                        file2.CopyTo(WriteStream);
                                    }
                                }
                            }
                            else
                            {
                                //Else create the a directory so that we will have an Empty folder inside the NWDL folder
                                Directory.CreateDirectory(completeFileToPath);
                            }
                            if (isEmdSupported)
                            {
                                // DevelopmentCode was set while decrypting this file. For example,
                                // "ABCD" looks for "BCD", and the default "XXX" looks for "XX".
                                if (file.Name.StartsWith("DL_NWDL") && file.Name.Contains(DevelopmentCode.Remove(0, 1)))
                                {
                                    nwdlFileNameWithEmd = file.Name;
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception e)
            {
                log.Error("Error in GetDecryptedFwFiles function: " + e.Message);

            }
            FileDecryptedArray = null;
            // The code-specific name takes priority; otherwise the last DL_NWDL match is returned.
            if (!String.IsNullOrEmpty(nwdlFileNameWithEmd))
            {
                nwdlFileName = nwdlFileNameWithEmd;
            }

            log.Debug("NWDL file name: " + nwdlFileName);
            return nwdlFileName;
        }
    }
}
