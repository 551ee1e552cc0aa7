namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    public enum CertificateType
    {
        /// <summary>
        /// First member, so it is 0 and is the value of any unset field.
        /// </summary>
        DEVICE_CERTIFICATE,
        ROOT_CERTIFICATE,
        // the names 069's windows use: a CA-issued certificate is a device certificate
        DEVICE = DEVICE_CERTIFICATE,
        Device = DEVICE_CERTIFICATE,
        CA_ISSUED = DEVICE_CERTIFICATE,
        ROOT = ROOT_CERTIFICATE,
        Root = ROOT_CERTIFICATE,
    }
}
