/*
 * Reads a text fax address book from a stream and turns it into personal contacts and groups.
 * TryParse reads it line by line, passing "[FAX_ADDR]=" lines to parseAddress and "[FAX_ADDR_GM]="
 * lines to parseGroupMember. Both take the text after the first '=', split it into CSV fields and
 * unescape doubled quotes. A new entry gets the lowest id that no contact or group already uses.
 * An address line with 4–6 fields starts a group and one with 7 or more adds a contact, while each
 * member line adds its contact to the most recently added group, so member lines must follow their
 * group line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    internal static class IndvFdtFileReader
    {
        private const string FAX_ADDRESS = "[FAX_ADDR]=";
        private const string FAX_GROUP_MEMBER = "[FAX_ADDR_GM]=";

        /// <summary>
        /// Returns false if an exception was logged or if nothing was read; after an exception the
        /// out lists still hold whatever was parsed before it.
        /// </summary>
        public static bool TryParse(Stream stream,
            out List<IndvPersonalAddressValue> contacts,
            out List<IndvGroupAddressValue> groups)
        {
            var result = true;
            contacts = new List<IndvPersonalAddressValue>();
            groups = new List<IndvGroupAddressValue>();

            // The UI culture is saved here and restored in finally, so the swap below does not
            // outlive this call even when parsing throws.
            var currentCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                TextReader tr = new StreamReader(stream, Encoding.Default);
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                string line;

                while ((line = tr.ReadLine()) != null)
                {
                    // Trimming lets indented lines match the prefixes; lines with any other prefix
                    // are skipped.
                    line = line.Trim();

                    if (line.StartsWith(FAX_ADDRESS))
                    {
                        parseAddress(line, contacts, groups);
                    }
                    else if (line.StartsWith(FAX_GROUP_MEMBER))
                    {
                        parseGroupMember(line, contacts, groups);
                    }
                }
            }
            catch (Exception e)
            {
                CoperUtilites.WriteErrorLog("MultiSet.Copiers.AddressBookCopier.FdtFileReader: TryParse() Exception.Message: "
                    + e.Message);
                CoperUtilites.WriteErrorLog("MultiSet.Copiers.AddressBookCopier.FdtFileReader: TryParse() Exception.StackTrace: "
                    + e.StackTrace);
                result = false;
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = currentCulture;
            }

            if (contacts.Count == 0 && groups.Count == 0)
            {
                return false;
            }

            return result;
        }


        private static void parseAddress(string line,
            List<IndvPersonalAddressValue> contacts,
            List<IndvGroupAddressValue> groups)
        {
            string[] values = getLineValues(line);
            values = normalizeValues(values);

            // The id is only assigned when an entry is actually added, so a skipped line uses up
            // no id.
            var freeId = findFreeID(contacts, groups);

            // Fewer than 4 fields leaves no name at index 3, which both builders read.
            if (values.Length < 4)
            {
                return;
            }
            // Example: "[FAX_ADDR]=1,G,,Sales" yields 4 fields and becomes a group named "Sales"
            // with empty index 2.
            if (values.Length < 7)
            {
                IndvGroupAddressValue group = getGroupFromLine(values);
                if (group == null)
                {
                    return;
                }
                group.Id = freeId;
                groups.Add(group);
                return;
            }
            IndvPersonalAddressValue person = getContactFromLine(values);
            if (person == null)
            {
                return;
            }
            // A contact whose display name matches an existing one is dropped, and the first one
            // read keeps its data.
            if (findPerson(person, contacts) == null)
            {
                person.Id = freeId;
                contacts.Add(person);
            }
        }

        private static string[] normalizeValues(string[] values)
        {
            var normalizedValues = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Turns a CSV-escaped doubled quote back into a single quote character.
                normalizedValues[i] = values[i].Replace("\"\"", "\"");
            }
            return normalizedValues;
        }

        private static void parseGroupMember(string line,
            List<IndvPersonalAddressValue> contacts,
            List<IndvGroupAddressValue> groups)
        {

            // Member lines that come before any group line have nowhere to go and are ignored.
            if (groups.Count == 0)
            {
                return;
            }
            string[] values = getLineValues(line);
            values = normalizeValues(values);
            if (values.Length < 7)
            {
                return;
            }
            
            var freeId = findFreeID(contacts, groups);

            IndvPersonalAddressValue person = getContactFromLine(values);
            if (person == null)
            {
                return;
            }
            // Reusing the existing contact means a person listed in several groups keeps one id
            // and appears once in contacts.
            IndvPersonalAddressValue searchPerson = findPerson(person, contacts);
            if (searchPerson == null)
            {
                person.Id = freeId;
                contacts.Add(person);
            }
            else
            {
                person = searchPerson;
            }
            IndvGroupAddressValue group = groups[groups.Count - 1];
            // Copies IdFAX into a list to append the member's id, then stores it back as a new
            // array.
            var list = new List<int>(group.IdFAX);
            list.Add(person.Id);
            group.IdFAX = list.ToArray();
        }

        private static IndvPersonalAddressValue getContactFromLine(string[] values)
        {
            var person = new IndvPersonalAddressValue();

            // With no name in field 2, field 3 fills both names; otherwise the locale decides
            // which field is the display name and which is the kana reading.
            if (string.IsNullOrEmpty(values[2]))
            {
                person.DisplayNameKana = person.DisplayName = Truncate(values[3], 32);
            }
            else
            {
                if (LocaleChecker.IsJapan)
                {
                    person.DisplayNameKana = Truncate(values[3], 32);
                    person.DisplayName = Truncate(values[2], 32);
                }
                else
                {
                    person.DisplayNameKana = Truncate(values[2], 32);
                    person.DisplayName = Truncate(values[3], 32);
                }
            }
            // Fields 4–6 are required for a contact (callers check for 7 fields), while fields
            // 7–10 are optional.
            person.FaxNumber = Truncate(values[4], 32);
            person.FaxSubaddress = Truncate(values[5], 20);
            person.FaxPassword = Truncate(values[6], 20);
            if (values.Length > 7)
            {
                person.SendCorpName = Truncate(values[7], 32);
            }
            if (values.Length > 8)
            {
                person.SendPostName = Truncate(values[8], 32);
            }
            if (values.Length > 9)
            {
                person.SendAddrName = Truncate(values[9], 32);
            }
            if (values.Length > 10)
            {
                int a = 0;
                // SendKeisyou is only set when field 10 parses as an integer; otherwise it keeps
                // its default.
                if (int.TryParse(values[10], out a))
                {
                    person.SendKeisyou = a;
                }
            }

            return person;
        }

        /// <summary>
        /// Example: Truncate("abcdef", 4) returns "abcd", and a value at or under the limit is
        /// returned unchanged.
        /// </summary>
        private static string Truncate(string value, int length)
        {
            if (value.Length <= length)
            {
                return value;
            }

            return value.Substring(0, length);
        }

        private static IndvGroupAddressValue getGroupFromLine(string[] values)
        {
            var group = new IndvGroupAddressValue();

            // Groups follow the same name rule as contacts but read no fax fields.
            if (string.IsNullOrEmpty(values[2]))
            {
                group.DisplayNameKana = group.DisplayName = Truncate(values[3], 32);
            }
            else
            {
                if (LocaleChecker.IsJapan)
                {
                    group.DisplayNameKana = Truncate(values[3], 32);
                    group.DisplayName = Truncate(values[2], 32);
                }
                else
                {
                    group.DisplayNameKana = Truncate(values[2], 32);
                    group.DisplayName = Truncate(values[3], 32);
                }
            }

            return group;
        }

        private static IndvPersonalAddressValue findPerson(IndvPersonalAddressValue contact,
            List<IndvPersonalAddressValue> contacts)
        {
            foreach (var person in contacts)
            {
                // Matching is by exact, case-sensitive display name only.
                if (contact.DisplayName == person.DisplayName)
                {
                    return person;
                }

            }
            return null;
        }


        private static string[] getLineValues(string line)
        {
            // Splitting on every '=' and rejoining the rest keeps '=' inside values:
            // "[FAX_ADDR]=a=b,c" gives "a=b,c", then fields "a=b" and "c".
            string[] spitLine = line.Split(new char[] { '=' });
            if (spitLine.Length < 2)
            {
                // A line without '=' yields no fields, which the length checks in the callers then
                // reject.
                return new string[0];
            }
            string val = spitLine[1];
            for (int i = 2; i < spitLine.Length; i++)
            {
                val = val + "=" + spitLine[i];
            }
            return SplitCsvLine(val);
        }

        private static string[] SplitCsvLine(string line)
        {
            List<String> values = new List<string>();
            // Each match is one field: an empty one between commas or at a trailing comma, a
            // quoted one, or an unquoted run. With ExplicitCapture only the named group x
            // captures, so Groups[1] is the field text without its surrounding quotes.
            foreach (Match match in Regex.Matches(line, @"(((?<x>(?=[,\r\n]+|(?<=,)$))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)", RegexOptions.ExplicitCapture))
            {
                values.Add(match.Groups[1].Value);
            }
            return values.ToArray();
        }

        private static int findFreeID(IEnumerable<IndvPersonalAddressValue> contacts, IEnumerable<IndvGroupAddressValue> groups)
        {
            // Tries each id from 1 to 2999 against every contact and group. Example: contacts 1
            // and 2 and a group with id 3 give 4. It returns -1 when every id is taken.
            for (int name = 1; name < 3000; name++)
            {
                bool nameContains = false;
                foreach (var contact in contacts)
                {
                    if (contact.Id == name)
                    {
                        nameContains = true;
                        break;
                    }
                }
                foreach (var group in groups)
                {
                    if (group.Id == name)
                    {
                        nameContains = true;
                        break;
                    }
                }
                if (!nameContains)
                {
                    return name;
                }
            }
            return -1;
        }
    }
}
