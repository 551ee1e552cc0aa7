/*
 * Builds a controller for a device's individual address books over SOAP, using the device model's
 * KMWSDL limits and two service proxies, one for the address book and one for panel settings. The
 * constructor resolves the model and fails if it lacks KMWSDL support. It then points both proxies
 * at the device and enforces a minimum timeout, logs in, loads capability flags through an
 * AddrBookOp and fetches a chain id. That order matters because the chain-id request needs the
 * user token that login stores. Login first checks device properties and a property-map XML to
 * decide whether local authentication can be skipped. Login and logout failures are rethrown as
 * IndvAddressBookControllerException carrying a localized message.
 */
using System;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Operators;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.DevicePAC;
using log4net;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.UserList;
using ICSharpCode.Core;


namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region Protected fields
        protected const int waitForAWhileConst = 1000;
        /// <summary>
        /// Lower bound in milliseconds for both SOAP proxy timeouts; the constructor raises any
        /// smaller configured SoapTimeout to this value.
        /// </summary>
        protected const int minTimeOut = 30000;//MIN at least 30 sec

        #endregion

        #region Fields

        /// <summary>
        /// One logger for the whole type, named after the declaring class.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Null means no session: Login returns early when it is set, a failed Login clears it, a
        /// successful Logout clears it, and GetServiceInformation does nothing while it is null.
        /// </summary>
        private USERTOKEN_ENTRY _userToken;

        /// <summary>
        /// Connection parameters kept for InitOperator calls; set once in the constructor along
        /// with the model, adaptor and SOAP settings below.
        /// </summary>
        private readonly System.Collections.Hashtable _parameters;
        private readonly AddressBookModel _model;
        private readonly IndividualAddressModel _indvModel;
        private readonly AdaptorParams _adaptorParams;
        private readonly SoapParams soapParams;
        private readonly string _basedModelName;

        /// <summary>
        /// Created anew on each InitialLoad call, so it always carries the current model and
        /// target.
        /// </summary>
        private AddrBookOp _addressBookOp;

        /// <summary>
        /// Capability flags filled by InitialLoad from the address book operator; these field
        /// initializers hold only until that call.
        /// </summary>
        protected bool isKeisyouSupported = false;
        protected bool isIFaxSupported;

        protected bool isFaxSupported;
        protected bool isFaxInstalled;
        protected bool isSmimeCertificateSupported = false;
        protected bool isFaxEncriptionVisible = true;
        private List<int> _availableEncryptionKeys = new List<int> { };

        /// <summary>
        /// The constructor replaces this instance with a fresh proxy before setting its URL and
        /// timeout, so the field initializer's object is never used for calls.
        /// </summary>
        private readonly AddressBookService _service = new AddressBookService();
        private PERSONAL_ADDRESS_ENTRY[] _contacts = new PERSONAL_ADDRESS_ENTRY[0];
        private GROUP_ADDRESS_ENTRY[] _groups = new GROUP_ADDRESS_ENTRY[0];
        private readonly List<PERSONAL_ADDRESS_ENTRY> _addedContacts = new List<PERSONAL_ADDRESS_ENTRY>();
        private readonly List<GROUP_ADDRESS_ENTRY> _addedGroups = new List<GROUP_ADDRESS_ENTRY>();
        private readonly List<IndvGroupAddressValue> _casheAddGroups = new List<IndvGroupAddressValue>();
        private readonly List<IndvPersonalAddressValue> _casheAddPersons = new List<IndvPersonalAddressValue>();

        private readonly List<IndvAddressValue> _casheAddIndv = new List<IndvAddressValue>();
        private readonly List<IndvPersonalAddressValue> _casheAddIndvPersons = new List<IndvPersonalAddressValue>();
        private readonly List<IndvGroupAddressValue> _casheAddIndvGroups = new List<IndvGroupAddressValue>();

        private readonly List<IndvGroupAddressValue> _casheEditGroups = new List<IndvGroupAddressValue>();
        private readonly List<IndvPersonalAddressValue> _casheEditPersons = new List<IndvPersonalAddressValue>();
        private readonly List<IndvAddressValue> _casheEditIndvAddbooks = new List<IndvAddressValue>();
        private readonly List<IndvPersonalAddressValue> _casheEditIndvPersons = new List<IndvPersonalAddressValue>();
        private readonly List<IndvGroupAddressValue> _casheEditIndvGroups = new List<IndvGroupAddressValue>();

        private readonly List<int> _casheRemoveGroups = new List<int>();
        private readonly List<int> _casheRemovePersons = new List<int>();
        private INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] _indivAddBook = new INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[0];
        private readonly List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY> _addedAddressBooks = new List<INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>();

        private readonly List<int> _casheRemoveIndv = new List<int>();
        private readonly List<int> _casheRemoveIndvPersons = new List<int>();
        private readonly List<int> _casheRemoveIndvGroups = new List<int>();

        private PERSONAL_ADDRESS_ENTRY[] _indivPersonalAddBook = new PERSONAL_ADDRESS_ENTRY[0];
        private GROUP_ADDRESS_ENTRY[] _indivGroupAddBook = new GROUP_ADDRESS_ENTRY[0];
        private readonly List<PERSONAL_ADDRESS_ENTRY> _addedIndvPersons = new List<PERSONAL_ADDRESS_ENTRY>();
        private readonly List<GROUP_ADDRESS_ENTRY> _addedIndvGroups = new List<GROUP_ADDRESS_ENTRY>();

        private readonly PanelSettingService _oneTouchService = new PanelSettingService();
        private INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[] _IndvOneTouchKeys = new INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[0];
        private ONE_TOUCH_KEY_ENTRY[] _oneTouchKeys = new ONE_TOUCH_KEY_ENTRY[0];
        private readonly List<IndvOneTouchKeyValue> _casheAddIndvOneTouchKeys = new List<IndvOneTouchKeyValue>();
        private readonly List<int> _casheRemoveIndvOneTouchKeys = new List<int>();
        private readonly List<IndvOneTouchKeyValue> _casheEditIndvOneTouchKeys = new List<IndvOneTouchKeyValue>();
        private readonly List<ONE_TOUCH_KEY_ENTRY> _addedIndvOneTouchKeys = new List<ONE_TOUCH_KEY_ENTRY>();

        private IUserListService _UserService;
        private IDeviceIndvAddressBookController _indvController;
        /// <summary>
        /// Both favourite types map to "Fav", while the reverse table maps "Fav" only to
        /// ADMISSION_FAV, so TEMP_FAV converted to text and back comes out as ADMISSION_FAV.
        /// </summary>
        private static readonly Dictionary<SHARED_SETTING_TYPE, string> SharedTypeToString = new Dictionary<SHARED_SETTING_TYPE, string>
                                                                {
                                                                    {SHARED_SETTING_TYPE.PERMANENT, "Permanent"},
                                                                    {SHARED_SETTING_TYPE.TEMPORARY, "Temporary"},
                                                                    {SHARED_SETTING_TYPE.ADMISSION, "Admission"},
                                                                    {SHARED_SETTING_TYPE.TEMP_FAV, "Fav"},
                                                                    {SHARED_SETTING_TYPE.ADMISSION_FAV, "Fav"}
                                                                };

        private static readonly Dictionary<string, SHARED_SETTING_TYPE> StringToSharedType = new Dictionary<string, SHARED_SETTING_TYPE>
                                                                {
                                                                    {"Permanent", SHARED_SETTING_TYPE.PERMANENT},
                                                                    {"Temporary", SHARED_SETTING_TYPE.TEMPORARY},
                                                                    {"Admission", SHARED_SETTING_TYPE.ADMISSION},
                                                                    {"Fav", SHARED_SETTING_TYPE.ADMISSION_FAV}
                                                                };

        private bool _cancelSubmit;

        private int _curentUnusedIndex;
        private int _curentUnusedIndvIndex;
        private int INDV_ID;
        private int convertedID;

        private ILoginController _loginController;
        private ILoginController _UserloginController;

        private bool _isDataChanged;
        private static CERTIFICATE_INFORMATION_ENTRY[] _smimeCertificate1;

        /// <summary>
        /// Batch sizes default to 10, but the constructor overwrites each one with the matching
        /// limit from the model's KMWSDL definition.
        /// </summary>
        protected int maxReadContactsAtATime = 10;
        protected int maxReadGroupsAtATime = 10;

        protected int maxAddGroupsAtATime = 10;
        protected int maxAddContactsAtATime = 10;

        protected int maxEditGroupsAtATime = 10;
        protected int maxEditContactsAtATime = 10;

        protected int maxRemoveGroupsAtATime = 10;
        protected int maxRemoveContactsAtATime = 10;

        private bool _enableFireEvent = true;

        protected int maxAddIndvAtATime = 10;
        protected int maxRemoveIndvAtATime = 10;

        private SecurityOp _securityOp;

        private int _sourceType;

        private List<int> _unusedIndexes = new List<int>();
        private List<int> _unusedIndvIndexes = new List<int>();
        private bool _wasAnyError;
        private string _firstMessage;

        /// <summary>
        /// Shared across all instances and empty when the type loads.
        /// </summary>
        public static Dictionary<SENDING_SIZE_TYPE, IndvPersonalAddressValue.IFaxPaperSize> dicSize1 = new Dictionary<SENDING_SIZE_TYPE, IndvPersonalAddressValue.IFaxPaperSize>();
        public static Dictionary<IndvPersonalAddressValue.IFaxPaperSize, SENDING_SIZE_TYPE> dicSize2 = new Dictionary<IndvPersonalAddressValue.IFaxPaperSize, SENDING_SIZE_TYPE>();

        /// <summary>
        /// Plain wrapper over _isDataChanged with no checks or events.
        /// </summary>
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }


        public int SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }

        private event OperationResultDelegate operationResultEvent;
        private bool _isSupportOneTouchKey = true;

        /// <summary>
        /// One-touch-key batch sizes default to 3 and are replaced by the model's KMWSDL limits in
        /// the constructor.
        /// </summary>
        private int maxAddOneTouchKeysAtATime = 3;
        private int maxEditOneTouchKeysAtATime = 3;
        private int maxReadOneTouchKeysAtATime = 3;
        private int maxRemoveOneTouchKeysAtATime = 3;
        #endregion

        #region Constructors

        /// <summary>
        /// Steps run in a fixed order: resolve the model and set up the security operator, check
        /// KMWSDL support, copy batch limits, configure both proxies, then Login, InitialLoad and
        /// GetServiceInformation. Any failure throws, so a constructed object has already logged
        /// in.
        /// </summary>
        public DeviceIndvAddressBookKMWSDLController(System.Collections.Hashtable parameters, string basedModelName, string[] credentials, AdaptorParams adaptorParamss)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.DeviceAddressBookKMWSDLController(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.DeviceAddressBookKMWSDLController(): basedModelName = {0}", basedModelName);


            _parameters = parameters;
            soapParams = adaptorParamss.AdaptorSoapParams;
            _adaptorParams = adaptorParamss;
            _basedModelName = basedModelName;


            var modelHandler = DeviceAddressBookIndividualController.ModelHandling.ModelHandler.GetModelHandler();
            _model = modelHandler.GetAddressBookModelGroupHandler().GetABModel(basedModelName);

            // The security operator gets its SNMP target before the model checks, so this runs
            // even for a model that is then rejected.
            _securityOp = new SecurityOp(credentials, this);
            InitOperator(_securityOp, _parameters);

            // The message is the resource key with the model name appended and no separator, e.g.
            // model "X" gives "ab_unsupported_deviceX".
            if (_model == null)
            {
                Log.WarnFormat("DeviceAddressBookKMWSDLController.DeviceAddressBookKMWSDLController(): Cannot find model '{0}', possible this model is not support AddressBook", basedModelName);
                throw new Exception("ab_unsupported_device" + basedModelName);
            }

            // A model known to the address book handler still needs a KMWSDL definition, because
            // every batch limit below is read from it.
            if (_model.KmwsdlModel == null)
            {
                Log.WarnFormat("DeviceAddressBookKMWSDLController.DeviceAddressBookKMWSDLController(): '{0}' model is not support AddressBook in KMWSDL", basedModelName);
                throw new Exception("ab_unsupported_device" + basedModelName);
            }

            // The login controller is bound to the resolved model's BasedModelName, not to the
            // name passed in.
            _loginController = LoginController.LoginController.GetLoginController(adaptorParamss, _model.BasedModelName, string.Empty);

            maxReadContactsAtATime = _model.KmwsdlModel.ReadContacts;
            maxReadGroupsAtATime = _model.KmwsdlModel.ReadGroups;

            maxAddContactsAtATime = _model.KmwsdlModel.AddContacts;
            maxAddGroupsAtATime = _model.KmwsdlModel.AddGroups;

            maxEditContactsAtATime = _model.KmwsdlModel.EditContacts;
            maxEditGroupsAtATime = _model.KmwsdlModel.EditGroups;

            maxRemoveContactsAtATime = _model.KmwsdlModel.DelContacts;
            maxRemoveGroupsAtATime = _model.KmwsdlModel.DelGroups;

            maxAddOneTouchKeysAtATime = _model.KmwsdlModel.AddOneTouchKeys;
            maxEditOneTouchKeysAtATime = _model.KmwsdlModel.EditOneTouchKeys;
            maxReadOneTouchKeysAtATime = _model.KmwsdlModel.ReadOneTouchKeys;
            maxRemoveOneTouchKeysAtATime = _model.KmwsdlModel.DelOneTouchKeys;

            _service = new AddressBookService();
            // Swaps the proxy's local default host for the device URI; if the proxy URL does not
            // begin with that text, Replace leaves it unchanged.
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            _service.Timeout = soapParams.SoapTimeout;
            // Example: a SoapTimeout of 10000 becomes 30000, while 60000 is kept as is.
            if (_service.Timeout < minTimeOut) // MIN 30 sec!!!!!
            { _service.Timeout = minTimeOut; }

            Log.Debug("DeviceIndvAddressBookKMWSDLController.DeviceIndvAddressBookKMWSDLController(): Initialization oneTouchService");
            _oneTouchService.Url = _oneTouchService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.DeviceIndvAddressBookKMWSDLController(): oneTouchService.Url = '{0}'", _oneTouchService.Url);
            _oneTouchService.Timeout = soapParams.SoapTimeout;
            if (_oneTouchService.Timeout < minTimeOut) // MIN 30 sec!!!!!
            { _oneTouchService.Timeout = minTimeOut; }
            Log.Info("DeviceIndvAddressBookKMWSDLController.DeviceIndvAddressBookKMWSDLController(): Initialization oneTouchService completed");
            // Login must come first so that GetServiceInformation has a token and can fetch the
            // chain id.
            Login();
            InitialLoad();
            GetServiceInformation();
        }




        /// <summary>
        /// Validates its input, then builds the controller from the SNMP parameters turned into a
        /// Hashtable. A null snmpParams throws ArgumentNullException, an empty model name throws a
        /// message that includes the SNMP address, and credentials must hold exactly two entries.
        /// </summary>
        public static IDeviceIndvAddressBookController GetController(SnmpParams snmpParams, string basedModelName, string[] credentials, AdaptorParams adaptorParamss)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetController(): Started");

            if (snmpParams == null) { throw new ArgumentNullException("snmpParams"); }
            if (basedModelName == null || basedModelName.Equals(string.Empty)) { throw new Exception("ab_cannot_get_model" + snmpParams.Address); }
            if (credentials == null || credentials.Length != 2) { throw new Exception("ab_illegal_credentials"); }

            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetController(): Model name {0}", basedModelName);

            return new DeviceIndvAddressBookKMWSDLController(snmpParams.ToHashtable(), basedModelName, credentials, adaptorParamss);
        }

        #endregion

        #region BasicFunc
        /// <summary>
        /// Does nothing when a token already exists. Any error while deciding whether to skip local
        /// authentication is logged and treated as false, so login still goes ahead. Success stores
        /// the token; every other result code throws. The outer catch clears the token and passes
        /// the error through ConvertException, which returns IndvAddressBookControllerException
        /// instances unchanged.
        /// </summary>
        private void Login()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.Login(): Started");
            if (_userToken != null) { return; }

            try
            {
                bool ignoreLocalAuthentication = false;
                try
                {
                    ignoreLocalAuthentication = IgnoreLocalAuthentication(getDeviceID());
                }
                catch (Exception e)
                {
                    Log.Debug("DeviceIndvAddressBookKMWSDLController.Login(): Local authentication identification error: " + e.Message);
                }
                LoginResult result = _loginController.Login(ignoreLocalAuthentication);

                switch (result.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.Success: _userToken = result.UserToken; break;
                    case LoginResult.LoginResultCodeType.InternalError: throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                    case LoginResult.LoginResultCodeType.AuthenticationError: throw new IndvAddressBookAuthenticationException(ResourceService.GetString("ab_auth_fail"));
                    default: _userToken = null; throw new Exception(ResourceService.GetString("ab_unknown"));
                }
            }
            catch (Exception e)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.Login(): Exception caught:", e);
                _userToken = null;
                throw ConvertException(e);
            }
        }

        /// <summary>
        /// Uses the first item selected in the workbench's active manager view; with no selection
        /// the index throws, which Login's inner catch absorbs.
        /// </summary>
        private string getDeviceID()
        {
            return Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0].ToString();
        }

        /// <summary>
        /// True only when at least one of the two admin-only properties equals the device's "off"
        /// UI value and user authentication is Off; e.g. address book admin-only plus
        /// authentication On gives false.
        /// </summary>
        private bool IgnoreLocalAuthentication(string deviceID)
        {
            return (IsAdministratoryOnlyAddressBook(deviceID)
                || IsAdministratoryOnlyOneTouchKey(deviceID))
                && IsUserEnabledIsOff(deviceID);
        }

        private bool IsAdministratoryOnlyAddressBook(string deviceID)
        {
            // Reads device property 31311 with read access; a missing result or value counts as
            // not admin-only, and the text comparison ignores case.
            RequestResult requestResult = (RequestResult)DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Read).Controller.GetProperty(31311);

            if (requestResult == null || requestResult.getValue() == null) { return false; }
            return requestResult.getValue().ToString().Equals(GetOff_uiValue(deviceID), StringComparison.OrdinalIgnoreCase);
        }

        private bool IsAdministratoryOnlyOneTouchKey(string deviceID)
        {
            // Same check on property 31312, but the expected text still comes from GetOff_uiValue,
            // which looks up the definition with id 31311.
            RequestResult requestResult = (RequestResult)DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Read).Controller.GetProperty(31312);

            if (requestResult == null || requestResult.getValue() == null) { return false; }
            return requestResult.getValue().ToString().Equals(GetOff_uiValue(deviceID), StringComparison.OrdinalIgnoreCase);
        }

        private bool IsUserEnabledIsOff(string deviceID)
        {
            // Reads the authentication type from the device's auth settings controller and
            // compares it with the Off value.
            return (SecurityValue.AuthenticationTypes.Off == ControllerInitializer.GetControllerAuth(deviceID).GetSettingsValue().AuthenticationType.Value);
        }

        /// <summary>
        /// Walks the property map XML: the first AuthenticationAuthorizationSettingService node,
        /// then the node named OPERATION_PERMIT among the children of that node's first child, then
        /// the child with id 31311. It returns the UI text whose vo is "off". A missing node causes
        /// a NullReferenceException and a missing "off" causes KeyNotFoundException; both reach
        /// Login's inner catch through the callers.
        /// </summary>
        private string GetOff_uiValue(string deviceID)
        {
            XmlNodeList nodeList = GetAuthenticationAuthorizationXmlNode(deviceID);
            XmlNode operationPermitNode = GetOperationPermitXmlNode(nodeList.Item(0).ChildNodes);
            XmlNode editRestrictionPropertyNode = GetEditRestrictionPropertyXmlNode(operationPermitNode.ChildNodes);
            return GetNodeParameterValues(editRestrictionPropertyNode.ChildNodes)["off"].ToString();
        }

        private XmlNodeList GetAuthenticationAuthorizationXmlNode(string deviceID)
        {
            // Selects only direct children of the shared property map's root element with this
            // exact name, and the result does not depend on deviceID.
            return KmwsDeviceController.PropertyMapXML.DocumentElement.SelectNodes("AuthenticationAuthorizationSettingService");
        }

        private XmlNode GetOperationPermitXmlNode(XmlNodeList nodeList)
        {
            return GetXmlNode(nodeList.Item(0).ChildNodes, "name", "OPERATION_PERMIT");
        }

        private XmlNode GetEditRestrictionPropertyXmlNode(XmlNodeList nodeList)
        {
            return GetXmlNode(nodeList, "id", 31311.ToString());
        }

        /// <summary>
        /// Returns the first node whose attribute matches the value, ignoring case, or null when
        /// none does. A node without that attribute makes the indexer return null and the
        /// comparison throw.
        /// </summary>
        private XmlNode GetXmlNode(XmlNodeList nodeList, string attribute, string value)
        {
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes[attribute].Value.Equals(value, StringComparison.OrdinalIgnoreCase))
                { return node; }
            }

            return null;
        }

        private Dictionary<string, string> GetNodeParameterValues(XmlNodeList nodeList)
        {
            Dictionary<string, string> parameterValues = new Dictionary<string, string>();
            foreach (XmlNode node in nodeList)
            {
                // Keys are lower-cased vo values and values are ui text, e.g. vo="Off"
                // ui="Disabled" gives "off" → "Disabled". Two vo values that differ only in case
                // make Add throw.
                parameterValues.Add(node.Attributes["vo"].Value.ToString().ToLower(), node.Attributes["ui"].Value.ToString());
            }
            return parameterValues;
        }

        /// <summary>
        /// Calls the login controller only when a token exists. If logout throws, the converted
        /// exception escapes before the token is cleared, so the token is kept.
        /// </summary>
        private void Logout()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.Logout(): Started");

            if (_userToken != null)
            {
                try
                {
                    _loginController.Logout(_userToken);
                }
                catch (Exception e)
                {
                    Log.Error("DeviceIndvAddressBookKMWSDLController.Logout(): Exception caught:", e);
                    throw ConvertException(e);
                }
            }

            _userToken = null;
        }





        /// <summary>
        /// Because Logout can throw, a failed logout means Login is never attempted here.
        /// </summary>
        private void Relogin()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.Relogin(): Started");

            Logout();
            Login();
        }

        /// <summary>
        /// Needs a logged-in token. It puts the token on the address book proxy, requests service
        /// information, and stores the returned chain id on the same proxy.
        /// </summary>
        private void GetServiceInformation()
        {
            if (_userToken == null) { return; }

            var request = new get_service_informationRequest();
            _service.UserToken = _userToken;
            var response = _service.get_service_information(request);
            _service.ChainId = response.chain_id;
        }

        /// <summary>
        /// The order of checks decides the message: exceptions already of the controller type are
        /// returned as is; a timeout on the exception or its inner exception gives ab_timeout; any
        /// other WebException, IOException or SoapClientException gives ab_connectionproblem;
        /// anything else gives ab_unknown. The original exception is kept as the inner exception.
        /// For example, a WebException with status ConnectFailure maps to ab_connectionproblem.
        /// </summary>
        private Exception ConvertException(Exception e)
        {
            Log.Info("DeviceAddressBookKMWSDLController.ConvertException(): Exception for convertion = ", e);
            if (e.InnerException != null) { Log.InfoFormat("DeviceAddressBookKMWSDLController.ConvertException(): e.InnerException = {0}", e.InnerException); }
            Log.InfoFormat("DeviceAddressBookKMWSDLController.ConvertException(): Current Environment.StackTrace = {0}", Environment.StackTrace);

            if (e is IndvAddressBookControllerException) { return e; }
            // Timeout is checked before the general WebException case; otherwise timeouts would be
            // reported as connection problems.
            if (e is WebException && ((WebException)e).Status == WebExceptionStatus.Timeout) { return new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"), e); }
            if (e.InnerException is WebException && ((WebException)e.InnerException).Status == WebExceptionStatus.Timeout) { return new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"), e); }
            if (e is WebException) { return new IndvAddressBookControllerException(ResourceService.GetString("ab_connectionproblem"), e); }
            if (e is IOException) { return new IndvAddressBookControllerException(ResourceService.GetString("ab_connectionproblem"), e); }

            if (e is SoapClientException) { return new IndvAddressBookControllerException(ResourceService.GetString("ab_connectionproblem"), e); }

            return new IndvAddressBookControllerException(ResourceService.GetString("ab_unknown"), e);
        }
        #endregion

        #region Controller

        /// <summary>
        /// Builds a new address book operator on top of the security operator, gives it the current
        /// model and an SNMP target, then caches fax, i-fax, Keisyou, encryption-key and
        /// fax-encryption visibility results from it. It returns true whenever it completes;
        /// failures surface as exceptions.
        /// </summary>
        public bool InitialLoad()
        {
            Log.Debug("DeviceAddressBookKMWSDLController.InitialLoad(): Started");

            _addressBookOp = new AddrBookOp(_securityOp, null);
            _addressBookOp.Model = GetModel();
            InitOperator(_addressBookOp, _parameters);

            isIFaxSupported = _addressBookOp.CheckIsIFaxSupported();

            isFaxSupported = _addressBookOp.CheckIsFaxSupported();
            isFaxInstalled = _addressBookOp.CheckIsFaxInstalled();
            isKeisyouSupported = _addressBookOp.CheckIsKeisyouSupported();
            _availableEncryptionKeys = _addressBookOp.GetAvailableEnkryptionKeys();
            isFaxEncriptionVisible = _addressBookOp.CheckIsFaxEncriptionVisible();
            return true;
        }

        public AddressBookModel.DeviceGenerations GetDeviceGeneration()
        {
            return _model.DeviceGeneration;
        }

        /// <summary>
        /// Always attaches an SNMP adaptor target built from the given parameters; a null factory
        /// instance throws IndvAddressBookControllerException before the operator is touched.
        /// </summary>
        public static void InitOperator(BaseOp oper, Hashtable parameters)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.InitOperator(): Started");

            AdaptorFactory factory = AdaptorFactory.Instance;
            if (factory == null) { throw new IndvAddressBookControllerException("Cannot acquire instance of AdaptorFactory"); }

            string adaptorType = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
            Target target = factory.GetTarget(adaptorType, parameters);
            oper.Target = target;

            Log.Debug("DeviceAddressBookKMWSDLController.InitOperator(): Finished");
        }
        #endregion
    }
}
