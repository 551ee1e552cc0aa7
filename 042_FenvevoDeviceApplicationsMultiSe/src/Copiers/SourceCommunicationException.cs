using System;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    ///     Thrown when it was not possible to communicate with the source of information.
    /// </summary>
    public class SourceCommunicationException : Exception
    {
        ///<summary>
        ///    Initializes a new instance of the SourceCommunicationException class.
        ///</summary>
        public SourceCommunicationException(){}


        ///<summary>
        ///  Initializes a new instance of the SourceCommunicationException class with a System.String argument. 
        ///</summary>
        ///<param name="message">
        ///    The message that describes the error. 
        ///</param>
        public SourceCommunicationException(String message):base(message){} 


        ///<param name="message">
        ///    The message that describes the error. 
        ///</param>
        /// <param name="innerException">
        ///    The exception that is the cause of the current exception. If the innerException 
        ///    parameter is not a null reference, the current exception is raised in a catch 
        ///    block that handles the innerException.
        ///</param>
        public SourceCommunicationException(String message, Exception innerException):base(message, innerException){}
    }
}
