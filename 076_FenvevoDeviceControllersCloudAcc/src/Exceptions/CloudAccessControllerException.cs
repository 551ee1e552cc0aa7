/*
 * Exception types for the cloud access controller: a base class that hands its message and inner
 * exception to Exception, and a subclass derived from it, so any catch of the base type also
 * catches the subclass.
 */
using System;

namespace Fenvevo.Device.Controllers.CloudAccessController.Exceptions
{
    public class CloudAccessControllerException : Exception
    {
        public CloudAccessControllerException()
            : base()
        {

        }

        public CloudAccessControllerException(string message)
            : base(message)
        {

        }

        public CloudAccessControllerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class HandlerNotInitedException : CloudAccessControllerException
    {
        /// <summary>
        /// Set only by the string constructor, so the parameterless constructor leaves it null.
        /// </summary>
        private string message;

        public HandlerNotInitedException()
            : base()
        {
        }

        public HandlerNotInitedException(string message)
            : base(message)
        {
            this.message = message;
        }
    }

}
