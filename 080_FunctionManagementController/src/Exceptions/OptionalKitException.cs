using System;
using System.Collections.Generic;

namespace FunctionManagement.Controller.Exceptions
{
    /// <summary>
    /// Carries an optional list of strings alongside the message, to be used as format arguments
    /// for that message.
    /// </summary>
    public sealed class OptionalKitException : Exception
    {
        /// <summary>
        /// Stays null until a list is passed in or a parameter is added, so readers of FormatParams
        /// must allow for null.
        /// </summary>
        private List<string> _formatParams;

        /// <summary>
        /// Optional kit parameters
        /// </summary>
        public List<string> FormatParams { get { return _formatParams; } }

        /// <summary>
        /// Initializes a new instance of the OptionalKitException class
        /// </summary>
        public OptionalKitException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the OptionalKitException class with a specified error message.
        /// </summary>
        /// <param name="message">Error message</param>
        public OptionalKitException(String message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the OptionalKitException class with a specified error message and format parameters
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="formatParams">Optional kit parameters</param>
        public OptionalKitException(String message, List<string> formatParams)
            : this(message)
        {
            // The caller's list is stored by reference, so later changes to it by either side are
            // seen by both.
            this._formatParams = formatParams;
        }

        /// <summary>
        /// Adds an optional kit parameter
        /// </summary>
        /// <param name="param">Optional kit parameters</param>
        public void AddFormatParams(string param)
        {
            // Created on first use so that the parameterless and message-only constructors can
            // still collect parameters.
            if (_formatParams == null)
            {
                _formatParams = new List<string>();
            }

            _formatParams.Add(param);
        }
    }
}
