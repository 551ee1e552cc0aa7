namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// Specifies the login type on the MFP.
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// Local.
        /// </summary>
        Local,

        /// <summary>
        /// Network.
        /// </summary>
        Network,

        /// <summary>
        /// Off.
        /// </summary>
        Off
    }
}
