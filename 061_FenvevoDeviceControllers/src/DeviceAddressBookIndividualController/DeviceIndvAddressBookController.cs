using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;


namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
	/// <summary>
	/// Defines the enum with the types of available operation results used by the OperationResultArgs class.
	/// </summary>
	public enum OperationResult
	{
		/// <summary>
		/// Undefined.
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Operation Performed OK.
		/// </summary>
		OK = 1,

		/// <summary>
		/// Operation Performed with errors.
		/// </summary>
		Error = 2,

		/// <summary>
		/// The notifying device controller is a Address Book controller.
		/// </summary>
		IndvAddress, 

		/// <summary>
		/// The notifying device controller is a Address Book controller.
		/// </summary>
		PersonalAddress,

		/// <summary>
		/// The notifying device controller is a Address Book controller.
		/// </summary>
		GrpupAddress,

		/// <summary>
		/// The notifying device controller is a One Touch Key controller.
		/// </summary>
		OneTouchKey
	}


	#region One Touch Key Indv releated enums
	/// <summary>
	/// Defines the enum with the types of the notified operations.
	/// </summary>
	public enum OperationType
	{
		/// <summary>
		/// The operation is undefined.
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// An individual record is added.
		/// </summary>
		AddIndv = 1,

		/// <summary>
		/// A personal record is added.
		/// </summary>
		AddIndvContact = 2,

		/// <summary>
		/// A group record is added.
		/// </summary>
		AddIndvGroup = 3,

		/// <summary>
		/// An individual record is edited.
		/// </summary>
		EditIndv = 4,

		/// <summary>
		/// A contact record is edited.
		/// </summary>
		EditIndvContact = 5,

		/// <summary>
		/// A group record is edited.
		/// </summary>
		EditIndvGroup = 6,

		/// <summary>
		/// An individual record is deleted.
		/// </summary>
		DeleteIndv = 7,

		/// <summary>
		/// A contact record is deleted.
		/// </summary>
		DeleteIndvContact = 8,

		/// <summary>
		/// A group record is deleted.
		/// </summary>
		DeleteIndvGroup = 9,

		/// <summary>
		/// An One Touch Key record is added.
		/// </summary>
		AddIndvOneTouchKey = 10,

		/// <summary>
		/// An One Touch Key record is edited.
		/// </summary>
		EditIndvOneTouchKey = 11,

		/// <summary>
		/// An One Touch Key record is deleted.
		/// </summary>
		DeleteIndvOneTouchKey = 12,

		/// <summary>
		/// All individual records are cleared.
		/// </summary>
		Clear = 13,

		/// <summary>
		/// Data is being read.
		/// </summary>
		Loading = 14,

		/// <summary>
		/// Data is loaded.
		/// </summary>
		LoadComleted = 15
	}
	#endregion One Touch Key Indv releated enums


	/// <summary>
	/// Failure reasons with explicit numbers; values may be stored or compared as integers, so
	/// existing numbers must not be renumbered.
	/// </summary>
	public enum Reason {
            /// <summary>
            /// Zero means no failure, so a default-initialised Reason reads as None.
            /// </summary>
            None            =0,
            FileAccessError =1,
            AuthenticationError=2,
            ConnectionError=3,
            ReachedMaxCertificates=4,
            CertificateNotFound=5,
            UnknownError=6,
            Cancelled=7,
            InvalidCertificate=8,
            InvalidPassword=9,
            CertificateExistsError=10,
            FailedToSendDataWithHTTPS=11,
            DeleteDevIssuedCertificateError=12,
            EnhancedWSDoverSSLError=13,
            InvalidValueError=14,
            NoFile = FileAccessError
       }

	   public enum Result {
            /// <summary>
            /// Without explicit values these become 0, 1 and 2, so inserting a member before
            /// Cancelled shifts the numbers of the later members.
            /// </summary>
            Success,
            Failed,
            Cancelled,
    }

	/// <summary>
	/// Defines a interface for controllers that handles the devices address book.
	/// </summary>
	public interface IDeviceIndvAddressBookController
	{
		/// <summary>
		/// Reinitializes the controller.
		/// </summary>
		void ReInitialize();

		/// <summary>
		/// Gets the personal records count as reported by the device.
		/// </summary>
		int GetPersonalRecordsCountFromDevice();

		/// <summary>
		/// Gets the group records count as reported by the device.
		/// </summary>
		int GetGroupRecordsCountFromDevice();

		/// <summary>
		/// Provides the model of the address book.
		/// </summary>
		AddressBookModel GetModel();

		/// <summary>
		/// Gets the personal record with the specified id.
		/// </summary>
		IndvPersonalAddressValue GetPersonalRecord(int id);

		/// <summary>
		/// Gets the group record with the specified id.
		/// </summary>
		IndvGroupAddressValue GetGroupRecord(int id);

		/// <summary>
		/// Kept for existing callers; the compiler warns at each use.
		/// </summary>
		[Obsolete("This method is obsolete, use GetPersonalTOCRecord() instead")]
		List<IndvPersonalAddressValue> GetPersonalTOC();

		[Obsolete("This method is obsolete, use GetGroupTOCRecord() instead")]
		List<IndvGroupAddressValue> GetGroupTOC();

		/// <summary>
		/// Counts the keys held in the local model for one individual, which can differ from the
		/// device count until a submit.
		/// </summary>
		int GetOneTouchKeysCount(int indvID);

		/// <summary>
		/// Asks the device rather than the local model, so it reflects only what has already been
		/// submitted.
		/// </summary>
		int GetOneTouchKeysCountFromDevice(int indvID);

		/// <summary>
		/// Adds a one touch key record.
		/// </summary>
		int AddOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey);

		/// <summary>
		/// Edits a one touch key record.
		/// </summary>
		void EditOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey);

		/// <summary>
		/// Removes a one touch key record.
		/// </summary>
		void RemoveOneTouchKeyRecord(int id, int indvID);

		/// <summary>
		/// Sends the one touch keys to the device.
		/// </summary>
		void SubmitOneTouchKeys();

		/// <summary>
		/// Gets whether the device supports one touch keys.
		/// </summary>
		bool IsSupportOneTouchKey { get; }

		/// <summary>
		/// Takes the caller's list of numbers, so the result depends on that list rather than on
		/// the model.
		/// </summary>
		int GetMinimumUnusedNumberForOneTouchKey(List<int> newlist);

		List<int> GetUnusedNumbersForOneTouchKey(int indvID);

		/// <summary>
		/// The callback receives the result and the sender, so one handler can serve several
		/// controllers.
		/// </summary>
		void LoadOneTouchKeyDataViaCallback(OperationResultDelegate callback, int indvID);

		bool ClearOneTouchKey();

		void ReInitializeOneTouchKey();

		IndvOneTouchKeyValue GetOneTouchKeyRecordByIndex(int index, int indvID);

		/// <summary>
		/// Lets a caller check for a duplicate before adding, instead of relying on the add call to
		/// reject it.
		/// </summary>
		bool IsAlredyExistOneTouchKey(IndvOneTouchKeyValue oneTouchKey);

		/// <summary>
		/// Checks whether a contact or group is still referenced by a key, so it can be tested
		/// before removing that destination.
		/// </summary>
		bool IsUsedDestination(int addressId, OneTouchAddressType addressType);

		/// <summary>
		/// The toAdd flag lets the same call serve both adding a record and editing one.
		/// </summary>
		List<int> GetUnusedIndexes(bool isGroup, bool toAdd);

		void EditPersonalRecord(IndvPersonalAddressValue person);

		void RemovePersonalRecord(int id);

		void EditGroupRecord(IndvGroupAddressValue group);

		void RemoveGroupRecord(int id);

		bool IsRecordNumberUsed(int number);

		/// <summary>
		/// Returns a flag instead of throwing, so callers must check the result.
		/// </summary>
		bool ClearAddressBook();

		/// <summary>
		/// Kept for existing callers; new value objects take their number from their constructor.
		/// </summary>
		[Obsolete("This method is obsolete, create value objects using constructor instead")]
		int GetMinimumUnusedNumber(List<int> list);

		/// <summary>
		/// Gets the IP address of the device.
		/// </summary>
		string GetIPAddress();

		/// <summary>
		/// Paired with LockSecurity; callers that unlock should lock again, including on failure
		/// paths.
		/// </summary>
		void UnlockSecurity();

		void LockSecurity();

		/// <summary>
		/// Gets/Sets whether the data has been changed.
		/// </summary>
		bool isDataChanged { get; set; }

		bool IsIFaxSupported();

		bool IsFaxSupported();

		bool IsKeisyouSupported();

		/// <summary>
		/// Separate from IsFaxSupported: a device may support fax without having it installed.
		/// </summary>
		bool IsFaxInstalled();

		bool IsSmimeCertificateSupported();

		bool IsFaxEncriptionVisible();

		/// <summary>
		/// Supplies the key numbers a contact's fax encryption key can take.
		/// </summary>
		List<int> GetAvailableEncryptionKeys();

		/// <summary>
		/// Sends the changes to the device.
		/// </summary>
		void Submit();

		/// <summary>
		/// Cancels a running submit.
		/// </summary>
		void CancelSubmit();

		/// <summary>
		/// Raised when an operation completes.
		/// </summary>
		event OperationResultDelegate OperationResultEvent;

		/// <summary>
		/// Loads the devices address book.
		/// </summary>
		void LoadDataViaCallBack(OperationResultDelegate callBack);

		/// <summary>
		/// The generation is taken from the address book model type, so callers can branch on
		/// device family.
		/// </summary>
		AddressBookModel.DeviceGenerations GetDeviceGeneration();

		/// <summary>
		/// Updates the certificates of the specified record.
		/// </summary>
		RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> uicertList);

		/// <summary>
		/// Gets the certificates of the specified record.
		/// </summary>
		List<IndvX509SmimeCertificateWrapper> GetCertificates(int id);

		/// <summary>
		/// Loads The Devices Address Book into IndvAddressModel.
		/// </summary>
		/// <param name="callBack">Called when the operation completes.</param>
		void LoadIndividualDataViaCallBack(OperationResultDelegate callBack);

		/// <summary>
		/// Loads The Devices Address Book into IndvPersonalAddressModel.
		/// </summary>
		/// <param name="callBack">Called when the operation completes.</param>
		void LoadIndvPersonalDataViaCallBack(OperationResultDelegate callBack, int ID, bool clr);

		/// <summary>
		/// Add an Individual record to IndividualAddressBookModel.
		/// </summary>
		/// <param name="indv">The Individual value object.</param>
		/// <returns>An integer representing the record id.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the record number is invalid.</exception>
		/// <exception cref="AddressBookFullException">If the address book is full.</exception>
		/// <exception cref="RecordNameException">If the record name is invalid.</exception>
		int AddIndividualRecord(IndvAddressValue indv);

		/// <summary>
		/// Add an Personal record to IndividualAddressBookModel.
		/// </summary>
		/// <param name="person">The Personal value object.</param>
		/// <returns>An integer representing the record id.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the record number is invalid.</exception>
		/// <exception cref="AddressBookFullException">If the address book is full.</exception>
		/// <exception cref="RecordNameException">If the record name is invalid.</exception>
		int AddIndvPersonalRecord(IndvPersonalAddressValue person);

		/// <summary>
		/// Add an Group record to IndividualAddressBookModel.
		/// </summary>
		/// <param name="group">The Group value object.</param>
		/// <returns>An integer representing the record id.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the record number is invalid.</exception>
		/// <exception cref="AddressBookFullException">If the address book is full.</exception>
		/// <exception cref="RecordNameException">If the record name is invalid.</exception>
		int AddIndvGroupRecord(IndvGroupAddressValue group);

		/// <summary>
		/// Looks up the top-level individual record; the personal and group lookups below need that
		/// record's id as well.
		/// </summary>
		IndvAddressValue GetIndvMainRecord(int id);

                /// <summary>
                /// The toAdd flag has the same meaning as in GetUnusedIndexes, but applies to
                /// individual numbers.
                /// </summary>
                List<int> GetUnusedIndvIndexes(bool toAdd);

                /// <summary>
                /// Numbers are unique only within one individual, so the individual id is required.
                /// </summary>
                List<int> GetUnusedPerGroupIndexes(bool isGroup, bool toAdd, int _indvID);

                /// <summary>
                /// Provides the models of the address book.
                /// </summary>
                /// <returns>An <see cref="IndividualAddressModel"/> object that represents the model of the address book.</returns>
                IndividualAddressModel GetIndvModel();
                /// <summary>
                /// Gets the personal records count from the device.
                /// </summary>
                /// <returns>An int representing the count of the personal record.</returns>
                int GetPersonalRecordsCount();

                /// <summary>
                /// Totals the personal records across all individuals; use the ById variant for a
                /// single one.
                /// </summary>
                int GetIndvPersonalRecordsCount();

                /// <summary>
                /// Counts only the personal records held under the given individual.
                /// </summary>
                int GetIndvPersonalRecordsCountbyID(int indvID);

                /// <summary>
                /// Totals the group records across all individuals.
                /// </summary>
                int GetIndvGroupRecordsCount();

                /// <summary>
                /// Counts only the group records held under the given individual.
                /// </summary>
                int GetIndvGroupRecordsCountbyID(int indvID);

                /// <summary>
                /// Gets the Personal record based on the specified id.
                /// </summary>
                /// <param name="id">An integer representing the record id.</param>
                /// <returns>A <see cref="IndvPersonalAddressValue"/> object that holds the personal record.</returns>
                IndvPersonalAddressValue GetIndvPersonalRecord(int id, int _indvID);
                /// <summary>
                /// Gets the Group record based on the specified id.
                /// </summary>
                /// <param name="id">An integer representing the record id.</param>
                /// <returns>A <see cref="IndvGroupAddressValue"/> object that holds the group record.</returns>
                IndvGroupAddressValue GetIndvGroupRecord(int id, int _indvID);

                /// <summary>
                /// Edits an Individual record in the IndividualAddressBookModel.
                /// </summary>
                /// <param name="indvAdd">An IndvAddressValue object that represents the new individual values.</param>
                /// <exception cref="RecordNameException">If the record name is invalid.</exception>
                /// <exception cref="RecordNotFoundException">If the record number is not found.</exception>
                /// <exception cref="RecordNumberException">If the record number is invalid.</exception>
                /// <exception cref="ArgumentOutOfRangeException">If the record number is invalid.</exception>
                void EditIndvRecord(IndvAddressValue indvAdd);

                /// <summary>
                /// Uses the individual id carried by the value object, so that id must be set
                /// before the call.
                /// </summary>
                void EditIndvPersonalRecord(IndvPersonalAddressValue person);
                /// <summary>
                /// Edits an Group record in the IndividualAddressBookModel.
                /// </summary>
                /// <param name="group">An IndvGroupAddressValue object that represents the new group values.</param>
                /// <exception cref="RecordNameException">If the record name is invalid.</exception>
                /// <exception cref="RecordNotFoundException">If the record number is not found.</exception>
                /// <exception cref="RecordNumberException">If the record number is invalid.</exception>
                /// <exception cref="ArgumentOutOfRangeException">If the record number is invalid.</exception>
                void EditIndvGroupRecord(IndvGroupAddressValue group);

                /// <summary>
                /// Removes an individual record from the IndividualAddressBookModel.
                /// </summary>
                /// <param name="id">An integer representing the record id of the record to be removed.</param>
                void RemoveIndividualRecord(int id);

                /// <summary>
                /// Both ids are required because record numbers repeat across individuals.
                /// </summary>
                void RemoveIndvPersonalRecord(int id, int _indvID);

                /// <summary>
                /// Both ids are needed for the same reason as when removing a personal record.
                /// </summary>
                void RemoveIndvGroupRecord(int id, int _indvID);


                /// <summary>
                /// Gets the person record based on the specified TOC Index.
                /// </summary>
                /// <param name="index">An integer representing the TOC Index of the person record.</param>
                /// <returns>A <see cref="IndvPersonalAddressValue"/> object that holds the person value.</returns>
                IndvPersonalAddressValue GetIndvPersonalTOCRecord(int index, int indvID);

                /// <summary>
                /// Gets the group record based on the specified TOC Index.
                /// </summary>
                /// <param name="index">An integer representing the TOC Index of the group record.</param>
                /// <returns>A <see cref="IndvGroupAddressValue"/> object that holds the group value.</returns>
                IndvGroupAddressValue GetIndvGroupTOCRecord(int index, int indvID);

                /// <summary>
                /// Same count as GetOneTouchKeysCount for an individual, taken from the individual
                /// model.
                /// </summary>
                int GetIndvOneTouchKeysCount(int INDV_ID);

	        /// <summary>
	        /// Reads from the device, so it omits changes that have not been submitted yet.
	        /// </summary>
	        int GetIndvOneTouchKeysCountFromDevice(int INDV_ID);	

                /// <summary>
                /// Returns a list of used addresses.
                /// </summary>
                /// <param name="addressId">The address id.</param>
                /// <param name="indvID">The individual id.</param>
                /// <returns>A list of <see cref="OneTouchAddressType"/> .</returns>
                List<OneTouchAddressType> GetUsedDestinations(int addressId, int indvID);

	        /// <summary>
	        /// Get User List from Model.
	        /// </summary>
	        /// <returns>User List.</returns>
	        UsersListValue GetUserList();


	        /// <summary>
	        /// Get User List count from Model.
	        /// </summary>
	        /// <returns>User Count.</returns>
	        int GetUsersCount();

                /// <summary>
                /// feed WS method address from an xml file
                /// </summary>
                int SourceType { get; set; }
	}

    /// <summary>
    /// The sender is passed in so one handler can serve several controllers; the result object
    /// holds the outcome and the operation kind.
    /// </summary>
    public delegate void OperationResultDelegate(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result);

}
