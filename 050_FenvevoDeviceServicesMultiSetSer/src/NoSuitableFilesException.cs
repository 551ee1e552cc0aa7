using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// None of the source files (the file, or the files of the zip) suits any of the services.
    /// </summary>
    public class NoSuitableFilesException : MultiSetException
    {
        public NoSuitableFilesException() { }
        public NoSuitableFilesException(String message) : base(message) { }
        public NoSuitableFilesException(String message, Exception innerException) : base(message, innerException) { }
    }
}
