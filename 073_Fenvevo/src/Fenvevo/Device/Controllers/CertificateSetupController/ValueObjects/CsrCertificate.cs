/*
 * Turns a base64 PKCS#10 certificate signing request into a readable text report. getContent
 * decodes the request through the CertEnroll COM library and checks its signature. It then appends
 * the subject, the hash and public-key algorithms, the key length and, when present, basic
 * constraints, key usage and extended key usage. The private helpers turn a base64 public key into
 * RSA modulus and exponent bytes read at fixed positions, and can encrypt a string with that key.
 * StringHexToByteArray is the hex decoder they share.
 */
using System;
using System.Linq;
using System.Text;
using log4net;

namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    public class CsrCertificate
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public CsrCertificate()
        {
        }

        public string getContent(string csr)
        {
            var requestObject =
                new CERTENROLLLib.CX509CertificateRequestPkcs10() as CERTENROLLLib.IX509CertificateRequestPkcs10V4;
            // Errors from decoding or from CheckSignature are not caught here and propagate out of
            // getContent.
            requestObject.InitializeDecode(csr, CERTENROLLLib.EncodingType.XCN_CRYPT_STRING_BASE64_ANY);
            requestObject.CheckSignature(CERTENROLLLib.Pkcs10AllowedSignatureTypes
                .AllowedKeySignature); // Checks the CSR's validity

            var certificationRequest = new StringBuilder();
            certificationRequest.AppendLine("Certificate Request:");
            certificationRequest.AppendLine("    Data:");
            // Only reading the subject is guarded: a failure is logged and the Subject line is
            // left out, while the rest of the report is still built.
            try
            {
                certificationRequest.AppendFormat("      Subject: {0}", requestObject.Subject.Name)
                    .AppendLine(); //Subject name
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }

            certificationRequest.AppendLine("        Subject public key info:");
            certificationRequest.AppendFormat("          Hash algorithm: {0}", requestObject.HashAlgorithm.FriendlyName)
                .AppendLine();
            certificationRequest.AppendFormat("          Public Key Algorithm : {0}",
                requestObject.SignatureInformation.PublicKeyAlgorithm.FriendlyName).AppendLine();
            // For a 2048-bit key this prints "Public-Key: (2048 bit)".
            certificationRequest.AppendFormat("          Public-Key: {0}",
                "("+requestObject.PublicKey.Length.ToString() + " bit)").AppendLine(); // Get the Key length
            // The extension section is written only when at least one extension is marked
            // critical; extensions are then read by position, with index 0 treated as basic
            // constraints, 1 as key usage and 2 as extended key usage.
            if (requestObject.X509Extensions != null && requestObject.CriticalExtensions.Count>0)
            {
                certificationRequest.AppendLine("    Attributes:");
                certificationRequest.AppendLine("      Requested extensions:");
                certificationRequest.AppendFormat("          X509v3 Basic Constraints: {0}",
                    requestObject.X509Extensions[0].Critical ? "critical" : string.Empty).AppendLine();
                certificationRequest.AppendFormat("              CA:{0}", (requestObject.X509Extensions[0] as CERTENROLLLib.CX509ExtensionBasicConstraints).IsCA ? "CA" : "False").AppendLine();

                if (requestObject.X509Extensions.Count > 1)
                {
                    certificationRequest.AppendFormat("          X509v3 Key Usage: {0}", requestObject.X509Extensions[1].Critical ? "critical" : string.Empty).AppendLine();
                    // The CertEnroll flag value is cast by number to the .NET X509KeyUsageFlags
                    // enum, whose ToString lists the set flag names separated by commas.
                    var usage = (System.Security.Cryptography.X509Certificates.X509KeyUsageFlags)(requestObject.X509Extensions[1] as CERTENROLLLib.CX509ExtensionKeyUsage).KeyUsage;
                    certificationRequest.AppendFormat("              {0}", usage.ToString()).AppendLine();
                }

                if (requestObject.X509Extensions.Count > 2)
                {
                    certificationRequest.AppendFormat("          X509v3 Extended Key Usage:", requestObject.X509Extensions[2].Critical ? "critical" : string.Empty).AppendLine();
                    // At most the first two extended key usage names are printed.
                    certificationRequest.AppendFormat("              {0}", (requestObject.X509Extensions[2] as CERTENROLLLib.CX509ExtensionEnhancedKeyUsage).EnhancedKeyUsage[0].FriendlyName).AppendLine();
                    if ((requestObject.X509Extensions[2] as CERTENROLLLib.CX509ExtensionEnhancedKeyUsage).EnhancedKeyUsage.Count > 1)
                        certificationRequest.AppendFormat("              {0}", (requestObject.X509Extensions[2] as CERTENROLLLib.CX509ExtensionEnhancedKeyUsage).EnhancedKeyUsage[1].FriendlyName).AppendLine();
                }
            }

            return certificationRequest.ToString();
        }


        /// <summary>
        /// Joins the header, data and footer with no line breaks in between.
        /// </summary>
        private string buildCSRRequest(string data)
        {
            string BEGIN_CERTIFICATE = "-----BEGIN CERTIFICATE REQUEST-----";
            string END_CERTIFICATE = "-----END CERTIFICATE REQUEST-----";
            return BEGIN_CERTIFICATE + data + END_CERTIFICATE;
        }


        void GetPublicKeyAlgModulus(CERTENROLLLib.CX509CertificateRequestPkcs10 request, out byte[] expoenet, out byte[] modulus)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 newCert = new System.Security.Cryptography.X509Certificates.X509Certificate2();
            expoenet = new byte[0];
            modulus = new byte[0];

            System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            // The indexer returns the public key as base64 text, which GetRSAParameters decodes;
            // only the exponent and modulus leave through the out parameters.
            System.Security.Cryptography.RSAParameters para = GetRSAParameters(((CERTENROLLLib.IX509PublicKey)request.PublicKey)[CERTENROLLLib.EncodingType.XCN_CRYPT_STRING_BASE64]);
            expoenet = para.Exponent;
            modulus = para.Modulus;
        }

        private string Encrypt(string pPublicKey, string pInputString)
        {
            System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            rsa.ImportParameters(GetRSAParameters(pPublicKey));
            // Passing false selects PKCS#1 v1.5 padding instead of OAEP; the ciphertext is
            // returned as base64.
            return Convert.ToBase64String(rsa.Encrypt(System.Text.Encoding.UTF8.GetBytes(pInputString), false));
        }

        private static System.Security.Cryptography.RSAParameters GetRSAParameters(string pPublicKey)
        {
            int start = "-----BEGIN PUBLIC KEY-----".Length;
            int end = "-----END PUBLIC KEY-----".Length;

            // Cuts off as many characters at the start and end as the BEGIN and END PUBLIC KEY
            // lines are long, then base64-decodes the rest; Convert.FromBase64String skips
            // whitespace, so line breaks inside the body are tolerated.
            var der = Convert.FromBase64String(pPublicKey.Substring(start, pPublicKey.Length - start - end));

            return new System.Security.Cryptography.RSAParameters
            {
                Modulus = GetModulus(der),
                Exponent = GetExponent(der)
            };
        }

        private static byte[] GetModulus(byte[] pDer)
        {
            // Skip 29 the beginning, read modulus for 128 bytes (RSA 1024 key)
            string hexString = BitConverter.ToString(pDer).Replace("-", "");
            // Each byte is two hex characters, so offset 58 and length 256 are the 29 skipped and
            // 128 read bytes; a DER shorter than 157 bytes makes Substring throw.
            string hexTest = hexString.Substring(58, 256);
            return StringHexToByteArray(hexTest);

        }



        private static byte[] GetExponent(byte[] pDer)
        {
            // Third byte from the end is the exponent length
            int exponentLength = pDer[pDer.Length - 3];
            string hexString = BitConverter.ToString(pDer).Replace("-", "");
            // Takes the last exponentLength bytes of the DER, counted back from the end of the hex
            // string at two characters per byte.
            string hexTest = hexString.Substring((pDer.Length * 2) - (exponentLength * 2), exponentLength * 2);
            return StringHexToByteArray(hexTest);
        }

        public static byte[] StringHexToByteArray(string hex)
        {
            // Reads two hex characters at every even index, so "0A1F" gives bytes 0x0A and 0x1F;
            // an odd-length string makes the last Substring throw.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).
                Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }
    }
}
