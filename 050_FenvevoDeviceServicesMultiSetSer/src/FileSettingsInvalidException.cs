/*
 * Declares a MultiSetException subtype, so a handler catching MultiSetException also catches it;
 * constructors only forward their arguments.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public class FileSettingsInvalidException : MultiSetException
    {
        public FileSettingsInvalidException() { }
        public FileSettingsInvalidException(String message) : base(message) { }
        public FileSettingsInvalidException(String message, Exception innerException) : base(message, innerException) { }

    }
}
