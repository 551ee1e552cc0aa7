/*
 * Derives from SourceCommunicationException, so a handler for SourceCommunicationException also
 * catches it; its three constructors only forward their arguments.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public class MultiSetCanceledException : SourceCommunicationException
    {
        public MultiSetCanceledException() { }
        public MultiSetCanceledException(String message) : base(message) { }
        public MultiSetCanceledException(String message, Exception innerException) : base(message, innerException) { }
    }
}
