namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Specifies the access level on the MFP.
    /// </summary>
    public enum AccessLevel
    {
        /// <summary>
        /// User.
        /// </summary>
        User,

        /// <summary>
        /// Administrator.
        /// </summary>
        Administrator,

        /// <summary>
        /// Non-authorized.
        /// </summary>
        NonAuthorized,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Error occured while processing.
        /// </summary>
        ErrorOccured
    }
}
