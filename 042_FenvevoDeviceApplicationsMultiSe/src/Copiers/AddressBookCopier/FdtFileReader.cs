/*
 * Reads a fax address book text export into contact and group lists. TryParse trims each line and
 * passes address lines to parseAddress and group-member lines to parseGroupMember; both take the
 * text after the first '=' as CSV fields, unescape doubled quotes and give each new entry the
 * lowest id free across contacts and groups. A member line joins the group added most recently,
 * and contacts are merged by display name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
	static class FdtFileReader
	{
		/// <summary>
		/// Prefixes are matched after trimming; "[FAX_ADDR_GM]=" does not start with "[FAX_ADDR]=",
		/// so a line fits at most one of them.
		/// </summary>
		private const string FAX_ADDRESS = "[FAX_ADDR]=";
		private const string FAX_GROUP_MEMBER = "[FAX_ADDR_GM]=";

		/// <summary>
		/// On an exception the error is logged and false is returned; the lists keep whatever was
		/// parsed before it.
		/// </summary>
		public static bool TryParse(Stream stream, out List<PersonalAddressValue> contacts, out List<GroupAddressValue> groups)
		{
			bool retval = true;
			contacts = new List<PersonalAddressValue>();
			groups = new List<GroupAddressValue>();

			System.Globalization.CultureInfo prevCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

			try
			{
				TextReader r = new StreamReader(stream, Encoding.Default);
				// The UI culture is swapped for the parse and put back in the finally block.
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
				string s;
				while ((s = r.ReadLine()) != null)
				{
					s = s.Trim();

					if (s.StartsWith(FdtFileReader.FAX_ADDRESS))
						parseAddress(s, contacts, groups);
					else
						if (s.StartsWith(FdtFileReader.FAX_GROUP_MEMBER))
							parseGroupMember(s, contacts, groups);
				}

			}
			catch (Exception ex)
			{
				CoperUtilites.WriteErrorLog("MultiSet.Copiers.AddressBookCopier.FdtFileReader: TryParse() Exception.Message: "
					 + ex.Message);

				CoperUtilites.WriteErrorLog("MultiSet.Copiers.AddressBookCopier.FdtFileReader: TryParse() Exception.StackTrace: " +
					ex.StackTrace);

				retval = false;
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = prevCulture;
			}

			return retval;
		}

		private static void parseAddress(string line, List<PersonalAddressValue> contacts, List<GroupAddressValue> groups)
		{
			string[] vals = getLineValues(line);
			vals = normalizeValues(vals);
			int newId = findFreeID(contacts, groups);

			// Fewer than four fields are ignored; four to six make a group with names only; seven
			// or more make a contact.
			if (vals.Length < 4)
				return;

			//group
			if (vals.Length < 7)
			{
				GroupAddressValue grp = getGroupFromLine(vals);
				if (grp == null)
					return;

				grp.Id = newId;

				groups.Add(grp);
			}
			//contact
			else
			{
				PersonalAddressValue p = getContactFromLine(vals);
				if (p == null)
					return;

				// Contacts are compared by exact DisplayName, so a repeated name keeps the first
				// entry.
				if (findPerson(p, contacts) == null)
				{
					p.Id = newId;
					contacts.Add(p);
				}
			}
		}

		private static string[] normalizeValues(string[] values)
		{
			string[] result = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				result[i] = values[i].Replace("\"\"", "\"");

			return result;
		}


		private static void parseGroupMember(string line, List<PersonalAddressValue> contacts, List<GroupAddressValue> groups)
		{
			// A member line before any group line is dropped.
			if (groups.Count == 0)
				return;

			string[] vals = getLineValues(line);
			vals = normalizeValues(vals);

			if (vals.Length < 7)
				return;

			int newId = findFreeID(contacts, groups);

			PersonalAddressValue p = getContactFromLine(vals);
			if (p == null)
				return;

			// A member already known by display name is linked by its existing id.
			PersonalAddressValue existing = findPerson(p, contacts);
			if (existing == null)
			{
				p.Id = newId;
				contacts.Add(p);
			}
			else
			{
				p = existing;
			}

			GroupAddressValue grp = groups[groups.Count - 1];
			List<int> idlist = new List<int>(grp.IdFAX);
			idlist.Add(p.Id);
			grp.IdFAX = idlist.ToArray();
		}

		private static PersonalAddressValue getContactFromLine(string[] values)
		{
			PersonalAddressValue p = new PersonalAddressValue();
			// With index 2 empty, index 3 fills both names; otherwise, when LocaleChecker.IsJapan
			// is true, the display name comes from 2 and the kana from 3, and the reverse when it
			// is false.
			if (string.IsNullOrEmpty(values[2]))
			{
				p.DisplayNameKana = p.DisplayName = Truncate(values[3], 32);
			}
			else
			{
				if (LocaleChecker.IsJapan)
				{
					p.DisplayNameKana = Truncate(values[3], 32);
					p.DisplayName = Truncate(values[2], 32);
				}
				else
				{
					p.DisplayNameKana = Truncate(values[2], 32);
					p.DisplayName = Truncate(values[3], 32);
				}
			}

			// Indexes 4 to 6 are required and cut to 32, 20 and 20 characters; 7 to 10 are
			// optional, and a non-numeric 10 leaves SendKeisyou unset.
			p.FaxNumber = Truncate(values[4], 32);
			p.FaxSubaddress = Truncate(values[5], 20);
			p.FaxPassword = Truncate(values[6], 20);

			if (values.Length > 7)
				p.SendCorpName = Truncate(values[7], 32);
			if (values.Length > 8)
				p.SendPostName = Truncate(values[8], 32);
			if (values.Length > 9)
				p.SendAddrName = Truncate(values[9], 32);

			if (values.Length > 10)
			{
				int lv = 0;
				if (int.TryParse(values[10], out lv))
					p.SendKeisyou = lv;
			}

			return p;
		}

		/// <summary>
		/// E.g. a 40-character value with length 32 keeps its first 32 characters.
		/// </summary>
		private static string Truncate(string value, int length)
		{
			if (value.Length <= length)
				return value;

			return value.Substring(0, length);
		}

		private static GroupAddressValue getGroupFromLine(string[] values)
		{
			GroupAddressValue p = new GroupAddressValue();
			if (string.IsNullOrEmpty(values[2]))
				p.DisplayNameKana = p.DisplayName = Truncate(values[3], 32);
			else
			{
				if (LocaleChecker.IsJapan)
				{
					p.DisplayNameKana = Truncate(values[3], 32);
					p.DisplayName = Truncate(values[2], 32);
				}
				else
				{
					p.DisplayNameKana = Truncate(values[2], 32);
					p.DisplayName = Truncate(values[3], 32);
				}
			}

			return p;
		}

		private static PersonalAddressValue findPerson(PersonalAddressValue contact, List<PersonalAddressValue> contacts)
		{
			foreach (PersonalAddressValue c in contacts)
			{
				if (contact.DisplayName == c.DisplayName)
					return c;
			}

			return null;
		}

		private static string[] getLineValues(string line)
		{
			// Parts after the first '=' are rejoined, so "[FAX_ADDR]=a=b,c" yields "a=b,c"; a line
			// without '=' yields no fields.
			string[] mainDelim = line.Split('=');
			if (mainDelim.Length < 2)
				return new string[0];

			string res = mainDelim[1];

			for (int i = 2; i < mainDelim.Length; i++)
				res += "=" + mainDelim[i];

			return SplitCsvLine(res);
		}


		private static string[] SplitCsvLine(string line)
		{
			List<string> list = new List<string>();

			// Alternatives match an empty field (before a comma, or at the end after one), a
			// quoted field that may hold doubled quotes, or unquoted text up to a comma. Only
			// group x is captured, so Groups[1] is the field without outer quotes: "x""y",,z gives
			// x""y, an empty string and z.
			Regex regex = new Regex(
			"(((?<x>(?=[,\\r\\n]+|(?<=,)$))|\"(?<x>([^\"]|\"\")+)\"|(?<x>[^,\\r\\n]+)),?)",
			RegexOptions.ExplicitCapture);

			foreach (Match m in regex.Matches(line))
			{
				list.Add(m.Groups[1].Value);
			}

			return list.ToArray();
		}

		/// <summary>
		/// Lowest id from 1 to 2999 not used by any contact or group, e.g. contacts 1 and 2 with
		/// group 4 give 3; -1 when all are used.
		/// </summary>
		private static int findFreeID(IEnumerable<PersonalAddressValue> contacts, IEnumerable<GroupAddressValue> groups)
		{
			for (int i = 1; i < 3000; i++)
			{
				bool found = false;
				foreach (PersonalAddressValue c in contacts)
				{
					if (c.Id == i)
					{
						found = true;
						break;
					}
				}
				foreach (GroupAddressValue g in groups)
				{
					if (g.Id == i)
					{
						found = true;
						break;
					}
				}

				if (!found)
					return i;
			}

			return -1;
		}
	}
}
