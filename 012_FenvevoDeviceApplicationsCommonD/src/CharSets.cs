using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The character sets a device accepts in its text fields. A pattern may combine several sets
    /// (flags); a value matches when each of its characters is in one of them. The device model
    /// files name the sets by code (A1, U1, N1, ...).
    /// </summary>
    public static class CharSets
    {
        [Flags]
        public enum CharPatterns : long
        {
            /// <summary>No restriction.</summary>
            None = 0,
            /// <summary>Printable ASCII.</summary>
            A1 = 1L << 0,
            /// <summary>Letters A-Z and a-z.</summary>
            A25 = 1L << 1,
            /// <summary>Any printable Unicode character.</summary>
            U1 = 1L << 2,
            /// <summary>Digits.</summary>
            N1 = 1L << 3,
            Alphanumeric = 1L << 4,
            Hex = 1L << 5,
            Symbol = 1L << 6,
            Whitespace = 1L << 7,
            Controls = 1L << 8,
            LatinExtendedA0_256 = 1L << 9,
            Cyrillic = 1L << 10,
            Arabic = 1L << 11,
            Kana = 1L << 12,
            /// <summary>Printable ASCII but the double quotation mark.</summary>
            NoDoubleQuotation = 1L << 13,
            /// <summary>The NUL character.</summary>
            P_NULL = 1L << 14,
            /// <summary>Half-width katakana.</summary>
            P_HANKANA = 1L << 15,
            /// <summary>The characters of JIS X 0208 (full-width symbols, letters, kana, kanji).</summary>
            JIS = 1L << 16,
            /// <summary>Printable ASCII but the backslash (053's remote panel password).</summary>
            OnlyAsciiPrintableButBackslash = 1L << 17,
            /// <summary>Full- and half-width letters and digits (027's fax sub-names).</summary>
            FullHalfWidthAlpanumerics = 1L << 18,
            /// <summary>The characters a fax keypad sends as tones: digits, * and #.</summary>
            FaxKeypadCharactersSendingSightSoundTone = 1L << 19,
            /// <summary>The separators a fax number may hold beside its digits: space and hyphen.</summary>
            Others = 1L << 20,
            /// <summary>Names of people (036's simple-login names): any printable character.</summary>
            Names = U1,
            /// <summary>Network user names and passwords (036): printable ASCII.</summary>
            NetworkUserNames = A1,
            /// <summary>010's e-mail addresses: printable ASCII (as 082's mail section checks them).</summary>
            NO_SPECIALS = A1,
            /// <summary>Document box passwords (042's box dialog; their length is the text box's): printable ASCII.</summary>
            PrintableAscii8Hankaku = A1,
            /// <summary>Printable ASCII (042's box dialog).</summary>
            PrintableAscii4Hankaku = A1,
            /// <summary>Document box names (043's CSV box reader): any printable character.</summary>
            CommonCharacter = U1,
            /// <summary>044's NetWare server, tree and context names: printable ASCII.</summary>
            ALL_DEFINED_CHARS = A1,
            /// <summary>044's SNMPv3 passwords: printable ASCII.</summary>
            AllSymbols = A1,
            /// <summary>044's SNMPv3 user names (with Arabic): printable ASCII.</summary>
            Latin = A1,
            /// <summary>Group names (033's group dialog, with Cyrillic): printable ASCII.</summary>
            UserPasswordLimited = A1,
            /// <summary>069's country code: letters.</summary>
            AlphaLetter = A25,
            /// <summary>069's proxy password: single-byte (printable ASCII) characters.</summary>
            SingleByte = A1,
            /// <summary>072's registration fields (URL, access code, user names, description): printable ASCII.</summary>
            X = A1,
            /// <summary>072's registration passwords (limited in bytes): any printable character.</summary>
            DCU = U1,
            /// <summary>053's backup host name (SMB): any printable character.</summary>
            UniCodeQuotable = U1,
            /// <summary>044's domain names (the wireless IPv6 section): printable ASCII.</summary>
            DomainCharLine = A1,
            /// <summary>053's CO2 log mail destination: printable ASCII (the address itself is checked apart).</summary>
            MAIL_ADDRESS_PATTERN = A1,
            /// <summary>053's time server name: printable ASCII.</summary>
            MainSet = A1,
            /// <summary>053's asset number and file name (A9): printable ASCII.</summary>
            A9UA10Font = A1,
            A9Font = A1,
            /// <summary>053's file name where the device takes Unicode (U5): any printable character.</summary>
            U5CharsetFullsize = U1,
            /// <summary>053's message board text: any printable character (UTF-8) and the space.</summary>
            Utf8AndSpace = U1,
            /// <summary>027's local fax name: Latin-1 and Latin Extended-A.</summary>
            DefaultWC2LocalFaxName = LatinExtendedA0_256,
            /// <summary>027's local fax number: keypad characters and separators.</summary>
            DefaultWC2LocalFaxNumber = FaxKeypadCharactersSendingSightSoundTone | Others,
            /// <summary>044's wireless domain name (IPv4) and SNMP/NetWare texts of other models: printable ASCII.</summary>
            ALL_BINARY = A1,
            /// <summary>044's option NIC host and domain names: printable ASCII.</summary>
            Alphabet1 = A1,
            /// <summary>044's option NIC wireless keys (WEP/PSK hex): hexadecimal digits.</summary>
            A4 = Hex,
            /// <summary>044's 802.1x wireless user name, password and domain: printable ASCII.</summary>
            UsernameWindows = A1,
            /// <summary>044's online software update password sets (PT_88, PT_119, PT_815) and user name (PT_9x): printable ASCII.</summary>
            PT_88 = A1,
            PT_119 = A1,
            PT_815 = A1,
            PT_9x = A1,
            /// <summary>044's SMB server comment and workgroup: printable ASCII.</summary>
            PRT_ASCII_DESIGNATED_VALUES_COMMENT = A1,
            PRT_WORKGROUP_SMBSERVER = A1,
            /// <summary>044's Universal Print addresses, names and secrets: printable ASCII.</summary>
            UriPattern = A1,
            PrinterNamePatten = A1,
            BasicSet = A1,
            /// <summary>082's FTP paths (models whose name has no "(J)"): printable ASCII.</summary>
            A5 = A1,
        }

        /// <summary>
        /// Limits a value's length in bytes: (int)T_UTF8_20BYTE is 20 bytes of UTF-8.
        /// </summary>
        public enum CharSetType
        {
            T_UTF8_20BYTE = 20
        }

        private static readonly Dictionary<CharPatterns, string> ranges = new Dictionary<CharPatterns, string>
        {
            { CharPatterns.A1, @"\x20-\x7E" },
            { CharPatterns.A25, @"A-Za-z" },
            { CharPatterns.U1, @"^\p{C}" },
            { CharPatterns.N1, @"0-9" },
            { CharPatterns.Alphanumeric, @"0-9A-Za-z" },
            { CharPatterns.Hex, @"0-9A-Fa-f" },
            { CharPatterns.Symbol, @"!-/:-@\[-`{-~" },
            { CharPatterns.Whitespace, @"\s" },
            { CharPatterns.Controls, @"\x00-\x1F\x7F" },
            { CharPatterns.LatinExtendedA0_256, @"\x20-\x7E\u00A0-\u017F" },
            { CharPatterns.Cyrillic, @"\u0400-\u04FF" },
            { CharPatterns.Arabic, @"\u0600-\u06FF" },
            { CharPatterns.Kana, @"\u3040-\u30FF\uFF66-\uFF9F" },
            { CharPatterns.NoDoubleQuotation, @"\x20\x21\x23-\x7E" },
            { CharPatterns.OnlyAsciiPrintableButBackslash, @"\x20-\x5B\x5D-\x7E" },
            { CharPatterns.P_NULL, @"\x00" },
            { CharPatterns.P_HANKANA, @"\uFF61-\uFF9F" },
            { CharPatterns.FullHalfWidthAlpanumerics, @"0-9A-Za-z\uFF10-\uFF19\uFF21-\uFF3A\uFF41-\uFF5A" },
            { CharPatterns.FaxKeypadCharactersSendingSightSoundTone, @"0-9*#" },
            { CharPatterns.Others, @" \-" },
            { CharPatterns.JIS, @"\u00A7\u00A8\u00B0\u00B1\u00B4\u00B6\u00D7\u00F7\u0391-\u03C9\u0401-\u0451\u2010-\u266F\u3000-\u30FF\u4E00-\u9FA0\uFF01-\uFF5E\uFFE0-\uFFE5" },
        };

        public static bool TryParse(string value, bool ignoreCase, out CharPatterns pattern)
        {
            pattern = CharPatterns.None;
            if (String.IsNullOrEmpty(value))
                return false;
            try
            {
                pattern = (CharPatterns)Enum.Parse(typeof(CharPatterns), value, ignoreCase);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// The texts of the pattern's sets, one after the other.
        /// </summary>
        public static string GetDescription(CharPatterns pattern)
        {
            List<string> texts = new List<string>();
            foreach (CharPatterns set in ranges.Keys)
            {
                if ((pattern & set) == set)
                    texts.Add(LocalizeManager.GetLocalized("CharSet_" + NameOf(set)));
            }
            return String.Join(" ", texts.ToArray());
        }

        /// <summary>
        /// The set's own name, the first declared for its value: the later names (NetworkUserNames,
        /// PrintableAscii4Hankaku, ...) are aliases, which the value's ToString may pick instead.
        /// </summary>
        private static string NameOf(CharPatterns set)
        {
            foreach (System.Reflection.FieldInfo field in typeof(CharPatterns).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if ((CharPatterns)field.GetValue(null) == set)
                    return field.Name;
            return set.ToString();
        }

        /// <summary>
        /// Returns an empty string when every character of value is in the pattern's sets, else
        /// the pattern's description.
        /// </summary>
        public static string IsMatchPattern(CharPatterns pattern, string value)
        {
            if (pattern == CharPatterns.None || String.IsNullOrEmpty(value))
                return String.Empty;
            string allowed = String.Empty;
            foreach (KeyValuePair<CharPatterns, string> range in ranges)
            {
                if ((pattern & range.Key) == range.Key)
                    allowed += "|[" + range.Value + "]";
            }
            if (Regex.IsMatch(value, "^(?:" + allowed.Substring(1) + ")*$"))
                return String.Empty;
            return GetDescription(pattern);
        }

        /// <summary>
        /// The pattern named by a device model file; an unknown name restricts nothing.
        /// </summary>
        public static string IsMatchPattern(string pattern, string value)
        {
            CharPatterns parsed;
            TryParse(pattern, true, out parsed);
            return IsMatchPattern(parsed, value);
        }
    }
}
