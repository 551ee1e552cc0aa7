/*
 * Defines a two-level exception hierarchy in which PACAuthenticationException derives from
 * PACControllerException, so catching the base type also catches authentication failures.
 */
using System;

namespace Fenvevo.Device.Controllers.DevicePACController.Exceptions
{
    #region PAC Controller exceptions
    /// <summary>
    /// Base PAC Controller exception class.
    /// </summary>
    public class PACControllerException : Exception
    {
        public PACControllerException()
            : base()
        {
        
        }

        public PACControllerException(string message)
            : base(message)
        { 
        
        }

        /// <summary>
        /// Stores the causing exception as InnerException, so wrapping a lower-level failure keeps
        /// its details and stack trace.
        /// </summary>
        public PACControllerException(string message, Exception innerException)
            : base(message, innerException)
        {
        
        }
    }
    /// <summary>
    /// Specific controller exception class for Authentication errors.
    /// </summary>
    public class PACAuthenticationException : PACControllerException
    {
        /// <summary>
        /// This type has no parameterless constructor, so every authentication error must carry a
        /// message.
        /// </summary>
        public PACAuthenticationException(string message)
            : base(message)
        {

        }
        public PACAuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }

    #endregion
}
