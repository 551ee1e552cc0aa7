/*
 * Defines an application exception whose single constructor needs both a message and an inner
 * exception.
 */
using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions
{
    public class DeviceConnectionNotFoundException : ApplicationException
    {
        public DeviceConnectionNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
