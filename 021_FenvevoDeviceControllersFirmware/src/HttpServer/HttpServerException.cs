/*
 * Exception type for HTTP server failures that carries a message and, optionally, the exception
 * that caused it.
 */
using System;

namespace Fenvevo.Device.Controllers.FirmwareController.HttpServer
{
    public class HttpServerException : ApplicationException
    {
        public HttpServerException(String message)
            : base(message)
        { }

        public HttpServerException(String message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
