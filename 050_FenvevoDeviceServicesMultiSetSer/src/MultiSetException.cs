/*
 * Abstract Exception base that several of these types extend, so it can be thrown only as a
 * subclass instance.
 */
using System;

namespace Fenvevo.Device.Services.MultiSetService
{
    public abstract class MultiSetException : Exception
    {
        public MultiSetException() { }
        public MultiSetException(String message) : base(message) { }
        public MultiSetException(String message, Exception innerException) : base(message, innerException) { }
    }
}
