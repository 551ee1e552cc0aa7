using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// The source device or file could not be read, or reading it was cancelled. It is the older
    /// exception of part 042, so a handler for either type catches it.
    /// </summary>
    public class SourceCommunicationException : Fenvevo.Device.Applications.MultiSet.Copiers.SourceCommunicationException
    {
        public SourceCommunicationException() { }
        public SourceCommunicationException(String message) : base(message) { }
        public SourceCommunicationException(String message, Exception innerException) : base(message, innerException) { }
    }
}
