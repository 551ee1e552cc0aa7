/*
 * Maps the five OperationResult states used for device operations to localized status text and
 * back, using a table filled once in the constructor.
 */
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class OperationResultToStringConverter
    {
        private readonly Dictionary<OperationResult, string> _dictionary = new Dictionary<OperationResult, string>();

        public OperationResultToStringConverter()
        {
            _dictionary.Add(OperationResult.Waiting, StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_WAITING);
            _dictionary.Add(OperationResult.Processing, StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_PROCESSING);
            _dictionary.Add(OperationResult.Failed, StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED);
            _dictionary.Add(OperationResult.Secceeded, StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS);
            _dictionary.Add(OperationResult.Cancelled, StringResource.OPTIONAL_FUNCTION_OPERATION_RESULT_CANCELED);
        }

        /// <summary>
        /// Throws KeyNotFoundException for any state other than the five added in the constructor.
        /// </summary>
        public string GetString(OperationResult type)
        {
            return _dictionary[type];
        }
        /// <summary>
        /// Reverse lookup by exact string match. A name that matches no entry returns Cancelled, so
        /// unknown text cannot be told apart from the cancelled text.
        /// </summary>
        public OperationResult GetValue(string name)
        {
            OperationResult result = OperationResult.Cancelled;
            foreach (OperationResult key in _dictionary.Keys)
            {
                if (_dictionary[key].Equals(name))
                {
                    result = key;
                    break;
                }
            }
            return result;
        }


    }
}
