/*
 * Builds lists of address-book destinations for the device's one-touch screens from an
 * IDeviceAddressBookController. A contact id is first looked up as a group record; if one exists
 * it becomes a single group entry, and otherwise the personal record is expanded into one
 * destination per filled-in address field. Whole-book listings walk the personal and group
 * table-of-contents records by 1-based index and skip any index whose read throws. The
 * group-member listing expands a group into one entry per member per address list. Results are
 * collected in Destinations, a list wrapper whose Remove matches on Number and Type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Applications.AddressBook.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;

namespace Fenvevo.Device.Applications.AddressBook {
    /// <summary>
    /// Holds no state besides the controller, so every call reads records from it again rather than
    /// from a cache.
    /// </summary>
    public class DestinationHandler {
        private IDeviceAddressBookController controller;
        
        public DestinationHandler(IDeviceAddressBookController controller) {
            this.controller = controller;
        }
        
        /// <summary>
        /// An id that has a group record always takes the group branch, even if a personal record
        /// with the same id exists.
        /// </summary>
        public Destinations GetDestinations(int contactId) {
            List<OneTouchAddressType> usedTypes =  controller.GetUsedDestinations(contactId);
            
            if (IsGroup(contactId)) {
                return GetGroupDestinations(contactId);
            } else {
                return GetPersonDestinations(contactId);
            }
        }
        
        /// <summary>
        /// Personal entries come first, then group entries. Because the group pass goes through
        /// GetDestinations, each group adds one Group entry rather than its members.
        /// </summary>
        public Destinations GetAllDestinations() {
            Destinations result = new Destinations();
            result.AddRange(GetAllPersonDestinations());
            result.AddRange(GetAllGroupDestinations());
            return result;
        }
        
        /// <summary>
        /// For a group id the requested addressType is ignored, and the result is a Group
        /// destination.
        /// </summary>
        public Destination GetDestinationByAddressType(int contactId, OneTouchAddressType addressType) {
            if (IsGroup(contactId)) {
                return this.GetDestinationForGroup(contactId);
            } else {
                return this.GetDestinationForPerson(contactId, addressType);
            }
        }
        
        /// <summary>
        /// A missing group record gives an empty result. For example, if IdFAX is {3, 4} and IdMail
        /// is {4}, the members are 3 and 4. That yields Fax for 3, then Fax and Mail for 4.
        /// </summary>
        public Destinations GetAllDestinationsForGroup(int groupId) {
            GroupAddressValue groupRecord =  controller.GetGroupRecord(groupId);
            Destinations result = new Destinations();
            if (groupRecord == null) {
                return result;
            }
            
            List<int> personIds =  GetPersonIdsFromGroup(groupRecord);
            foreach (int personId in personIds) {
                PersonalAddressValue person =  controller.GetPersonalRecord(personId);
                // Member ids that have no personal record are skipped silently.
                if (person == null) {
                    continue;
                }
                
                // The list checks run in the order Fax, Ftp, Smb, InternetFax, Mail. A person in
                // several lists gets one entry per list, in that order.
                if (IsIdInList(personId, groupRecord.IdFAX)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.Fax));
                }
                if (IsIdInList(personId, groupRecord.IdFTP)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.Ftp));
                }
                if (IsIdInList(personId, groupRecord.IdSMB)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.Smb));
                }
                if (IsIdInList(personId, groupRecord.IdIFax)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.InternetFax));
                }
                if (IsIdInList(personId, groupRecord.IdMail)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.Mail));
                }
            }
            
            return result;
        }
        
        private Destinations GetGroupDestinations(int groupId) {
            Destinations result = new Destinations();
            GroupAddressValue groupRecord =  controller.GetGroupRecord(groupId);
            if (groupRecord != null) {
                // The detail is the localized name of the Group type, not an address or a member
                // count.
                result.Add(new Destination(groupRecord.Id, groupRecord.DisplayName, AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(OneTouchAddressType.Group), OneTouchAddressType.Group));
            }
            
            return result;
        }
        
        private Destinations GetPersonDestinations(int personId) {
            Destinations result = new Destinations();
            PersonalAddressValue person =  controller.GetPersonalRecord(personId);
            if (person == null) {
                return result;
            }
            
            // Reused by each branch below. Every branch assigns it before use, so no earlier value
            // leaks into a later entry.
            string address = string.Empty;
            
            // The mail address is shown as stored. FTP and SMB are built by GetFullAddress, and
            // fax values go into localized format strings whose {0} takes the number or address.
            if (!string.IsNullOrEmpty(person.MailAddress)) {
                result.Add(new Destination(person.Id, person.DisplayName, person.MailAddress, OneTouchAddressType.Mail));
            }

            if (!string.IsNullOrEmpty(person.FtpHostName)) {
                address = AddressBookTypesConverter.GetFullAddress(OneTouchAddressType.Ftp, person);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.Ftp));
            }

            if (!string.IsNullOrEmpty(person.SmbHostName)) {
                address = AddressBookTypesConverter.GetFullAddress(OneTouchAddressType.Smb, person);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.Smb));
            }

            if (!string.IsNullOrEmpty(person.FaxNumber)) {
                address = String.Format(LocalizeManager.GetLocalized("otk_fax_address"), person.FaxNumber);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.Fax));
            }

            if (!string.IsNullOrEmpty(person.InetFAXAddr)) {
                address = String.Format(LocalizeManager.GetLocalized("otk_ifax_address"), person.InetFAXAddr);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.InternetFax));
            }
            
            return result;
        }
        
        private Destinations GetAllPersonDestinations() {
            int count = controller.GetPersonalRecordsCount();
            // The capacity is only a starting size, since each person can add up to five entries.
            Destinations result = new Destinations(count);
            // Table-of-contents indices run from 1 to count inclusive. A read that throws skips
            // only that index, and the loop goes on.
            for (int index = 1; index <= count; index++) {
                PersonalAddressValue person = null;
                try {
                    person = controller.GetPersonalTOCRecord(index);
                } catch (Exception) {
                    continue;
                }
                
                // Reads the person record directly, so an id shared with a group still yields the
                // person's destinations.
                result.AddRange(GetPersonDestinations(person.Id));
            }
            
            return result;
        }
        
        private Destinations GetAllGroupDestinations() {
            int count = controller.GetGroupRecordsCount();
            Destinations result = new Destinations(count);
            for (int index = 1; index <= count; index++) {
                GroupAddressValue group = null;
                try {
                    group = controller.GetGroupTOCRecord(index);
                } catch (Exception) {
                    continue;
                }
                
                // GetDestinations reads this group record again through IsGroup, so each listed
                // group is fetched at least twice.
                result.AddRange(GetDestinations(group.Id));
            }
            
            return result;
        }
        
        private Destination GetDestinationForGroup(int groupId) {
            // If the group record is missing, the entry keeps the id and Group type, and its name
            // and detail stay empty strings.
            Destination result = new Destination(groupId, "", "", OneTouchAddressType.Group);
            GroupAddressValue groupRecord =  controller.GetGroupRecord(groupId);
            if (groupRecord != null) {
                // Counts list slots, not distinct people. With IdFAX {3, 4} and IdMail {4}, this
                // gives 3, even though the group has two members.
                int personCount = groupRecord.IdFAX.Length + groupRecord.IdFTP.Length + groupRecord.IdMail.Length + groupRecord.IdSMB.Length + groupRecord.IdIFax.Length;
                result.Detail = String.Format(LocalizeManager.GetLocalized("otk_group_address"), personCount);
                result.Name = groupRecord.DisplayName;
            }

            return result;
        }
        
        private Destination GetDestinationForPerson(int personId, OneTouchAddressType addressType) {
            // If the personal record is missing, the entry keeps the id and requested type, and
            // its name and detail stay empty strings.
            Destination result = new Destination(personId, "", "", addressType);
            PersonalAddressValue person =  controller.GetPersonalRecord(personId);
            if (person != null) {
                result.Detail = AddressBookTypesConverter.GetFullAddress(addressType, person);
                result.Name = person.DisplayName;
            }

            return result;
        }
        
        /// <summary>
        /// Returns true only when a group record is returned for the id.
        /// </summary>
        private bool IsGroup(int contactId) {
            GroupAddressValue group =  controller.GetGroupRecord(contactId);
            if (group != null) {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// A linear scan. Returns false for an empty array.
        /// </summary>
        private bool IsIdInList(int personId, int[] listIds) {
            foreach (int id in listIds) {
                if (id == personId) {
                    return true;
                }
            }
            
            return false;
        }
        
        /// <summary>
        /// Ids keep first-seen order: fax ids first, then new ids from FTP, InternetFax, Mail and
        /// SMB. This order decides the order of members in GetAllDestinationsForGroup.
        /// </summary>
        private List<int> GetPersonIdsFromGroup(GroupAddressValue group) {
            List<int> result = new List<int>(group.IdFAX);
            
            MergeLists(ref result, group.IdFTP);
            MergeLists(ref result, group.IdIFax);
            MergeLists(ref result, group.IdMail);
            MergeLists(ref result, group.IdSMB);
            
            return result;
        }
        
        /// <summary>
        /// Adds only ids not already in target, using a linear Contains for each id, so duplicates
        /// within or across lists appear once.
        /// </summary>
        private void MergeLists(ref List<int> target, int[] source) {
            foreach (int id in source) {
                if (!target.Contains(id)) target.Add(id);
            }
        }
    }
    
    /// <summary>
    /// A minimal ordered collection of Destination items. It keeps insertion order and allows
    /// duplicates.
    /// </summary>
    public class Destinations : IEnumerable<Destination> {
        private List<Destination> destinations;
        
        public Destinations() {
            destinations = new List<Destination>();
        }

        public Destinations(int capacity) {
            destinations = new List<Destination>(capacity);
        }
        
        public void AddRange(Destinations destinations) {
            this.destinations.AddRange(destinations);
        }

        public void Add(Destination destination) {
            destinations.Add(destination);
        }
        
        /// <summary>
        /// Removes the first item with the same Number and Type, not by reference. If nothing
        /// matches, null is passed to List.Remove, which removes an entry only if the list holds a
        /// null.
        /// </summary>
        public void Remove(Destination destination) {
            Destination existing = null;
            foreach (Destination item in destinations) {
                if (item.Number == destination.Number && item.Type == destination.Type) {
                    existing = item;
                    break;
                }
            }
            
            destinations.Remove(existing);
        }
        
        public int Count {
            get { return destinations.Count; }
        }
        
        /// <summary>
        /// Read-only positional access. An index outside 0 to Count-1 throws from the underlying
        /// List.
        /// </summary>
        public Destination this[int index] {
            get { return destinations[index]; }
        }
        
        #region IEnumerable[Destination] Members
        public IEnumerator<Destination> GetEnumerator() {
            return destinations.GetEnumerator();
        }
        #endregion
        
        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator() {
            return destinations.GetEnumerator();
        }
        #endregion
    }
}
