/*
 * Exception carrying only a message, derived from ApplicationException, for denied access.
 */
using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions
{
    public class AccessDeniedException : ApplicationException
    {
        public AccessDeniedException(string message) : base(message) { }
    }
}
