/*
 * An exception type with the four usual constructors, each passing its arguments unchanged to
 * Exception and adding no state of its own.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public class GuiCheckLoginException : Exception
    {
        public GuiCheckLoginException()
            : base()
        { }

        public GuiCheckLoginException(string message)
            : base(message)
        { }

        /// <summary>
        /// Rebuilds an instance from serialized data.
        /// </summary>
        protected GuiCheckLoginException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        public GuiCheckLoginException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
