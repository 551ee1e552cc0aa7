/*
 * Defines an application exception whose one constructor passes a message and an inner exception
 * to its base.
 */
using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions
{
    public class InvalidDeviceException : ApplicationException
    {
        public InvalidDeviceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
