using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions
{
    public class IndvHandlerNotInitedException : IndvAddressBookControllerException
    {
        /// <summary>
        /// This field is set but never read; Message comes from the base Exception.
        /// </summary>
        private string message;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndvHandlerNotInitedException"/> class.
        /// </summary>
        public IndvHandlerNotInitedException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IndvHandlerNotInitedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public IndvHandlerNotInitedException(string message)
            : base(message)
        {
            this.message = message;
        }


    }

    /// <summary>
    /// Generates exceptions when unknown individual authentication errors have appeared
    /// </summary>
    public class IndvAddressBookAuthenticationException : IndvAddressBookControllerException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IndvAddressBookAuthenticationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public IndvAddressBookAuthenticationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Exceptions regarding AddressBookControllers
    /// </summary>
    public class IndvAddressBookControllerException : Exception
    {
        /// <summary>
        /// Standard constructor
        /// </summary>
        public IndvAddressBookControllerException() : base() { }

        /// <summary>
        /// Standard Constructor but with a defined message
        /// </summary>
        /// <param name="message">The message to display for this exception</param>
        public IndvAddressBookControllerException(string message) : base(message) { }

        /// <summary>
        /// Exceptions with a specific error message and a reference to an inner exception
        /// </summary>
        /// <param name="message">Messgae string with error description</param>
        /// <param name="inner">Inner exception, reason for the thrown exception</param>
        public IndvAddressBookControllerException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Exceptions regarding address book operators
    /// </summary>
    public class IndvAddressBookOperatorException : IndvAddressBookControllerException
	{
        /// <summary>
        /// Null unless the two-argument constructor or the setter was used.
        /// </summary>
        private string operatorName;

        /// <summary>
        /// Exceptions regarding address book operators
        /// </summary>
        public IndvAddressBookOperatorException(string message)
            : base(message) {
        }

		/// <summary>
		/// Exceptions regarding address book operators
		/// </summary>
		public IndvAddressBookOperatorException(string message, string operatorName)
            : base(message) {
                this.operatorName = operatorName;
        }

        public string OperatorName
        {
            get { return operatorName; }
            set { operatorName = value;}
        }
    }

    /// <summary>
    /// Exceptions regarding unsupported device models
    /// </summary>
    class IndvUnsupportedDeviceModelException : IndvAddressBookControllerException
    {
        /// <summary>
        /// Exceptions regarding unsupported device models
        /// </summary>
        public IndvUnsupportedDeviceModelException()
        :base()
        {
        }

        public IndvUnsupportedDeviceModelException(string message) :
            base(message)
        {
        }
    }
}
