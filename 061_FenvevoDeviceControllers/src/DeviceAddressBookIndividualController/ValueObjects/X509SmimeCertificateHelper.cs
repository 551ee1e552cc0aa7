/*
 * Takes certificate text, either as bytes decoded with Encoding.Default or as a string, and
 * extracts the part between the PEM BEGIN and END markers. It then builds an X509Certificate2 from
 * that part. GetX509Certificate returns null when there is no text, the extracted part is empty,
 * or anything throws, in which case the exception is logged.
 */
using log4net;
using System;
using System.Security.Cryptography.X509Certificates;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class X509SmimeCertificateHelper
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        private byte[] X509SOAPResponce;
        private string x64EncodedString;
        private const string BEGIN_CERTIFICATE = "-----BEGIN CERTIFICATE-----";
        private const string END_CERTIFICATE = "-----END CERTIFICATE-----";
       
        public X509SmimeCertificateHelper(byte[] X509SOAPResponce)
        {
            this.X509SOAPResponce = X509SOAPResponce;
            // Decodes the bytes once, here, and GetX509Certificate works only on this string.
            this.x64EncodedString = System.Text.Encoding.Default.GetString(X509SOAPResponce);
        }

        public X509SmimeCertificateHelper(string x64EncodedX509Content)
        {
            // An empty array rather than null lets this string-based instance pass the null check
            // in GetX509Certificate.
            this.X509SOAPResponce = new byte[0];
            this.x64EncodedString = x64EncodedX509Content;
        }

        public X509Certificate2 GetX509Certificate()
        {
            try
            {
                string x64String;
                if (X509SOAPResponce != null && !string.IsNullOrEmpty(x64EncodedString))
                {
                    // The start index is the BEGIN marker's position plus its 27 characters, and
                    // the length runs up to the END marker. For example, with BEGIN at 0 and END
                    // at 1027, the substring is characters 27 to 1026, 1000 in all, before
                    // trimming. If a marker is missing, IndexOf returns -1, and the resulting
                    // Substring call may throw, which is caught below.
                    x64String = x64EncodedString.Substring(
                        x64EncodedString.IndexOf(BEGIN_CERTIFICATE) + BEGIN_CERTIFICATE.Length,
                        x64EncodedString.IndexOf(END_CERTIFICATE) -
                        x64EncodedString.IndexOf(BEGIN_CERTIFICATE) -
                        BEGIN_CERTIFICATE.Length).Trim();

                    if (!string.IsNullOrEmpty(x64String))
                    {
                        // The trimmed text between the markers is turned back into bytes with
                        // Encoding.Default and handed to the X509Certificate2 constructor to
                        // parse.
                        return new X509Certificate2(System.Text.Encoding.Default.GetBytes(x64String));
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure from Substring or from certificate parsing is logged here, and the
                // method then returns null instead of throwing.
                Log.Error("X509CertificateHelper.GetX509Certificate(): Exception caught:", ex);
            }

            return null;
        }

        public string X64EncodedString
        {
            get
            {
                // Returns the full decoded text, including the markers, not only the part between
                // them.
                return x64EncodedString;
            }
        }
    }
}
