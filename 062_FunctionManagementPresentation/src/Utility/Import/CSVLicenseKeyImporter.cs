/*
 * Reads CSV rows already split into cells and returns a map from device serial number to license
 * key. Each non-empty row must have two or three cells. The serial number comes from the first
 * cell and the key from the last, and the key is put into hyphenated form before both are checked.
 * A bad row or a repeated serial number raises OptionalKitException with a localized message.
 */
using FunctionManagement.Controller.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace FunctionManagement.Presentation.Utility.Import
{
    internal sealed class CSVLicenseKeyImporter
    {
        #region constants
        private const int SerialNumberColumnIndex = 0;
        private const int LicenseKeyColumnIndex = 1;
        #endregion constants

        /// <summary>
        /// Parse clears and returns this same instance on every call, so a later Parse empties the
        /// dictionary an earlier caller still holds.
        /// </summary>
        private readonly Dictionary<string, string> _deviceKeys = new Dictionary<string, string>();

        public Dictionary<string, string> Parse(List<List<string>> lines)
        {
            _deviceKeys.Clear();
            bool hasDuplicateKeys = false;
            // GatherColumnRecords validates every row before any is added here, so a format error
            // throws while the dictionary is still empty.
            foreach (var record in GatherColumnRecords(lines))
            {
                // For a repeated serial number, the first row's key is kept and later rows are
                // skipped. The error is raised only after all rows are read.
                if (_deviceKeys.ContainsKey(record[0]))
                {
                    hasDuplicateKeys = true;
                }
                else
                {
                    _deviceKeys.Add(record[0], record[1]);
                }
            }

            if (hasDuplicateKeys)
            {
                throw new OptionalKitException(LocalizeManager.GetLocalized("IMPORT_CSV_FILE_MULTIPLE_ROWS_WITH_SAME_SERIAL_NUMBER"));
            }
            return _deviceKeys;
        }

        private static IEnumerable<IList<string>> GatherColumnRecords(List<List<string>> lines)
        {
            List<IList<string>> records = new List<IList<string>>(lines.Count());
            foreach (List<string> substrings in lines)
            {
                if (substrings.Count == 0)
                {
                    continue;   // skip empty rows
                }
                VerifyColumnCountThrowExceptionIfError(substrings.Count);
                string serialNumber = GetSerialNumber(substrings);
                string licenseKey = GetLicenseKey(substrings);
                licenseKey = ConvertLicenseKeyWithHyphenFormat(licenseKey);

                VerifyDataFormatThrowExceptionIfError(serialNumber, licenseKey);

                records.Add(new[] { serialNumber, licenseKey });
            }
            return records;
        }

        private static string GetSerialNumber(IList<string> substrings)
        {
            return substrings[SerialNumberColumnIndex].Trim().Trim(new[] {'"'});
        }

        private static string GetLicenseKey(IList<string> substrings)
        {
            // Takes the last cell, so in a three-cell row the middle cell is ignored.
            return substrings[substrings.Count - 1].Trim();
        }

        private static void VerifyDataFormatThrowExceptionIfError(string serialNumber, string licenseKey)
        {
            // Runs on the converted key, so CheckValueS sees the hyphenated form even when the
            // file held the key without hyphens.
            if (string.IsNullOrEmpty(serialNumber) || string.IsNullOrEmpty(licenseKey) || LicenseKeyChecker.CheckValueS(licenseKey) == false)
            {
                throw new OptionalKitException(LocalizeManager.GetLocalized("IMPORT_CSV_FILE_HAS_INCORRECT_FORMAT_MESSAGE"));
            }
        }

        private static void VerifyColumnCountThrowExceptionIfError(int columnCount)
        {
            // Only two or three cells are allowed; a one-cell row or a row with four or more cells
            // throws.
            if (columnCount != 2 && columnCount != 3)
            {
                throw new OptionalKitException(LocalizeManager.GetLocalized("IMPORT_CSV_FILE_HAS_INCORRECT_FORMAT_MESSAGE"));
            }
        }
        private static string ConvertLicenseKeyWithHyphenFormat(string licenseKey)
        {
            // Quotes are stripped here because GetLicenseKey trims only whitespace.
            licenseKey = licenseKey.Trim().Trim(new[] {'"'});
            if (!string.IsNullOrEmpty(licenseKey) && LicenseKeyChecker.CheckValueWhithoutHyphens(licenseKey))
            {
                // Splits the first 20 characters into five blocks of four, so AAAABBBBCCCCDDDDEEEE
                // becomes AAAA-BBBB-CCCC-DDDD-EEEE. The Substring calls need at least 20
                // characters.
                licenseKey = string.Format("{0}-{1}-{2}-{3}-{4}",
                                            licenseKey.Substring(0, 4),
                                            licenseKey.Substring(4, 4),
                                            licenseKey.Substring(8, 4),
                                            licenseKey.Substring(12, 4),
                                            licenseKey.Substring(16, 4));
            }
            return licenseKey;
        }

    }
}
