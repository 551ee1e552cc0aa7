/*
 * Decides whether two X.500 subject strings name the same subject, even when they differ in
 * attribute spelling, letter case, order or spacing. Compare first tries a case-insensitive match
 * of the whole strings. Only if that fails does SplitSubject break each string into a dictionary
 * keyed by the recognized enum names, cutting on commas outside double quotes and stripping quotes
 * from values. Both dictionaries must then hold the same number of attributes. Each certificate
 * attribute must also find a case-insensitively equal value under some name of its group in
 * subjElementsDictionary, such as CN or commonName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

namespace Fenvevo.Device.Controllers.CertificateSetupController.Helpers
{
    /// <summary>
    /// Class contain method to compare X509 Certificate
    /// </summary>
    public static class X509SubjComparer
    {
        /// <summary>
        /// Enum contains possible attribute types for X.509 Subject string
        /// </summary>
        private enum _subjectAttributs
        {
            /// <summary>
            /// Members are the attribute names SplitSubject recognizes; an attribute whose name is
            /// not listed here is dropped during splitting and so takes no part in the count or
            /// value checks.
            /// </summary>
            DC, //domainComponent,
            domainComponent,
            C, //countryName,
            countryName,
            ST, //stateOrProvinceName,
            S, //stateOrProvinceName,
            stateOrProvinceName,
            L, //localityName,
            localityName,
            O, //organizationName,
            organizationName,
            OU, //organizationalUnitName,
            organizationalUnitName,
            CN, //commonName,
            commonName,
            ND,
            N,
            G,
            I,
            T,
            E, //Email,
            Email,
            emailAddress,
            SN, //serialNumber,
            serialNumber,
            D,
            ID, //x500UniqueIdentifier,
            UID, //userId,
            TCGID,
            unstructuredName,
            UN,
            STREET
        }

        /// <summary>
        /// Method compares X509 Certificate and X.509 Subject string.
        /// </summary>
        /// <param name="certificate">X509 Certificate</param>
        /// <param name="subject">X.509 Subject string</param>
        /// <returns>true if X509 Certificate Subject is equal to X.509 Subject string, otherwise false</returns>
        public static bool Compare(X509CertificateWrapper certificate, string subject)
        {
            // Uses the distinguished name text of the wrapped certificate; both the wrapper and
            // its Certificate must be non-null, or a NullReferenceException is thrown here.
            return Compare(certificate.Certificate.SubjectName.Name,
                subject);
        }

        /// <summary>
        /// Compare X509 certificate subject string with subject which provided as parameter
        /// </summary>
        /// <param name="certificateSubject"></param>
        /// <param name="subject"></param>
        /// <returns></returns>
        public static bool Compare(string certificateSubject, string subject)
        {
            // Starts as true, so the method answers true when either string is null, when the
            // whole strings match ignoring case, or when every certificate attribute finds a
            // matching value.
            bool result = true;
            if (certificateSubject != null && subject != null && !certificateSubject.ToUpper().Equals(subject.ToUpper()))
            {
                var certSplittedSubject = SplitSubject(certificateSubject);
                var splittedSubject = SplitSubject(subject);
                // Only recognized attributes with a non-empty value are counted, so an extra
                // attribute on either side fails the match even when all shared values agree.
                if (certSplittedSubject.Count() != splittedSubject.Count())
                {
                    return false;
                }
                // Compare Values of attributes
                foreach (KeyValuePair<string, string> item in certSplittedSubject)
                {
                    // Keys are enum names written by SplitSubject, so this parse is expected to
                    // succeed.
                    var itemAttribute =
                        (_subjectAttributs)Enum.Parse(typeof(_subjectAttributs), item.Key, true);
                    //Select the group of equivalent attribute names for certificate attribute
                    var line =
                        subjElementsDictionary.Where(el => el.Value.Contains(itemAttribute))
                            .FirstOrDefault();
                    // Each enum value appears in at most one group, so the first match is the only
                    // one; a value outside every group, such as TCGID, leaves line at its default
                    // with a null Value, and res stays false.
                    bool res = false;
                    if (line.Value!=null)
                    {
                        foreach (_subjectAttributs enumerator in line.Value)
                        {
                            var attribute = enumerator.ToString();
                            // Example: certificate "CN=Printer, O=Sales" against
                            // "commonName=printer,O=SALES": the whole strings differ and both
                            // split into two attributes; CN finds commonName in its group with
                            // PRINTER on both sides, and O finds O with SALES, so the result is
                            // true.
                            if (splittedSubject.ContainsKey(attribute) &&
                                splittedSubject[attribute].ToUpper().Equals(item.Value.ToUpper()))
                            {
                                res = true;
                                break;
                            }
                        }
                    }
                    // Every attribute is checked even after a failure, and a single false res
                    // makes the whole result false.
                    result &= res;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts source string into list of strings
        /// </summary>
        /// <param name="subject">string</param>
        /// <returns>List of strings</returns>
        private static Dictionary<string, string> SplitSubject(string subject)
        {
            // Commas inside a quoted value do not split the subject.
            var result = SplitOutsideQuotes(subject).Where(p => p.Length > 0).Select(p => (p.Trim())).ToList();
            var sourceString=subject;
            Dictionary<string, string> descrDictionary = new Dictionary<string, string>();
            // Empty parts from doubled or trailing commas were filtered out above; if nothing
            // remains, an empty dictionary is returned, which in Compare matches only another
            // subject with no recognized attributes.
            if (result.Count() > 0)
            {


               // Each enum name is probed once, so a repeated attribute such as two OU entries
               // keeps only its first occurrence, and the stored key is the enum's own spelling
               // rather than the input's.
               foreach (var atr in Enum.GetValues(typeof(_subjectAttributs)))
                {
                    // Appending "=" keeps short names from matching longer ones, so "SN=5" does
                    // not start with "S="; the prefix test ignores letter case.
                    string elem = result.Where(el => el.StartsWith(atr.ToString().Trim() + "=", true, System.Globalization.CultureInfo.CurrentCulture)).FirstOrDefault();
                    // Requires a non-empty piece after "="; with RemoveEmptyEntries an entry like
                    // "CN=" splits into one piece and is skipped.
                    if (!string.IsNullOrEmpty(elem) && elem.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries).Count() > 1)
                    {
                        // Keys are distinct enum names, so Add never meets a duplicate key.
                        descrDictionary.Add(atr.ToString(), Unquote(elem.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1].Trim()));
                    }
                }
            }
            return descrDictionary;
        }

        /// <summary>
        /// Splits the subject on commas that are not inside double quotes
        /// </summary>
        private static List<string> SplitOutsideQuotes(string subject)
        {
            // Walks the string once, toggling inQuotes at each double quote; a doubled quote
            // inside a quoted value toggles twice and leaves the state unchanged. Example: O="A,
            // B", CN=x yields O="A, B" and " CN=x".
            var parts = new List<string>();
            var current = new System.Text.StringBuilder();
            bool inQuotes = false;
            foreach (char ch in subject)
            {
                if (ch == '"')
                {
                    inQuotes = !inQuotes;
                }
                if (ch == ',' && !inQuotes)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(ch);
                }
            }
            // The text after the last comma is always added, so an empty subject gives one empty
            // part, which SplitSubject filters out.
            parts.Add(current.ToString());
            return parts;
        }

        /// <summary>
        /// Removes surrounding double quotes from a value and restores doubled inner quotes
        /// </summary>
        private static string Unquote(string value)
        {
            // Example: the value "Doe, J" with its surrounding quotes comes back as Doe, J, and
            // each pair of inner double quotes becomes one; a value quoted at only one end is
            // returned unchanged.
            if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
            {
                return value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
            }
            return value;
        }

        /// <summary>
        /// Groups the enum names that denote the same attribute; Compare finds a group only by
        /// membership, never by these string keys, and accepts a value stored under any name in the
        /// group.
        /// </summary>
        private static Dictionary<string, List<_subjectAttributs>> subjElementsDictionary = new Dictionary<string, List<_subjectAttributs>>
        {
            {"DomainComponent", new List<_subjectAttributs>{ _subjectAttributs.DC, _subjectAttributs.domainComponent }},
            {"Country", new List<_subjectAttributs>{ _subjectAttributs.C, _subjectAttributs.countryName }},
            {"StateOrProvince", new List<_subjectAttributs>{ _subjectAttributs.ST, _subjectAttributs.S, _subjectAttributs.stateOrProvinceName }},
            {"LocalityOrTown", new List<_subjectAttributs>{ _subjectAttributs.L, _subjectAttributs.localityName }},
            {"Organisation", new List<_subjectAttributs>{ _subjectAttributs.O, _subjectAttributs.organizationName }},
            {"OrganisationUnit", new List<_subjectAttributs>{ _subjectAttributs.OU, _subjectAttributs.organizationalUnitName }},
            { "CommonName", new List<_subjectAttributs>{ _subjectAttributs.CN, _subjectAttributs.commonName }},
            {"NameDistinguisher", new List<_subjectAttributs>{ _subjectAttributs.ND }},
            {"Name", new List<_subjectAttributs>{ _subjectAttributs.N }},
            {"GivenName", new List<_subjectAttributs>{ _subjectAttributs.G }},
            {"Initials", new List<_subjectAttributs>{ _subjectAttributs.I }},
            {"PersonalTitle", new List<_subjectAttributs>{ _subjectAttributs.T }},

            {"Email", new List<_subjectAttributs>{ _subjectAttributs.E, _subjectAttributs.Email, _subjectAttributs.emailAddress }},
            {"SerialNumber", new List<_subjectAttributs>{ _subjectAttributs.SN, _subjectAttributs.serialNumber }},
            {"Description", new List<_subjectAttributs>{ _subjectAttributs.D }},
            {"X.500UniqueIdentifier", new List<_subjectAttributs>{ _subjectAttributs.ID }},
            {"UserID", new List<_subjectAttributs>{ _subjectAttributs.UID }},
            {"UnstructuredName", new List<_subjectAttributs> { _subjectAttributs.unstructuredName, _subjectAttributs.UN }},
            {"street", new List<_subjectAttributs> { _subjectAttributs.STREET }}
        };
    }



}
