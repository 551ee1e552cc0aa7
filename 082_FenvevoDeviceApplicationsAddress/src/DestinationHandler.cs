/*
 * Builds lists of one-touch destinations from one individual address book, reading every record
 * through the controller with the book's id passed along. An id counts as a group when the
 * controller returns a group record for it, and otherwise as a person. A person gives one
 * destination per address that is filled in, and a group gives a single group entry.
 * GetAllDestinations walks the book's tables of contents, persons first and then groups.
 * GetAllDestinationsForGroup expands a group into one entry per member and address type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual {
    /// <summary>
    /// The destinations of one individual address book (010's handler of the shared book, on the
    /// individual controller: each lookup names the book by its id).
    /// </summary>
    public class DestinationHandler {
        private IDeviceIndvAddressBookController controller;
        
        public DestinationHandler(IDeviceIndvAddressBookController controller) {
            this.controller = controller;
        }
        
        public Destinations GetDestinations(int contactId, int indvID) {
            List<OneTouchAddressType> usedTypes =  controller.GetUsedDestinations(contactId, indvID);
            
            // The group lookup is tried first, and only when it returns null is the id read as a
            // person; an id with neither record gives an empty list from GetPersonDestinations.
            if (IsGroup(contactId, indvID)) {
                return GetGroupDestinations(contactId, indvID);
            } else {
                return GetPersonDestinations(contactId, indvID);
            }
        }
        
        /// <summary>
        /// Persons come before groups, and each contributes every entry GetDestinations gives it,
        /// so a person with both mail and fax adds two entries.
        /// </summary>
        public Destinations GetAllDestinations(int indvID) {
            Destinations result = new Destinations();
            result.AddRange(GetAllPersonDestinations(indvID));
            result.AddRange(GetAllGroupDestinations(indvID));
            return result;
        }
        
        public Destination GetDestinationByAddressType(int contactId, OneTouchAddressType addressType, int indvID) {
            if (IsGroup(contactId, indvID)) {
                return this.GetDestinationForGroup(contactId, indvID);
            } else {
                return this.GetDestinationForPerson(contactId, addressType, indvID);
            }
        }
        
        public Destinations GetAllDestinationsForGroup(int groupId, int indvID) {
            IndvGroupAddressValue groupRecord =  controller.GetIndvGroupRecord(groupId, indvID);
            Destinations result = new Destinations();
            // An unknown group id yields an empty list rather than null.
            if (groupRecord == null) {
                return result;
            }
            
            // The member ids form a union across the five type lists, so each person is visited
            // once even when listed under several types.
            List<int> personIds =  GetPersonIdsFromGroup(groupRecord);
            foreach (int personId in personIds) {
                IndvPersonalAddressValue person =  controller.GetIndvPersonalRecord(personId, indvID);
                // Members whose personal record can no longer be read are skipped.
                if (person == null) {
                    continue;
                }
                
                // A person in both the FAX and Mail lists gets two entries, added in the order
                // FAX, FTP, SMB, IFAX, EMAIL.
                if (IsIdInList(personId, groupRecord.IdFAX)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.FAX, indvID));
                }
                if (IsIdInList(personId, groupRecord.IdFTP)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.FTP, indvID));
                }
                if (IsIdInList(personId, groupRecord.IdSMB)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.SMB, indvID));
                }
                if (IsIdInList(personId, groupRecord.IdIFax)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.IFAX, indvID));
                }
                if (IsIdInList(personId, groupRecord.IdMail)) {
                    result.Add(GetDestinationForPerson(personId, OneTouchAddressType.EMAIL, indvID));
                }
            }
            
            return result;
        }
        
        private Destinations GetGroupDestinations(int groupId, int indvID) {
            Destinations result = new Destinations();
            IndvGroupAddressValue groupRecord =  controller.GetIndvGroupRecord(groupId, indvID);
            if (groupRecord != null) {
                // For a group, the detail is the localized name of the GROUP type rather than a
                // member count, unlike GetDestinationForGroup.
                result.Add(new Destination(groupRecord.Id, groupRecord.DisplayName, AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(OneTouchAddressType.GROUP), OneTouchAddressType.GROUP));
            }
            
            return result;
        }
        
        private Destinations GetPersonDestinations(int personId, int indvID) {
            Destinations result = new Destinations();
            IndvPersonalAddressValue person =  controller.GetIndvPersonalRecord(personId, indvID);
            if (person == null) {
                return result;
            }
            
            // The address is reused across branches, and each branch sets it before adding its
            // entry.
            string address = string.Empty;
            
            // Mail uses the stored address as it is, FTP and SMB are built by GetFullAddress, and
            // fax and internet fax are put into a localized template.
            if (!string.IsNullOrEmpty(person.MailAddress)) {
                result.Add(new Destination(person.Id, person.DisplayName, person.MailAddress, OneTouchAddressType.EMAIL));
            }

            if (!string.IsNullOrEmpty(person.FtpHostName)) {
                address = AddressBookTypesConverter.GetFullAddress(OneTouchAddressType.FTP, person);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.FTP));
            }

            if (!string.IsNullOrEmpty(person.SmbHostName)) {
                address = AddressBookTypesConverter.GetFullAddress(OneTouchAddressType.SMB, person);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.SMB));
            }

            if (!string.IsNullOrEmpty(person.FaxNumber)) {
                address = String.Format(LocalizeManager.GetLocalized("otk_fax_address"), person.FaxNumber);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.FAX));
            }

            if (!string.IsNullOrEmpty(person.InetFAXAddr)) {
                address = String.Format(LocalizeManager.GetLocalized("otk_ifax_address"), person.InetFAXAddr);
                result.Add(new Destination(person.Id, person.DisplayName, address, OneTouchAddressType.IFAX));
            }
            
            return result;
        }
        
        private Destinations GetAllPersonDestinations(int indvID) {
            int count = controller.GetIndvPersonalRecordsCountbyID(indvID);
            Destinations result = new Destinations(count);
            // The table-of-contents index runs from 1 up to and including the count.
            for (int index = 1; index <= count; index++) {
                IndvPersonalAddressValue person = null;
                // A record that fails to load is skipped, so one bad entry does not stop the rest
                // of the listing.
                try {
                    person = controller.GetIndvPersonalTOCRecord(index, indvID);
                } catch (Exception) {
                    continue;
                }
                
                // The person's id is resolved again through GetDestinations, which tries the group
                // lookup first.
                result.AddRange(GetDestinations(person.Id, indvID));
            }
            
            return result;
        }
        
        private Destinations GetAllGroupDestinations(int indvID) {
            int count = controller.GetIndvGroupRecordsCountbyID(indvID);
            Destinations result = new Destinations(count);
            for (int index = 1; index <= count; index++) {
                IndvGroupAddressValue group = null;
                try {
                    group = controller.GetIndvGroupTOCRecord(index, indvID);
                } catch (Exception) {
                    continue;
                }
                
                result.AddRange(GetDestinations(group.Id, indvID));
            }
            
            return result;
        }
        
        private Destination GetDestinationForGroup(int groupId, int indvID) {
            // If the group record is missing, the result keeps an empty name and detail but still
            // carries the id and the GROUP type.
            Destination result = new Destination(groupId, "", "", OneTouchAddressType.GROUP);
            IndvGroupAddressValue groupRecord =  controller.GetIndvGroupRecord(groupId, indvID);
            if (groupRecord != null) {
                // The count adds up the lengths of all five lists, so a person listed under two
                // types counts twice: FAX {1, 2} with Mail {2} gives 3.
                int personCount = groupRecord.IdFAX.Length + groupRecord.IdFTP.Length + groupRecord.IdMail.Length + groupRecord.IdSMB.Length + groupRecord.IdIFax.Length;
                result.Detail = String.Format(LocalizeManager.GetLocalized("otk_group_address"), personCount);
                result.Name = groupRecord.DisplayName;
            }

            return result;
        }
        
        private Destination GetDestinationForPerson(int personId, OneTouchAddressType addressType, int indvID) {
            // If the person record is missing, the name and detail stay empty and the requested
            // type is kept.
            Destination result = new Destination(personId, "", "", addressType);
            IndvPersonalAddressValue person =  controller.GetIndvPersonalRecord(personId, indvID);
            if (person != null) {
                result.Detail = AddressBookTypesConverter.GetFullAddress(addressType, person);
                result.Name = person.DisplayName;
            }

            return result;
        }
        
        private bool IsGroup(int contactId, int indvID) {
            IndvGroupAddressValue group =  controller.GetIndvGroupRecord(contactId, indvID);
            if (group != null) {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// A linear scan, so the caller's membership checks grow with each list's length.
        /// </summary>
        private bool IsIdInList(int personId, int[] listIds) {
            foreach (int id in listIds) {
                if (id == personId) {
                    return true;
                }
            }
            
            return false;
        }
        
        private List<int> GetPersonIdsFromGroup(IndvGroupAddressValue group) {
            // The union starts from the FAX ids exactly as given, so a repeat inside that array
            // stays in the list; MergeLists deduplicates only what it adds.
            List<int> result = new List<int>(group.IdFAX);
            
            MergeLists(ref result, group.IdFTP);
            MergeLists(ref result, group.IdIFax);
            MergeLists(ref result, group.IdMail);
            MergeLists(ref result, group.IdSMB);
            
            return result;
        }
        
        /// <summary>
        /// Appends each source id not already in the target, keeping first-seen order: target {3}
        /// with source {3, 5, 5} becomes {3, 5}.
        /// </summary>
        private void MergeLists(ref List<int> target, int[] source) {
            foreach (int id in source) {
                if (!target.Contains(id)) target.Add(id);
            }
        }
    }
}
