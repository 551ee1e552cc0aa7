/*
 * Defines the exceptions for the media catalog controller: a base type with the usual three
 * constructors, and a subtype that BaseHandler throws when a handler is queried before its XML is
 * loaded.
 */
using System;


namespace Fenvevo.Device.Controllers.MediaCatalogController.Exceptions
{
    public class MediaCatalogControllerException : Exception
    {
        public MediaCatalogControllerException()
        {
        }

        public MediaCatalogControllerException(string message)
        : base(message)
        {
        }

        public MediaCatalogControllerException(string message, Exception innerException)
        : base(message, innerException)
        {
        }


    }

    public class HandlerNotInitedException : MediaCatalogControllerException
    {
        /// <summary>
        /// Only the message constructor sets this field, and it gets the same text as the base
        /// Message; the parameterless constructor leaves it null.
        /// </summary>
        string message;
        public HandlerNotInitedException()
        {

        }
        public HandlerNotInitedException(string message)
            : base(message)
        {
            this.message = message;
        }
    }
}
