/*
 * Reads an address book export line by line and turns it into one contact list and one group list.
 * Sender lines become contacts directly. Email and PC-address lines are added through addContact,
 * which moves a clashing id to the lowest free one. Each move is recorded in a map that is then
 * used to rewrite the member ids of the matching group kind. Groups are given fresh ids that clash
 * with no contact or earlier group, and their member lists are then deduplicated. Malformed lines
 * are dropped one by one, while any other exception makes TryParse return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// AED File Reader Class
    /// </summary>
    static class AedFileReader
    {
        /// <summary>
        /// Every prefix ends in "]=", so a line such as "[EMAIL_ADDR_GM]=..." never matches the
        /// shorter EMAIL_ADDR prefix, and the order of the StartsWith tests does not change which
        /// parser runs.
        /// </summary>
        private const string SENDER = "[SENDER]=";
        private const string EMAIL_ADDR = "[EMAIL_ADDR]=";
        private const string PC_ADDR = "[PC_ADDR]=";
        private const string EMAIL_ADDR_GM = "[EMAIL_ADDR_GM]=";
        private const string PC_ADDR_GM = "[PC_ADDR_GM]=";
        
        /// <summary>
        /// Tries to parse.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="contacts">The contacts.</param>
        /// <param name="groups">The groups.</param>
        /// <returns></returns>
        public static bool TryParse(Stream stream, out List<PersonalAddressValue> contacts, out List<GroupAddressValue> groups)
        {
            // Both out lists are created before any work starts, so when false is returned the
            // caller still gets whatever was added before the exception.
            contacts = new List<PersonalAddressValue>();
            groups = new List<GroupAddressValue>();

            // Email and PC entries and their groups are staged in separate lists so that ids can
            // be reconciled after the whole stream has been read.
            List<PersonalAddressValue> emails = new List<PersonalAddressValue>();
            List<PersonalAddressValue> ftps = new List<PersonalAddressValue>();
            List<GroupAddressValue> emailgroups = new List<GroupAddressValue>();
            List<GroupAddressValue> ftpgroups = new List<GroupAddressValue>();

            //Parse 解析
            try
            {
                // Lines are decoded with Encoding.Default and trimmed before the prefix test, so
                // leading or trailing whitespace does not hide a record; lines with no known
                // prefix are skipped.
                TextReader tr = new StreamReader(stream, Encoding.Default);
                string line;
                while((line = tr.ReadLine()) != null)
                {
                    line = line.Trim();
                    if(line.StartsWith(SENDER))
                        parseSender(line, contacts);
                    else if(line.StartsWith(EMAIL_ADDR))
                        parseEmail(line, emails);
                    else if(line.StartsWith(PC_ADDR))
                        parseAddress(line, ftps);
                    else if(line.StartsWith(EMAIL_ADDR_GM))
                        parseEmailGroup(line, emailgroups);
                    else if(line.StartsWith(PC_ADDR_GM))
                        parseAddressGroup(line, ftpgroups);
                }

                //Email
                Dictionary<int, int> dic = new Dictionary<int, int>();
                // The map in dic goes from an email entry's id in the file to the id it actually
                // received; only email groups are rewritten with this map.
                int id_old, id;
                foreach(PersonalAddressValue pv in emails)
                {
                    int index = -1;
                    id_old = pv.Id;

                    if(index >= 0)
                    {
                        id = contacts[index].Id;
                        if(!string.IsNullOrEmpty(pv.MailAddress))
                            contacts[index].MailAddress = pv.MailAddress;
                    }
                    else
                    {
                        //id->Add
                        id = addContact(contacts, pv);
                    }

                    // Only changed ids are recorded. For example, if a sender line already holds
                    // id 3 and an email entry also has id 3, addContact gives the entry the lowest
                    // free id, say 4, and dic[3] = 4 makes email groups that list 3 point to 4.
                    if(id != id_old)
                    {
                        //The id change
                        dic[id_old] = id;
                    }
                }
                //Email group
                foreach(GroupAddressValue gpv in emailgroups)
                {
                    GroupAddressValue gpv2 = gpv;
                    // Member ids are rewritten in place in the IdMail array, so every later step
                    // sees the remapped ids.
                    for(int i = 0; i < gpv2.IdMail.Length; i++)
                    {
                        //Id Change
                        if(dic.ContainsKey(gpv2.IdMail[i]))
                            gpv2.IdMail[i] = dic[gpv2.IdMail[i]];
                    }
                }

                //FTP
                dic = new Dictionary<int, int>();
                // PC-address entries go through the same clash handling with a fresh map, so an
                // email remapping never affects FTP group members.
                foreach(PersonalAddressValue pv in ftps)
                {
                    id_old = pv.Id;
                    int index = -1;
                    if(index >= 0)
                    {
                        id = contacts[index].Id;
                        if(!string.IsNullOrEmpty(pv.FtpHostName))
                            contacts[index].FtpHostName = pv.FtpHostName;
                        if(!string.IsNullOrEmpty(pv.FtpPath))
                            contacts[index].FtpPath = pv.FtpPath;
                    }
                    else
                    {
                        //Add to contacts
                        id = addContact(contacts, pv);
                    }

                    if(id != id_old)
                    {
                        //The id is changed
                        dic[id_old] = id;
                    }
                }
                //FTP Group
                foreach(GroupAddressValue gpv in ftpgroups)
                {
                    GroupAddressValue gpv2 = gpv;
                    // Only IdFTP is rewritten here, using the PC-address map built just above.
                    for(int i = 0; i < gpv2.IdFTP.Length; i++)
                    {
                        //Change id
                        if(dic.ContainsKey(gpv2.IdFTP[i]))
                            gpv2.IdFTP[i] = dic[gpv2.IdFTP[i]];
                    }
                }

                //group ID
                foreach (GroupAddressValue gpv in emailgroups)
                {
                    GroupAddressValue gpv2 = gpv;
                    // The id parsed from the file is replaced by the lowest id in 1..2999 that is
                    // used by no contact and no group added so far. Email groups are numbered
                    // first, then PC groups. A group for which findFreeID returns -1 is left out
                    // of the result.
                    int fID = findFreeID(contacts, groups);
                    if (fID >= 0)
                    {
                        gpv2.Id = fID;
                        groups.Add(gpv2);
                    }
                }
                foreach (GroupAddressValue gpv in ftpgroups)
                {
                    GroupAddressValue gpv2 = gpv;
                    int fID = findFreeID(contacts, groups);
                    if (fID >= 0)
                    {
                        gpv2.Id = fID;
                        groups.Add(gpv2);
                    }
                }

                //Deduplication group->deduplicate remove from group
                foreach(GroupAddressValue gpv in emailgroups)
                {
                    // Duplicates are removed while the first-seen order is kept; for example
                    // [4,2,4,7,2] becomes [4,2,7].
                    GroupAddressValue gpv2 = gpv;
                    List<int> ids = new List<int>();
                    for (int i = 0; i < gpv2.IdMail.Length; i++)
                        if (!ids.Contains(gpv2.IdMail[i]))
                            ids.Add(gpv2.IdMail[i]);
                    gpv2.IdMail = ids.ToArray();
                }
                foreach(GroupAddressValue gpv in ftpgroups)
                {
                    GroupAddressValue gpv2 = gpv;
                    List<int> ids = new List<int>();
                    for (int i = 0; i < gpv2.IdFTP.Length; i++)
                        if (!ids.Contains(gpv2.IdFTP[i]))
                            ids.Add(gpv2.IdFTP[i]);
                    gpv2.IdFTP = ids.ToArray();
                }

            }
            catch(Exception)
            {
                // Bad fields inside a single line never reach here, because each parse helper
                // catches its own exceptions; this catch covers failures in reading the stream and
                // in the merge steps.
                return false;
            }

            return true;
        }

        /// <summary>
        /// A PC group line holds the id in field 0, a field 3 that must be non-empty, the kana name
        /// in field 5, the member count n in field 6, the members in fields 7..6+n and the display
        /// name in field 8+n; field 7+n is not read. With n=2 the name is in field 10, so a shorter
        /// line throws, the exception is caught and the line is dropped.
        /// </summary>
        static void parseAddressGroup(string line, ICollection<GroupAddressValue> groups)
        {
            string[] ss = getLineValues(line);
            if (ss.Length < 7)
                return;

            try
            {
                if (ss[3].Length > 0)
                {
                    GroupAddressValue gav = new GroupAddressValue();
                    gav.Id = int.Parse(ss[0]);
                    gav.DisplayNameKana = ss[5];

                    int ids = int.Parse(ss[6]);
                    int[] id = new int[ids];
                    for (int i = 0; i < ids; i++)
                        id[i] = int.Parse(ss[7 + i]);
                    gav.IdFTP = id;

                    gav.DisplayName = ss[8 + ids];

                    groups.Add(gav);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// An email group line holds the id in field 0, the kana name in field 3, the member count
        /// n in field 4, the members in fields 5..4+n and the name in field 5+n, which must be
        /// non-empty. With n=3 the members are fields 5–7 and the name is field 8.
        /// </summary>
        static void parseEmailGroup(string line, ICollection<GroupAddressValue> groups)
        {
            string[] ss = getLineValues(line);
            if (ss.Length < 6)
                return;

            try
            {
                if (ss[5 + int.Parse(ss[4])].Length > 0)
                {
                    GroupAddressValue gav = new GroupAddressValue();
                    gav.Id = int.Parse(ss[0]);
                    gav.DisplayNameKana = ss[3];

                    int ids = int.Parse(ss[4]);
                    int[] id = new int[ids];
                    for (int i = 0; i < ids; i++)
                        id[i] =  int.Parse(ss[5 + i]);
                    gav.IdMail = id;

                    gav.DisplayName = ss[5 + ids];

                    groups.Add(gav);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// A PC-address line holds the id in field 0, the kana name in field 5, the host in field
        /// 6, the path in field 7 and the display name in field 8. The entry is kept only when the
        /// display name is non-empty.
        /// </summary>
        static void parseAddress(string line, ICollection<PersonalAddressValue> contacts)
        {
            string[] ss = getLineValues(line);
            if (ss.Length < 9)
                return;
            try
            {
                if (ss[8].Length > 0)
                {
                    PersonalAddressValue pav = new PersonalAddressValue();
                    pav.Id = int.Parse(ss[0]);
                    pav.DisplayName = ss[8];
                    pav.FtpHostName = ss[6];
                    // The path is left-padded with zeros to at least three characters, so "7"
                    // becomes "007" and "1234" stays as it is.
                    pav.FtpPath = ss[7].PadLeft(3,'0');//000を埋める
                    pav.DisplayNameKana = ss[5];
                    contacts.Add(pav);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// An email line holds the id in field 0, the kana name in field 3, the address in field 4
        /// and the display name in field 5; a line with an empty display name is ignored.
        /// </summary>
        static void parseEmail(string line, ICollection<PersonalAddressValue> contacts)
        {
            string[] ss = getLineValues(line);
            if (ss.Length < 6)
                return;
            try
            {
                if (ss[5].Length > 0)
                {
                    PersonalAddressValue pav = new PersonalAddressValue();
                    pav.Id = int.Parse(ss[0]);
                    pav.DisplayName = ss[5];
                    pav.MailAddress = ss[4];
                    pav.DisplayNameKana = ss[3];
                    contacts.Add(pav);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// A sender line must have at least 12 fields, although only fields 0, 2, 3, 4, 6 and 9 are
        /// read; the display name in field 9 must be non-empty, and the path from field 6 is padded
        /// to three digits like PC addresses.
        /// </summary>
        static void parseSender(string line, ICollection<PersonalAddressValue> contacts)
        {
            string[] ss = getLineValues(line);
            if (ss.Length < 12)
                return;
            try
            {
                if (ss[9].Length > 0)
                {
                    PersonalAddressValue pav = new PersonalAddressValue();
                    pav.Id = int.Parse(ss[0]);
                    pav.DisplayName = ss[9];
                    pav.DisplayNameKana = ss[2];
                    pav.MailAddress = ss[3];
                    pav.FtpHostName = ss[4];
                    pav.FtpPath = ss[6].PadLeft(3, '0');
                    contacts.Add(pav);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only the text between the first and a possible second '=' is split on commas, with no
        /// quote handling. For example "[PC_ADDR]=1,a,b" gives ["1","a","b"]. A line without '='
        /// gives an empty array, which every caller rejects through its length check.
        /// </summary>
        static string[] getLineValues(string line)
        {
            string[] vs = line.Split(new Char[] { '=' } );
            if (vs.Length < 2)
                return ( new string[0] );
            //AED 文件的 区分符与 CSV的不同
            return vs[1].Split(new Char[] {','});
        }
        /// <summary>
        /// Addcontacts
        /// </summary>
        /// <param name="contacts"></param>
        /// <param name="contact"></param>
        /// <returns></returns>
        static int addContact(ICollection<PersonalAddressValue> contacts , PersonalAddressValue contact)
        {
            // A contact whose id is unused is added unchanged. Otherwise its Id is overwritten
            // with the lowest unused id in 1..2999, so with ids {1,2,5} present an incoming id 2
            // becomes 3. If every id is taken, -1 is returned and the contact is not added.
            bool dup = false;
            foreach(PersonalAddressValue pv in contacts)
            {
                if(pv.Id == contact.Id)
                {
                    dup = true;
                    break;
                }
            }

            if(!dup)
            {
                contacts.Add(contact);
                return contact.Id;
            }

            for(int i = 1 ; i < 3000 ; i++)
            {
                dup = false;
                foreach(PersonalAddressValue pv in contacts)
                {
                    if(pv.Id == i)
                    {
                        dup = true;
                        break;
                    }
                }

                if(!dup)
                {
                    //free id
                    contact.Id = i;
                    contacts.Add(contact);
                    return contact.Id;
                }
            }

            //no free id
            return -1;
        }
        /// <summary>
        /// Finds the free ID.
        /// </summary>
        /// <param name="contacts">The contacts.</param>
        /// <param name="groups">The groups.</param>
        /// <returns></returns>
        static int findFreeID(IEnumerable<PersonalAddressValue> contacts, IEnumerable<GroupAddressValue> groups)
        {
            // Scans ids 1..2999 and returns the first one held by neither a contact nor a group,
            // checking contacts first; -1 means the shared id space is full.
            for (int i = 1; i < 3000; i++)
            {
                bool dup = false;
                foreach (PersonalAddressValue pv in contacts)
                {
                    if (pv.Id == i)
                    {
                        dup = true;
                        break;
                    }
                }

                if (!dup)
                    foreach (GroupAddressValue av in groups)
                    {
                        if (av.Id == i)
                        {
                            dup = true;
                            break;
                        }
                    }

                if (!dup)
                    return i;
            }

            //No free ID
            return -1;
        }
    }
}
