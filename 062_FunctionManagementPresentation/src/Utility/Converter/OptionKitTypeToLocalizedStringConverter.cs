/*
 * Gives each OptionKitType a localized name, choosing between two tables that differ only in the
 * DataSecurityKit entry. Each GetString call builds a LaunchManageOptionalFunctionsCommand and
 * runs its ChangeDSKstringToDataEncryption. It uses the standard table when the resulting
 * StandardDSKstring contains the text Data Security Kit. GetValue maps names back to kit types but
 * searches only the default table.
 */
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Command;
using FunctionManagement.Presentation.Resources.Strings;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class OptionKitTypeToLocalizedStringConverter
    {
        private readonly Dictionary<OptionKitType, string> _dictionary;
        /// <summary>
        /// Holds the same entries as _dictionary except DataSecurityKit, which uses the standard
        /// security kit text.
        /// </summary>
        private readonly Dictionary<OptionKitType, string> _dictionaryForStandardDSK;

        public OptionKitTypeToLocalizedStringConverter()
        {
            _dictionary = new Dictionary<OptionKitType, string>
            {
                {OptionKitType.DataSecurityKit, StringResource.OPTION_KIT_TYPE_SECURITY_KIT},
                {OptionKitType.PrintedDocumentGuardKit, StringResource.OPTION_KIT_TYPE_DOCUMENT_GUARD_KIT},
                {OptionKitType.InternetFAXKit, StringResource.OPTION_KIT_TYPE_IFAX_KIT},
                {OptionKitType.CardAuthenticationKit, StringResource.OPTION_KIT_TYPE_IC_CARD_AUTHENTICATION_KIT},
                {OptionKitType.Ug33, StringResource.OPTION_KIT_TYPE_THINPRINT_KIT},
                {OptionKitType.Ug34, StringResource.OPTION_KIT_TYPE_PRINTER_EMULATION_KIT},
                {OptionKitType.DataSecurityKitF, StringResource.OPTION_KIT_TYPE_SECURITY_KIT_F},
                {OptionKitType.ScanPrivateExtensionKit, StringResource.OPTION_KIT_TYPE_SEARCHABLE_PDF_KIT},
                {OptionKitType.Fips1402IpsecKit, StringResource.OPTION_KIT_TYPE_FIPS140_2_IPSEC_KIT},
            };

            _dictionaryForStandardDSK = new Dictionary<OptionKitType, string>
            {
                {OptionKitType.DataSecurityKit, StringResource.OPTION_KIT_TYPE_SECURITY_KIT_STANDARD},
                {OptionKitType.PrintedDocumentGuardKit, StringResource.OPTION_KIT_TYPE_DOCUMENT_GUARD_KIT},
                {OptionKitType.InternetFAXKit, StringResource.OPTION_KIT_TYPE_IFAX_KIT},
                {OptionKitType.CardAuthenticationKit, StringResource.OPTION_KIT_TYPE_IC_CARD_AUTHENTICATION_KIT},
                {OptionKitType.Ug33, StringResource.OPTION_KIT_TYPE_THINPRINT_KIT},
                {OptionKitType.Ug34, StringResource.OPTION_KIT_TYPE_PRINTER_EMULATION_KIT},
                {OptionKitType.DataSecurityKitF, StringResource.OPTION_KIT_TYPE_SECURITY_KIT_F},
                {OptionKitType.ScanPrivateExtensionKit, StringResource.OPTION_KIT_TYPE_SEARCHABLE_PDF_KIT},
                {OptionKitType.Fips1402IpsecKit, StringResource.OPTION_KIT_TYPE_FIPS140_2_IPSEC_KIT},
            };

        }

        public string GetString(OptionKitType type)
        {
            // A new command object is made on every call, so the table choice follows whatever
            // StandardDSKstring holds at that moment rather than a cached value.
            LaunchManageOptionalFunctionsCommand launchCommand = new LaunchManageOptionalFunctionsCommand();
            launchCommand.ChangeDSKstringToDataEncryption();
            // This is a case-sensitive substring test, so any string containing that text selects
            // the standard table.
            if (launchCommand.StandardDSKstring.Contains("Data Security Kit"))
            {
                return _dictionaryForStandardDSK[type];
            }
            else
            {
                return _dictionary[type];
            }
        }


        /// <summary>
        /// An unmatched name returns PrintedDocumentGuardKit. The standard table's DataSecurityKit
        /// text maps back only if it equals the default table's entry.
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
