using System;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Specifies the root certificate.
    /// </summary>
    [Flags]
    public enum RootCertificate
    {
        /// <summary>
        /// Root certificate 1.
        /// </summary>
        RootCertificate1 = 0x1,

        /// <summary>
        /// Root certificate 2.
        /// </summary>
        RootCertificate2 = 0x2,

        /// <summary>
        /// Root certificate 3.
        /// </summary>
        RootCertificate3 = 0x4
    }
}
