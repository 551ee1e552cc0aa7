using System;

namespace Fenvevo.Device.Services.MultiSetService.Exceptions
{
    /// <summary>
    /// Set as the progress window's result when copying to a destination failed; the copy goes on
    /// with the other destinations and the wizard reports the copy as finished with errors.
    /// </summary>
    public class CopySettingsException : MultiSetException
    {
        public CopySettingsException() { }
        public CopySettingsException(String message) : base(message) { }
        public CopySettingsException(String message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Set as the progress window's result when a source file was loaded but the user has been
    /// shown what is wrong with it: the progress window stays open for the user to read.
    /// </summary>
    public class NotificationUserException : MultiSetException
    {
        public NotificationUserException() { }
        public NotificationUserException(String message) : base(message) { }
        public NotificationUserException(String message, Exception innerException) : base(message, innerException) { }
    }
}
