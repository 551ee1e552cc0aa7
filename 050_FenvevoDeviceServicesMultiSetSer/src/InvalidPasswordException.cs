/*
 * MultiSetException subtype whose parameterless constructor supplies a fixed message string rather
 * than leaving the message empty.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public class InvalidPasswordException : MultiSetException
    {
        public InvalidPasswordException() : base(message: "invalid_password_error") { }

        public InvalidPasswordException(String message) : base(message) { }
    }
}
