/*
 * An exception type that derives straight from Exception, not from GuiCheckLoginException, so a
 * catch for one does not catch the other; all four constructors forward unchanged to Exception.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public class GuiCheckLoginGetDeviceControllerException : Exception
    {
        public GuiCheckLoginGetDeviceControllerException()
            : base()
        { }

        public GuiCheckLoginGetDeviceControllerException(string message)
            : base(message)
        { }

        /// <summary>
        /// Rebuilds an instance from SerializationInfo.
        /// </summary>
        protected GuiCheckLoginGetDeviceControllerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        public GuiCheckLoginGetDeviceControllerException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
