/*
 * Another MultiSetException subtype; its constructors add no state and only pass message and inner
 * exception to the base.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public class FormatMappingException : MultiSetException
    {
        public FormatMappingException() { }
        public FormatMappingException(String message) : base(message) { }
        public FormatMappingException(String message, Exception innerException) : base(message, innerException) { }
    }
}
