using System;

namespace Fenvevo.Device.Applications.CommonMultiSet
{
    /// <summary>
    /// The source device could not be read, or the user cancelled reading it. It is the older
    /// exception of part 042, so a handler for either type catches it.
    /// </summary>
    public class SourceCommunicationException : Fenvevo.Device.Applications.MultiSet.Copiers.SourceCommunicationException
    {
        public SourceCommunicationException()
        {
        }

        public SourceCommunicationException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
