using System;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>The device gave no answer within the adaptor's timeout.</summary>
    [Serializable]
    public class DeviceControllerTimeoutException : DeviceControllerException
    {
        public DeviceControllerTimeoutException() : base("timeoutError")
        {
        }

        public DeviceControllerTimeoutException(string message) : base(message)
        {
        }
    }

    /// <summary>The device's web service gave no answer within the SOAP timeout.</summary>
    [Serializable]
    public class KmwsDeviceControllerTimeoutException : DeviceControllerTimeoutException
    {
        public KmwsDeviceControllerTimeoutException(string message) : base(message)
        {
        }
    }
}
