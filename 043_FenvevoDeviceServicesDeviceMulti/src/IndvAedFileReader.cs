/*
 * Parses a line-based address-book export into personal contacts and groups whose ids do not
 * collide. Each line is sorted by its bracketed prefix. Sender entries keep their own ids. Mail
 * and FTP contacts are merged in afterwards, taking the lowest free id when theirs is taken, and
 * the member arrays of the matching group kind are rewritten to follow. Groups then get fresh ids
 * that clash with no contact or earlier group. Each line parser swallows its own errors, so a
 * malformed line is skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	internal static class IndvAedFileReader
	{
		private const string SENDER = "[SENDER]=";
		private const string EMAIL_ADDR = "[EMAIL_ADDR]=";
		private const string PC_ADDR = "[PC_ADDR]=";
		private const string EMAIL_ADDR_GM = "[EMAIL_ADDR_GM]=";
		private const string PC_ADDR_GM = "[PC_ADDR_GM]=";
		/// <summary>
		/// Exclusive upper bound for assigned ids, so renumbering only searches 1 through 2999.
		/// </summary>
		private const int IndexLimit = 3000;


		/// <summary>
		/// Returns false if reading or merging throws, and the out lists may then hold a partial
		/// result. Senders are added during the read loop and the rest only after it, so collisions
		/// are always resolved against sender ids.
		/// </summary>
		public static bool TryParse(Stream stream, out List<IndvPersonalAddressValue> contacts,
									out List<IndvGroupAddressValue> groups)
		{
			contacts = new List<IndvPersonalAddressValue>();
			groups = new List<IndvGroupAddressValue>();

			List<IndvPersonalAddressValue> mailContacts = new List<IndvPersonalAddressValue>();
			List<IndvPersonalAddressValue> ftpContacts = new List<IndvPersonalAddressValue>();

			List<IndvGroupAddressValue> mailGroups = new List<IndvGroupAddressValue>();
			List<IndvGroupAddressValue> ftpGroups = new List<IndvGroupAddressValue>();

			try
			{
				TextReader reader = new StreamReader(stream, System.Text.Encoding.Default);
				string line;

				while ((line = reader.ReadLine()) != null)
				{
					line = line.Trim();

					// The prefixes cannot shadow each other, since the group prefixes differ from
					// the contact ones at the character after ADDR. Lines with no known prefix are
					// ignored.
					if (line.StartsWith(SENDER))
					{
						parseSender(line, contacts);
					}
					else if (line.StartsWith(EMAIL_ADDR))
					{
						parseEmail(line, mailContacts);
					}
					else if (line.StartsWith(PC_ADDR))
					{
						parseAddress(line, ftpContacts);
					}
					else if (line.StartsWith(EMAIL_ADDR_GM))
					{
						parseEmailGroup(line, mailGroups);
					}
					else
						if (line.StartsWith(PC_ADDR_GM))
					{
						parseAddressGroup(line, ftpGroups);
					}
				}

				// Maps a file id to the id it got after a collision. For example, mail entry 5
				// clashing with sender 5, with ids 1 to 3 in use, becomes 4 and is recorded as 5
				// to 4.
				Dictionary<int, int> idChanges = new Dictionary<int, int>();
				foreach (IndvPersonalAddressValue item in mailContacts)
				{
					int oldId = item.Id;
					int newId = addContact(contacts, item);

					if (newId != oldId)
					{
						idChanges[oldId] = newId;
					}
				}

				// IdMail values refer to mail contacts' file ids, so only mail groups are
				// rewritten here. Ids that were not renumbered stay as they are.
				foreach (IndvGroupAddressValue group in mailGroups)
				{
					for (int i = 0; i < group.IdMail.Length; i++)
					{
						if (idChanges.ContainsKey(group.IdMail[i]))
						{
							group.IdMail[i] = idChanges[group.IdMail[i]];
						}
					}
				}

				// Mail and FTP ids in the file are separate spaces, so the mail renumberings must
				// not leak into the FTP remap.
				idChanges.Clear();

				foreach (IndvPersonalAddressValue item in ftpContacts)
				{
					int oldId = item.Id;
					int newId = addContact(contacts, item);

					if (newId != oldId)
					{
						idChanges[oldId] = newId;
					}
				}

				foreach (IndvGroupAddressValue group in ftpGroups)
				{
					for (int i = 0; i < group.IdFTP.Length; i++)
					{
						if (idChanges.ContainsKey(group.IdFTP[i]))
						{
							group.IdFTP[i] = idChanges[group.IdFTP[i]];
						}
					}
				}

				// Group ids are taken only after every contact is placed, so they cannot clash
				// with a contact. A group for which findFreeID returns -1 is left out.
				foreach (IndvGroupAddressValue group in mailGroups)
				{
					int id = findFreeID(contacts, groups);
					if (id >= 0)
					{
						group.Id = id;
						groups.Add(group);
					}
				}

				foreach (IndvGroupAddressValue group in ftpGroups)
				{
					int id = findFreeID(contacts, groups);
					if (id >= 0)
					{
						group.Id = id;
						groups.Add(group);
					}
				}

				// Drops repeated member ids while keeping first-seen order, so {4, 7, 4} becomes
				// {4, 7}.
				foreach (IndvGroupAddressValue group in mailGroups)
				{
					List<int> mailIds = new List<int>();

					for (int i = 0; i < group.IdMail.Length; i++)
					{
						if (!mailIds.Contains(group.IdMail[i]))
						{
							mailIds.Add(group.IdMail[i]);
						}
					}
					group.IdMail = mailIds.ToArray();
				}

				foreach (IndvGroupAddressValue group in ftpGroups)
				{
					List<int> ftpIds = new List<int>();

					for (int i = 0; i < group.IdFTP.Length; i++)
					{
						if (!ftpIds.Contains(group.IdFTP[i]))
						{
							ftpIds.Add(group.IdFTP[i]);
						}
					}
					group.IdFTP = ftpIds.ToArray();
				}
			}
			catch (Exception ex)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Reads an FTP group line: id in field 0, reading in 5, member count n in 6, and members
		/// in fields 7 onward. The name comes from field 8+n, skipping 7+n; with n = 2, members are
		/// fields 7 and 8 and the name is field 10. The line is used only when field 3 is
		/// non-empty, and a bad number or a short line throws and is swallowed.
		/// </summary>
		private static void parseAddressGroup(string line, ICollection<IndvGroupAddressValue> groups)
		{
			string[] val = getLineValues(line);

			if (val.Length < 7)
				return;

			try
			{
				if (val[3].Length > 0)
				{
					IndvGroupAddressValue group = new IndvGroupAddressValue();
					group.Id = Int32.Parse(val[0]);
					group.DisplayNameKana = val[5];
					int j = Int32.Parse(val[6]);
					int[] tmp = new int[j];
					for (int i = 0; i < j; i++)
					{
						tmp[i] = Int32.Parse(val[7 + i]);
					}

					group.IdFTP = tmp;
					group.DisplayName = val[8 + j];

					groups.Add(group);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Reads a mail group line: id in field 0, reading in 3, member count n in 4, members in 5
		/// to 4+n, and the name in 5+n, which must be non-empty. With n = 3, members are fields 5
		/// to 7 and the name is field 8.
		/// </summary>
		private static void parseEmailGroup(string line, ICollection<IndvGroupAddressValue> groups)
		{
			string[] val = getLineValues(line);

			if (val.Length < 6)
				return;


			try
			{
				if (val[5 + Int32.Parse(val[4])].Length > 0)
				{
					IndvGroupAddressValue group = new IndvGroupAddressValue();
					group.Id = Int32.Parse(val[0]);
					group.DisplayNameKana = val[3];
					int j = Int32.Parse(val[4]);
					int[] tmp = new int[j];
					for (int i = 0; i < j; i++)
					{
						tmp[i] = Int32.Parse(val[5 + i]);
					}

					group.IdMail = tmp;
					group.DisplayName = val[5 + j];

					groups.Add(group);
				}
			}
			catch (Exception ex)
			{
			}

		}

		private static void parseAddress(string line, ICollection<IndvPersonalAddressValue> contacts)
		{
			string[] val = getLineValues(line);

			if (val.Length < 9)
				return;

			try
			{
				if (val[8].Length > 0)
				{
					IndvPersonalAddressValue contact = new IndvPersonalAddressValue();
					contact.Id = Int32.Parse(val[0]);
					contact.DisplayName = val[8];
					contact.FtpHostName = val[6];
					// Left-pads with zeros to three characters, so "7" becomes "007"; longer paths
					// are kept as they are.
					contact.FtpPath = val[7].PadLeft(3, '0');
					contact.DisplayNameKana = val[5];
					contacts.Add(contact);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Reads a mail contact: id in field 0, reading in 3, address in 4 and name in 5. A line
		/// with an empty name is skipped.
		/// </summary>
		private static void parseEmail(string line, ICollection<IndvPersonalAddressValue> contacts)
		{
			string[] val = getLineValues(line);

			if (val.Length < 6)
				return;

			try
			{
				if (val[5].Length > 0)
				{
					IndvPersonalAddressValue contact = new IndvPersonalAddressValue();
					contact.Id = Int32.Parse(val[0]);
					contact.DisplayName = val[5];
					contact.MailAddress = val[4];
					contact.DisplayNameKana = val[3];

					contacts.Add(contact);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Needs at least twelve fields but reads only fields 0, 2, 3, 4, 6 and 9, and the name in
		/// field 9 must be non-empty.
		/// </summary>
		private static void parseSender(string line, ICollection<IndvPersonalAddressValue> contacts)
		{
			string[] val = getLineValues(line);

			if (val.Length < 12)
				return;

			try
			{
				if (val[9].Length > 0)
				{
					IndvPersonalAddressValue contact = new IndvPersonalAddressValue();

					contact.Id = Int32.Parse(val[0]);
					contact.DisplayName = val[9];
					contact.DisplayNameKana = val[2];
					contact.MailAddress = val[3];
					contact.FtpHostName = val[4];
					contact.FtpPath = val[6].PadLeft(3, '0');

					contacts.Add(contact);
				}
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// Splits on commas the text between the first '=' and any second '='. A line without '='
		/// yields an empty array, which every parser's length check rejects.
		/// </summary>
		private static string[] getLineValues(string line)
		{
			string[] arr = line.Split('=');

			if (arr.Length < 2)
				return new string[0]; //No valid contents found!

			return arr[1].Split(',');
		}

		/// <summary>
		/// Keeps the contact's id if no listed contact has it; otherwise it assigns the lowest
		/// unused id from 1 to 2999, changing contact.Id. Returns the id used, or -1 without adding
		/// anything when every id is taken. Group ids are not checked, since groups are numbered
		/// afterwards.
		/// </summary>
		private static int addContact(ICollection<IndvPersonalAddressValue> contacts, IndvPersonalAddressValue contact)
		{
			bool found = false;

			foreach (IndvPersonalAddressValue group in contacts)
			{
				if (group.Id == contact.Id)
				{
					found = true;
					break;
				}
			}

			if (!found)
			{
				contacts.Add(contact);
				return contact.Id;
			}

			for (int i = 1; i < IndexLimit; i++)
			{
				found = false;

				foreach (IndvPersonalAddressValue group in contacts)
				{
					if (group.Id == i)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					contact.Id = i;
					contacts.Add(contact);
					return contact.Id;
				}
			}

			return -1;
		}

		/// <summary>
		/// Returns the lowest id from 1 to 2999 held by neither a contact nor a group, or -1. Both
		/// lists are rescanned for every candidate.
		/// </summary>
		private static int findFreeID(IEnumerable<IndvPersonalAddressValue> contacts,
									  IEnumerable<IndvGroupAddressValue> groups)
		{
			for (int i = 1; i < IndexLimit; i++)
			{
				bool found = false;

				foreach (IndvPersonalAddressValue contact in contacts)
				{
					if (contact.Id == i)
					{
						found = true;
						break;
					}
				}

				foreach (IndvGroupAddressValue group in groups)
				{
					if (group.Id == i)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					return i;
				}

			}

			return -1;
		}

	}
}
