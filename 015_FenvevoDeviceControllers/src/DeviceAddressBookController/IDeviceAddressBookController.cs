using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using IndvX509SmimeCertificateWrapper = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvX509SmimeCertificateWrapper;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController
{
    /// <summary>The results of one Submit, handed to OperationResultEvent.</summary>
    public delegate void OperationResultDelegate(IDeviceAddressBookController sender, GroupOperationResultDescription result);

    public enum OperationResult
    {
        Success,
        Error,
        /// <summary>010's one-touch-key windows' name of a success.</summary>
        Done = Success,
    }

    /// <summary>What a Submit sent or a load read: contacts, groups or one-touch keys.</summary>
    public enum OperationType
    {
        EditPersonalAddress,
        EditGroupAddress,
        EditOneTouchKey,
        RemoveGroupRecord,
        /// <summary>The one-touch keys read by LoadOneTouchKeyDataViaCallback.</summary>
        GetOneTouchKey,
    }

    /// <summary>The result of one contact or group sent by Submit.</summary>
    public class OperationResultDescription
    {
        public OperationResultDescription(object param, OperationResult result, string message)
        {
            Param = param;
            Result = result;
            Message = message;
        }

        public object Param { get; private set; }
        public OperationResult Result { get; private set; }
        public string Message { get; private set; }

        /// <summary>The number of the contact or group sent, as the caller gave it.</summary>
        public int Index
        {
            get
            {
                if (Param is PersonalAddressValue)
                    return ((PersonalAddressValue)Param).Id;
                if (Param is GroupAddressValue)
                    return ((GroupAddressValue)Param).Id;
                if (Param is OneTouchKeyValue)
                    return ((OneTouchKeyValue)Param).Id;
                return Param is int ? (int)Param : -1;
            }
        }
    }

    /// <summary>The results of one Submit.</summary>
    public class GroupOperationResultDescription
    {
        private readonly List<OperationResultDescription> results = new List<OperationResultDescription>();
        private readonly OperationType? type;

        public GroupOperationResultDescription()
        {
        }

        public GroupOperationResultDescription(OperationType type)
        {
            this.type = type;
        }

        public List<OperationResultDescription> Results
        {
            get { return results; }
        }

        /// <summary>The type given, else contacts when the first change sent was a contact's, else groups.</summary>
        public OperationType OperationType
        {
            get { return type ?? (results.Count > 0 && results[0].Param is GroupAddressValue ? OperationType.EditGroupAddress : OperationType.EditPersonalAddress); }
        }
    }

    /// <summary>
    /// The device's shared address book: its contacts and groups, read from the device by LoadAll
    /// (TOC records by position 1..count, records by number), changed by Add/Edit/Remove and sent
    /// to the device by Submit.
    /// </summary>
    public interface IDeviceAddressBookController
    {
        event OperationResultDelegate OperationResultEvent;

        AddressBookModel GetModel();

        string GetIPAddress();

        /// <summary>Reads the contacts and groups from the device.</summary>
        void LoadAll();

        int GetPersonalRecordsCount();
        int GetGroupRecordsCount();
        int GetPersonalRecordsCountFromDevice();
        int GetGroupRecordsCountFromDevice();

        /// <summary>The contact at position index (1..count).</summary>
        PersonalAddressValue GetPersonalTOCRecord(int index);
        GroupAddressValue GetGroupTOCRecord(int index);

        /// <summary>The contact with the number, else null.</summary>
        PersonalAddressValue GetPersonalRecord(int number);
        GroupAddressValue GetGroupRecord(int number);

        /// <summary>The numbers no contact (group) holds, with -1 (auto) first when withAuto.</summary>
        List<int> GetUnusedIndexes(bool group, bool withAuto);

        /// <summary>Adds the contact (numbered now when its Id is -1) and returns its number.</summary>
        int AddPersonalRecord(PersonalAddressValue value);
        void EditPersonalRecord(PersonalAddressValue value);
        void RemovePersonalRecord(int number);
        int AddGroupRecord(GroupAddressValue value);
        void EditGroupRecord(GroupAddressValue value);
        void RemoveGroupRecord(int number);

        /// <summary>Sends the changes to the device and reads the book again.</summary>
        void Submit();
        void CancelSubmit();

        /// <summary>Reads the book from the device again.</summary>
        void ReInitialize();

        /// <summary>Removes every contact and group from the device (one Submit).</summary>
        void ClearAddressBook();

        /// <summary>Reads the book again (as LoadAll); each contact and group read goes to the callback, if any.</summary>
        void LoadDataViaCallBack(OperationResultDelegate callback);

        /// <summary>The one-touch keys (the panel_setting web service), read with the model's support of them.</summary>
        bool IsSupportOneTouchKey { get; }
        void ReInitializeOneTouchKey();
        int GetOneTouchKeysCount();
        int GetOneTouchKeysCountFromDevice();
        OneTouchKeyValue GetOneTouchKeyRecordByIndex(int index);

        /// <summary>Reads the keys from the device; they go to the callback (GetOneTouchKey), one result a key.</summary>
        void LoadOneTouchKeyDataViaCallback(OperationResultDelegate callback);

        /// <summary>The key numbers no key holds (1..the model's most).</summary>
        List<int> GetUnusedNumbersForOneTouchKey();

        /// <summary>Whether a key sends to the contact's (group's) address of the type.</summary>
        bool IsUsedDestination(int addressId, Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType type);

        /// <summary>The address types of the contact (group) that keys send to.</summary>
        List<Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType> GetUsedDestinations(int addressId);

        /// <summary>Whether another key already sends to the key's address.</summary>
        bool IsAlredyExistOneTouchKey(OneTouchKeyValue value);

        /// <summary>Queues a new key (numbered when sent, where its Id is -1), a change, a removal; SubmitOneTouchKeys sends them.</summary>
        void AddOneTouchKeyRecord(OneTouchKeyValue value);
        void EditOneTouchKeyRecord(OneTouchKeyValue value);
        void RemoveOneTouchKeyRecord(int number);
        void SubmitOneTouchKeys();
        bool IsFaxSupported();
        bool IsIFaxSupported();

        /// <summary>The S/MIME certificates of the contact numbered id.</summary>
        List<IndvX509SmimeCertificateWrapper> GetCertificates(int id);

        /// <summary>Replaces the contact's certificates with the list (an empty list removes them all).</summary>
        Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> certificates);

        /// <summary>The device's address-book lock around a read (SNMP).</summary>
        void LockSecurity();
        void UnlockSecurity();
    }
}
