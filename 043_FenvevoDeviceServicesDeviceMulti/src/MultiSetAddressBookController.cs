using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// The source of a multi-set address-book copy: the contacts, groups and one-touch keys read
    /// by LoadAll from a device (through its address-book controller), from a file (.xml by
    /// XMLFileReaderWriter, .csv by CsvFileReader, .aed by AedFileReader) or empty, held for
    /// AddressBookCopyTask, which sends them to the destinations or saves them to a file.
    /// </summary>
    public class MultiSetAddressBookController
    {
        private readonly IDeviceAddressBookController controller;
        private readonly string sourceFile;
        private readonly string destinationModel;
        private List<PersonalAddressValue> contacts = new List<PersonalAddressValue>();
        private List<GroupAddressValue> groups = new List<GroupAddressValue>();
        private List<OneTouchKeyValue> oneTouchKeys = new List<OneTouchKeyValue>();

        public MultiSetAddressBookController(IDeviceAddressBookController controller, string destinationModel, string deviceId)
        {
            this.controller = controller;
            this.destinationModel = destinationModel;
        }

        public MultiSetAddressBookController(string fileName, string originFilePath, string destinationModel)
        {
            this.sourceFile = fileName;
            this.destinationModel = destinationModel;
        }

        public MultiSetAddressBookController(string destinationModel)
        {
            this.destinationModel = destinationModel;
        }

        public AddressBookService ParentService { get; set; }

        public bool IsSupportOneTouchKey
        {
            get { return oneTouchKeys.Count > 0; }
        }

        /// <summary>Reads the source: the device's book, the file's records, or nothing.</summary>
        public void LoadAll(UpdateProgressParams updateParams)
        {
            if (controller != null)
            {
                controller.LoadAll();
                contacts = Enumerable.Range(1, controller.GetPersonalRecordsCount()).Select(i => controller.GetPersonalTOCRecord(i)).ToList();
                groups = Enumerable.Range(1, controller.GetGroupRecordsCount()).Select(i => controller.GetGroupTOCRecord(i)).ToList();
                if (controller.IsSupportOneTouchKey)
                    oneTouchKeys = Enumerable.Range(1, controller.GetOneTouchKeysCount()).Select(i => controller.GetOneTouchKeyRecordByIndex(i)).ToList();
            }
            else if (sourceFile != null)
            {
                string extension = Path.GetExtension(sourceFile).ToLower();
                if (extension == ".csv")
                {
                    CsvFileReader reader = new CsvFileReader(sourceFile);
                    if (reader.WasReadError)
                        throw new FileInvalidException();
                    contacts = reader.Persons;
                }
                else if (extension == ".aed")
                {
                    using (FileStream stream = File.OpenRead(sourceFile))
                        if (!AedFileReader.TryParse(stream, out contacts, out groups))
                            throw new FileInvalidException();
                }
                else
                {
                    XMLFileReaderWriter reader = new XMLFileReaderWriter(sourceFile, updateParams.ProgresssSender);
                    reader.ReadAll();
                    contacts = reader.Contacts;
                    groups = reader.Groups;
                    oneTouchKeys = reader.OneTouchKeys;
                }
                // a CSV or AED contact carries no number: the next free ones are given
                int next = Math.Max(0, contacts.Select(c => c.Id).DefaultIfEmpty(0).Max());
                foreach (PersonalAddressValue contact in contacts.Where(c => c.Id < 1))
                    contact.Id = ++next;
            }
            updateParams.ProgresssSender.IncrementProgress();
        }

        public int GetPersonalRecordsCount() { return contacts.Count; }

        public int GetGroupRecordsCount() { return groups.Count; }

        public int GetOneTouchKeysCount() { return oneTouchKeys.Count; }

        /// <summary>The contact at position index (1..count).</summary>
        public PersonalAddressValue GetPersonalTOCRecord(int index) { return contacts[index - 1]; }

        public GroupAddressValue GetGroupTOCRecord(int index) { return groups[index - 1]; }

        public OneTouchKeyValue GetOneTouchKeyRecordByIndex(int index) { return oneTouchKeys[index - 1]; }

        /// <summary>A copy of the contact with the number (the copy task changes what it is given).</summary>
        public PersonalAddressValue GetPersonalRecord(int number)
        {
            return (PersonalAddressValue)contacts.First(c => c.Id == number).Clone();
        }

        public GroupAddressValue GetGroupRecord(int number)
        {
            return (GroupAddressValue)groups.First(g => g.Id == number).Clone();
        }

        /// <summary>Drops from the groups the members that are no contact of the source.</summary>
        public void CheckGroupsContacts()
        {
            HashSet<int> ids = new HashSet<int>(contacts.Select(c => c.Id));
            foreach (GroupAddressValue group in groups)
            {
                group.IdMail = group.IdMail.Where(ids.Contains).ToArray();
                group.IdFTP = group.IdFTP.Where(ids.Contains).ToArray();
                group.IdSMB = group.IdSMB.Where(ids.Contains).ToArray();
                group.IdFAX = group.IdFAX.Where(ids.Contains).ToArray();
                group.IdIFax = group.IdIFax.Where(ids.Contains).ToArray();
            }
        }

        /// <summary>Writes the source to an XML address-book file.</summary>
        public void SaveToFile(string fileName, IProgressSender sender)
        {
            new XMLFileReaderWriter(fileName, contacts, groups, oneTouchKeys, sender).SaveAll();
        }
    }
}
