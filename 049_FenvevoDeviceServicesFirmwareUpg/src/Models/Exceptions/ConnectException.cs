/*
 * Defines an application exception that can only be built from a message and the inner exception
 * that caused it.
 */
using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions
{
    public class ConnectException : ApplicationException
    {
        public ConnectException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
