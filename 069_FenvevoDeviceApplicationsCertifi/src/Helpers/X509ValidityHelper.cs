/*
 * Opens a certificate file as an X509Certificate2, using the password only when one is given, and
 * reports it valid only if it loads and has a non-empty subject; any load failure is logged and
 * returns false.
 */
using Fenvevo.Device.Controllers.CertificateSetupController;
using System;
using System.Security.Cryptography.X509Certificates;

namespace Fenvevo.Device.Applications.CertificateSetup.Helpers
{
    public static class X509ValidityHelper
    {
        public static bool IsValidCertificate(string fileName, string password = "")
        {
            bool isValid = true;
            X509Certificate2 x509cert = null;

            try
            {
                // A null or empty password selects the constructor without a password argument.
                if (string.IsNullOrEmpty(password))
                {
                    x509cert = new X509Certificate2(fileName);
                }
                else
                {
                    x509cert = new X509Certificate2(fileName, password);
                }

                // A certificate that loads but has an empty subject still counts as invalid.
                isValid = string.IsNullOrEmpty(x509cert.Subject) ? false : true;

            }
            catch (Exception ex)
            {
                UIController.Log.ErrorFormat("X509ValidityHelper->IsValidCertificate: fileName = " + fileName, ex);
                isValid = false;
            }

            UIController.Log.DebugFormat("X509ValidityHelper->IsValidCertificate: Valid certificate was opened. fileName = " + fileName);
            return isValid;
        }
    }

}
