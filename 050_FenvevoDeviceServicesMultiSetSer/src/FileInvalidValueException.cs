/*
 * Declares a MultiSetException subtype whose three constructors pass message and inner exception
 * straight to the base.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public class FileInvalidValueException : MultiSetException
    {
        public FileInvalidValueException() { }
        public FileInvalidValueException(String message) : base(message) { }
        public FileInvalidValueException(String message, Exception innerException) : base(message, innerException) { }
    }
}
