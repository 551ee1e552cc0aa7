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

        // the names 069's windows use
        NONE = None,
        OK = None,
        NO_REASON = None,
        FILE_ACCESS_ERROR = FileAccessError,
        AUTHENTICATION_ERROR = AuthenticationError,
        REACHED_MAX_CERTIFICATES = ReachedMaxCertificates,
        CERTIFICATE_NOT_FOUND_ERROR = CertificateNotFound,
        ERROR = UnknownError,
        CANCELLED_ON_THE_WAY = Cancelled,
        INVALID_CERTIFICATE = InvalidCertificate,
        INVALID_PASSWORD = InvalidPassword,
        CERT_ALREADY_EXISTS = CertificateExistsError,
        FAILED_TO_SEND_DATA = FailedToSendDataWithHTTPS,
        DEVICE_ISSUED = DeleteDevIssuedCertificateError,
        WSD_OVER_SSL = EnhancedWSDoverSSLError,
        WINERR_FAULT_WSDOVERSSL = EnhancedWSDoverSSLError,
        INVALID_VALUE_ERROR = InvalidValueError,
    }
}
