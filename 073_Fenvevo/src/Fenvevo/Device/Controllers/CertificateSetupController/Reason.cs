namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Describes the reason for request failure.
    /// </summary>
    public enum Reason
    {
        /// <summary>
        /// No error occurred.
        /// </summary>
        None = 0,

        /// <summary>
        /// An error occurred accessing a requested file.
        /// </summary>
        FileAccessError = 1,

        /// <summary>
        /// Failed to authenticate with the web server.
        /// </summary>
        AuthenticationError = 2,

        /// <summary>
        /// A connection with the server could not be established.
        /// </summary>
        ConnectionError = 3,

        /// <summary>
        /// The resource maximum was exceeded.
        /// </summary>
        ReachedMaxCertificates = 4,

        /// <summary>
        /// The requested file was not found.
        /// </summary>
        CertificateNotFound = 5,

        /// <summary>
        /// An unknown error has occured.
        /// </summary>
        UnknownError,

        /// <summary>
        /// Run "canceled" status.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid Certificate.
        /// </summary>
        InvalidCertificate,

        /// <summary>
        /// Invalid Password.
        /// </summary>
        InvalidPassword,

        /// <summary>
        /// Device certificate alredy exists error.
        /// </summary>
        CertificateExistsError,

        /// <summary>
        /// Failed to https communication
        /// </summary>
        FailedToSendDataWithHTTPS,

        /// <summary>
        /// Dev_Issued certificate exist error
        /// </summary>
        DeleteDevIssuedCertificateError,

        /// <summary>
        /// Failed to setup with EnhancedWSDoverSSL
        /// </summary>
        EnhancedWSDoverSSLError,

        /// <summary>
        /// Input value error of IP address e.g., localhost,127.0.0.1
        /// </summary>
        InvalidValueError,
    }
}
