/*
 * Manages one device's address book over SNMP. Callers can read record counts, table-of-contents
 * entries and full person and group records, and can add, edit, remove or clear them. A static
 * factory checks the arguments and builds the controller. The constructor looks up the model spec,
 * gives SNMP targets to a security operator and an address book operator, checks that the
 * credentials work, and loads the book. Every write follows the same sequence: refuse if the
 * device already reports unlocked, unlock with the stored credentials, confirm the unlock, call
 * the address book operator, then relock in a finally block; failures are caught into a result
 * description that OperationResultEvent publishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Common.Logging;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Operators;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using System.Resources;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
    // <summary>
    // Controller for work with addressbooks
    // </summary>
    public class DeviceAddressBookIndividualController : IDeviceIndvAddressBookController
    {
        #region Private class fields
        /// <summary>
        /// SNMP parameters received at construction. ReInitialize reuses them to build a fresh
        /// target, and GetIPAddress reads them under the key "address".
        /// </summary>
        private readonly Hashtable _parameters;
        /// <summary>
        /// Static, so all instances share it. It holds the model resolved by the most recently
        /// constructed controller, and GetLastOpenDeviceGeneration reads it.
        /// </summary>
        private static AddressBookModel _lastOpenModel;
        /// <summary>
        /// Model spec that supplies the MaxPersons and MaxGroups limits. It also supplies the field
        /// templates whose lengths cap record fields in the two validators.
        /// </summary>
        private AddressBookModel _model;
        private IndividualAddressModel _indvModel;
				/// <summary>
				/// Replaced on every ReInitialize, so any data held by the previous operator is
				/// dropped with it.
				/// </summary>
				private AddrBookOp _addressBookOp;
        /// <summary>
        /// Created once in the constructor and kept across ReInitialize. It holds the credentials
        /// and performs the unlock and lock around each device write.
        /// </summary>
        private SecurityOp _securityOp;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        private bool _isDataChanged = false;
        private int _sourceType = 0;
        /// <summary>
        /// Taken after each initial load. GetAvailableEncryptionKeys hands back this same list
        /// instance and does not query the device again.
        /// </summary>
        private List<Int32> _availableEncryptionKeys = new List<int>();
        /// <summary>
        /// Set by CancelSubmit and polled by LoadDataViaCallBack before each record. It is reset to
        /// false whenever a load starts.
        /// </summary>
        private bool _canceled = false;
        private bool isSupportOneTouchKey = false;
        /// <summary>
        /// Private backing event. It is exposed through OperationResultEvent and raised by
        /// OnResultCompleted after every add, edit, remove and clear.
        /// </summary>
        private event OperationResultDelegate operationResultEvent;
        #endregion

        #region Public properties
        public bool isDataChanged
        {
            set { _isDataChanged = value; }
            get { return _isDataChanged; }
        }
        public int SourceType
        {
            set { _sourceType = value; }
            get { return _sourceType; }
        }
        #endregion
        
        #region Public & Protected functions

        // <summary>
        // Controlling public contructor, create an instance of DeviceAddressBookController
        // </summary>
        // <param name="parameters">Snmp parameters structure</param>
        // <param name="pBasedModelName">Based model name</param>
        // <param name="credentials">Credentials for work with the devices address book</param>
        public DeviceAddressBookIndividualController(Hashtable parameters, string pBasedModelName, string[] credentials)
        {
            // Kept before any device work, so ReInitialize and GetIPAddress can use the same table
            // later.
            _parameters = parameters;
            ModelHandler mh = ModelHandler.GetModelHandler();
            // The static and instance model fields are assigned together from the lookup by base
            // model name, before the null check below.
            _lastOpenModel = _model = mh.GetAddressBookModelGroupHandler().GetABModel(pBasedModelName);
            if (_model == null)
            {
                // A null model means the handler has no address book spec for this name.
                // Construction stops here with the unsupported-device message.
                Log.Error("DeviceAddressBookController.DeviceAddressBookController(): Cannot find model, possible this model is not support AddressBook");
                throw new IndvUnsupportedDeviceModelException(string.Format(ResourceService.GetString("ab_unsupported_device"), pBasedModelName));
            }
            //Init Security Operator
            _securityOp = new SecurityOp(credentials, this);
            // The security operator must have its SNMP target before any unlock or status query
            // below can reach the device.
            InitOperator(_securityOp, parameters);
            //Init AddrBookOp
            IsBookAlreadyUsing();
            // Unlocks with the supplied credentials. A false result means the book could not be
            // taken and is reported as locked by another user.
            if (!_securityOp.UnlockSecurity())
                throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
            // Re-reading the status confirms that the credentials worked. The book is then
            // relocked at once, so the loading steps below run with security locked.
            if (IsSecurityUnlocked()==true)
                _securityOp.LockSecurity();
            else
                throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
            // The address book operator shares the security operator. It receives Model, then its
            // target, then InitMBR and InitialLoad, which is the same order ReInitialize uses.
            _addressBookOp = new AddrBookOp(_securityOp, this);
            _addressBookOp.Model = GetModel();
            InitOperator(_addressBookOp, parameters);
            _addressBookOp.InitMBR();
            _addressBookOp.InitialLoad();
            // Read only after InitialLoad, so the key list matches the data just loaded.
            _availableEncryptionKeys = _addressBookOp.GetAvailableEnkryptionKeys();

            ResourceManager res = new ResourceManager(typeof(ControllerResource));
        }

        // <summary>
        // Produce the address book controller object acording Snmp parameters
        // </summary>
        // <param name="snmpParams">SNMP patameters structure</param>
        // <param name="pBasedModelName">Full device model name</param>
        // <param name="credentials">Credentials for work with the devices address book</param>
        public static IDeviceIndvAddressBookController GetController(SnmpParams snmpParams, string pBasedModelName, string[] credentials)
        {
            Log.Debug("DeviceAddressBookController.GetController(): Started");
            // All argument checks run before any device contact. Null SNMP parameters, a null or
            // empty model name, or a credentials array without exactly two entries each throw here
            // instead of reaching the constructor.
            if (snmpParams == null)
                throw new ArgumentNullException("snmpParams");
            if (pBasedModelName == null || pBasedModelName.Equals(string.Empty))
            {
                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("ab_cannot_get_model"), snmpParams.Address));
            }
            if (credentials == null || credentials.Length != 2)
                throw new IndvAddressBookControllerException(ResourceService.GetString("ab_illegal_credentials"));
            Log.InfoFormat("DeviceAddressBookController.GetController(): Model name = {0}", pBasedModelName);
            Log.InfoObject("DeviceAddressBookController.GetController(): Snmp parameters:", snmpParams);
            // The SNMP parameters are flattened to a Hashtable, which is the form InitOperator
            // passes to the adaptor factory.
            return new DeviceAddressBookIndividualController(snmpParams.ToHashtable(), pBasedModelName, credentials);
        }

        /// <summary>
        /// Picks the implementation by device capability. When the SOAP parameters report the
        /// AO_KMWSDL feature, the KMWSDL controller is built and also receives the adaptor
        /// parameters; otherwise this SNMP-based controller is built through GetController.
        /// </summary>
        public  static IDeviceIndvAddressBookController GetNecessaryController(SnmpParams snmpParams, AdaptorParams adaptorParams, string basedModelName, string[] credentials)
        {
            if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.AO_KMWSDL))
            {
                return Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController.DeviceIndvAddressBookKMWSDLController.GetController(snmpParams, basedModelName, credentials,adaptorParams);
            }
            else
            {
                return GetController(snmpParams, basedModelName, credentials);
            }
          
        }

        // <summary>
        // Check is model with Name "modelName" supported
        // </summary>
        // <param name="modelName">Checking model name</param>
        // <returns>"true" if the model supported, else "false"</returns>
        public static bool CheckSupportedModel(string modelName)
        {
            Log.Debug("DeviceIndividualAddressBookController.CheckSupportedModel(): Started");
            // Asks the model handler's group handler whether the name is known. No controller is
            // created and no device is contacted.
            return ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().CheckModel(modelName);
        }

        // <summary>
        // Get address book model
        // </summary>
        // <returns>Model specification</returns>
        // <seealso cref="AddressBookModel"/>
        public static AddressBookModel GetAddresBookModel(string pBasedModelName)
        {
            Log.Debug("DeviceIndvAddressBookController.GetAddresBookModel(): Started");            
            // Same lookup the constructor performs, but here a null result for an unknown model is
            // returned as is instead of raising an exception.
            return ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().GetABModel(pBasedModelName);
        }

        public static  AddressBookModel.DeviceGenerations GetLastOpenDeviceGeneration()
        {
            // Reads the static model, so the answer reflects whichever controller was constructed
            // last, not any particular instance.
            return _lastOpenModel.DeviceGeneration;
        }

        // <summary>
        // Reinit the controller again
        // </summary>
        public void ReInitialize()
        {
            // Rebuilds the address book operator and reloads the device data, keeping the existing
            // security operator and credentials. No in-use check or unlock is done here.
            Log.Debug("DeviceAddressBookIndividualController.ReInitialize(): Started");
            _addressBookOp = new AddrBookOp(_securityOp, this);
            _addressBookOp.Model = GetModel();
            InitOperator(_addressBookOp, _parameters);
            _addressBookOp.InitMBR();
            _addressBookOp.InitialLoad();
            _availableEncryptionKeys = _addressBookOp.GetAvailableEnkryptionKeys();
        }
        // <summary>
        // Get contoller model
        // </summary>
        // <returns>Model specification</returns>
        // <seealso cref="AddressBookModel"/>
        public AddressBookModel GetModel()
        {
            return _model;
        }

		// <summary>
		// Get device generation
		// </summary>
        // <returns>model generation</returns>
        // <seealso cref="AddressBookModel.DeviceGenerations"/>        
		public AddressBookModel.DeviceGenerations GetDeviceGeneration()
		{
			return _model.DeviceGeneration;
		}

        // <summary>
        // Get count of records in the devices personal address book
        // </summary>
        // <returns>Count of records in the person address book </returns>
        public int GetPersonalRecordsCount()
        {
            // Comes from the address book operator. GetPersonalRecordsCountFromDevice calls the
            // same operator method.
            return _addressBookOp.GetPersonRecordsCount();
        }

        public int GetIndvPersonalRecordsCount()
        {
            return 0;
        }
        public int GetIndvGroupRecordsCount()
        {
            return 0;
        }
        
        public int GetIndvPersonalRecordsCountbyID(int indvID)
        {
            return 0;
        }

        public int GetIndvGroupRecordsCountbyID(int indvID)
        {
            return 0;
        }
        
        // <summary>
        // Get count of group records in the devices address book
        // </summary>
        // <returns>Count of group records in the address book</returns>
        public int GetGroupRecordsCount()
        {
            // Comes from the address book operator. GetGroupRecordsCountFromDevice calls the same
            // operator method.
            return _addressBookOp.GetGroupRecordsCount();
        }

        public int GetPersonalRecordsCountFromDevice()
        { 
            return _addressBookOp.GetPersonRecordsCount();
        }

        public int GetGroupRecordsCountFromDevice()
        {
            return _addressBookOp.GetGroupRecordsCount();
        }

        // <summary>
        // Get records TOC of personal addresses in the address book by index
        // </summary>
        // <param name="index">Record index</param>
        // <returns>Devices address book person record</returns>
        public IndvPersonalAddressValue GetPersonalTOCRecord(int index)
        {
            // LoadDataViaCallBack calls this with indexes counting up from 1 through the personal
            // record count.
            return _addressBookOp.GetPersonTOCByIndex(index);
        }

        // <summary>
        // Get records TOC of group addresses in the address book by index
        // </summary>
        // <param name="index">Record index</param>
        // <returns>Devices address book group record</returns>
        public IndvGroupAddressValue GetGroupTOCRecord(int index)
        {
            // LoadDataViaCallBack calls this with indexes counting up from 1, taken after the
            // personal entries by subtracting the personal count.
            return _addressBookOp.GetGroupTOCByIndex(index);
        }
    
        // <summary>
        // Return personal record by id
        // </summary>
        // <param name="id">Person id</param>
        // <returns>Person record</returns>
        public IndvPersonalAddressValue GetPersonalRecord(int id)
        {
            // Looks the record up by its id, which is separate from the TOC index that
            // GetPersonalTOCRecord takes.
            return _addressBookOp.GetPersonAddress(id);
        }

        // <summary>
        // Return group record by id
        // </summary>
        // <param name="id">Group id</param>
        // <returns>Group record</returns>
        public IndvGroupAddressValue GetGroupRecord(int id)
        {
            return _addressBookOp.GetGroupAddress(id);
        }

        // <summary>
        // Get records TOC of personal addresses in the address book
        // </summary>
        // <returns>Devices address book person list</returns>
        public List<IndvPersonalAddressValue> GetPersonalTOC()
        {
            // Whole personal TOC as the operator holds it, returned in one list instead of index
            // by index.
            return _addressBookOp.GetPersonsTOC();
        }

        // <summary>
        // Get records TOC of group addresses in the address book
        // </summary>
        // <returns>Devices address book group list</returns>
        public List<IndvGroupAddressValue> GetGroupTOC()
        {
            return _addressBookOp.GetGroupsTOC();
        }

        // <summary>
        // Add person record to the device's address book
        // </summary>
        // <param name="person">Person record</param>
        // <returns>Number in address, -1 - unknown number</returns>
        public int AddPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceAddressBookController.AddPersonalRecord(): Started");
            // Start time for the two elapsed-time log points below.
            DateTime dtStart = DateTime.Now;
            // Stays -1 unless the operator's add completes. Validation, lock, capacity and device
            // failures all leave it at -1.
            int id = -1;
            // The reported result is keyed by the record's IdOld rather than its Id.
            OperationResultDescription result = new OperationResultDescription(person.IdOld, OperationResult.OK, "");
            try
            {
                // Length validation runs before the device is touched. A failure becomes an
                // exception that the outer catch records in the result.
                if (ValidatePersonAddress(person))
                {
                    // If this check or the unlock throws, the inner finally is never entered, so
                    // no LockSecurity call is made for this attempt.
                    IsBookAlreadyUsing();
                    if (!_securityOp.UnlockSecurity())
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                    try
                    {
                        bool isUnlocked = IsSecurityUnlocked();
                        // The tick difference is wrapped in a DateTime only to read Second and
                        // Millisecond. For example, 1.25 s elapsed logs as 1:250, and whole
                        // minutes are not shown.
                        DateTime sp = new DateTime(DateTime.Now.Ticks - dtStart.Ticks);
                        Log.InfoFormat("DeviceAddressBookController.AddPersonalRecord(): Point #1: {0}:{1}", sp.Second, sp.Millisecond);
                        if (isUnlocked)
                        {
                            // A new record with a negative Id is refused once the personal count
                            // reaches MaxPersons. A record with an Id of zero or more skips this
                            // count check.
                            if (GetPersonalRecordsCount() >= _model.MaxPersons && person.Id < 0)
                                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("AbMaxUsersReach"), _model.MaxPersons));
                            // Upper bound shared by persons and groups. With MaxPersons 1000 and
                            // MaxGroups 100, Id 1100 passes and 1101 is refused; the message
                            // reports MaxPersons.
                            if (person.Id > _model.MaxGroups + _model.MaxPersons)
                            {
                                Log.WarnFormat("DeviceAddressBookController.AddPersonalRecord(): Personal number is: '{0}', but maximum is '{1}'", person.Id, _model.MaxGroups + _model.MaxPersons);
                                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("AbMaxUsersReach"), _model.MaxPersons));
                            }
                            // The number the operator returns becomes this method's return value.
                            id = _addressBookOp.AddPersonAddress(person);
                        }
                        else
                            throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                    }
                    finally
                    {
                        // Runs whether the add succeeded or threw, so a confirmed or attempted
                        // unlock is always followed by a relock.
                        _securityOp.LockSecurity();
                    }
                }
                else
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_cannot_add_person_unknown_error"));
            }
            catch (Exception ex)
            {
                // Every failure, including validation and authentication, is stored in the result
                // instead of rethrown. The caller sees it only through the event and the -1
                // return.
                Log.Error("DeviceAddressBookController.AddPersonalRecord(): Exception caught: ", ex);
                result.SetException(ex);
            }
            DateTime sp1 = new DateTime(DateTime.Now.Ticks - dtStart.Ticks);
            Log.InfoFormat("DeviceAddressBookController.AddPersonalRecord(): Point #2: {0}:{1}", sp1.Second, sp1.Millisecond);
            // Raised on success and failure alike, with the AddIndvContact operation type.
            OnResultCompleted(new GroupOperationResultDescription(OperationType.AddIndvContact, result));
            return id;
        }

        // <summary>
        // Edit device's address book record
        // </summary>
        // <param name="person">Person record</param>
        public void EditPersonalRecord(IndvPersonalAddressValue person)
        {
            Log.Debug("DeviceAddressBookController.EditPersonalRecord(): Started");
            // Unlike AddPersonalRecord, no length validation or capacity check runs before the
            // write. The result here is keyed by Id.
            OperationResultDescription result = new OperationResultDescription(person.Id, OperationResult.OK, "");
            try
            {
                // Same claim sequence as the add path: refuse if already unlocked, unlock,
                // confirm, write, relock in the finally block.
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                try
                {
                    bool isUnlocked = this.IsSecurityUnlocked();
                    if (isUnlocked == true)
                        _addressBookOp.SetPersonAddress(person);
                    else
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                }
                finally
                {
                    // Relocks even when SetPersonAddress throws.
                    _securityOp.LockSecurity();
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.EditPersonalRecord(): Exception caught:", ex);
                result.SetException(ex);
            }
            // Raised for both outcomes. A failure reaches the caller only through the result's
            // stored exception.
            OnResultCompleted(new GroupOperationResultDescription(OperationType.EditIndvContact, result));
        }

        // <summary>
        // Remove record from the devices address book by id
        // </summary>
        // <param name="id">Record id</param>
        public void RemovePersonalRecord(int id)
        {
            Log.Debug("DeviceAddressBookController.RemovePersonalRecord(): Started");
            // The given id is both the record to delete and the key of the reported result.
            OperationResultDescription result = new OperationResultDescription(id, OperationResult.OK, "");
            try
            {
                // Same claim sequence as the other writes. Failures here skip the relock, because
                // the inner try has not been entered yet.
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                try
                {
                    bool isUnlocked = this.IsSecurityUnlocked();
                    if (isUnlocked == true)
                        _addressBookOp.DeletePersonAddress(id);
                    else
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                }
                finally
                {
                    // Relocks even when DeletePersonAddress throws.
                    _securityOp.LockSecurity();
                }
            }
            catch (Exception ex)
            {
                Log.Debug("DeviceAddressBookController.RemovePersonalRecord(): Exception caught:", ex);
                result.SetException(ex);
            }
            OnResultCompleted(new GroupOperationResultDescription(OperationType.DeleteIndvContact, result));
        }

        // <summary>
        // Add group record to the device's address book
        // </summary>
        // <param name="group">Group record</param>
        // <returns>Number in address, -1 - unknown number</returns>
        public int AddGroupRecord(IndvGroupAddressValue group)
        {
            Log.Debug("DeviceAddressBookController.AddGroupRecord(): Started");
            int id = -1;
            // Keyed by IdOld, the same way AddPersonalRecord keys its result.
            OperationResultDescription result = new OperationResultDescription(group.IdOld, OperationResult.OK, "");
            try
            {
                // Group length checks run before the device is touched. A failure becomes the
                // ab_cannot_add_group exception, which the outer catch records.
                if (ValidateGroupAddress(@group))
                {
                    IsBookAlreadyUsing();
                    if (!_securityOp.UnlockSecurity())
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                    try
                    {
                        bool isUnlocked = this.IsSecurityUnlocked();
                        if (isUnlocked == true)
                        {
                            // Same rule as for persons, using the group count and MaxGroups: a
                            // negative Id is refused once GetGroupRecordsCount reaches MaxGroups.
                            if (GetGroupRecordsCount() >= _model.MaxGroups && group.Id < 0)
                                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("AbMaxGroupsReach"), _model.MaxGroups));
                            // The bound is MaxGroups + MaxPersons. For example, 50 + 500 = 550, so
                            // Id 551 is refused and the message reports 550.
                            if (group.Id > _model.MaxGroups + _model.MaxPersons)
                            {
                                Log.DebugFormat("DeviceAddressBookController.AddGroupRecord: Group number is: \"{0}\", but maximum is \"{1}\".", group.Id, _model.MaxGroups + _model.MaxPersons);
                                throw new IndvAddressBookControllerException(string.Format(ResourceService.GetString("AbGroupNumberInvalid"), _model.MaxGroups + _model.MaxPersons));
                            }
                            // The operator's assigned number becomes the return value. It stays -1
                            // on any failure.
                            id = _addressBookOp.AddGroupAddress(group);
                        }
                        else
                            throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                    }
                    finally
                    {
                        // Relocks whether or not the group add threw.
                        _securityOp.LockSecurity();
                    }
                }
                else
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_cannot_add_group"));
            }    
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.AddGroupRecord(): Exception caught:", ex);
                result.SetException(ex);
            }
            // Raised for both outcomes, with the AddIndvGroup operation type.
            OnResultCompleted(new GroupOperationResultDescription(OperationType.AddIndvGroup, result));
            return id;
        }

        // <summary>
        // Edit device's address book record
        // </summary>
        // <param name="group">Group record</param>
        public void EditGroupRecord(IndvGroupAddressValue group)
        {
            Log.Debug("DeviceAddressBookController.EditGroupRecord(): Started");
            // No length validation or capacity check runs before this write. The result is keyed
            // by Id.
            OperationResultDescription result = new OperationResultDescription(group.Id, OperationResult.OK, "");
            try
            {
                // Same claim sequence as the person edit.
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                try
                {
                    bool isUnlocked = this.IsSecurityUnlocked();
                    if (isUnlocked == true)
                        _addressBookOp.SetGroupAddress(group);
                    else
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                }
                finally
                {
                    // Relocks even when SetGroupAddress throws.
                    _securityOp.LockSecurity();
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.EditGroupRecord(): Exception caught:", ex);
                result.SetException(ex);
            }
            OnResultCompleted(new GroupOperationResultDescription(OperationType.EditIndvGroup, result));
        }
       
        // <summary>
        // Remove record from the devices address book by id
        // </summary>
        // <param name="id">Record id</param>
        public void RemoveGroupRecord(int id)
        {
            Log.Debug("DeviceAddressBookController.RemoveGroupRecord(): Started");
            // The given id is both the group to delete and the key of the reported result.
            OperationResultDescription result = new OperationResultDescription(id, OperationResult.OK, "");
            try
            {
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                try
                {
                    bool isUnlocked = this.IsSecurityUnlocked();
                    if (isUnlocked == true)
                        _addressBookOp.DeleteGroupAddress(id);
                    else
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                }
                finally
                {
                    // Relocks even when DeleteGroupAddress throws.
                    _securityOp.LockSecurity();
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.RemoveGroupRecord(): Exception caught:", ex);
                result.SetException(ex);
            }
            OnResultCompleted(new GroupOperationResultDescription(OperationType.DeleteIndvGroup, result));
        }
 
       // <summary>
        // Return bool value - "true" if record with that number is set, "false" if free
        // </summary>
        // <param name="number">Record number</param>
        // <returns> Bool value - "true" if record with that number is set, "false" if free</returns>
        public bool IsRecordNumberUsed(int number)
        {
            // Answered entirely by the address book operator's record of occupied numbers.
            return _addressBookOp.IsNumberUsed(number);
        }

        // <summary>
        // Clear all records in the address
        // </summary>
        public bool ClearAddressBook()
        {
            Log.Debug("DeviceAddressBookController.ClearAddressBook(): Started");
            // Stays false unless ClearAll runs and reports success. On any exception, false is
            // returned and the exception travels in the event's result.
            bool result = false;
            // Clearing has no single record, so 0 is used as the result's id.
            OperationResultDescription resultDescr = new OperationResultDescription(0, OperationResult.OK, "");
            try
            {
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
                try
                {
                    bool isUnlocked = this.IsSecurityUnlocked();
                    if (isUnlocked == true)
                        result = _addressBookOp.ClearAll();                        
                    else
                        throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                }
                finally
                {
                    // Relocks even when ClearAll throws.
                    _securityOp.LockSecurity();
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.ClearAddressBook(): Exception caught:", ex);
                resultDescr.SetException(ex);
            }
            // Raised with the Clear operation type whether or not the clear succeeded.
            OnResultCompleted(new GroupOperationResultDescription(OperationType.Clear, resultDescr));
            return result;
        }

        // <summary>
        // Return minimum unused number in the address book
        // </summary>
        // <returns>Minimum unused number in the address book</returns>
        public int GetMinimumUnusedNumber(List<int> list)
        {
            // Delegates to the operator's minimum unused record number.
            return _addressBookOp.GetMinUnusedRecord();
        }

        // <summary>
        // Return device's IP address
        // </summary>
        // <returns>IP address</returns>
        public string GetIPAddress()
        {
            // Empty when the parameter table has no "address" key. Otherwise it is the stored
            // value's ToString().
            string result = string.Empty;
            if (_parameters.ContainsKey("address"))
            {
                result = _parameters["address"].ToString();
            }
            return result;
        }

        // <summary>
        // Unlock device SNMP security by the given credentials
        // </summary>
        public void UnlockSecurity()
        {
            Log.Debug("DeviceAddressBookController.UnlockSecurity(): Started");
            // Calls the security operator directly, without the in-use check the write methods run
            // first. LoadDataViaCallBack uses this before every record.
            _securityOp.UnlockSecurity();
        }
        
        // <summary>
        // Lock devices address book
        // </summary>
        public void LockSecurity()
        {
            Log.Debug("DeviceAddressBookController.LockSecurity(): Started");
            // Calls the security operator directly. LoadDataViaCallBack uses this in its finally
            // block.
            _securityOp.LockSecurity();
        }
	
		// <summary>
		// Check is IFax supported
		// </summary>
		// <returns>true - IFax supported, false - IFax not supported</returns>
		public bool IsIFaxSupported()
		{
			Log.Debug("DeviceAddressBookController.IsIFaxSupported(): Started");
			// Answered by the address book operator, not by the model spec.
			return _addressBookOp.IsIFaxSupported;
		}
	
		// <summary>
		// Check is Fax supported
		// </summary>
		// <returns>true - Fax supported, false - Fax not supported</returns>
		public bool IsFaxSupported()
		{
			Log.Debug("DeviceAddressBookController.IsFaxSupported(): Started");
			return _addressBookOp.IsFaxSupported;
		}

		// <summary>
		// Check is Fax installed
		// </summary>
		// <returns>true - Fax installed, false - Fax not installed</returns>
		public bool IsFaxInstalled()
		{
			Log.Debug("DeviceAddressBookController.IsFaxIntalled(): Started");
			return _addressBookOp.IsFaxInstalled;
		}

		// <summary>
		// Check is id S/MIME supported
		// </summary>
		// <returns>true - S/MIME supported, false - S/MIME not supported</returns>
		public bool IsSmimeCertificateSupported()
		{
			Log.Debug("DeviceAddressBookController.IsSmimeCertificateSupported(): Started");
            // Unlike the fax flags, this one comes from the model spec. Only a SmimeCertificate
            // value of exactly 1 counts as supported.
            return _model.PersonalModel.SmimeCertificate == 1 ? true : false;
		}
	
		// <summary>
		// Check is KeiSetei supported
		// </summary>
		// <returns>true - KeiSetei supported, false - KeiSetei not supported</returns>
		public bool IsKeisyouSupported()
		{
			Log.Debug("DeviceAddressBookController.IsKeisyouSupported(): Started");
			// Answered by the address book operator.
			return _addressBookOp.IsKeisyouSupported;
		}

		// <summary>
		// Check is FaxEncription visible
		// </summary>
		// <returns>true - FaxEncription visible, false - Fax Encription not visible</returns>
		public bool IsFaxEncriptionVisible()
		{
			Log.Debug("DeviceAddressBookController.IsFaxEncriptionVisible(): Started");
			return _addressBookOp.IsFaxEncriptionVisible;
		}


        // <summary>
        // Get Available Enkryption Keys
        // </summary>
        public List<Int32> GetAvailableEncryptionKeys()
        {
            // Returns the list captured by the constructor or the last ReInitialize.
            return _availableEncryptionKeys;
        }
	
		// <summary>
		// Submit changes
		// </summary>
		public void Submit()
		{
			// Only logs. Each add, edit and remove has already called the address book operator
			// itself.
			Log.Debug("DeviceAddressBookController.Submit(): Started");
		}
	
		// <summary>
		// Cancel submitting changes
		// </summary>
		public void CancelSubmit()
		{
            // Takes effect at the next iteration of a running LoadDataViaCallBack. A load started
            // later clears it.
            _canceled = true;
			Log.Debug("DeviceAddressBookController.CancelSubmit(): Started");
		}

        public List<int> GetUnusedIndexes(bool isGroup, bool toAdd)
        {
          // Delegates to the operator with both flags passed through unchanged.
          return  _addressBookOp.GetUnusedIndexes(isGroup, toAdd);
        }

        /// <summary>
        /// Custom accessors forward to the private event, which OnResultCompleted raises.
        /// </summary>
        public event OperationResultDelegate OperationResultEvent
        {
            add{operationResultEvent += value;}
            remove{operationResultEvent -= value;}
        }

		/// <summary>
		/// Reloads through ReInitialize, claims the book, and passes every TOC entry to the
		/// callback synchronously, personal entries first and then groups. It relocks at the end.
		/// </summary>
		public void LoadDataViaCallBack(OperationResultDelegate callBack)
		{
            try
            {
                // If the reload, the in-use check or the unlock fails, the error is logged and
                // rethrown. The finally below belongs to the later try, so no LockSecurity follows
                // in that case.
                ReInitialize();
           
                IsBookAlreadyUsing();
                if (!_securityOp.UnlockSecurity())
                    throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.LoadDataViaCallBack(): Exception caught:", ex);
                throw;
            }
            try
            {
                // Clears any earlier cancel so that only a cancel arriving during this load stops
                // it.
                _canceled = false;
                int personalRecCount = GetPersonalRecordsCount();
                int groupRecCount = GetGroupRecordsCount();
                // Indexes run from 1 to the total. With 3 persons and 2 groups, i = 1..3 fetch
                // personal TOC 1..3, and i = 4 and 5 fetch group TOC 1 and 2.
                int allCount = personalRecCount + groupRecCount;
                for (int i = 0 + 1; i <= allCount; i++)

                {
                    // Checked before each record, so a record already being fetched or delivered
                    // is completed first.
                    if (_canceled)
                        break;
                    try
                    {
                        // Unlock is issued again before every record fetch.
                        UnlockSecurity();
                        if (i <= personalRecCount)
                        {
                            OperationResultDescription result = new OperationResultDescription(GetPersonalTOCRecord(i), OperationResult.PersonalAddress);
                            // The callback runs on this thread and receives each entry as a
                            // Loading result.
                            callBack(this, new GroupOperationResultDescription(OperationType.Loading, result));
                        }
                        else
                        {
                            OperationResultDescription result = new OperationResultDescription(GetGroupTOCRecord(i - personalRecCount), OperationResult.GrpupAddress);
                            callBack(this, new GroupOperationResultDescription(OperationType.Loading, result));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("DeviceAddressBookController.LoadDataViaCallBack(): Exception caught:", ex);
                        // An exception from a fetch or from the callback itself aborts the whole
                        // load after being logged.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("DeviceAddressBookController.LoadDataViaCallBack(): Exception caught:", ex);
                throw;
            }
            finally
            {
                // A relock failure is only logged, so it never replaces an exception already
                // propagating from the loop.
                try
                {
                    LockSecurity();
                }
                catch (Exception ex1)
                {
                    Log.Error("DeviceAddressBookController->LoadDataViaCallBack(): Exception caught:", ex1);
                }
            }
		}
        #endregion

        #region IndvAddressBook interface implimentation Region

        public IndividualAddressModel GetIndvModel()
        {
            return _indvModel;
        }

        public void LoadIndividualDataViaCallBack(OperationResultDelegate callBack)
        {
           
        }
       
        public IndvAddressValue GetIndvMainRecord(int id)
        {
            return null;
        }
        public IndvPersonalAddressValue GetIndvPersonalRecord(int id, int indvID)
        {
            return null;
        }

        public IndvGroupAddressValue GetIndvGroupRecord(int id, int indvID)
        {
                     return null;
        }

        public void LoadIndvPersonalDataViaCallBack(OperationResultDelegate callBack, int ID, bool clr)
        {
        }

        /// <summary>
        /// Each model field is a template string whose Length is the largest size allowed for the
        /// matching person field, and a null template means no limit. Because &amp;= does not
        /// short-circuit, every check runs, and any one overlong field makes the result false. For
        /// example, a 24-character Name template rejects a 25-character DisplayName.
        /// </summary>
        private bool ValidatePersonAddress(IndvPersonalAddressValue person)
        {
            bool result = true;
            result &= !(person.DisplayName != null && _model.PersonalModel.Name != null && person.DisplayName.Length > _model.PersonalModel.Name.Length);
            result &= !(person.DisplayNameKana != null && _model.PersonalModel.Subname != null && person.DisplayNameKana.Length > _model.PersonalModel.Subname.Length);
            result &= !(_model.PersonalModel.Company != null && person.SendCorpName.Length > _model.PersonalModel.Company.Length);
            result &= !(_model.PersonalModel.Recipient != null && person.SendAddrName.Length > _model.PersonalModel.Recipient.Length);
            result &= !(_model.PersonalModel.Department != null && person.SendPostName.Length > _model.PersonalModel.Department.Length);
            result &= !(_model.PersonalModel.Email != null && person.MailAddress.Length > _model.PersonalModel.Email.Length);
            result &= !(_model.PersonalModel.FtpHostname != null && person.FtpHostName.Length > _model.PersonalModel.FtpHostname.Length);
            result &= !(_model.PersonalModel.FtpPath != null && person.FtpPath.Length > _model.PersonalModel.FtpPath.Length);
            result &= !(_model.PersonalModel.FtpLogin != null && person.FtpLoginName.Length > _model.PersonalModel.FtpLogin.Length);
            result &= !(_model.PersonalModel.FtpPassword != null && person.FtpLoginPasswd.Length > _model.PersonalModel.FtpPassword.Length);
            result &= !(_model.PersonalModel.SmbHostname != null && person.SmbHostName.Length > _model.PersonalModel.SmbHostname.Length);
            result &= !(_model.PersonalModel.SmbLogin != null && person.SmbLoginName.Length > _model.PersonalModel.SmbLogin.Length);
            result &= !(_model.PersonalModel.SmbPassword != null && person.SmbLoginPasswd.Length > _model.PersonalModel.SmbPassword.Length);
            result &= !(_model.PersonalModel.SmbPath != null && person.SmbPath.Length > _model.PersonalModel.SmbPath.Length);
            result &= !(_model.PersonalModel.FaxNumber != null && person.FaxNumber.Length > _model.PersonalModel.FaxNumber.Length);
            result &= !(_model.PersonalModel.FaxPassword != null && person.FaxPassword.Length > _model.PersonalModel.FaxPassword.Length);
            result &= !(_model.PersonalModel.FaxSubaddress != null && person.FaxSubaddress.Length > _model.PersonalModel.FaxSubaddress.Length);
            result &= !(_model.PersonalModel.IFaxAddress != null && person.InetFAXAddr.Length > _model.PersonalModel.IFaxAddress.Length);
            return result;
        }

        private bool ValidateGroupAddress(IndvGroupAddressValue group)
        {
            bool result = true;
            // Null names are treated as empty, so they always pass the length checks.
            string name = (group.DisplayName == null) ? "" : group.DisplayName;
            string nameKana = (group.DisplayNameKana == null) ? "" : group.DisplayNameKana;
            // For example, a 20-character Name template accepts a 20-character display name and
            // rejects 21.
            result &= !(_model.GroupModel.Name != null && name.Length > _model.GroupModel.Name.Length);
            result &= !(_model.GroupModel.Subname != null && nameKana.Length > _model.GroupModel.Subname.Length);
            return result;
        }
        

        public List<int> GetUnusedIndvIndexes(bool toAdd)
        {
            return new List<int>();
        }

        public List<int> GetUnusedPerGroupIndexes(bool isGroup, bool toAdd, int _indvID)
        {
            return new List<int>();
        }

        public int AddIndividualRecord(IndvAddressValue indv)
        {
                return 0;
        }
        public int AddIndvPersonalRecord(IndvPersonalAddressValue person)
        {
            return 0;
        }

        public int AddIndvGroupRecord(IndvGroupAddressValue group)
        {
            return 0;
        }

        public void EditIndvRecord(IndvAddressValue indvAdd)
        {
                      }
        public void EditIndvPersonalRecord(IndvPersonalAddressValue person){}
        public void EditIndvGroupRecord(IndvGroupAddressValue group) { }
        public void RemoveIndividualRecord(int id)
        {
        }
        public void RemoveIndvPersonalRecord(int id, int indvID)
        {
        }

        public void RemoveIndvGroupRecord(int id, int indvID)
        {
        } 

        public IndvPersonalAddressValue GetIndvPersonalTOCRecord(int index, int indvID)
        {
            return null;
        }

        // <summary>
        // Get records TOC of group addresses in the address book by index
        // </summary>
        // <param name="index">Record index</param>
        // <returns>Group record</returns>
        public IndvGroupAddressValue GetIndvGroupTOCRecord(int index, int indvID)
        {
            return null;
        }

        public int GetIndvOneTouchKeysCount(int INDVID)
        {
            return 0;
        }

        public int GetIndvOneTouchKeysCountFromDevice(int INDV_ID)
        {
            return -1;
        }

        #endregion
        #region One Touch Key operations and properties;
        public UsersListValue GetUserList()
        {
            return new UsersListValue();
        }

        public int GetUsersCount()
        {

            return -1;
        }
        #endregion

        #region One Touch Key Methods

        public int GetOneTouchKeysCount(int indvID)
        {
            Log.Debug("DeviceAddressBookController.GetOneTouchKeysCount(): Started");
            return -1;
        }

        public int GetOneTouchKeysCountFromDevice(int indvID)
        {
            Log.Debug("DeviceAddressBookController.GetOneTouchKeysCountFromDevice(): Started");
            return -1;
        }

        /// <summary>
        /// True only when both this instance's flag and the model's KMWSDL spec report support.
        /// </summary>
        public bool IsSupportOneTouchKey
        {
            get { return isSupportOneTouchKey && _model.KmwsdlModel.IsSupportOneTouchKey; }
        }

        public int GetMinimumUnusedNumberForOneTouchKey(List<int> newlist)
        {
            Log.Debug("DeviceAddressBookController.GetMinimumUnusedNumberForOneTouchKey(): Started");
            return -1;
        }

        public List<int> GetUnusedNumbersForOneTouchKey(int indvID)
        {
            Log.Debug("DeviceAddressBookController.GetUnusedNumbersForOneTouchKey(): Started");
            return new List<int>();
        }

        public int AddOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey)
        {
            Log.Debug("DeviceAddressBookController.AddOneTouchKeyRecord(): Started");
            return -1;
        }

        public void EditOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey)
        {
            Log.Debug("DeviceAddressBookController.EditOneTouchKeyRecord(): Started");
        }

        public void RemoveOneTouchKeyRecord(int id, int indvID)
        {
            Log.Debug("DeviceAddressBookController.RemoveOneTouchKeyRecord(): Started");
        }

        public IndvOneTouchKeyValue GetOneTouchKeyRecordByIndex(int index, int indvID)
        {

            Log.Debug("DeviceAddressBookController.GetOneTouchKeyRecordByIndex(): Started");
            return new IndvOneTouchKeyValue();
        }

        public void SubmitOneTouchKeys()
        {
            Log.Debug("DeviceAddressBookController.SubmitOneTouchKeys(): Started");
        }

        public void LoadOneTouchKeyDataViaCallback(OperationResultDelegate callback, int indvID)
        {
            Log.Debug("DeviceAddressBookController.LoadOneTouchKeyDataViaCallback(): Started");
        }

        public bool ClearOneTouchKey()
        {
            Log.Debug("DeviceAddressBookController.ClearOneTouchKey(): Started");
            return true;
        }

        public void ReInitializeOneTouchKey()
        {
            Log.Debug("DeviceAddressBookController.ReInitializeOneTouchKey(): Started");
        }

        public bool IsAlredyExistOneTouchKey(IndvOneTouchKeyValue oneTouchKey)
        {
            Log.Debug("DeviceAddressBookController.IsAlredyExistOneTouchKey(): Started");
            return true;
        }

        public List<OneTouchAddressType> GetUsedDestinations(int addressId,int indvID)
        {
            Log.Debug("DeviceAddressBookController.GetUsedDestinations(): Started");
            return new List<OneTouchAddressType>();
        }

        public bool IsUsedDestination(int addressId, OneTouchAddressType addressType)
        {
            Log.Debug("DeviceAddressBookController.IsUsedDestination(): Started");
            return true;
        }

        #endregion
        #region Certificate Methods
        

        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            return new List<IndvX509SmimeCertificateWrapper>();
        }

        #region Not Needed Methods

        public RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> uicertList)
        {
            return RESULT_CODE_TYPE.Success;
        }
        #endregion
        #endregion
        /// <summary>
        /// Static so it can serve either operator. It asks the AdaptorFactory singleton for an SNMP
        /// target built from the parameter table and assigns it to the operator, and throws if the
        /// factory instance is missing.
        /// </summary>
        public static void InitOperator(BaseOp oper, Hashtable parameters)
        {
            Log.Debug("DeviceAddressBookController.InitOperator(): Started");
            AdaptorFactory aFactory = AdaptorFactory.Instance;
            if (aFactory == null)
            {
                throw new IndvAddressBookControllerException("Cannot acquire instance of AdaptorFactory");
            }
            string adapter = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
            Target target = aFactory.GetTarget(adapter, parameters);
            oper.Target = target;
            Log.Info("DeviceAddressBookController.InitOperator(): Operator successfully inited.");
        }

        #region Private class methods
        /// <summary>
        /// Guard run before each unlock. An already-unlocked state is taken to mean another session
        /// holds the book and raises ab_locked_by_other, the same message used when UnlockSecurity
        /// returns false.
        /// </summary>
        private void IsBookAlreadyUsing()
        {
            //Check address book / security already in use
            Log.Debug("DeviceAddressBookController.IsBookAlreadyUsing(): Started");
            bool isUnlocked = IsSecurityUnlocked();
            if (isUnlocked == true)
                throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_locked_by_other"));
            // Control reaches this line only when isUnlocked is false, so the logged value is always
            // false.
            Log.InfoFormat("DeviceAddressBookController.IsBookAlreadyUsing(): Address book is already used: {0}", isUnlocked);
        }

        /// <summary>
        /// The only place the security operator's status is read, and every call logs the result.
        /// </summary>
        private bool IsSecurityUnlocked()
        {
            Log.Debug("DeviceAddressBookController.IsSecurityUnlocked(): Started");
            bool result = _securityOp.IsSecurityUnlocked();
            Log.InfoFormat("DeviceAddressBookController.IsSecurityUnlocked(): Is security is unlocked = {0}", result);
            return result;
        }

     
        /// <summary>
        /// Raises the event only when someone has subscribed. With no subscribers the result is
        /// dropped.
        /// </summary>
        private void OnResultCompleted(GroupOperationResultDescription results)
        {          
            if (operationResultEvent != null)
            {
                operationResultEvent(this, results);
            }
        }
        #endregion
    }
}
