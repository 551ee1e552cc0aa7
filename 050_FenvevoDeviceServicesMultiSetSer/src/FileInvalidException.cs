using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// A source file the user chose cannot be read as settings. The message is a localisation key
    /// ("msFileInvalid" unless the reader names a more precise one). Part 042 holds the older
    /// copy, with the default key only.
    /// </summary>
    public class FileInvalidException : Exception
    {
        public FileInvalidException() : base("msFileInvalid") { }
        public FileInvalidException(String message) : base(message) { }
    }
}
