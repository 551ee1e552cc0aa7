using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// The individual address books of one device gathered for a file (the window's export): the
    /// books, their accounts and users, contacts, groups and one-touch keys set by the caller or
    /// read through the device's controller, written by 043's XML or CSV writer (.csv: CSV, else
    /// XML). Only the members the window calls.
    /// </summary>
    public class MultiSetIndvAddressBookController
    {
        private readonly IDeviceIndvAddressBookController controller;
        private readonly string model;
        private readonly string deviceId;
        private readonly string sourceFile;
        private List<IndvAddressValue> books = new List<IndvAddressValue>();
        private List<IndvAddressValue.AccountContent> accounts = new List<IndvAddressValue.AccountContent>();
        private List<UsersValue> users = new List<UsersValue>();
        private List<IndvPersonalAddressValue> contacts = new List<IndvPersonalAddressValue>();
        private List<IndvGroupAddressValue> groups = new List<IndvGroupAddressValue>();
        private List<IndvOneTouchKeyValue> oneTouchKeys = new List<IndvOneTouchKeyValue>();

        public MultiSetIndvAddressBookController(IDeviceIndvAddressBookController controller, string model, string deviceId)
        {
            this.controller = controller;
            this.model = model;
            this.deviceId = deviceId;
        }

        /// <summary>The source of 043's multi-set copy (IndvAddressBookService): a device (sourceType 0).</summary>
        public MultiSetIndvAddressBookController(IDeviceIndvAddressBookController controller, string model, string deviceId, int sourceType)
            : this(controller, model, deviceId)
        {
        }

        /// <summary>A file of the books (1): XML, or CSV for a .csv name, as SaveToFile writes them.</summary>
        public MultiSetIndvAddressBookController(string fileName, string originFilePath, string model, int sourceType)
        {
            this.sourceFile = fileName;
            this.model = model;
        }

        /// <summary>No source (2): nothing to copy.</summary>
        public MultiSetIndvAddressBookController(string model, int sourceType)
        {
            this.model = model;
        }

        public IndvAddressBookService ParentService { get; set; }

        /// <summary>
        /// Reads the whole source for the copy: from a device every book (indvId -1) with its
        /// contacts, groups and one-touch keys; from a file what it holds.
        /// </summary>
        public void LoadAllIndv(UpdateProgressParams updateParams, int indvId, bool clear)
        {
            if (controller != null)
            {
                controller.LoadIndividualDataViaCallBack(null);
                books = Enumerable.Range(1, controller.GetModel().MaxIndivAddress)
                    .Where(id => indvId < 0 || id == indvId)
                    .Select(id => controller.GetIndvMainRecord(id)).Where(b => b != null).ToList();
                accounts = books.Where(b => b.IndvAccountList != null).SelectMany(b => b.IndvAccountList).ToList();
                users = books.Where(b => b.UserList != null && b.UserList.Users != null).SelectMany(b => b.UserList.Users).ToList();
                contacts = new List<IndvPersonalAddressValue>();
                groups = new List<IndvGroupAddressValue>();
                foreach (IndvAddressValue book in books)
                {
                    controller.LoadIndvPersonalDataViaCallBack(null, book.IndvID, true);
                    for (int i = 1; i <= controller.GetIndvPersonalRecordsCountbyID(book.IndvID); i++)
                        contacts.Add(controller.GetIndvPersonalRecord(controller.GetIndvPersonalTOCRecord(i, book.IndvID).Id, book.IndvID));
                    for (int i = 1; i <= controller.GetIndvGroupRecordsCountbyID(book.IndvID); i++)
                        groups.Add(controller.GetIndvGroupRecord(controller.GetIndvGroupTOCRecord(i, book.IndvID).Id, book.IndvID));
                }
                oneTouchKeys = controller.IsSupportOneTouchKey && controller.GetOneTouchKeysCountFromDevice(-1) > 0
                    ? Enumerable.Range(1, controller.GetOneTouchKeysCount(-1)).Select(i => controller.GetOneTouchKeyRecordByIndex(i, -1)).ToList()
                    : new List<IndvOneTouchKeyValue>();
            }
            else if (sourceFile != null)
            {
                if (string.Equals(Path.GetExtension(sourceFile), ".csv", System.StringComparison.OrdinalIgnoreCase))
                {
                    IndvCSVFileReaderWriter reader = new IndvCSVFileReaderWriter(sourceFile, updateParams.ProgresssSender);
                    reader.ReadAll();
                    books = reader.IAB; accounts = reader.IABacct; users = reader.IABuser;
                    contacts = reader.Contacts; groups = reader.Groups; oneTouchKeys = reader.OneTouchKeys;
                }
                else
                {
                    IndvXMLFileReaderWriter reader = new IndvXMLFileReaderWriter(sourceFile, updateParams.ProgresssSender);
                    reader.ReadAll();
                    books = reader.IAB; accounts = reader.IABacct; users = reader.IABuser;
                    contacts = reader.Contacts; groups = reader.Groups; oneTouchKeys = reader.OneTouchKeys;
                }
            }
            updateParams.ProgresssSender.IncrementProgress();
        }

        /// <summary>The destination model's number of books.</summary>
        public int GetMaxIndivAddress()
        {
            return ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().GetABModel(model).MaxIndivAddress;
        }

        public bool HasExceededIndvRecords()
        {
            return books.Count > GetMaxIndivAddress();
        }

        public int GetIndvRecordsCount() { return books.Count; }

        public int GetIndvPersonalRecordsCount() { return contacts.Count; }

        public int GetIndvGroupRecordsCount() { return groups.Count; }

        /// <summary>The book at position index (1..count).</summary>
        public IndvAddressValue GetIndvTOCRecord(int index) { return books[index - 1]; }

        public IndvAddressValue GetIndvMainRecord(int indvId) { return books.First(b => b.IndvID == indvId); }

        public int GetIndvPersonalRecordsCountbyID(int indvId) { return contacts.Count(c => c.IndvID == indvId); }

        public int GetIndvGroupRecordsCountbyID(int indvId) { return groups.Count(g => g.IndvID == indvId); }

        public IndvPersonalAddressValue GetIndvPersonalTOCRecord(int index, int indvId) { return contacts.Where(c => c.IndvID == indvId).ElementAt(index - 1); }

        public IndvGroupAddressValue GetIndvGroupTOCRecord(int index, int indvId) { return groups.Where(g => g.IndvID == indvId).ElementAt(index - 1); }

        public IndvPersonalAddressValue GetIndvPersonalRecord(int id, int indvId) { return contacts.First(c => c.IndvID == indvId && c.Id == id); }

        public IndvGroupAddressValue GetIndvGroupRecord(int id, int indvId) { return groups.First(g => g.IndvID == indvId && g.Id == id); }

        public bool IsSupportOneTouchKey { get { return oneTouchKeys.Count > 0; } }

        /// <summary>The keys of the book indvId (-1: of all books).</summary>
        public int GetOneTouchKeysCount(int indvId) { return oneTouchKeys.Count(k => indvId < 0 || k.IndvID == indvId); }

        public IndvOneTouchKeyValue GetOneTouchKeyRecordByIndex(int index, int indvId) { return oneTouchKeys.Where(k => indvId < 0 || k.IndvID == indvId).ElementAt(index - 1); }

        /// <summary>Drops from each group the members that are no contact of its book.</summary>
        public void CheckGroupsContacts()
        {
            foreach (IndvGroupAddressValue group in groups)
            {
                HashSet<int> ids = new HashSet<int>(contacts.Where(c => c.IndvID == group.IndvID).Select(c => c.Id));
                group.IdMail = group.IdMail.Where(ids.Contains).ToArray();
                group.IdFTP = group.IdFTP.Where(ids.Contains).ToArray();
                group.IdSMB = group.IdSMB.Where(ids.Contains).ToArray();
                group.IdFAX = group.IdFAX.Where(ids.Contains).ToArray();
                group.IdIFax = group.IdIFax.Where(ids.Contains).ToArray();
            }
        }

        /// <summary>True once SaveToFile has written the file.</summary>
        public bool saveToFile { get; private set; }

        /// <summary>Reads the contacts and groups of the book indvId from the device into the controller.</summary>
        public void LoadAllIndv(int indvId, bool clear)
        {
            controller.LoadIndvPersonalDataViaCallBack(null, indvId, clear);
        }

        public void manuallySetIAB(List<IndvAddressValue> value) { books = value; }

        public void manuallySetIABAcct(List<IndvAddressValue.AccountContent> value) { accounts = value; }

        public void manuallySetIABUser(List<UsersValue> value) { users = value; }

        public void manuallySetContacts(List<IndvPersonalAddressValue> value) { contacts = value; }

        public void manuallySetGroups(List<IndvGroupAddressValue> value) { groups = value; }

        public void setOneTouchKeys(List<IndvOneTouchKeyValue> value) { oneTouchKeys = value; }

        /// <summary>The device's one-touch keys (of the book indvId; -1: of all books), read from the device.</summary>
        public int GetOneTouchKeysCountFromDevice(int indvId)
        {
            return controller.GetOneTouchKeysCountFromDevice(indvId);
        }

        /// <summary>The keys the last read brought, without reading again.</summary>
        public int KeysCountNoLoad()
        {
            return controller.GetOneTouchKeysCount(-1);
        }

        /// <summary>The key at index (from 1) of the last read, without reading again.</summary>
        public IndvOneTouchKeyValue GetOneTouchKeyNoLoad(int index)
        {
            return controller.GetOneTouchKeyRecordByIndex(index, -1);
        }

        /// <summary>Writes what was set to the file: CSV for a .csv name, XML otherwise.</summary>
        public void SaveToFile(string fileName, IProgressSender sender)
        {
            saveToFile = false;
            if (string.Equals(Path.GetExtension(fileName), ".csv", System.StringComparison.OrdinalIgnoreCase))
                new IndvCSVFileReaderWriter(fileName, books, accounts, users, contacts, groups, oneTouchKeys, sender).SaveAll();
            else
                new IndvXMLFileReaderWriter(fileName, books, accounts, users, contacts, groups, oneTouchKeys, sender).SaveAll();
            saveToFile = true;
        }
    }
}
