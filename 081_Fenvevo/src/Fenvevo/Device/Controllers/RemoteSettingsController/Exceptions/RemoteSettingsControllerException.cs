/*
 * Declares the remote settings controller's exception type, whose three constructors pass an
 * optional message and inner exception straight to the base Exception.
 */
using System;

namespace Fenvevo.Device.Controllers.RemoteSettingsController.Exceptions
{
    public class RemoteSettingsControllerException : Exception
    {
        public RemoteSettingsControllerException()
        { }

        public RemoteSettingsControllerException(string message)
            : base(message)
        { }

        public RemoteSettingsControllerException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
