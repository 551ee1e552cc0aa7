namespace Fenvevo.Device.Controllers.LoginController
{
    using Core.Services.Soap.AuthenticationAuthorization;

    /// <summary>
    /// Result of login.
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// Gets or sets <see cref="USERTOKEN_ENTRY"/>.
        /// </summary>
        public USERTOKEN_ENTRY UserToken { get; set; }

        /// <summary>
        /// Gets or sets <see cref="LoginResultCodeType"/>.
        /// </summary>
        public LoginResultCodeType ResultCode { get; set; }

        /// <summary>
        /// Result code types.
        /// </summary>
        public enum LoginResultCodeType
        {
            /// <summary>
            /// Success code.
            /// </summary>
            Success,

            /// <summary>
            /// Internal error code.
            /// </summary>
            InternalError,

            /// <summary>
            /// Authentication error code.
            /// </summary>
            AuthenticationError,

            Failure = InternalError,

            AuthenticationFailure = AuthenticationError,

            ATTESTATION_EXECUTED = Success,

            ATTESTATION_SKIPPED = InternalError,

            ERROR = AuthenticationError,

            ResultOk = Success,

            SoapResultUnexpectedResponse = InternalError,

            // the name 081's remote settings controllers read a refused login by
            AUTHERROR = AuthenticationError,

            // the names 080's LoginHelper reads the result by
            SUCCESS = Success,

            GET_AUTHENTICATION_STATUS_FAILED = InternalError,

            GET_USERTOKEN_FAILED = AuthenticationError,

            AUTH_SUCCESS = Success,

            AUTH_ERROR = AuthenticationError,

            /// <summary>
            /// The password is too weak to log in with.
            /// </summary>
            ERR_WEAK_PASSWORD = AuthenticationError + 1,
        }
     }
}
