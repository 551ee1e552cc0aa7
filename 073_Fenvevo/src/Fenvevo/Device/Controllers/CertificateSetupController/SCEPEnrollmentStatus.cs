namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Describes the enrollment status.
    /// </summary>
    public enum SCEPEnrollmentStatus
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Enrollment succeeded.
        /// </summary>
        Enrolled = 0x1,

        /// <summary>
        /// Enrollment failed.
        /// </summary>
        Failed = 0x2,

        /// <summary>
        /// Enrollment is running.
        /// </summary>
        Running = 0x3,

        // the names 069's certificate window uses: no enrollment, one still running, one that failed
        disable = None,
        waiting = Running,
        retry = Running,
        disconnected = Failed,
    }
}
