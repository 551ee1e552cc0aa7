/*
 * X509CertificateWrapper pairs a certificate with its type, status, installation area, assigned
 * protocols and expiration. Its display strings fSubject and fExpiration return an empty string
 * instead of null. Its static flags hold device feature support for the whole process rather than
 * per certificate. X509CertificateHelper takes PEM text as bytes or as a string, cuts out the
 * base64 body between the BEGIN and END CERTIFICATE lines and decodes it into an X509Certificate2.
 * It returns null whenever that fails.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using log4net;

namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    public class X509CertificateWrapper
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Sets only the root installation area; DeviceInstallationArea keeps its zero value, and
        /// Certificate, Expiration and Content stay unset until assigned.
        /// </summary>
        public X509CertificateWrapper(CertificateType type, CERTIFICATE_STATUS_TYPE status, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE rootInstalationArea)
        {
            this.Type = type;
            this.Status = status;
            this.RootInstallationArea = rootInstalationArea;
        }

        /// <summary>
        /// Counterpart of the other constructor for device certificates; RootInstallationArea keeps
        /// its zero value.
        /// </summary>
        public X509CertificateWrapper(CertificateType type, CERTIFICATE_STATUS_TYPE status, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE deviceInstalationArea)
        {
            this.Type = type;
            this.Status = status;
            this.DeviceInstallationArea = deviceInstalationArea;
        }

        /// <summary>
        /// Flag for UG33 activated.
        /// </summary>
        public static bool IsUG_33_Activated
        {
            get;
            set;
        }

        /// <summary>
        /// Static like the other feature flags, so assigning it changes the value seen by every
        /// wrapper in the process.
        /// </summary>
        public static bool DSMScanSupported
        {
            get;
            set;
        }

        public static bool EsclOverSslSupported
        {
            get;
            set;
        }

        public static bool RestOverSslSupported
        {
            get;
            set;
        }

        public static bool VncOverSslSupported
        {
            get;
            set;
        }

        public static bool EnhancedVncOverSslSupported
        {
            get;
            set;
        }

        public static bool WifiSupported
        {
            get;
            set;
        }

        public static bool SyslogSupported
        {
            get;
            set;
        }

        public static bool SmimeSupported
        {
            get;
            set;
        }

        public static bool PDFDigitalSignSupported
        {
            get;
            set;
        }
        /// <summary>
        /// Flag to set if XJMF is supported or not fot the device
        /// </summary>
        public static bool XJMFSupported
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned Protocols for certificates. 
        /// </summary>
        public List<ASSIGNMENT_PROTOCOL_TYPE> AssignedProtocols
        {
            get;
            set;
        }
        public CERTIFICATE_STATUS_TYPE Status
        {
            get;
            set;
        }

        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE DeviceInstallationArea
        {
            get;
            set;
        }

        public ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE RootInstallationArea
        {
            get;
            set;
        }

        /// <summary>
        /// X509 certificate.
        /// </summary>
        public X509Certificate2 Certificate
        {
            get;
            set;
        }

        public CertificateType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Expiration date for X509 certificate.
        /// </summary>
        public DateTime Expiration
        {
            get;
            set;
        }
        public string Content
        {
            get;
            set;
        }
        
        /// <summary>
        /// fType and fStatus are separate display strings; nothing here derives them from Type or
        /// Status.
        /// </summary>
        public string fType { get; set; }
        public string fStatus { get; set; }
        /// <summary>
        /// Returns an empty string when no certificate is attached, so display code need not check
        /// for null.
        /// </summary>
        public string fSubject
        {
            get
            {
                if (Certificate == null ||
                    string.IsNullOrEmpty(Certificate.Subject))
                {
                    return string.Empty;
                }
                return Certificate.Subject;
            }
        }

        public string fExpiration
        {
            get
            {
                try
                {
                    var expiration = Expiration;
                    // DateTime.MinValue, the default of an unassigned Expiration, shows as empty;
                    // other dates use the current culture's short date format.
                    return Expiration == DateTime.MinValue ? string.Empty : Expiration.ToShortDateString();
                }
                catch (Exception ex)
                {
                    Log.Error("X509CertificateWrapper.fExpiration: Exception caught:", ex);
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Stored apart from AssignedProtocols, so updating the list does not change this text.
        /// </summary>
        public string fProtocols
        {
            get;
            set;
        }
    }

    public class X509CertificateHelper
    {
        /// <summary>
        /// Only tested for null in GetX509Certificate; parsing works on x64EncodedString.
        /// </summary>
        private byte[] X509SOAPResponce;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        private string x64EncodedString;

        private const string BEGIN_CERTIFICATE = "-----BEGIN CERTIFICATE-----";
        private const string END_CERTIFICATE = "-----END CERTIFICATE-----";

        public X509CertificateHelper(byte[] X509SOAPResponce)
        {
            this.X509SOAPResponce = X509SOAPResponce;
            // Encoding.Default decodes the bytes with the platform's default encoding.
            x64EncodedString = System.Text.Encoding.Default.GetString(X509SOAPResponce);
        }

        public X509CertificateHelper(string x64EncodedX509Content)
        {
            // An empty, non-null array lets the null check in GetX509Certificate pass for text
            // input.
            this.X509SOAPResponce = new byte[] { };
            x64EncodedString = x64EncodedX509Content;
        }

        public X509Certificate2 GetX509Certificate()
        {
            try
            {
                if (X509SOAPResponce != null && !String.IsNullOrEmpty(x64EncodedString))
                {
                    // Example: for "-----BEGIN CERTIFICATE-----", a line break, "MIIB…", a line
                    // break and "-----END CERTIFICATE-----", the body starts at index 0 + 27 and
                    // its length is the END index minus 27; Trim then drops the line breaks. Only
                    // the first BEGIN and the first END marker are used, so later certificates in
                    // a chain are ignored.
                    var x64Content = x64EncodedString.Substring(x64EncodedString.IndexOf(BEGIN_CERTIFICATE) + BEGIN_CERTIFICATE.Length,
                                                                x64EncodedString.IndexOf(END_CERTIFICATE) -
                                                                x64EncodedString.IndexOf(BEGIN_CERTIFICATE) - BEGIN_CERTIFICATE.Length).Trim();
                    // An empty body between the markers gives null without any attempt to decode.
                    if (!String.IsNullOrEmpty(x64Content))
                    {
                        // The base64 is decoded here: Mono's X509Certificate2 reads DER or PEM, not bare base64 text.
                        return new X509Certificate2(Convert.FromBase64String(x64Content));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as invalid base64 or marker positions that push Substring out of
                // range are logged and end in null.
                Log.Error("X509CertificateHelper.GetX509Certificate(): Exception caught:", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the text as given, or as decoded from the bytes, before any marker cutting.
        /// </summary>
        public string X64EncodedString
        {
            get
            {
                return x64EncodedString;
            }
        }
    }
}
