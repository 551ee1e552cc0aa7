/*
 * Maps the Installed and NotInstalled OptionKitStatusType values to localized text and back.
 */
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Resources.Strings;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class OptionKitStatusTypeToStringConverter
    {
        private readonly Dictionary<OptionKitStatusType, string> _dictionary = new Dictionary<OptionKitStatusType, string>();

        public OptionKitStatusTypeToStringConverter()
        {
            _dictionary.Add(OptionKitStatusType.Installed, StringResource.OPTION_KIT_STATUS_TYPE_INSTALLED);
            _dictionary.Add(OptionKitStatusType.NotInstalled, StringResource.OPTION_KIT_STATUS_TYPE_NOT_INSTALLED);
        }

        /// <summary>
        /// Only Installed and NotInstalled are in the table, so any other value throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetString(OptionKitStatusType type)
        {
            return _dictionary[type];
        }
        /// <summary>
        /// Finds the key whose text equals the name exactly. Unmatched or null names fall back to
        /// NotInstalled.
        /// </summary>
        public OptionKitStatusType GetValue(string name)
        {
            OptionKitStatusType result = OptionKitStatusType.NotInstalled;
            foreach (OptionKitStatusType key in _dictionary.Keys)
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
