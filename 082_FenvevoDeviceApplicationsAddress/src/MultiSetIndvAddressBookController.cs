using System.Collections.Generic;
using System.IO;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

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
