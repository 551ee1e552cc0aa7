/*
 * Maps each ActivationMode value to a display string from StringResource and back. The lookup
 * table is filled once, in the constructor.
 */
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Resources.Strings;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class ActivateModeTypeToStringConverter
    {
        private readonly Dictionary<ActivationMode, string> _dictionary = new Dictionary<ActivationMode, string>();
        public ActivateModeTypeToStringConverter()
        {
            _dictionary.Add(ActivationMode.None, StringResource.ACTIVATE_MODE_TYPE_NOT_ACTIVATED);
            _dictionary.Add(ActivationMode.Perpetual, StringResource.ACTIVATE_MODE_TYPE_OFFICIAL);
            _dictionary.Add(ActivationMode.Trial, StringResource.ACTIVATE_MODE_TYPE_TRIAL);
        }
        /// <summary>
        /// This is an indexer lookup, so a mode that is not one of the three added in the
        /// constructor throws KeyNotFoundException.
        /// </summary>
        public string GetString(ActivationMode type)
        {
            return _dictionary[type];
        }
        /// <summary>
        /// Reverse lookup by exact, case-sensitive string equality. An unmatched or null name
        /// yields None, which is also the mode for the not-activated text.
        /// </summary>
        public ActivationMode GetValue(string name)
        {
            var result = ActivationMode.None;
            foreach (ActivationMode key in _dictionary.Keys)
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
