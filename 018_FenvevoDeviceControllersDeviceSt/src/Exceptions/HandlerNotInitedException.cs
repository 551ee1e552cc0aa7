using System;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Exceptions
{
    /// <summary>
    /// Thrown  when handler was used without initialization. 
    /// </summary>
    public class HandlerNotInitedException : StoredJobsControllerException
    {
        private String message;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public HandlerNotInitedException() {}
        
        /// <summary>
        /// Creates exceptions with the specified message.
        /// </summary>
        /// <param name="message">message</param>
        public HandlerNotInitedException(string message) : base(message)
        {
            this.message = message;
        }
    }
}
