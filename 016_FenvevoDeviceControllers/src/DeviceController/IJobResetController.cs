namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Controller that is used to reset the job  logs
    /// </summary>
    public interface IJobResetController
    {
        /// <summary>
        /// Clears the destination history.
        /// </summary>
        void ResetDestinationHistory();

        /// <summary>
        /// Cancels the job for digital signature.
        /// </summary>
        void CancelJobDigitalSignature();

    }
}
