namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Specifies whether the operation succeeded.
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// Success.
        /// </summary>
        Success,

        /// <summary>
        /// Failed.
        /// </summary>
        Failed,

        /// <summary>
        /// Cancelled.
        /// </summary>
        Cancelled,

        // the names 069's windows compare with
        OK = Success,
        SUCCEEDED = Success,
        FAILED = Failed,
        CANCELLED = Cancelled,
        Cancel = Cancelled,
    }
}
