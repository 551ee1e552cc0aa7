namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Error codes of a controller's result (RequestResult.getError()) beside the operators' own
    /// codes and the 8001-8004 that SnmpDeviceController gives them.
    /// </summary>
    public sealed class Error
    {
        /// <summary>
        /// The controller was asked for a model that the model tables do not know (it falls back
        /// to the GENERIC logic table), and that table has no logic for the property: the
        /// controller is no model-specific controller of the device.
        /// </summary>
        public const int INVALID_MODELSPECIFIC_CONTROLLER = 8005;

        private Error()
        {
        }
    }
}
