/*
 * Maps each OptionKitType to a fixed, non-localized English name held in public constants, and
 * maps such a name back to its kit type. Other code can compare against the constants directly,
 * and the constructor's dictionary pairs each constant with its enum value.
 */
using FunctionManagement.Controller.Data;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class OptionKitTypeToStringConverter
    {
        private readonly Dictionary<OptionKitType, string> _dictionary;

        /// <summary>
        /// Fips1402IpsecKit's text begins with DataSecurityKit's text, so a substring test for Data
        /// Security Kit matches both, and also DataSecurityKitF.
        /// </summary>
        public const string DataSecurityKit = "Data Security Kit";
        public const string PrintedDocumentGuardKit = "Printed Document Guard Kit";
        public const string InternetFaxKit = "Internet FAX Kit";
        public const string CardAuthenticationKit = "Card Authentication Kit";
        public const string Ug33 = "UG-33";
        public const string Ug34 = "UG-34";
        public const string DataSecurityKitF = "Data Security Kit (F)";
        public const string ScanPrivateExtensionKit = "Scan Extension Kit";
        public const string Fips1402IpsecKit = "Data Security Kit 10";

        public OptionKitTypeToStringConverter()
        {
            _dictionary = new Dictionary<OptionKitType, string>
            {
                {OptionKitType.DataSecurityKit, DataSecurityKit},
                {OptionKitType.PrintedDocumentGuardKit, PrintedDocumentGuardKit},
                {OptionKitType.InternetFAXKit, InternetFaxKit},
                {OptionKitType.CardAuthenticationKit, CardAuthenticationKit},
                {OptionKitType.Ug33, Ug33},
                {OptionKitType.Ug34, Ug34},
                {OptionKitType.DataSecurityKitF, DataSecurityKitF},
                {OptionKitType.ScanPrivateExtensionKit, ScanPrivateExtensionKit},
                {OptionKitType.Fips1402IpsecKit, Fips1402IpsecKit}
            };
        }

        /// <summary>
        /// Throws KeyNotFoundException for a kit type outside the nine entries.
        /// </summary>
        public string GetString(OptionKitType type)
        {
            return _dictionary[type];
        }

        /// <summary>
        /// Exact-match search over the nine names; unmatched text returns PrintedDocumentGuardKit.
        /// </summary>
        public OptionKitType GetValue(string name)
        {
            OptionKitType result = OptionKitType.PrintedDocumentGuardKit;
            foreach (OptionKitType key in _dictionary.Keys)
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
