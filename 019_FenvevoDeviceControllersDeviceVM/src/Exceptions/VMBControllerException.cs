using System;

namespace Fenvevo.Device.Controllers.DeviceVMBController.Exceptions
{
    /// <summary>
    /// Controller exception
    /// </summary>
    public class VMBControllerException : Exception
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public VMBControllerException()
        {

        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="message">Message of exception</param>
        public VMBControllerException(string message)
            : base(message)
        {

        }
    }

    /// <summary>
    /// Device model not supported at this controller
    /// </summary>
    class UnsupportedDeviceModelException : VMBControllerException
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public UnsupportedDeviceModelException()
        { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="message">Message of exception</param>
        public UnsupportedDeviceModelException(string message)
            : base(message)
        { }                
    }
}
