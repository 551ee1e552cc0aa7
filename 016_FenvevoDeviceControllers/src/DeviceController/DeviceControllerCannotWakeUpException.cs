/*
 * Exception type derived from DeviceControllerException, built either with no message or with a
 * message passed to the base, and marked serializable.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController
{
    [Serializable]
    public class DeviceControllerCannotWakeUpException : DeviceControllerException
    {
        public DeviceControllerCannotWakeUpException()
        {
        }

        public DeviceControllerCannotWakeUpException(string message) : base(message)
        {
        }
    }
}
