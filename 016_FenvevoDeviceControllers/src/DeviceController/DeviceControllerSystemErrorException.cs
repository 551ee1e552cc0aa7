/*
 * A serializable DeviceControllerException subtype with a parameterless constructor and a message
 * constructor, both deferring to the base class.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController
{
    [Serializable]
    public class DeviceControllerSystemErrorException : DeviceControllerException
    {
        public DeviceControllerSystemErrorException()
        {
        }

        public DeviceControllerSystemErrorException(String message)
            : base(message)
        {
        }
    }
}
