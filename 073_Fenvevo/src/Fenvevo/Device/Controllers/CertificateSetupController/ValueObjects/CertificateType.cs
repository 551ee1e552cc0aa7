namespace Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects
{
    public enum CertificateType
    {
        /// <summary>
        /// First member, so it is 0 and is the value of any unset field.
        /// </summary>
        DEVICE_CERTIFICATE,
        ROOT_CERTIFICATE,
    }
}
