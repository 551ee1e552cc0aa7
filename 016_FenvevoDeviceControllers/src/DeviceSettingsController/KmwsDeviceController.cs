/*
 * Reads and writes device settings over a set of SOAP web services, driven by a property map
 * loaded once from an XML file next to the assembly. The map becomes a table of property
 * descriptors: each has a numeric id, a service type, a method, a section, dotted get and set
 * paths, and an optional convertor and validators. Reads call the service's get method for a
 * section and put every value found in the response into a short-lived cache, which later reads
 * are served from. Writes group properties by method and section, fill one request object per
 * section, send it, read the section back and compare each device value with the requested one to
 * decide success. Before each call a user token is obtained by logging in, either fresh or from a
 * shared session cache, and when that cache is off the token is logged out after the call.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.Net.Security;
using System.IO;
using System.Xml;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using Fenvevo.Device.Controllers.SOAP.ApplicationManagement;
using Fenvevo.Device.Controllers.SOAP.Authentication;
using Fenvevo.Device.Controllers.SOAP.SoapAdapters;
using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators;
using Fenvevo.Device.Controllers.DeviceController.Session;
using UIProperty = Fenvevo.Device.Services.DeviceSettings.UIProperty;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using log4net;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators;
using Fenvevo.Core.Security.Protection;
using KMWSDL.PasswordEncrypt;
using System.Linq;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using RESULT_CODE_TYPE = Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE;
using USERTOKEN_ENTRY = Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY;
using ENCODE_TYPE = Fenvevo.Device.Controllers.SOAP.Authentication.ENCODE_TYPE;

namespace Fenvevo.Device.Controllers.DeviceSettingsController {
    /// <summary>
    /// This class is created to exercute pull GET/SET requests and device response and respose handling.
    /// It contains all logic to work with KMWS, split GET/SET request to section and cache it inside controller.
    /// </summary>
    public class KmwsDeviceController : IMultiSetStatefulDeviceController {

        /// <summary>
        /// Marker value for a support-property-id attribute that makes the element count as
        /// supported without asking the device for its system version.
        /// </summary>
        private const string SUPPORT_PROPERTIES_ALWAYS = "SUPPORT_PROPERTIES_ALWAYS";

        #region CacheEntry Private Class
        /// <summary>
        /// One cached read result, together with a countdown and a creation time that
        /// ClearCacheLoop uses to decide when to drop it.
        /// </summary>
        private class CacheEntry {
            /// <summary>
            /// Starting countdown. ClearCacheLoop lowers it by one on each pass and drops the entry
            /// once it is 1 or lower, so the countdown alone removes an entry on the ninth pass
            /// (10, then 9 ... 1).
            /// </summary>
            public const int DEFAULT_CACHE_TTL_VALUE = 10;
            /// <summary>
            /// Age limit of nine seconds. ClearCacheLoop sleeps ten seconds before it checks, so an
            /// entry that already existed when the loop was queued is at least ten seconds old by
            /// then and gets dropped on that pass.
            /// </summary>
            public static readonly TimeSpan DEFAULT_CACHE_SPAN = new TimeSpan(0, 0, 0, 9);
            private readonly RequestResult response;
            private int ttl;
            private readonly DateTime creationTime;
            public CacheEntry( RequestResult response ) {
                this.response = response;
                this.ttl = DEFAULT_CACHE_TTL_VALUE;
                this.creationTime = DateTime.Now;
            }
            public RequestResult Response { get { return this.response; } }
            public int TTL {
                get { return this.ttl; }
                set { this.ttl = value; }
            }
            public DateTime CreationTime { get { return this.creationTime; } }
        }
        #endregion

        #region KmwsProperty Private Class
        /// <summary>
        /// Login requirement read from a method's "login" attribute. Login returns an anonymous
        /// token for No, and for Optional when the device reports authentication off. Yes always
        /// goes on to a real login request.
        /// </summary>
        internal enum MethodLoginLevels : int {
            Yes = 0,
            Optional = 1,
            No = 2,
        }

        /// <summary>
        /// Describes one mapped device property: where its value sits in the get response, where it
        /// goes in the set request, which service and method carry it, and how it is converted,
        /// validated and linked to other properties.
        /// </summary>
        internal class KmwsProperty {

            private readonly int _id;
            private readonly string _section;
            private readonly string _getPath;
            private readonly string _setPath;
            private readonly string _method;
            private readonly string _propertyTypeName;
            private readonly string _defaultValue;
            private IPropertyConvertor _convertor;
            /// <summary>
            /// Value of the "check-order" attribute. SetSection compares nested lists without
            /// regard to order when this equals "false".
            /// </summary>
            private string checkOrder;
            private readonly Type _serviceType;
            private readonly MethodLoginLevels _methodLoginLevel;
            private readonly bool _allowNull;
            /// <summary>
            /// Ids listed under the property's supported-parameters-validator element.
            /// LoadSupportedParametersValidator fills this list before it initializes the validator
            /// with the property.
            /// </summary>
            private List<int> supportedParametersIds;
            private ISupportedParameteValidator supportedParametersValidator;

            /// <summary>
            /// Id of another property in the same set batch whose value replaces this property's
            /// value in SetSection. Zero means there is no link.
            /// </summary>
            private int _sincId;

            public KmwsProperty( int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue, List<int> supportedParametersIds, string checkOrder )
                : this( id, section, getPath, setPath, method, serviceType, methodLoginLevel, defaultValue, false, supportedParametersIds, checkOrder ) { }

            public KmwsProperty( int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue, List<int> supportedParametersIds )
                : this(id, section, getPath, setPath, method, serviceType, methodLoginLevel, defaultValue, false, supportedParametersIds, null)
            { }

            public KmwsProperty(int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue, bool allowNull, string checkOrder )
                : this( id, section, getPath, setPath, method, serviceType, methodLoginLevel, defaultValue, allowNull, null, checkOrder ) { }

            public KmwsProperty( int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue, bool allowNull )
                : this( id, section, getPath, setPath, method, serviceType, methodLoginLevel, defaultValue, allowNull, null, null) { }

            public KmwsProperty(int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue)
                : this( id, section, getPath, setPath, method, serviceType, methodLoginLevel, defaultValue, false, null, null )
            { }

            /// <summary>
            /// Stores the descriptor fields, then tries to find the type name of the value at
            /// getPath by walking the response classes. PropertyTypeName stays null when no
            /// response type has the whole path, or when the search throws, because the catch is
            /// empty.
            /// </summary>
            public KmwsProperty(int id, string section, string getPath, string setPath, string method, Type serviceType, MethodLoginLevels methodLoginLevel, string defaultValue, bool allowNull, List<int> supportedParametersIds, string checkOrder) {
                this._id = id;
                this._method = method;
                this._setPath = setPath;
                this._getPath = getPath;
                this._section = section;
                this._defaultValue = defaultValue;
                this._serviceType = serviceType;
                this._methodLoginLevel = methodLoginLevel;
                this.checkOrder = checkOrder;
                this._allowNull = allowNull;
                this.supportedParametersIds = supportedParametersIds;

                // Find the type of property value
                try {
                    // A getPath such as "a.b" is walked one property name at a time, starting from
                    // each candidate response type.
                    string[] methodPath = getPath.Split('.');

                    // Candidate types are every class named get_<method>Response found in the
                    // known SOAP namespaces. Several namespaces can hold a class with the same
                    // method name.
                    var responseTypes = GetResponseTypesByName(method);

                    foreach (var responseType in responseTypes)
                    {
                        var type = responseType;
                        foreach (string part in methodPath)
                        {
                            // A missing step marks this response type as a dead end. The outer
                            // loop then tries the next candidate.
                            PropertyInfo propertyInfo = type.GetProperty(part);
                            if (propertyInfo == null)
                            {
                                type = null;
                                break;
                            }
                            // The type for the next step is resolved again from its full name. If
                            // that lookup gives null, the next GetProperty call throws, and the
                            // outer catch ends the whole search.
                            type = System.Type.GetType(propertyInfo.PropertyType.FullName);
                        }

                        // The first response type that resolves every step of the path sets the
                        // value type name. The remaining candidates are not checked.
                        if (type != null)
                        {
                            _propertyTypeName = type.FullName;
                            break;
                        }

                    }
                } catch {
                }
            }

            /// <summary>
            /// Builds the candidate response types for a method by trying the same class name in
            /// each listed namespace. Names that do not resolve are skipped, so the list can be
            /// empty.
            /// </summary>
            private static IEnumerable<Type> GetResponseTypesByName(string method)
            {
                var types = new List<Type>();

                string[] allowableMethodsSelectingNamespaces =
                    new[]
                        {
                            "Fenvevo.Device.Controllers.SOAP.DeviceSettings",
                            "Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem",
                            "Fenvevo.Device.Controllers.SOAP.PanelSettings" ,
                            "Fenvevo.Device.Controllers.SOAP.ApplicationManagement",
                            "Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting",
                            "Fenvevo.Device.Controllers.SOAP.SoapAdapters"
                        };

                foreach (string currentNameSpaceName in allowableMethodsSelectingNamespaces)
                {
                    // For method "foo" and the first namespace this yields that namespace followed
                    // by ".get_fooResponse".
                    string responeTag = string.Format("{0}.get_{1}Response", currentNameSpaceName, method);
                    
                    Type type = Type.GetType(responeTag);
                    
                    if (type != null)
                    {
                        types.Add(type);
                    }
                }

                return types;
            }

            public int ID { get { return _id; } }
            public string Section { get { return _section; } }
            public string GetPath { get { return _getPath; } }
            public string SetPath { get { return _setPath; } }
            public string Method { get { return _method; } }
            public string DefaultValue { get { return _defaultValue; } }
            public string PropertyTypeName { get { return _propertyTypeName; } }
            public IPropertyConvertor Convertor { get { return _convertor; } set { _convertor = value; } }
            public string CheckOrder { get { return checkOrder; } set { checkOrder = value; } }
            public Type ServiceType { get { return _serviceType; } }
            public MethodLoginLevels MethodLoginLevel { get { return _methodLoginLevel; } }
            public bool AllowNull { get { return _allowNull; } }

            /// <summary>
            /// Set from the "sync-id" attribute after construction. It is not a constructor
            /// argument.
            /// </summary>
            public int SyncId { get { return _sincId; } set { _sincId = value; } }

            public List<int> SupportedParametersIds { get { return supportedParametersIds; } set { supportedParametersIds = value; } }
            public ISupportedParameteValidator SupportedParametersValidator { get { return supportedParametersValidator; } set { supportedParametersValidator = value; } }


            public override string ToString() {
                return string.Format("KmwsProperty[ID={0}]" , ID);
            }

        }
        #endregion

        #region Private Members

        // Singleton logger
        private static readonly ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        // Load once and keep inside
        private static XmlDocument xmlDocPropertyMap = LoadPropertyMapXML();
        /// <summary>Conf\property-map.xml as loaded (null when it could not be read).</summary>
        public static XmlDocument PropertyMapXML { get { return xmlDocPropertyMap; } }


        /// <summary>
        /// Supported properties keyed by numeric id, filled once by LoadSupportedProperties in the
        /// constructor. Every lookup in GetProperty, SetProperty and SetSection goes through this
        /// table, and IsKmwsMode only checks that it is not empty.
        /// </summary>
        readonly Dictionary<int, KmwsProperty> properties = new Dictionary<int, KmwsProperty>();

        /// <summary>
        /// A Dictionary to track which objectWithValue should be validated before setting them.
        /// <br>Dictionary key = The methodName</br>
        /// <br>Dictionary value = The actuall IValueObjectValidator implementing object </br>
        /// </summary>
        readonly Dictionary<string, IValueObjectValidator> methodValidators = new Dictionary<string, IValueObjectValidator>();

        /// <summary>
        /// Read results keyed by property id. It is shared by the read path, the set path and the
        /// ClearCacheLoop thread-pool work item, so every access locks the dictionary itself.
        /// </summary>
        readonly Dictionary<int, CacheEntry> cache = new Dictionary<int, CacheEntry>();

        private readonly AdaptorParams adaptorParams;
        private readonly SoapParams target;
        private readonly string modelName;
        /// <summary>
        /// Set by TerminateClearCacheLoop or the finalizer. A queued ClearCacheLoop checks it after
        /// its sleep and leaves the cache alone when it is set.
        /// </summary>
        private bool isDisposing = false;

        /// <summary>
        /// Token of the most recent login. GetService copies it into each service proxy. Login,
        /// LoginCache and the failure paths overwrite it, so it reflects only the latest attempt.
        /// </summary>
        private USERTOKEN_ENTRY userToken = null;
        private string deviceID;

        #pragma warning disable 169
        /// <summary>
        /// Count of live controllers across all instances, used only in log lines. It is changed
        /// under a lock on the class type in the constructor and the finalizer.
        /// </summary>
        private static long controllersCount;
        #pragma warning restore 169

        /// <summary>
        /// Companion SNMP controller for the same model. It supplies related property values to
        /// convertors and is passed to supported-parameter validators.
        /// </summary>
        private SnmpDeviceController snmpDeviceController;

        /// <summary>
        /// Copied onto each service proxy that implements IMultisetAdjustable just before a section
        /// set is sent.
        /// </summary>
        private bool multiSetMode;
        /// <summary>
        /// Gets or sets the multi set mode.
        /// </summary>
        /// <value>The multi set mode.</value>
        public bool MultiSetMode {
            get { return this.multiSetMode; }
            set { this.multiSetMode = value; }
        }

        /// <summary>
        /// External controller handed to the value validators and supported-parameter validators
        /// before they run. It is also the controller SetSection's network validator uses to
        /// consult cached and global values.
        /// </summary>
        private IDeviceController deviceControllerProperty;
        /// <summary>
        /// Gets or sets the device controller property.
        /// </summary>
        /// <value>The device controller property.</value>
        public IDeviceController DeviceControllerProperty {
            get { return this.deviceControllerProperty; }
            set { this.deviceControllerProperty = value; }
        }

        #endregion


        /// <summary>
        /// Factory that returns null instead of throwing when no adaptor parameters are given.
        /// Otherwise it builds a controller, which throws if the property map cannot be loaded.
        /// </summary>
        public static KmwsDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return adaptorParams == null ? null : new KmwsDeviceController(modelName, adaptorParams);
        }

        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        public string DeviceID
        {
            get { return this.deviceID; }
            set { this.deviceID = value; }
        }

        /// <summary>
        /// Sets up connection data and the SNMP companion, loads the supported-property table, then
        /// initializes each method validator with the target version, model and adaptor parameters.
        /// </summary>
        private KmwsDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            // The instance counter is static, so it is changed under a lock on the class type
            // rather than on this instance.
            lock (typeof(KmwsDeviceController))
            {
                log.InfoFormat( "New KmwsDeviceController instantiated. Total controllers count is {0}" , ++controllersCount);
            }

            this.adaptorParams = adaptorParams;
            target = adaptorParams.AdaptorSoapParams;
            this.modelName = modelName;
            snmpDeviceController = SnmpDeviceController.GetController(modelName, adaptorParams);

            log.Debug("KmwsDeviceController.Constructor: adaptorParams.AdaptorSoapParams: " + adaptorParams.AdaptorSoapParams.IsUseSSL);

            // Throws a DeviceControllerException when the property map is missing or malformed, so
            // construction fails in that case.
            LoadSupportedProperties();

            // Validator initialization errors are swallowed. The first failing Init also stops the
            // validators after it from being initialized.
            try
            {
                foreach(KeyValuePair<string, IValueObjectValidator> pair in methodValidators)
                    pair.Value.Init(target.Version, modelName, adaptorParams);
            }
            catch{}

        }

        /// <summary>
        /// Sets the flag that makes a pending ClearCacheLoop return without touching the cache. It
        /// does not cancel the loop's sleep.
        /// </summary>
        public void TerminateClearCacheLoop() {
            lock (this) {
                this.isDisposing = true;
            }
        }

        /// <summary>
        /// Marks the controller as disposing so a loop that is still queued skips its work, then
        /// lowers the shared controller count for logging.
        /// </summary>
        ~KmwsDeviceController() {
            lock(this) {
                this.isDisposing = true;
            }
            lock(typeof(KmwsDeviceController)) {
                log.InfoFormat("KmwsDeviceController disposed. Total controllers count is {0}", --controllersCount);
            }
        }

        /// <summary>
        /// Sends a single property through set_&lt;method&gt;. Unknown ids get an OP_NOT_SUPPORTED
        /// error result rather than an exception. Unlike SetSection, it does not retry on deep
        /// sleep, does not re-read the value, and does not touch the cache.
        /// </summary>
        public object SetProperty(int propID , object value , Hashtable additionalParams ) {
            if( !properties.ContainsKey( propID ) )
                return new ErrorResult( Operator_Fields.OP_NOT_SUPPORTED );

            KmwsProperty prop = properties[ propID ];
            string methodName = "set_" + prop.Method;
            
            try {
                MethodInfo mi = prop.ServiceType.GetMethod( methodName );
                ParameterInfo[] parameterInfos = mi.GetParameters();

                if( parameterInfos.Length == 0 )
                    throw new Exception( "Method signature is incorrect: " + methodName );

                // The generated set method takes one request object. A fresh instance is filled
                // with only this property's value and its section.
                object parameter = Activator.CreateInstance( parameterInfos[ 0 ].ParameterType );

                FillSetParameter( parameter , prop , value );

                object service = GetService( prop.ServiceType , prop.MethodLoginLevel );

                // GetService has already logged in and attached the token to the proxy. The
                // invocation goes over the network and may throw any SOAP or web error, which the
                // catch below wraps.
                object response = mi.Invoke( service , new object[] { parameter } );

                PropertyInfo propInfoResult = response.GetType().GetProperty( "result" );
                // A result that is missing or of another enum type counts as DEVICE_ERROR rather
                // than success.
                var result = ( propInfoResult.GetValue(response,null) is RESULT_CODE_TYPE ) ? (RESULT_CODE_TYPE)propInfoResult.GetValue(response,null) : RESULT_CODE_TYPE.DEVICE_ERROR ;

                // Logout happens only on the success path. An exception skips it and goes straight
                // to the catch.
                TryToLogout( service );

                // Success is an empty RequestResult. Any other device code becomes an ErrorResult
                // carrying that code as an int.
                return (result == RESULT_CODE_TYPE.SUCCESS) ? new RequestResult() : (object)new ErrorResult( (int)result );
            }
            catch (Exception ex) {
                log.Error("SetProperty(): Exception caught: ", ex);
                // Every failure, including a timeout, surfaces as one UNEXPECTED_RESPONSE
                // exception. Callers cannot tell a timeout apart here, unlike in SetSection.
                throw new DeviceControllerException("UNEXPECTED_RESPONSE") {
                    IpAddress = target.Address,
                    OperatorName = methodName,
                    Cause = "Cannot set KMWS property."
                };
            }
        }

        public object GetProperty( int propID ) {
            return this.GetProperty( propID , null );
        }

        public List<object> SetProperties(Dictionary<int, object> props)
        {
            return SetProperties(props, null);
        }


        /// <summary>
        /// Writes many properties, one SetSection call per method and section pair. After each
        /// section it fires a DEVICE_CONTROLLER_RESULT event per property, and it returns the
        /// per-property results of the sections that did not throw. additionalParams is not used.
        /// </summary>
        public List<object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams)
        {
            // Groups the requested ids by method, then by section, because a single set request
            // can carry only one section of one method. For example, ids A and B in method M,
            // section S, and C in M, section T, give two SetSection calls.
            var props_by_method = new Dictionary<string, Dictionary<string, List<KmwsProperty>>>();

            foreach( int propId in props.Keys ) {
                KmwsProperty prop = properties[propId];
                try {
                    if (props_by_method.ContainsKey(prop.Method)) {
                        var props_by_section = props_by_method[prop.Method];
                        if (!props_by_section.ContainsKey(prop.Section)) {
                            props_by_section[prop.Section] = new List<KmwsProperty>();
                        }
                    } else {
                        var props_by_section = new Dictionary<string, List<KmwsProperty>>();
                        props_by_section[prop.Section] = new List<KmwsProperty>();
                        props_by_method.Add(prop.Method, props_by_section);
                    }           
                    
                    props_by_method[prop.Method][prop.Section].Add(prop);
                } catch (Exception ex) {
                    log.Error("Exception caught in SetProperties() while preparing property " + prop.ID, ex);
                }
            }

            bool isCanceled = false;

            // Sets the local cancel flag when a cancel event names this controller's device id.
            // The flag is checked between sections and suppresses further result events.
            GlobalEventHandler cancelHandler = delegate(Object sender, GlobalEventArgs gea) {
                if (gea["device_id"].Equals(this.deviceID))
                    isCanceled = true;
            };

            var eventManager = EventManagerFactory.GetEventManager();
            // The handler is registered only for the length of this call and removed after the
            // loops.
            eventManager.AddHandler("DEVICE_CONTROLLER_CANCLE_EVENT", cancelHandler);

            List<object> rv = new List<object>();

            // Sections already sent are not undone when a cancel arrives. Only the sections still
            // waiting are skipped.
            foreach (string method in props_by_method.Keys) {
                if (isCanceled) {
                    break;
                }

                var props_by_section = props_by_method[method];

                foreach (KeyValuePair<string, List<KmwsProperty>> p in props_by_section) {

                    if (isCanceled) {
                        break;
                    }

                    Dictionary<KmwsProperty, object> props_in_section = new Dictionary<KmwsProperty, object>();

                    foreach (KmwsProperty propInSection in p.Value) {

                        KmwsProperty prop = propInSection;

                        // Pairs each descriptor with its requested value, since SetSection works
                        // on descriptors and can change values, for example through sync links.
                        props_in_section.Add(prop, props[prop.ID]);

                    }

                    Dictionary<int, RequestResult> section_rv;

                    try {
                        // Sends one section and gets back a result per property id. See SetSection
                        // for how values are compared after the write.
                        section_rv = SetSection(method, props_in_section);
                    } catch (Exception ex) {

                        // A failed section reports every property in it through a result event.
                        // Nothing for these properties is added to the returned list.
                        bool isTimeout = false;

                        foreach (KeyValuePair<KmwsProperty, object> pair in props_in_section) {
                            ResultEventArgs rea = new ResultEventArgs();
                            rea.DeviceID = this.deviceID;
                            rea.ProperyID = pair.Key.ID;
                            // Both timeout exception types mark the event as a timeout and stop
                            // the remaining sections of this method.
                            if (ex is Controllers.DeviceController.DeviceControllerTimeoutException || ex is Controllers.DeviceController.KmwsDeviceControllerTimeoutException) {
                                rea.IsTimeout = true;
                                isTimeout = true;
                            }
                            rea.Reason = Controllers.DeviceController.DeviceController.GetErrorString(ex);
                            // Events are still built after a cancel but are not fired. Result is
                            // set to true only when no error text can be taken from the exception.
                            if (!isCanceled) {
                                if (rea.Reason == null)
                                    rea.Result = true;
                                GlobalEventArgs gea = new GlobalEventArgs("DEVICE_CONTROLLER_RESULT");
                                gea.GetProperties().Add("DEVICE_CONTROLLER_RESULT", rea);
                                EventManagerFactory.GetEventManager().FireEvent("DEVICE_CONTROLLER_RESULT", this, gea);
                            }
                        }

                        // break leaves the loop over this method's sections. The outer loop then
                        // moves on to the next method. Any other error just goes on to the next
                        // section.
                        if (isTimeout) {
                            break;
                        } else {
                            continue;
                        }
                    }

                    // Every per-property result, error or success, is added to the return list and
                    // also announced by an event unless the batch was cancelled.
                    foreach (int p_index in section_rv.Keys) {
                        ResultEventArgs rea = new ResultEventArgs();
                        rea.DeviceID = this.deviceID;
                        rea.ProperyID = p_index;
                        object p_value = section_rv[p_index];
                        rea.Reason = Controllers.DeviceController.DeviceController.GetErrorString(p_value);
                        rv.Add(p_value);
                        if (!isCanceled) {
                            if (rea.Reason == null)
                                rea.Result = true;
                            GlobalEventArgs gea = new GlobalEventArgs("DEVICE_CONTROLLER_RESULT");
                            gea.GetProperties().Add("DEVICE_CONTROLLER_RESULT", rea);
                            EventManagerFactory.GetEventManager().FireEvent("DEVICE_CONTROLLER_RESULT", this, gea);
                        }
                    }

                }

            }

            // Unsubscribes with the same delegate instance that was added, so the event manager
            // can match and remove it.
            eventManager.RemoveHandler("DEVICE_CONTROLLER_CANCLE_EVENT", cancelHandler);

            return rv;

        }

        public object SetProperty( int propID, object value ) {
            return SetProperty( propID , value , null );
        }

        /// <summary>
        /// Serves a property from the cache, fetching its section from the device first when it is
        /// missing. additionalParams is passed along but the fetch code below does not read it.
        /// </summary>
        public object GetProperty( int propID , Hashtable additionalParams ) {
            if( !properties.ContainsKey( propID ) )
                return new ErrorResult( Operator_Fields.OP_NOT_SUPPORTED );

            // Locking the controller makes concurrent readers of an uncached property wait, so
            // that only one of them fetches it from the device.
            lock( this ) {
                lock( cache ) {
                    if( cache.ContainsKey( propID ) ) return GetPropertyFromCache( propID );
                }
                // Fills the cache with every value found in the response, not just the one asked
                // for. Exceptions from the device pass through to the caller.
                GetToCache( propID , additionalParams );
            }

            // Checked again because the fetch may not have cached this id, for example when the
            // device returned an error code or the value could not be extracted. That case gives
            // ErrorResult(1).
            lock( cache ) {
                if( cache.ContainsKey( propID ) ) {
                    return GetPropertyFromCache( propID );
                } else {
                    return new ErrorResult( 1 );
                }
            }
        }

        public void ClearCache() {
            lock( cache ) {
                cache.Clear();
            }
        }

        public bool IsPropertySupported( int propID ) {
            return properties.ContainsKey( propID );
        }

        /// <summary>
        /// True once the property map gave at least one supported property for this device.
        /// </summary>
        public bool IsKmwsMode {
            get {
                return properties.Count != 0;
            }
        }

        /// <summary>
        /// Attempt to wake up the device from power save mode.
        /// </summary>
        /// <remarks>Empty method for KMWS controller for now.</remarks>
        public void WakeUp()
        {
        }

        /// <summary>
        /// Builds an error result from an error code through the general mapping below, with no
        /// message override.
        /// </summary>
        protected virtual RequestResult createErrorResult( int errorCode ) {
            ErrorResult rv = new ErrorResult();
            ErrorObject obj = new ErrorObject( errorCode );
            return this.createErrorResult( rv , obj , string.Empty );
        }

        protected virtual RequestResult createErrorResult( int errorCode , string message ) {
            ErrorResult rv = new ErrorResult();
            ErrorObject obj = new ErrorObject( errorCode );
            return this.createErrorResult( rv , obj , message );
        }

        protected virtual RequestResult createErrorResult( RequestResult res , ErrorObject errObj ) {
            return this.createErrorResult( res , errObj , string.Empty );
        }

        /// <summary>
        /// Maps the error object's type to a result: type 2 becomes 8002 "Not supported", 4 becomes
        /// 8003 "Invalid parameter" and 8 becomes 8004 "Authentication failed".
        /// </summary>
        protected virtual RequestResult createErrorResult( RequestResult res , ErrorObject errObj , string message ) {
            int operatorId = res.getError();
            int objectType = errObj.getType();
            switch( objectType ) {
                case 2:
                    res.setError( 8002 );
                    res.ErrorString = "Not supported";
                    break;
                case 4:
                    res.setError( 8003 );
                    res.ErrorString = "Invalid parameter";
                    break;
                case 8:
                    res.setError( 8004 );
                    res.ErrorString = "Authentication failed";
                    break;
                default: // if its known error, keep it. if its unexptected error - define it
                    // Any other type keeps a positive code already on the result and attaches the
                    // error object as its value. Otherwise it falls back to 8001
                    // "UNEXPECTED_RESPONSE".
                    if( operatorId > 0 ) {
                        res.setError( operatorId );
                        res.setValue( errObj );
                    } else {
                        res.setError( 8001 );
                        res.ErrorString = "UNEXPECTED_RESPONSE";
                    }
                    break;
            }

            // A non-empty message replaces the mapped error text, whichever branch set it.
            if (!string.Empty.Equals(message)) {
                res.ErrorString = message;
            }

            return res;
        }

        /// <summary>
        /// Returns the cached response, or OP_NOT_SUPPORTED if the entry was removed between the
        /// caller's check and this lookup.
        /// </summary>
        private RequestResult GetPropertyFromCache( int propID ) {
            lock( cache ) {
                return !cache.ContainsKey( propID )
                    ? new ErrorResult( Operator_Fields.OP_NOT_SUPPORTED )
                    : cache[ propID ].Response;
            }
        }

        private void GetToCache( int propID , Hashtable additionalParams ) {
            GetToCache( propID, additionalParams, false);
        }

        /// <summary>
        /// Creates a logged-in service proxy for the property, fetches into the cache, and makes
        /// sure the token is logged out afterwards when session caching is off.
        /// </summary>
        private void GetToCache( int propID , Hashtable additionalParams, bool onlySpecifiedSection ) {

            KmwsProperty prop = properties[ propID ];
            string methodName = "get_" + prop.Method;
            
            object service;
            try {
                service = GetService( prop.ServiceType, prop.MethodLoginLevel );
            } catch (Exception ex) {
                log.Error("GetToCache(): Exception caught: ", ex);
                // Device controller exceptions from the login are passed on unchanged, and web
                // timeouts or connect failures become DeviceControllerTimeoutException.
                if (ex is DeviceControllerException) {
                    throw ex;
                } else if (ex is System.Net.WebException) {
                    if (((System.Net.WebException)ex).Status == WebExceptionStatus.Timeout || ((System.Net.WebException)ex).Status == WebExceptionStatus.ConnectFailure) {
                        throw new DeviceControllerTimeoutException("timeoutError");
                    }
                }
                KmwsdlDeserializationException kmwsdlException = ex as KmwsdlDeserializationException;
                // A deserialization failure whose XML text contains an HTTP 307 error is reported
                // as a connection error rather than an unexpected response.
                if(kmwsdlException != null && kmwsdlException.Xml != null && kmwsdlException.Xml.Contains("HTTP Error: 307")) {
                    log.Error("LoginController.LoginByKMWSDL: Exception.XML == " + kmwsdlException.Xml);
                    throw new DeviceControllerException("Connection error", kmwsdlException);
                }
                throw new DeviceControllerException( "UNEXPECTED_RESPONSE" , ex ) {
                    IpAddress = target.Address ,
                    OperatorName = methodName ,
                    Message = "UNEXPECTED_RESPONSE" ,
                    Cause = "Cannot get KMWS property."
                };
            }

            // The finally releases the token even when the fetch throws.
            try {
                GetToCache( propID , additionalParams , onlySpecifiedSection , service );
            } finally {
                TryToLogout( service );
            }
        }

        /// <summary>
        /// Reads a property's values using an existing service proxy. Unless onlySpecifiedSection
        /// is set, it first asks for the section "ALL" and falls back to the property's own
        /// section. Every successful response is cached through ExtractValuesToCache.
        /// </summary>
        private void GetToCache( int propID , Hashtable additionalParams , bool onlySpecifiedSection , object service ) {
            KmwsProperty prop = properties[ propID ];
            string methodName = "get_" + prop.Method;

            MethodInfo mi;
            ParameterInfo[] parameterInfos;
            try {
                mi = prop.ServiceType.GetMethod( methodName );
                parameterInfos = mi.GetParameters();

                if( parameterInfos.Length == 0 )
                    throw new Exception( "Method signature is incorrect: " + methodName );
            } catch (Exception ex) {
                log.Error("GetToCache(): Exception caught: ", ex);
                var e = new DeviceControllerException( "UNEXPECTED_RESPONSE" , ex );
                e.IpAddress = target.Address;
                e.OperatorName = methodName;
                e.Message = "UNEXPECTED_RESPONSE";
                e.Cause = "Cannot get KMWS property.";
                throw e;
            }

            // The "ALL" request lets one call fill the cache for every property of the method. Any
            // non-timeout failure or non-success result drops through to the single-section
            // request below.
            if( !onlySpecifiedSection ) {
                try {
                    object parameter = Activator.CreateInstance( parameterInfos[ 0 ].ParameterType );

                    // A copy of the descriptor with section "ALL" is used only to fill the
                    // request's section field. If the request's section enum has no member named
                    // "ALL", FillGetParameter leaves the field at its default value.
                    KmwsProperty fakeProp = new KmwsProperty(prop.ID, "ALL", prop.GetPath, prop.SetPath, prop.Method, prop.ServiceType, prop.MethodLoginLevel, prop.DefaultValue, prop.SupportedParametersIds, prop.CheckOrder);
                    fakeProp.SupportedParametersValidator = prop.SupportedParametersValidator;

                    FillGetParameter(parameter, fakeProp);
                    object response = mi.Invoke(service, new object[] {parameter});

                    PropertyInfo propInfoResult = response.GetType().GetProperty("result");
                    var result = (propInfoResult.GetValue(response, null) is RESULT_CODE_TYPE)
                                     ? (RESULT_CODE_TYPE)propInfoResult.GetValue(response, null)
                                     : RESULT_CODE_TYPE.DEVICE_ERROR;

                    // While the device answers DEEP_SLEEP_NOW_ERROR, the request is repeated up to
                    // 10 times, 5 seconds apart, which adds at most about 50 seconds.
                    const int retryCount = 10;
                    for( int i = retryCount; i > 0 && result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR; --i ) {
                        Thread.Sleep( 5000 ); // try again in 5 seconds
                        response = mi.Invoke( service , new object[] { parameter } );
                        propInfoResult = response.GetType().GetProperty( "result" );
                        result = ( propInfoResult.GetValue( response , null ) is RESULT_CODE_TYPE ) ? (RESULT_CODE_TYPE)propInfoResult.GetValue( response , null ) : RESULT_CODE_TYPE.DEVICE_ERROR ;
                    }

                    // Returning here skips the second request because the cache already holds
                    // every value this response carried.
                    if( result == RESULT_CODE_TYPE.SUCCESS ) {
                        ExtractValuesToCache( response );
                        return;
                    }
                } catch (Exception ex) {
                    // Only timeouts and connect failures, direct or wrapped, are rethrown here.
                    // Other errors fall back to the section-specific request.
                    log.Error("GetToCache(): Exception caught: ", ex);
                    if (ex is System.Net.WebException) {
                        if (((System.Net.WebException)ex).Status == WebExceptionStatus.Timeout || ((System.Net.WebException)ex).Status == WebExceptionStatus.ConnectFailure) {
                            throw new KmwsDeviceControllerTimeoutException("timeoutError");
                        }
                    }
                    WebException innerEx = ex.InnerException as WebException;
                    if (innerEx != null && 
                        (innerEx.Status == WebExceptionStatus.Timeout || 
                        innerEx.Status == WebExceptionStatus.ConnectFailure)) {
                            throw new KmwsDeviceControllerTimeoutException("timeoutError");
                    }
                }
            }

            // Requests just the property's own section. This is the only attempt when
            // onlySpecifiedSection is true.
            try {
                object parameter = Activator.CreateInstance( parameterInfos[ 0 ].ParameterType );
                FillGetParameter( parameter , prop );

                object response = mi.Invoke( service , new object[] { parameter } );

                PropertyInfo propInfoResult = response.GetType().GetProperty( "result" );
                var result = ( propInfoResult.GetValue(response,null) is RESULT_CODE_TYPE ) ? (RESULT_CODE_TYPE)propInfoResult.GetValue(response,null) : RESULT_CODE_TYPE.DEVICE_ERROR ;

                // A non-success result is not reported. The caller sees the missing cache entry
                // instead, and GetProperty turns it into ErrorResult(1).
                if( result == RESULT_CODE_TYPE.SUCCESS )
                    ExtractValuesToCache( response );
            } catch (Exception ex) {
                log.Error("GetToCache(): Exception caught: ", ex);
                // Exceptions are classified in this order: device controller exceptions pass
                // unchanged, then timeouts, then HTTP 307 connection errors, and anything else
                // becomes UNEXPECTED_RESPONSE.
                if( ex is DeviceControllerException ) {
                    throw ex;
                } else if (ex is System.Net.WebException) {
                    if (((System.Net.WebException)ex).Status == WebExceptionStatus.Timeout || ((System.Net.WebException)ex).Status == WebExceptionStatus.ConnectFailure) {
                        throw new KmwsDeviceControllerTimeoutException("timeoutError");
                    }
                }
                WebException innerEx = ex.InnerException as WebException;
                if (innerEx != null && 
                    (innerEx.Status == WebExceptionStatus.Timeout || 
                    innerEx.Status == WebExceptionStatus.ConnectFailure)) {
                        throw new KmwsDeviceControllerTimeoutException("timeoutError");
                }

                KmwsdlDeserializationException kmwsdlException = ex as KmwsdlDeserializationException;
                if(kmwsdlException != null && kmwsdlException.Xml != null && kmwsdlException.Xml.Contains("HTTP Error: 307")) {
                    log.Error("LoginController.LoginByKMWSDL: Exception.XML == " + kmwsdlException.Xml);
                    throw new DeviceControllerException("Connection error", kmwsdlException);
                }

                var e = new DeviceControllerException( "UNEXPECTED_RESPONSE" , ex );
                e.IpAddress = target.Address;
                e.OperatorName = methodName;
                e.Message = "UNEXPECTED_RESPONSE";
                throw e;
            }
        }

        /// <summary>
        /// Pulls every mapped property belonging to the response's method out of one response
        /// object into the cache, replacing older entries. It then queues a delayed cache cleanup
        /// on the thread pool.
        /// </summary>
        private void ExtractValuesToCache( object response ) {
            foreach( KeyValuePair<int, KmwsProperty> pair in properties ) {
                int id = pair.Key;
                KmwsProperty property = pair.Value;

                try {
                    // Skips properties of other methods, since their paths do not exist in this
                    // response type.
                    bool needToExtract = NeedToExtract(response, property);
                    if (!needToExtract) {
                        continue;
                    }
                    object value = ExtractGetValue( response , property );
                    ErrorResult errorResult = value as ErrorResult;
                    // Error results such as a missing or unspecified value are not cached. A later
                    // read of that id will contact the device again.
                    if (errorResult == null) {
                        lock (cache) {
                            cache[id] = new CacheEntry( new RequestResult( value ) );
                        }
                    }
                }catch(Exception ex){
                    log.Debug("Exception in ExtractValuesToCache",ex);
                }
            }
            // One cleanup item is queued per extraction, so several can be pending at once, each
            // running ten seconds after it was queued.
            ThreadPool.QueueUserWorkItem( ClearCacheLoop );
        }

        /// <summary>
        /// Matches a property to a response by the response class name. For method "foo", responses
        /// named get_fooResponse and set_fooResponse qualify. A null response passes, and
        /// ExtractGetValue then turns it into ErrorResult(-1).
        /// </summary>
        private static bool NeedToExtract(object response, KmwsProperty property) {

            var needToExtract = true;
            if (response != null) {
                var responseTypeName = response.GetType().Name;
                needToExtract =
                    responseTypeName.Equals("get_" + property.Method + "Response") ||
                    responseTypeName.Equals("set_" + property.Method + "Response");
            }
            return needToExtract;

        }

        /// <summary>
        /// Creates a new proxy of the given service type, points it at the device, obtains a token
        /// and attaches it. The type must expose writable Url and UserToken properties, or
        /// reflection throws.
        /// </summary>
        private object GetService( Type serviceType, MethodLoginLevels loginLevel )
        {
            object serviceObject = Activator.CreateInstance( serviceType );
            PropertyInfo propertyInfoUrl = serviceType.GetProperty( "Url" );
            string url = (string) propertyInfoUrl.GetValue( serviceObject , null );
            // The generated proxies carry a fixed local base address, which is replaced by the
            // configured device URI for this target.
            url = url.Replace( "http://127.0.0.1:9090" , target.Uri );
            propertyInfoUrl.SetValue( serviceObject , url , null );
            // Updates the shared userToken field, which is then copied to the proxy. A failed
            // login throws from here and no proxy is returned.
            LoginCache(loginLevel);
            serviceType.GetProperty( "UserToken" ).SetValue( serviceObject , userToken , null );
            return serviceObject;
        }

        /// <summary>
        /// Logs in for the given level and stores the token in userToken. On any failure the token
        /// is set to null and the error is rethrown as a timeout, connection or authentication
        /// exception.
        /// </summary>
        private void Login(MethodLoginLevels loginLevel) {
            try {
                // Methods that need no login get an empty token, and the device is not contacted.
                if( loginLevel == MethodLoginLevels.No ) {
                    userToken = new USERTOKEN_ENTRY();
                    return;
                }

                AuthenticationAuthorizationService authService = new AuthenticationAuthorizationService();
                authService.Url = authService.Url.Replace( "http://127.0.0.1:9090" , target.Uri );

                var req = new login_systemRequest();
                // With local authentication configured, the device's authentication status is not
                // asked for.
                if( adaptorParams.AdaptorLoginParams.IsLocalAuthentication ) {
                    req.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                } else {
                    var get_authentication_statusRequest = new get_authentication_statusRequest();
                    // The status call is retried like other calls while the device reports deep
                    // sleep, up to 10 times at 5 seconds apart.
                    var authenticationStatus = authService.get_authentication_status( get_authentication_statusRequest );
                    const int retryCount = 10;
                    for( int i = retryCount; i > 0 && authenticationStatus.result == Fenvevo.Device.Controllers.SOAP.Authentication.RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR; --i ) {
                        Thread.Sleep( 5000 ); // try again in 5 seconds
                        authenticationStatus = authService.get_authentication_status( get_authentication_statusRequest );
                    }

                    // Picks the login method from the device status. When authentication is off,
                    // Optional methods use an anonymous token and Yes methods still log in
                    // locally. A status value not listed here leaves the request's method at its
                    // default.
                    switch( authenticationStatus.authentication_method ) {
                        // if auth is disabled
                        case AUTHENTICATION_STATUS_TYPE.OFF:
                            if (loginLevel == MethodLoginLevels.Optional) {
                                // then return anonimous usertoken
                                userToken = new USERTOKEN_ENTRY();
                                return;
                            } else if(loginLevel == MethodLoginLevels.Yes) {
                                req.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                            }

                            break;
                        case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                            req.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                            break;
                        case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                            req.authentication_method = AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                            break;
                    }
                }

                req.userid = target.User;
                // The password is encoded by the PasswordEncrypt helper from the user name and
                // password before it is sent.
                req.password = new PasswordEncrypt().getPasswordString(target.User, target.Password);
                // making login request
                login_systemResponse resp = authService.login_system(req);
                // The login itself is retried on deep sleep up to 10 times, 5 seconds apart.
                const int retryCount1 = 10;
                for( int i = retryCount1; i > 0 && resp.result == Fenvevo.Device.Controllers.SOAP.Authentication.RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR; --i ) {
                    Thread.Sleep( 5000 ); // try again in 5 seconds
                    resp = authService.login_system( req );
                }

                // A password-policy refusal is thrown here, but the catch below catches it and
                // throws a new authentication exception carrying its message.
                if( resp.result == Fenvevo.Device.Controllers.SOAP.Authentication.RESULT_CODE_TYPE.PASSWORD_POLICY_ERROR )
                {
                    log.Error("The password does not meet the password policy requirements on the device");
                    throw new DeviceControllerAuthenticationException("PasswordPolicyError");
                }

                userToken = resp.usertoken;

                // A response without a token is treated as a failed login. The catch below resets
                // the field to null anyway.
                if( userToken == null ) {
                    userToken = new USERTOKEN_ENTRY();
                    throw new Exception( "Authentication failed" );
                }
            } catch(Exception ex) {
                log.Error("Exception caught in Login() method.", ex);
                // explicitly invalidate the current userToken
                userToken = null;
                // Timeouts and connect failures become DeviceControllerTimeoutException. Other web
                // errors carry on to the checks below.
                if( ex is System.Net.WebException) {
                    if(((System.Net.WebException)ex).Status == WebExceptionStatus.Timeout || ((System.Net.WebException)ex).Status == WebExceptionStatus.ConnectFailure) {
                        throw new DeviceControllerTimeoutException("timeoutError");
                    }
                }

                KmwsdlDeserializationException kmwsdlException = ex as KmwsdlDeserializationException;
                if(kmwsdlException != null && kmwsdlException.Xml != null && kmwsdlException.Xml.Contains("HTTP Error: 307")) {
                    log.Error("LoginController.LoginByKMWSDL: Exception.XML == " + kmwsdlException.Xml);
                    throw new DeviceControllerException("Connection error", kmwsdlException);
                }

                if(ex is ProtocolViolationException) {
                    log.Error("LoginController.LoginByKMWSDL: ProtocolViolationException is caught");
                    throw new DeviceControllerException("Connection error", ex);
                }
                // Any failure not matched above, including a rejected login, ends as
                // DeviceControllerAuthenticationException with the original message.
                throw new DeviceControllerAuthenticationException(ex.Message);
            }
        }

        /// <summary>
        /// Logs out only when session caching is off, because cached tokens are kept for reuse and
        /// ended through LogoutCallBack. Logout errors are logged and not rethrown.
        /// </summary>
        private void TryToLogout( object service ) {
            if ( adaptorParams.AdaptorSoapParams.UseCache )
                return;

            try {
                Logout( service );
            } catch( Exception ex ) {
                log.Error("Exception caught in TryToLogout() method.", ex);
            }
        }

        /// <summary>
        /// Reads the token from the proxy and sends a logout for it. A null proxy, a proxy without
        /// a UserToken property, or a token without a value, such as an anonymous one, means
        /// nothing is sent.
        /// </summary>
        private void Logout( object service ) {
            try {
                if( service == null )
                    return;

                var propInfoUserToken = service.GetType().GetProperty( "UserToken" );
                if( propInfoUserToken == null )
                    return;

                // The token comes from the proxy rather than the field, so the token that was
                // actually used is the one ended, even if another login has replaced the field
                // since.
                USERTOKEN_ENTRY userToken = (USERTOKEN_ENTRY) propInfoUserToken.GetValue( service , null );
                if( userToken == null || userToken.token == null )
                    return;

                var authService = new AuthenticationAuthorizationService();
                authService.Url = authService.Url.Replace( "http://127.0.0.1:9090" , adaptorParams.AdaptorSoapParams.Uri );

                var req = new logout_systemRequest();
                req.usertoken = userToken;

                authService.logout_system( req );
            } catch(Exception ex) {
                log.Error("Exception caught in Logout() method.", ex);
            }
        }

        /// <summary>
        /// Loads the property map from the Conf folder beside the executing assembly during static
        /// initialization. It returns null instead of throwing, so the failure shows up later when
        /// LoadSupportedProperties throws in each constructor.
        /// </summary>
        private static XmlDocument LoadPropertyMapXML() {
            try {
                var fileInfo = new FileInfo(new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\Conf\\property-map.xml");
                if( !fileInfo.Exists ) {
                    log.Error("KmwsDeviceController: Can't load property-map.xml from " + fileInfo.FullName);
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load( fileInfo.FullName );
                return doc;
            } catch(Exception ex) {
                log.Error("KmwsDeviceController: LoadPropertyMapXML: " + ex.Message, ex);
            }
            return null;
        }




        /// <summary>
        /// Cleanup run on a thread-pool thread after each cache fill. It waits ten seconds, then
        /// removes entries whose countdown has run out or that are at least nine seconds old.
        /// </summary>
        private void ClearCacheLoop( object arg ) {

            log.InfoFormat( "KmwsDeviceController:ClearCacheLoop(): CALLED. Waiting {0} seconds..." , 10 );
            // The wait happens outside all locks, so reads and writes go on while it sleeps.
            Thread.Sleep( 10000 );

            log.Info( "KmwsDeviceController:ClearCacheLoop(): Clearing cache..." );

            // A controller that is shutting down keeps its cache as it is, and the loop exits
            // before taking the cache lock.
            lock(this) {
                if( isDisposing )
                    return;
            }

            lock( cache ) {
                log.InfoFormat( "KmwsDeviceController:ClearCacheLoop(): Cached properties count is {0}" , cache.Count );
                var deleteList = new List<int>();
                foreach (KeyValuePair<int, CacheEntry> pair in cache)
                {
                    CacheEntry entry = pair.Value;
                    // Each pass changes the entry's countdown in place, because CacheEntry is a
                    // class and the dictionary holds a reference to it.
                    if (--entry.TTL <= 1)
                    {
                        deleteList.Add(pair.Key);
                    }
                    else
                    {
                        // Worked example: an entry created when the loop was queued is about ten
                        // seconds old here, which meets the nine-second span, so it is removed.
                        TimeSpan dt = DateTime.Now.Subtract(pair.Value.CreationTime);
                        if (dt >= CacheEntry.DEFAULT_CACHE_SPAN)
                        {
                            deleteList.Add( pair.Key );
                        }
                    }
                }
                foreach (int key in deleteList) cache.Remove(key);
            }

            log.InfoFormat( "KmwsDeviceController:ClearCacheLoop(): Memory usage is {0}" , Process.GetCurrentProcess().WorkingSet64 );
        }

        /// <summary>
        /// Builds the supported-property table from the map's tree: class elements, then method
        /// elements, then section elements, then property elements. A support-property-id attribute
        /// at any level overrides the support decision inherited from the level above.
        /// </summary>
        private void LoadSupportedProperties() {

            if (KmwsDeviceController.xmlDocPropertyMap == null)
            {
                var message = "KmwsDeviceController: LoadSupportedProperties: property-map.xml was not loaded";
                log.Error(message);
                throw new DeviceControllerException(message);
            }

            
            var sw = Stopwatch.StartNew();

            try {
                // Only the first property-map element is used. Its direct children are the service
                // class elements.
                XmlNodeList nl = xmlDocPropertyMap.SelectNodes( "property-map" );
                if( nl == null )
                    return;

                XmlNodeList classesNodesList = nl[ 0 ].ChildNodes;
                if( classesNodesList == null )
                    return;

                // Malformed numeric or boolean attributes further down throw, and the catch at the
                // end turns that into a DeviceControllerException that aborts the whole load.
                for( int a = 0 ; a < classesNodesList.Count ; a++ ) {
                    // A class with no support-property-id attribute starts out unsupported. Its
                    // properties load only if a method, section or property attribute turns
                    // support back on.
                    bool classSupported = false;
                    if( classesNodesList[ a ].Attributes.GetNamedItem( "support-property-id" ) != null ) {
                        try {
                            var id = classesNodesList[ a ].Attributes.GetNamedItem( "support-property-id" ).Value;
                            classSupported = CheckSystemSupportByPropID( id );
                        } catch {}
                    }

                    // The element name picks the SOAP proxy class in this assembly. Classes that
                    // do not resolve are skipped along with all their methods.
                    string className = "Fenvevo.Device.Controllers.SOAP." + classesNodesList[a].Name;
                    Type type = Assembly.GetExecutingAssembly().GetType( className );
                    if( type == null )
                        continue;

                    XmlNodeList methodNodesList = classesNodesList[ a ].ChildNodes;
                    if( methodNodesList == null )
                        continue;

                    // Each method element needs a "name" attribute. Without it, .Value on null
                    // throws and the whole load fails.
                    for( int b = 0 ; b < methodNodesList.Count ; b++ ) {
                        var methodSupported = classSupported;

                        string methodName = methodNodesList[ b ].Attributes.GetNamedItem( "name" ).Value;

                        string validatorClassName = null;
                        XmlNode validatorAttribute = methodNodesList[ b ].Attributes.GetNamedItem( "validator" );

                        // At most one value validator is kept per method name. The first element
                        // that names a validator that resolves wins.
                        if (validatorAttribute != null) {
                            validatorClassName = validatorAttribute.Value;
                            if (!methodValidators.ContainsKey(methodName)) {
                                IValueObjectValidator validator = GetValidator(validatorClassName);
                                if (validator != null) {
                                    methodValidators[methodName] = validator;
                                }
                            }
                        }

                        // Login level defaults to Optional. The "login" attribute must exactly
                        // match Yes, Optional or No, and any other text keeps the default.
                        MethodLoginLevels methodLoginLevel = MethodLoginLevels.Optional;
                        XmlNode attribLogin = methodNodesList[ b ].Attributes.GetNamedItem( "login" );

                        if ( attribLogin != null )
                        {
                            string strLevel = attribLogin.Value;
                            Type typeMethodLoginLevels = typeof( MethodLoginLevels );
                            foreach( FieldInfo fi in typeMethodLoginLevels.GetFields( BindingFlags.Public | BindingFlags.Static ) ) {
                                if( fi.Name.Equals( strLevel ) ) {
                                    methodLoginLevel = (MethodLoginLevels) fi.GetRawConstantValue();
                                    break;
                                }
                            }
                        }

                        // if login node has support-property-id attribute then update methodSupported chek  classSupported
                        if( methodNodesList[ b ].Attributes.GetNamedItem( "support-property-id" ) != null ) {
                            try {
                                var id = methodNodesList[ b ].Attributes.GetNamedItem( "support-property-id" ).Value;
                                methodSupported = CheckSystemSupportByPropID( id );
                            } catch { }
                        }

                        XmlNodeList sectionNodesList = methodNodesList[ b ].SelectNodes( "section" );

                        if( sectionNodesList == null )
                            continue;

                        // A section's support overrides its method's, and a property's support
                        // overrides its section's, following the same rule as at the class level.
                        for( int c = 0 ; c < sectionNodesList.Count ; c++ ) {
                            bool sectionSupported = methodSupported;

                            string sectionName = sectionNodesList[ c ].Attributes.GetNamedItem( "name" ).Value;

                            if( sectionNodesList[ c ].Attributes.GetNamedItem( "support-property-id" ) != null ) {
                                try {
                                    var id = sectionNodesList[ c ].Attributes.GetNamedItem( "support-property-id" ).Value;
                                    sectionSupported = CheckSystemSupportByPropID( id );
                                } catch { }
                            }

                            XmlNodeList propertyNodesList = sectionNodesList[ c ].SelectNodes( "property" );

                            if( propertyNodesList == null )
                                continue;

                            // Only property elements whose final support decision is true become
                            // table entries.
                            for( int d = 0 ; d < propertyNodesList.Count ; d++ ) {
                                var propertySupported = sectionSupported;

                                if( propertyNodesList[ d ].Attributes.GetNamedItem( "support-property-id" ) != null ) {
                                    try {
                                        var id = propertyNodesList[ d ].Attributes.GetNamedItem( "support-property-id" ).Value;
                                        propertySupported = CheckSystemSupportByPropID( id );
                                    } catch { }
                                }

                                if( !propertySupported )
                                    continue;

                                // The "id" and "path" attributes are required. A missing or
                                // non-numeric id aborts the load through the outer catch.
                                int propId = int.Parse( propertyNodesList[ d ].Attributes.GetNamedItem( "id" ).Value );
                                string getPath = propertyNodesList[ d ].Attributes.GetNamedItem( "path" ).Value;

                                XmlNode node = propertyNodesList[ d ].Attributes.GetNamedItem( "setPath" );

                                // Without a setPath attribute, writes use the same path as reads.
                                string setPath = node != null ? node.Value : getPath;

                                node = propertyNodesList[ d ].Attributes.GetNamedItem( "default-value" );

                                string defaultValue = node != null ? node.Value : null;

                                node = propertyNodesList[d].Attributes.GetNamedItem("check-order");
                                string checkOrder = node != null ? node.Value : null;


                                node = propertyNodesList[ d ].Attributes.GetNamedItem( "allow-null" );

                                string strAllowNull = node != null ? node.Value : null;

                                // bool.Parse accepts only "true" or "false" in any case. Other
                                // text throws and aborts the load.
                                bool allowNull = (strAllowNull != null) ? bool.Parse( strAllowNull ) : false;

                                node = propertyNodesList[ d ].Attributes.GetNamedItem( "sync-id" );
                                // A missing sync-id gives 0, meaning no link. A non-numeric value
                                // aborts the load.
                                int sincId = node != null ? int.Parse(node.Value) : 0;

                                // A later property element with the same id replaces an earlier
                                // one. The convertor is created with the new descriptor so it can
                                // read the descriptor's fields.
                                properties[ propId ] = new KmwsProperty( propId , sectionName , getPath , setPath , methodName , type , methodLoginLevel , defaultValue, allowNull, checkOrder );
                                properties[ propId ].Convertor = GetConvertor( propertyNodesList[ d ], properties[ propId ] );
                                properties[propId].SyncId = sincId;
                                // The entry is removed when the property node is null or its
                                // validator cannot be resolved.
                                var loadedProperty = LoadSupportedParametersValidator(propertyNodesList[d], properties[propId]);
                                if (loadedProperty != null)
                                    properties[propId] = loadedProperty;
                                else
                                    properties.Remove(propId);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                string message = "KmwsDeviceController: LoadSupportedProperties Failed for " + modelName + " - " + ex.Message;
                log.Error(message, ex);
                throw new DeviceControllerException(message, ex);
            } finally {
                if (sw != null) {
                    sw.Stop();
                    log.Debug("KmwsDeviceController: LoadSupportedProperties: completed for " + modelName + " in " + sw.ElapsedMilliseconds + " ms");
                }
            }
        }

        /// <summary>
        /// Fetches the given ids through the SNMP companion for convertors that depend on other
        /// properties. A failing id gets an unexpected-response error entry instead of stopping the
        /// loop. It returns null when there is no SNMP controller.
        /// </summary>
        private Dictionary<int, RequestResult> LoadRelatedProperties( IEnumerable<int> relatedPropIds ) {
            if( snmpDeviceController == null )
                return null;

            var results = new Dictionary<int, RequestResult>();
            foreach( var propId in relatedPropIds ) {
                try {
                    results.Add( propId , snmpDeviceController.GetProperty( propId ) as RequestResult );
                } catch {
                    results.Add( propId , createErrorResult( Operator_Fields.OP_UNEXPECTED_RESPONSE ) );
                }
            }

            return results;
        }

        /// <summary>
        /// Attaches an optional supported-parameters validator. A property without that child
        /// element is returned unchanged, and null is returned only when the element is there but
        /// its class name is missing, unknown or of the wrong kind.
        /// </summary>
        private KmwsProperty LoadSupportedParametersValidator(XmlNode node, KmwsProperty kmwsProperty) {
            if (node == null)
                return null;

            XmlNodeList propertyNodes = node.SelectNodes("supported-parameters-validator");
            // Only the first supported-parameters-validator element counts.
            if (propertyNodes != null && propertyNodes.Count > 0) {
                XmlNode validatorAttribute = propertyNodes[0].Attributes.GetNamedItem("value");
                if (validatorAttribute == null || string.IsNullOrEmpty(validatorAttribute.Value))
                    return null;

                string className = "Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators." + validatorAttribute.Value;
                log.DebugFormat("Load validator for the property [{0}] = {1}",kmwsProperty.ID, className);
                Type type = Assembly.GetExecutingAssembly().GetType(className);
                if (type == null) {
                    log.ErrorFormat("GetSupportedParametersValidator(): Can't find validator type {0}.", className);
                    return null;
                }

                ISupportedParameteValidator validator = Activator.CreateInstance( type ) as ISupportedParameteValidator;
                if (validator == null)
                    return null;

                // Values that do not parse as integers are skipped. For example, values "12", "x"
                // and "7" give the list [12, 7].
                List<int> propertyIds = new List<int>();
                XmlNodeList valueNodes = propertyNodes[0].SelectNodes("supported-parameters-id");
                for (int i = 0; i < valueNodes.Count; i++)  {
                    XmlNode valueAttribute = valueNodes[i].Attributes.GetNamedItem("value");
                    if (valueAttribute != null) {
                        int currentId = -1;
                        if (int.TryParse(valueAttribute.Value, out currentId))  {
                            propertyIds.Add(currentId);
                        }
                    }
                }

                kmwsProperty.SupportedParametersIds = propertyIds;
                // The list is stored on the descriptor before Initialize, so the validator sees
                // the ids when it is given the descriptor.
                validator.Initialize(kmwsProperty, this.snmpDeviceController,this);
                kmwsProperty.SupportedParametersValidator = validator;
            }
            return kmwsProperty;
        }

        /// <summary>
        /// Decides support for a map element. The marker value is always supported. Any other name
        /// is treated as a device property id: its first vector value is checked with the target's
        /// system-version test, and any error or empty result means unsupported.
        /// </summary>
        private bool CheckSystemSupportByPropID(string supportPropIDName) {
            try {
                if(supportPropIDName == SUPPORT_PROPERTIES_ALWAYS)
                   return true;

                bool isMandateVersion = false;
                // Asks the general controller for this model for the named property, not this KMWS
                // controller.
                IDeviceController deviceController = Controllers.DeviceController.DeviceController.GetController(modelName, null);
                var propId = DeviceProperty.GetPropertyId(supportPropIDName);
                var result = (RequestResult)deviceController.GetProperty(propId);
                if (result.VectorValue != null && result.VectorValue.Count > 0)
                    isMandateVersion = target.CheckSystemVersion((string)result.VectorValue[0]);
                return isMandateVersion;
            }
            catch{return false;}
        }

        /// <summary>
        /// Splits the batch into values that pass each property's supported-parameters validator,
        /// plus properties without one, and a list of properties whose value was rejected.
        /// </summary>
        private Dictionary<KmwsProperty , object> ValidateProperties(Dictionary<KmwsProperty , object> properties, out List<KmwsProperty> unsupportedProperties) {

            unsupportedProperties = new List<KmwsProperty>();
            Dictionary<KmwsProperty, object> validProperties = new Dictionary<KmwsProperty, object>();

            foreach (KeyValuePair<KmwsProperty, object> pair in properties) {

                ISupportedParameteValidator supportedParameteValidator = pair.Key.SupportedParametersValidator;
                if (supportedParameteValidator != null) {
                    // The validator is pointed at the current external controller right before
                    // each check, so a change to DeviceControllerProperty reaches it.
                    supportedParameteValidator.DeviceController = this.DeviceControllerProperty;
                    if (supportedParameteValidator.IsValid(pair.Value)) {
                        validProperties.Add(pair.Key, pair.Value);
                    } else {
                        unsupportedProperties.Add(pair.Key);
                        log.DebugFormat("Supported parameters property validation: Value={0} is not supported for the Property={1}", pair.Value, pair.Key.ID);
                    }
                } else {
                    validProperties.Add(pair.Key, pair.Value);
                }
            }

            return validProperties;
        }

        /// <summary>
        /// Writes one section of one method and decides a result per property. It links sync
        /// values, validates, fills one request, applies the method's value validator, sends the
        /// request with deep-sleep retries, re-reads the section into the cache and compares each
        /// stored value with the requested one.
        /// </summary>
        private Dictionary<int, RequestResult> SetSection(string method, Dictionary<KmwsProperty, object> props) {

            // Every property with a sync id takes the value of the batch member whose id equals
            // that sync id. For example, if property 5 has sync id 3 and the batch also holds 3
            // set to "x", property 5 is sent as "x". Without 3 in the batch, 5 keeps its own
            // value.
            List<KmwsProperty> withSyncLevelProps =
                props.Keys.Where(k => k.SyncId != 0).ToList();

            foreach (KmwsProperty keyToSync in withSyncLevelProps) {
                var syncProps = (from pair in props
                                where pair.Key.ID == keyToSync.SyncId
                                select pair).ToList();

                if (syncProps.Any()) {
                    props[keyToSync] = syncProps.First().Value;
                }
            }

            // Logs only hash codes of the values, not the values themselves.
            int c = 0;
            foreach (object o in props.Values) {
                log.Debug(string.Format("Props[{0}] hashCode={1}", c++, o != null ? o.GetHashCode() : 0));
            }
            string methodName = "set_" + method;

            // The first property of the batch, and only the first, decides the service type and
            // login level for the whole section. An unknown first id leaves prop null and the
            // method throws.
            KmwsProperty prop = null;
            foreach( KeyValuePair<KmwsProperty , object> pair in props ) {
                if (this.properties.ContainsKey(pair.Key.ID))
                    prop = this.properties[pair.Key.ID];
                else
                    log.Error("SetSection(): Unknown property: " + pair.Key);
                break;
            }
            if( prop == null )
                throw new Exception( "Method signature is incorrect: " + methodName );


            log.Debug("Validate properties according to the supported parameters");
            List<KmwsProperty> unsupportedProperties;
            // Rejected properties are not sent. They get an invalid-parameter result in both
            // result loops below.
            var supportedParameterProps = this.ValidateProperties(props, out unsupportedProperties) ;
            log.DebugFormat("Validation Result totalCount={0}, unsupportedCount={1}", props.Count, (unsupportedProperties != null ? unsupportedProperties.Count : 0));


            var mi = prop.ServiceType.GetMethod(methodName);
            var parameterInfos = mi.GetParameters();

            if( parameterInfos.Length == 0 )
                throw new Exception( "Method signature is incorrect: " + methodName );

            object service = null;

            try {
                // Only the accepted properties are filled into the shared request object.
                // Properties that share a parent object in the path are merged into it by
                // FillSetParameter.
                object parameter = Activator.CreateInstance( parameterInfos[ 0 ].ParameterType );

                foreach( var pair in supportedParameterProps ) {
                    if (this.properties.ContainsKey(pair.Key.ID)) {
                        FillSetParameter(parameter, this.properties[pair.Key.ID], pair.Value);
                    } else {
                        log.Debug("SetSection(): Unknown property: " + pair.Key.ID);
                    }
                }

                // Cleared only by the network-settings branch below. Later it affects how IPv4
                // filter lists and IPv4 or IPv6 filter entries are compared.
                bool needToWriteToDevice = true;
                var constraintSkippedProperties = new List<int>();

                // A validator registered for this method inspects the filled request and returns
                // ids of properties to drop. The four named validator types first receive the
                // external controller.
                if (methodValidators.ContainsKey(method)) {
                    if (methodValidators[method] is NetworkSettingsValidator) {
                        //prepare to validate with the cache & the global variable
                        var validator = (NetworkSettingsValidator) methodValidators[method];
                        // The network validator reads the cache and global values through the
                        // external controller passed in here.
                        validator.InitParameters(this.DeviceControllerProperty);

                        // Filter properties according to validation result
                        constraintSkippedProperties = validator.Validate(parameter);

                        // check thin print settings
                        RequestResult rresult = null;
                        try {
                            // Reads property 10230, labelled KMWS_THINPRINT in the log text,
                            // through this controller. It may come from the cache or cause a
                            // device fetch, and a failure only leaves rresult null.
                            rresult = GetProperty(10230) as RequestResult;
                        } catch (Exception ex) {
                            log.Debug("SetSection(): GetProperty(DeviceProperty.KMWS_THINPRINT) exception: " + ex.Message);
                            log.Debug("SetSection(): GetProperty(DeviceProperty.KMWS_THINPRINT) exception: " + ex.StackTrace);
                        }

                        // When that value is not available, the validator gets a second look with
                        // the raw id and value map and may drop more properties.
                        if (rresult == null || rresult.getValue() == null) {  //if device does not support that feature, checking available data
                            var set_properties = new Dictionary<int, object>();
                            foreach (var pair in supportedParameterProps) {
                                set_properties.Add(pair.Key.ID, pair.Value);
                            }
                            constraintSkippedProperties.AddRange(validator.ValidateSkipThinPrint(set_properties, parameter)); 
                            needToWriteToDevice = false;
                        }

                        try {
                            // Reads property 10200, labelled KMWS_SSL_ENABLED in the log text, in
                            // the same way.
                            rresult = GetProperty(10200) as RequestResult;
                        } catch (Exception ex) {
                            log.Debug("SetSection(): GetProperty(DeviceProperty.KMWS_SSL_ENABLED) exception: " + ex.Message);
                            log.Debug("SetSection(): GetProperty(DeviceProperty.KMWS_SSL_ENABLED) exception: " + ex.StackTrace);
                        }

                        // When that value is anything other than "on", case-insensitive, the
                        // validator's FTP check may drop further properties.
                        if (rresult != null) {
                            var value = rresult.getValue();
                            // if CC is off - clear cleartext settings
                            if (value != null && value.ToString().ToLower().Equals("on") == false) {
                                constraintSkippedProperties.AddRange(validator.ValidateFtpEncryptedTX(parameter));
                            }
                        }
                    } else if (methodValidators[method] is PanelConfigurationValidator) {
                        var validator = (PanelConfigurationValidator)methodValidators[method];
                        validator.InitParameters(this.DeviceControllerProperty);

                        // Filter properties according to validation result
                        var invalidProperties = validator.Validate(parameter);
                        constraintSkippedProperties.AddRange(invalidProperties);
                    } else if (methodValidators[method] is JobSettingValidator) {
                        var validator = (JobSettingValidator)methodValidators[method];
                        validator.InitParameters(this.DeviceControllerProperty);

                        // Filter properties according to validation result
                        var invalidProperties = validator.Validate(parameter);
                        constraintSkippedProperties.AddRange(invalidProperties);
                    } else if (methodValidators[method] is SystemSettingValidator) {
                        var validator = (SystemSettingValidator)methodValidators[method];
                        validator.InitParameters(this.DeviceControllerProperty);

                        // Filter properties according to validation result
                        var invalidProperties = validator.Validate(parameter);
                        constraintSkippedProperties.AddRange(invalidProperties);
                    } else {
                        // Any other validator type replaces the list with its own result.
                        constraintSkippedProperties = methodValidators[method].Validate(parameter);
                    }
                }

                log.Debug(String.Format("SetSection(): befeore skipByConstraint filter {0}", supportedParameterProps != null ? supportedParameterProps.Count : 0));

                // Removal goes through a set because a property id can appear in the skip list
                // more than once.
                var propsToRemove = new HashSet<KmwsProperty>();

                foreach (var currId in constraintSkippedProperties) {
                    foreach (var currProp in supportedParameterProps.Keys) {
                        if (currProp.ID == currId) {
                            propsToRemove.Add(currProp);
                        }
                    }
                }

                foreach (var prop2Remove in propsToRemove) {
                    supportedParameterProps.Remove(prop2Remove);
                }

                log.Debug(String.Format("SetSection(): after skipByConstraint filter {0}", supportedParameterProps != null ? supportedParameterProps.Count : 0));

                // When validation leaves nothing to send, the device is not contacted, and every
                // property is judged in the compare loop against whatever the cache already holds.
                if (supportedParameterProps != null && supportedParameterProps.Count > 0) {

                    service = GetService(prop.ServiceType, prop.MethodLoginLevel);

                    // hint controller if it should use one soap session ID for all requests (legacy fw some section or all)
                    SpecifyMultisetModeForService(service);

                    // The login happens only now, so a section that was fully filtered out never
                    // logs in.
                    object response = mi.Invoke(service, new[] { parameter });

                    PropertyInfo propInfoResult = response.GetType().GetProperty("result");
                    object resultPropValue = propInfoResult.GetValue(response, null);
                    var result = ( resultPropValue is RESULT_CODE_TYPE ) ? (RESULT_CODE_TYPE)resultPropValue : RESULT_CODE_TYPE.DEVICE_ERROR ;

                    // The set is resent while the device reports deep sleep, up to 10 times, 5
                    // seconds apart.
                    const int retryCount = 10;
                    for (int i = retryCount; i > 0 && result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR; --i) {
                        Thread.Sleep( 5000 ); // try again in 5 seconds
                        response = mi.Invoke(service, new[] {parameter});
                        propInfoResult = response.GetType().GetProperty("result");
                        result = (propInfoResult.GetValue(response, null) is RESULT_CODE_TYPE)
                                     ? (RESULT_CODE_TYPE)propInfoResult.GetValue(response, null)
                                     : RESULT_CODE_TYPE.DEVICE_ERROR;
                    }

                    // On a device error the normal path returns error codes at once and skips the
                    // re-read and comparison.
                    if (result != RESULT_CODE_TYPE.SUCCESS) {
                        log.Debug("SetSection(): SET request returned error: " + result);
                        var akeys = supportedParameterProps.Keys.Select(property => property.ID).ToArray();
                        // When the exception below applies, the code goes on to re-read and
                        // compare even though the set reported an error.
                        bool useStandardErrorHandling = UseStandardErrorCodeHandling(result, akeys) ;
                        if (useStandardErrorHandling) {

                            var errorDict = new Dictionary<int,RequestResult>();
                            // Builds an entry for every property in the original batch, so skipped
                            // and rejected ones are reported alongside the device error.
                            foreach (var prop1 in props.Keys)
                            {
                                if (constraintSkippedProperties.Contains(prop1.ID))
                                {
                                    log.DebugFormat("SetSection(): Set result is not succeeded: Property {0} skipped because it was not set (by constraint)",prop1);
                                    errorDict[prop1.ID] = new ErrorResult(-1);
                                    errorDict[prop1.ID].ErrorString = "Skipped by constrain";
                                } else if (unsupportedProperties != null && unsupportedProperties.Contains(prop1)) {
                                    log.DebugFormat("SetSection(): Set result is not succeeded: Property {0} skipped due to invalid parameter", prop1);
                                    errorDict[prop1.ID] = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                                    errorDict[prop1.ID].ErrorString = "Invalid parameter";
                                } else {
                                    // The device code is mapped to text: INVALID_DATA_TYPE_ERROR
                                    // becomes "Invalid parameter", the four capability or value
                                    // errors become "Not supported", and every other code becomes
                                    // "UNEXPECTED_RESPONSE".
                                    if (supportedParameterProps.Keys.Any( setProp => setProp.ID== prop1.ID)) {
                                        var error = new ErrorResult((int) result);

                                        if (result == RESULT_CODE_TYPE.INVALID_DATA_TYPE_ERROR)
                                            error.ErrorString = "Invalid parameter";
                                        else if ( result == RESULT_CODE_TYPE.NOT_SUPPORTED_ERROR
                                               || result == RESULT_CODE_TYPE.NOT_INSTALLED_ERROR
                                               || result == RESULT_CODE_TYPE.CAPABILITY_ERROR
                                            || result == RESULT_CODE_TYPE.INVALID_VALUE_ERROR) {
                                            error.ErrorString = "Not supported";
                                        }
                                        else
                                            error.ErrorString = "UNEXPECTED_RESPONSE";

                                        errorDict[prop1.ID] = error;
                                    }
                                }
                            }
                            return errorDict;
                        }
                    }

                    // The whole cache is cleared so that every comparison below uses values read
                    // after the write, not values cached before it.
                    ClearCache();
                    foreach (var currentProp in supportedParameterProps.Keys)
                    {
                        lock (cache) {
                            if (!cache.ContainsKey(currentProp.ID))
                            {
                                // Re-reads with the same logged-in proxy, so no second login is
                                // needed. It tries the "ALL" section first, so one read usually
                                // fills every id checked in this loop.
                                GetToCache(currentProp.ID, null, false, service);
                            }
                        }
                    }
                }

                // Judges each property of the original batch: skipped ones get -1 with "Skipped by
                // constrain", rejected ones get OP_INVALID_PARAMETER, and the rest are compared
                // with the value now cached.
                var dict = new Dictionary<int,RequestResult>();
                foreach (var prop1 in props.Keys) {
                    try {
                        log.Debug("SetSection(): Start compare prop¹ " + prop1);
                        if (constraintSkippedProperties.Contains(prop1.ID))
                        {
                            log.DebugFormat("SetSection(): Comparing value to device: Property {0} skipped because it was not set (by constraint)",prop1);
                            dict[prop1.ID] = new ErrorResult(-1);
                            dict[prop1.ID].ErrorString = "Skipped by constrain";
                            continue;
                        } 

                        if (unsupportedProperties != null && unsupportedProperties.Contains(prop1)) {
                            dict[prop1.ID] = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                            dict[prop1.ID].ErrorString = "Invalid parameter";
                            continue;
                        }

                        // The value as written into the request is only logged. The comparison
                        // below uses the caller's value.
                        var setValue = ExtractGetValue(parameter,this.properties[prop1.ID]) ;
                        log.Debug("SetSection(): setValue Extracted: " + LogProtector.Protect(setValue ?? "<null>") );
                        lock (cache) {
                            // An id with no cache entry throws KeyNotFoundException here, which
                            // the catch below turns into ErrorResult(-1).
                            if (cache[prop1.ID].Response!=null){
                                var deviceValue = cache[prop1.ID].Response.getValue();
                                log.Debug("SetSection(): deviceValue was gotten");
                                // A property counts as set when both the device value and the
                                // requested value are null.
                                if (deviceValue == null && props[prop1] == null) {
                                    log.Debug(LogProtector.Protect("SetSection(): Comparing value from device: both values are null"));
                                    dict[prop1.ID] = new RequestResult(null);
                                } else if (deviceValue != null && props[prop1] != null) {
                                    log.Debug("SetSection(): start actual compare");
                                    var equalsResult = true;
                                    var value2Set = props[prop1];

                                    // When we do set and get values, converter Vo2Ui() and Ui2Vo() fire 
                                    // because of that original values and values from device can be different
                                    // Ip Address and Host Name convertors has converted data to "xxx.xxx.xxx.xxx" 
                                    // and have lost leading zeros.
                                    if( this.properties.ContainsKey( prop1.ID )
                                        && this.properties[ prop1.ID].Convertor != null
                                        && ( properties[prop1.ID].Convertor is IPAddressValueStringConvertor
                                             || properties[prop1.ID].Convertor is ExtAddressBookConvertor
                                             || properties[prop1.ID].Convertor is BaseStatusJobConverter )) {
                                        var vo = this.properties[prop1.ID].Convertor.Ui2Vo(props[prop1]);
                                        value2Set = this.properties[prop1.ID].Convertor.Vo2Ui(vo);
                                    }

                                    // Enums are compared by name, so an enum on one side and a
                                    // matching string on the other count as equal.
                                    if (deviceValue.GetType().IsEnum || value2Set.GetType().IsEnum) {
                                        equalsResult = deviceValue.ToString().Equals(value2Set.ToString());
                                    } else if (deviceValue is IList || value2Set is IList) {
                                        var deviceList = (IList)deviceValue;
                                        var propList = (IList)value2Set;
                                        // These first three list kinds are compared by their own
                                        // comparers before any length check, so lists of different
                                        // lengths can still count as equal here.
                                        if (deviceList is FunctionalityItemCollection) {
                                            if (propList is FunctionalityItemCollection) {
                                                equalsResult = FunctionalityItemCollection.Compare((FunctionalityItemCollection)deviceList, (FunctionalityItemCollection)propList);
                                            } else {
                                                equalsResult = FunctionalityItemCollection.Compare((FunctionalityItemCollection)deviceList, (FunctionalityItemCollection)(ArrayList)propList);
                                            }
                                        } else if (properties[prop1.ID].Convertor is EnergySavingTimerConvertor) {
                                            equalsResult = EnergySavingTimerComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is PaperConfirmationConvertor) {
                                            equalsResult = InputPaperConfirmationComparison.Compare(deviceList, propList);
                                            log.Debug("Paper Confirmation Comparison(): ==" + equalsResult);
                                            foreach (var item in deviceList) {
                                                var ipc = (InputPaperConfirmation) item;
                                                log.Debug("Paper Confirmation Comparison(): DV:Cassette= " + ipc.Cassette + ", PaperConf="+ipc.Paperconfirmation);
                                            }
                                            foreach (var item in propList) {
                                                var ipc = (InputPaperConfirmation) item;
                                                log.Debug("Paper Confirmation Comparison(): PV:Cassette= " + ipc.Cassette + ", PaperConf=" + ipc.Paperconfirmation);
                                            }
                                        }else  if (deviceList.Count != propList.Count) {
                                            log.DebugFormat("SetSection(): Generic comparing arrays are of different length: dv={0}, pv={1}" , deviceList.Count, propList.Count);
                                            equalsResult = false;
                                        } else if (properties[prop1.ID].Convertor is Pop3UsersConvertor) {
                                            log.Debug(LogProtector.Protect("SetSection(): Comparing value from device for Pop3UsersConvertor"));
                                            equalsResult = POP3FunctionalityComparison.Compare(deviceList, propList);
                                            log.Debug(LogProtector.Protect("SetSection(): Comparing value from device for Pop3UsersConvertor: " + equalsResult));
                                        } else if (properties[prop1.ID].Convertor is IPSecRulesConvertor) {
                                            equalsResult = IPSecRuleComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is LogicalPrinterConvertor) {
                                            equalsResult = LogicalPrinter.LogicalPrinterComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is IPv4FilterConvertor) {
                                            equalsResult = IPSv4FilterComparison.Compare(deviceList, propList, needToWriteToDevice);
                                        } else if (deviceList is IList<MessageBoard> && ( propList is IList<MessageBoard> || propList is ArrayList) ) {
                                            equalsResult = MessageBoardComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is ReportEmailSettingConverter) {
                                                equalsResult = ReportEmailSettingComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is TrapRecipientConvertor) {
                                                equalsResult = TrapRecipientComparison.Compare(deviceList, propList);
                                        } else if (properties[prop1.ID].Convertor is HomeMenuUtilityButtonTypeArrayConvertor) {
                                            equalsResult = HomeMenuUtilityButtonComparison.Compare(deviceList, propList);
                                        } else {
                                            // A list of lists is compared row by row, either
                                            // ignoring order or in strict order.
                                            if (deviceList.Count > 0 && deviceList[0] is IList) {

                                                try {
                                                    // Order is ignored when check-order is "false" or
                                                    // for the tray group mode property.
                                                    if ( ( !string.IsNullOrEmpty(prop1.CheckOrder) && bool.FalseString.ToLower().Equals(prop1.CheckOrder))
                                                        || prop1.ID == UIProperty.KMWS_TRAY_GROUP_MODE ) {
                                                        log.Debug("SetSection(): Skip check order");
                                                        // Do not check order

                                                    equalsResult = deviceList.Count == propList.Count;
                                                    for (int i = 0; i < deviceList.Count; i++) {
                                                        var dmi = deviceList[i] as IList;
                                                        var foundSamePermission = false;
                                                            for (int j = 0; j < propList.Count; j++) {
                                                                var pmi = propList[j] as IList;
                                                                var biEquals = true;
                                                                // A requested row matches a device row when it
                                                                // contains every element of the device row. For
                                                                // example, device row [a, b] matches requested row
                                                                // [b, a, c].
                                                                for (int k = 0; k < dmi.Count; k++) {
                                                                    biEquals &= pmi.Contains(dmi[k]);
                                                                }

                                                                if (biEquals) {
                                                                    foundSamePermission = true;
                                                                    break;
                                                                }
                                                            }
                                                            equalsResult &= foundSamePermission;
                                                    }
                                                        log.Debug(String.Format("SetSection(): bEquals =  {0}", equalsResult));
                                                }else {
                                                        log.Debug("SetSection(): Check Order");
                                                    //Check Order

                                                    for (int i = 0; i < deviceList.Count; i++) {
                                                        // Strict order compares rows pairwise by index, so a
                                                        // requested list shorter than the device list throws
                                                        // and ends in the catch.
                                                        var dmi = deviceList[i] as IList;
                                                        var pmi = propList[i] as IList;
                                                        if (dmi.Count != pmi.Count)
                                                            equalsResult = false;

                                                        for (int j = 0; j < dmi.Count; j++)
                                                            equalsResult &= dmi[j].Equals(pmi[j]);
                                                    }
                                                }
                                                } catch (Exception ex) {
                                                    equalsResult = false;
                                                    log.Debug("SetSection(): Array of Array not equals", ex);
                                                }
                                            } else {
                                             
                                                // Flat lists are compared position by position. A
                                                // position where either side is null is skipped and
                                                // does not count as a mismatch.
                                                for (int i = 0; i < deviceList.Count; i++) 
                                                {
                                                    //Make sure that the getting IPv4 and IPv6 data only, do not compare THINPRINT data
                                                    if (propList[i] is IPv4Filter && needToWriteToDevice == false)
                                                    {
                                                        ((IPv4Filter)propList[i]).THINPRINT = false;
                                                    }
                                                    if (propList[i] is IPv6Filter && needToWriteToDevice == false)
                                                    {
                                                        ((IPv6Filter)propList[i]).THINPRINT = false;
                                                    }
                                                    // Relies on the element types' Equals, so list
                                                    // element classes need a value-based Equals for the
                                                    // set to be reported as successful.
                                                    if (deviceList[i] != null && propList[i] != null)
                                                    {
                                                        log.DebugFormat("SetSection(): Comparing array values: dv({0}) == pv({1})", deviceList[i], propList[i]);
                                                        log.DebugFormat("SetSection(): Comparing array types: dv({0}) == pv({1})", deviceList[i].GetType(), propList[i].GetType());
                                                        equalsResult &= deviceList[i].Equals(propList[i]);
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        // Hash-converted properties are compared with
                                        // HashConvertor.Compare.
                                        if (properties[prop1.ID].Convertor is HashConvertor)
                                            equalsResult = HashConvertor.Compare(deviceValue, value2Set);
                                        else
                                           equalsResult = deviceValue.Equals(value2Set);
                                    }

                                    // On a match the result carries the caller's original value,
                                    // not the device's value after conversion.
                                    if (equalsResult) {
                                        log.DebugFormat("SetSection(): Comparing value from device for {0}: values equal: {1}" , prop1 , LogProtector.Protect(value2Set));
                                        // Values are equal so write back original value
                                        dict[prop1.ID] = new RequestResult(props[prop1]);
                                    } else {
                                        log.DebugFormat("SetSection(): Comparing value from device: values ARE NOT equal for {0}: SET: {1} DEVICE: {2}" , prop1 , LogProtector.Protect(props[prop1]) , LogProtector.Protect(deviceValue));
                                        // Values are not equal so write back an error
                                        dict[prop1.ID] = new ErrorResult(-1);
                                    }
                                } else {
                                    log.DebugFormat("SetSection(): Comparing value from device: values ARE NOT equal for {0}: SET: {1} DEVICE: {2}", prop1, LogProtector.Protect(props[prop1]),LogProtector.Protect(deviceValue));
                                    // Values are not equal so write back an error
                                    dict[prop1.ID] = new ErrorResult(-1);
                                }
                            } else {
                                log.DebugFormat("SetSection(): Comparing value from device for {0}: cache[prop].Response == null" , prop1);
                                // No value in cache so write lost connection error
                                dict[prop1.ID] = new ErrorResult(-1);
                            }
                        }
                    } catch( Exception ex ) {
                        // Any error while comparing one property marks only that property as
                        // failed. The loop goes on with the next one.
                        log.ErrorFormat("SetSection(): Exeption: {0} prop id: {1} ", ex.Message, prop1);
                        dict[ prop1.ID ] = new ErrorResult( -1 );
                    }
                }
                return dict;
            } catch (Exception ex) {
                // Errors from building or sending the section are classified in the same order as
                // in GetToCache, with the cause text "Cannot set KMWS section."
                log.Error("SetSection(): Exception caught: ", ex);
                if( ex is DeviceControllerException ) {
                    throw ex;
                } else if (ex is System.Net.WebException) {
                    if (((System.Net.WebException)ex).Status == WebExceptionStatus.Timeout || ((System.Net.WebException)ex).Status == WebExceptionStatus.ConnectFailure) {
                        throw new KmwsDeviceControllerTimeoutException("timeoutError");
                    }
                }
                WebException innerEx = ex.InnerException as WebException;
                if (innerEx != null && 
                    (innerEx.Status == WebExceptionStatus.Timeout || 
                    innerEx.Status == WebExceptionStatus.ConnectFailure)) {
                        throw new KmwsDeviceControllerTimeoutException("timeoutError");
                }

                KmwsdlDeserializationException kmwsdlException = ex as KmwsdlDeserializationException;
                if(kmwsdlException != null && kmwsdlException.Xml != null && kmwsdlException.Xml.Contains("HTTP Error: 307")) {
                    log.Error("LoginController.LoginByKMWSDL: Exception.XML == " + kmwsdlException.Xml);
                    throw new DeviceControllerException("Connection error", kmwsdlException);
                }

                throw new DeviceControllerException("UNEXPECTED_RESPONSE", ex) {
                    IpAddress = target.Address,
                    Message = "UNEXPECTED_RESPONSE",
                    OperatorName = methodName,
                    Cause = "Cannot set KMWS section."
                };

            } finally {
                // Runs on every exit, including the early error return and the case where no proxy
                // was created, because Logout ignores a null proxy.
                TryToLogout( service );
            }
        }

        /// <summary>
        /// Turns off the early error return in one case: a NOT_INSTALLED_ERROR when property 31204
        /// was among the properties sent.
        /// </summary>
        private static bool UseStandardErrorCodeHandling( RESULT_CODE_TYPE resultCode , ICollection<int> identifiers ) {
            if( resultCode == RESULT_CODE_TYPE.NOT_INSTALLED_ERROR && identifiers.Contains( 31204 ) ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Proxies that do not implement IMultisetAdjustable are left as they are.
        /// </summary>
        private void SpecifyMultisetModeForService( object service ) {

            var aa = service as IMultisetAdjustable;
            if (aa != null) {
                aa.IsMultiset = this.MultiSetMode;
            }

        }

        /// <summary>
        /// Creates the convertor named in the property's "convertor" attribute from the Convertors
        /// namespace. It returns null when the attribute is absent, the type is unknown or the type
        /// is not a convertor.
        /// </summary>
        private static IPropertyConvertor GetConvertor(XmlNode node, KmwsProperty kmwsProperty) {
            if (node == null)
                return null;

            XmlNode attributeClass = node.Attributes.GetNamedItem("convertor");
            if (attributeClass == null)
                return null;

            string className = "Fenvevo.Device.Controllers.DeviceController.Convertors." + attributeClass.Value;
            Type type = Assembly.GetExecutingAssembly().GetType(className);
            if (type == null) {
                log.ErrorFormat("GetConvertor(): Can't find convertor type {0}.", className);
                return null;
            }
            IPropertyConvertor obj = Activator.CreateInstance( type ) as IPropertyConvertor;
            if (obj == null)
                return null;

            // The convertor gets its "convertor-data" child elements and the descriptor, so it can
            // read configuration from both.
            obj.Initialize(node.SelectNodes("convertor-data"), kmwsProperty);
            return obj;
        }

        /// <summary>
        /// Creates a value validator from its short class name in the KmwsValueObjectValidators
        /// namespace. Unknown or incompatible names give null, and the method is then registered
        /// without a validator.
        /// </summary>
        private static IValueObjectValidator GetValidator(string validator) {
            if (validator == null)
                return null;

            string className = "Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators."+validator;
            Type type = Assembly.GetExecutingAssembly().GetType(className);
            if (type == null) {
                log.ErrorFormat("GetValidator(): Can't find validator type {0}.", className);
                return null;
            }
            IValueObjectValidator obj = Activator.CreateInstance( type ) as IValueObjectValidator;
            if (obj == null)
                return null;
            return obj;
        }

        /// <summary>
        /// Sets the request's "type" enum property to the member whose name equals the descriptor's
        /// section. Requests without a "type" property are sent unchanged, and a non-enum "type"
        /// throws.
        /// </summary>
        private static void FillGetParameter(object parameter, KmwsProperty property) {
            var section = parameter.GetType().GetProperty("type", BindingFlags.Instance | BindingFlags.Public);
            if (section != null) {
                if (!section.PropertyType.IsEnum) throw new Exception("Method signature is incorrect.");
                foreach (FieldInfo fi in section.PropertyType.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                    // Matching is exact and case-sensitive. If no member matches, the field keeps
                    // its default value.
                    if (fi.Name.Equals(property.Section))
                        section.SetValue(parameter, fi.GetRawConstantValue(), null);
                }
            }
        }

        /// <summary>
        /// Writes one converted value into the request object along the property's set path.
        /// Missing objects along the path are created, and a slot that already holds a value is
        /// overwritten or merged.
        /// </summary>
        private void FillSetParameter( object parameter , KmwsProperty property , object value ) {
            var section = parameter.GetType().GetProperty( "type" , BindingFlags.Instance | BindingFlags.Public );
            if( section != null ) {
                if( !section.PropertyType.IsEnum ) throw new Exception( "Method signature is incorrect." );
                foreach( FieldInfo fi in section.PropertyType.GetFields( BindingFlags.Public | BindingFlags.Static ) ) {
                    if( fi.Name.Equals( property.Section ) )
                        section.SetValue( parameter , fi.GetRawConstantValue() , null );
                }
            }

            // Walks every part of the path except the last. For "a.b.c", it steps into a and then
            // b, creating either one if it is null, and then stops, leaving c to be set below.
            var parts = property.SetPath.Split( '.' );
            var cursor = parameter;
            var count = 0;
            foreach( string part in parts ) {
                if( count++ >= parts.Length - 1 )
                    break;
                var propInfo = cursor.GetType().GetProperty( part );
                if( propInfo.GetValue( cursor , null ) == null ) {
                    var newObject = Activator.CreateInstance( propInfo.PropertyType );
                    propInfo.SetValue( cursor , newObject , null );
                    cursor = newObject;
                } else {
                    cursor = propInfo.GetValue( cursor , null );
                }
            }

            // Names in the path must match request properties exactly. A wrong name makes propInfo
            // null and throws, which callers turn into an unexpected-response error.
            PropertyInfo valuePropInfo = cursor.GetType().GetProperty( parts[ parts.Length - 1 ] );
            log.DebugFormat("FillSetParameter(): Start fill property {0} with id {1}" , valuePropInfo.Name , LogProtector.Protect(property.ID) );
            // Converts before the empty-or-filled check, so the converted value is what gets
            // stored or merged.
            value = ConvertSetValue(value , valuePropInfo.PropertyType, property);
            object propValue = valuePropInfo.GetValue( cursor , null );

            // An empty slot is simply set, and its companion "<name>Specified" flag, if any, is
            // set to true so the serializer sends the value.
            if( propValue == null ) {
                log.DebugFormat( "FillSetParameter(): Set value {0} to property {1} with type {2}" , LogProtector.Protect(value) , valuePropInfo.Name , valuePropInfo.PropertyType );
                valuePropInfo.SetValue( cursor , value , null );
                PropertyInfo propInfoSpec = cursor.GetType().GetProperty( valuePropInfo.Name + "Specified" );
                if( propInfoSpec != null && propInfoSpec.PropertyType.Equals( typeof( bool ) ) )
                    propInfoSpec.SetValue( cursor , true , null );
            } else {
                // A filled slot with a Specified companion is replaced. Without a companion, the
                // new value is merged into the existing one, as happens when an earlier property
                // of the same section already filled this object.
                String propInfoSpecName = valuePropInfo.Name + "Specified";
                PropertyInfo propInfoSpec = cursor.GetType().GetProperty( propInfoSpecName );
                if( propInfoSpec != null )  {                                    
                    log.DebugFormat("FillSetParameter(): Set value {0} to property {1} with type {2}" , LogProtector.Protect(value) , valuePropInfo.Name , valuePropInfo.PropertyType );
                    valuePropInfo.SetValue(cursor, value, null);
                    if (propInfoSpec.PropertyType.Equals(typeof(bool)))
                        propInfoSpec.SetValue(cursor, true, null);
                } else                     
                    MergeValues(ref propValue , value , valuePropInfo , cursor );

            }
            log.DebugFormat("FillSetParameter(): End fill property {0} with id  {1}" , valuePropInfo.Name , LogProtector.Protect(property.ID));
        }

        /// <summary>
        /// Turns a value from the caller into the request field's type. A convertor wins when there
        /// is one; otherwise enums, ints and strings are converted, and anything else is returned
        /// unchanged.
        /// </summary>
        private object ConvertSetValue(object value, Type targetType, KmwsProperty property) {
            if (property.Convertor != null) {

                // Convertors that depend on other properties first receive fresh values for those
                // ids from the SNMP companion.
                if (property.Convertor as ISubjection != null)
                    (property.Convertor as ISubjection).RelatedProps = LoadRelatedProperties((property.Convertor as ISubjection).RelatedPropIDs);

                return property.Convertor.Ui2Vo(value);
            }

            // A null value without a convertor throws here, because GetType is called on it.
            if (targetType.Equals(value.GetType()))
                return value;

            if (targetType.IsEnum) {
                if (value is int) {
                    // Integer input is treated as one-based. For example, 3 becomes the enum value
                    // with underlying number 2.
                    return Enum.ToObject(targetType, (int)value - 1);
                } else if (value is string) {
                    return Enum.Parse(targetType, value as string);
                }
            }

            if (targetType.Equals(typeof(int))) {
                if (value.GetType().IsEnum) {
                    // An enum value going into an int field becomes its underlying number.
                    return (int)value;
                } else if (value is string) {
                    int rv = 0;
                    if (int.TryParse(value.ToString(), out rv)) {
                        return rv;
                    }
                    log.DebugFormat("KmwsDeviceController: ConvertSetValue(): Warning! Can't convert string value ({0}) to int" , value);
                    // Text that is not a number is sent as 0 after a debug log, instead of
                    // failing.
                    return 0;
                }
            }

            if (targetType.Equals(typeof(string))) {
                return value.ToString();
            }

            return value;
        }

        /// <summary>
        /// Merges a new value into an existing one in place. Lists are merged element by element
        /// and extended, object properties are filled in or replaced, and null or mismatched types
        /// are left alone.
        /// </summary>
        private static void MergeValues(ref object currObject , object toAddObject , PropertyInfo valuePropInfo , object cursor) {
            if( currObject == null || toAddObject == null )
                return;

            if( currObject.GetType() != toAddObject.GetType() )
                return;

            if( currObject is IList ) {
                try {
                    // Elements are merged pairwise up to the shorter length. Elements that are
                    // objects get their properties merged in place.
                    int i = 0;
                    for( ; i < ( (IList) currObject ).Count ; i++ ) {
                        if ( ((IList) toAddObject).Count <= i) {
                            break;
                        }
                        var currObject1 = ( (IList) currObject )[ i ];
                        var toAddObject1 = ( (IList) toAddObject )[ i ];
                        MergeValues(ref currObject1 , toAddObject1 , valuePropInfo , cursor );
                    }

                    // For string arrays, a longer new array replaces the current one, keeping the
                    // current strings at the front. For example, ["a","b"] with ["x","y","z"]
                    // becomes ["a","b","z"].
                    if (currObject is string[] && toAddObject is string[]) {
                        string[] sarr1 = currObject as string[];
                        string[] sarr2 = toAddObject as string[];

                        if (sarr1.Length < sarr2.Length) {
                            string[] temparr = new string[sarr2.Length];
                            sarr2.CopyTo(temparr, 0);
                            sarr1.CopyTo(temparr, 0);
                            currObject = temparr;
                            valuePropInfo.SetValue(cursor, currObject, null);
                        }
                    } else {
                        // Other lists gain the new items beyond the current count. A fixed-size
                        // list throws here, and the empty catch leaves it as it was.
                        for (; i < ((IList)toAddObject).Count; i++) {
                            ((IList) currObject).Add( ( (IList) toAddObject )[ i ] );
                        }
                    }
                } catch {
                }
            } else {
                // For objects, each readable property of the new value is considered. The
                // Specified flags themselves are skipped and handled next to the values they
                // describe.
                PropertyInfo[] pia = currObject.GetType().GetProperties();
                foreach( PropertyInfo pi in pia ) {
                    if( pi.Name.EndsWith( "Specified" ) )
                        continue;

                    try {
                        object value = pi.GetValue( toAddObject , null );
                        if( value == null )
                            continue;

                        object currVal = pi.GetValue( currObject , null );
                        // Empty current fields take the new value.
                        if( currVal == null ) {
                            log.DebugFormat( "MergeValues(): Set value {0} to property {1} with type {2}" , LogProtector.Protect(value) , pi.Name , pi.PropertyType );
                            pi.SetValue( currObject , value , null );
                            continue;
                        }

                        // Strings and dates already present are kept, so the first value written
                        // wins for these.
                        if( currVal is string || currVal is DateTime )
                            continue;

                        // Numbers, booleans and enums are replaced unless the new object has a
                        // Specified flag set to false. The current Specified flag is then set to
                        // true.
                        if( currVal is bool || currVal is int || currVal.GetType().IsEnum ) {
                            string propSpecifiedName = pi.Name + "Specified";
                            var propertyFound = currObject.GetType().GetProperty( propSpecifiedName );
                            bool isSpecified = true;
                            if( propertyFound != null ) {
                                var specifiedValue = propertyFound.GetValue( toAddObject , null );
                                if( specifiedValue is bool ) isSpecified = (bool)specifiedValue;
                            }
                            if( isSpecified ) {
                                log.DebugFormat( "MergeValues(): Set value {0} to property {1} with type {2}" , LogProtector.Protect(value) , pi.Name , pi.PropertyType );
                                pi.SetValue(currObject,value,null);
                                if(propertyFound!=null)
                                    propertyFound.SetValue(currObject,true,null);
                            }
                            continue;
                        }

                        // Any other nested object is merged recursively with the same rules.
                        MergeValues(ref currVal , value , valuePropInfo , cursor );
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Follows the property's get path through a response or request object and converts the
        /// value for the UI. Missing or unspecified values give the default value, null when nulls
        /// are allowed, or ErrorResult(-1).
        /// </summary>
        private static object ExtractGetValue( object response , KmwsProperty property ) {
            log.DebugFormat("ExtractGetValue(): Property: {0}: STARTED" , property.GetPath );
            var propertyParts = property.GetPath.Split('.');

            object cursor = response;
            // The flag checked is "<last part>Specified" on the object that holds the last part.
            // For path "a.b" that is bSpecified on a.
            var expectedSpecifiedPropertyName = propertyParts[propertyParts.Length - 1] + "Specified";

            if (cursor == null) {
                log.DebugFormat("ExtractGetValue(): Property: {0}: cursor == null, returning", property.GetPath);
                return new ErrorResult( -1 );
            }

            int count = 0;
            foreach (string part in propertyParts) {
                var curPropInfo = cursor.GetType().GetProperty(part);
                count++;
                // The check runs before the last part is read, so a value marked as not specified
                // is never returned, even if the field holds data.
                if (count == propertyParts.Length) {
                    //last element in path may have "intSpecified" property
                    var propInfoSpec = cursor.GetType().GetProperty(expectedSpecifiedPropertyName);

                    if (propInfoSpec != null) {
                        log.DebugFormat("ExtractGetValue(): Property: {0}: part = {1}: inside if (propInfoSpec != null)" , property.GetPath , part);
                        var isSpesified = (bool) propInfoSpec.GetValue(cursor, null);
                        log.DebugFormat("ExtractGetValue(): Property: {0}: part = {1}: isSpesified is {2}" , property.GetPath , part , isSpesified);
                        if (!isSpesified) {
                            if (property.DefaultValue != null) {
                                log.ErrorFormat("ExtractGetValue(): Property {0}: Returning default value {1}." , property.GetPath , property.DefaultValue);
                                return property.DefaultValue; 
                            } else {
                                return new ErrorResult( -1 );
                            }
                        }
                    }
                }

                // A part that exists but holds null ends the walk early. The default value is
                // returned first, before allow-null is considered.
                if (curPropInfo != null) {
                    cursor = curPropInfo.GetValue(cursor, null);
                    if (cursor == null) {
                        log.ErrorFormat("ExtractGetValue(): Can't find part '{0}' in the property path '{1}'." , part , property.GetPath);
                        if (property.DefaultValue != null) {
                            log.ErrorFormat("ExtractGetValue(): Property {0}: Returning default value {1}." , property.GetPath , property.DefaultValue);
                            return property.DefaultValue; 
                        } else {
                            // With nulls allowed, the convertor still gets a chance to turn null
                            // into a UI value.
                            if (property.AllowNull) {
                                log.ErrorFormat("ExtractGetValue(): Property {0}: Allowing null value." , property.GetPath);
                                if (property.Convertor != null)
                                    return property.Convertor.Vo2Ui(cursor);
                                else
                                    return null;
                            } else {
                                return new ErrorResult( -1 );
                            }
                        }
                    }
                } else {
                    log.ErrorFormat("ExtractGetValue(): Can't find part '{0}' in the property path '{1}'." , part , property.GetPath );
                    if (property.DefaultValue != null) {
                        log.ErrorFormat("ExtractGetValue(): Property {0}: Returning default value {1}." , property.GetPath , property.DefaultValue);
                        return property.DefaultValue; 
                    } else {
                        return new ErrorResult( -1 );
                    }
                }
            }

            log.DebugFormat("ExtractGetValue(): Property {0}: Extracted value before conversion is {1}" , property.GetPath , LogProtector.Protect(cursor ?? "<null>"));
            // The convertor runs only on a fully walked path, so default values are returned
            // without conversion.
            if (property.Convertor != null)
                cursor = property.Convertor.Vo2Ui(cursor);

            log.DebugFormat("ExtractGetValue(): Property {0}: Extracted value after conversion is {1}" , property.GetPath , LogProtector.Protect( cursor ?? "<null>" ) );

            // A convertor that produces null also falls back to the default value when one is
            // configured.
            if (cursor == null && property.DefaultValue != null) {
                log.DebugFormat("ExtractGetValue(): Property {0}: Returning default value {1}" , property.GetPath , property.DefaultValue ?? "<null>");
                return property.DefaultValue;
            }

            log.DebugFormat("ExtractGetValue(): Property {0}: Returning value {1}" , property.GetPath , LogProtector.Protect(cursor ?? "<null>") );
            return cursor;
        }

        private string CheckDeviceSettingWsdlVersion() {
            log.Debug("CheckDeviceSettingWsdlVersion(): Started");
            var authService = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini.DeviceSettingService();
            authService.Url = authService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            try {
                var resp = authService.get_service_information(new Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini.get_service_informationRequest());
                return resp.version;

            } catch (Exception ex) {
                log.DebugFormat("CheckDeviceSettingWsdlVersion(): {0}: Exception caught.", adaptorParams.AdaptorSoapParams.Uri);
                log.Debug("CheckDeviceSettingWsdlVersion(): ", ex);
            }
            return "1.0.1.1";
        }

        /// <summary>
        /// Returns only the map file path relative to the assembly folder, the same one
        /// LoadPropertyMapXML reads.
        /// </summary>
        private List<string> FindPropertyFilesToLoad() {
            var rv = new List<string>();
            rv.Add("\\Conf\\property-map.xml");
            return rv;
        }

        // KMWS controller specific
        private void LoginCache(MethodLoginLevels loginLevel) {
            // Without session caching, every service call logs in again, and TryToLogout ends each
            // token after use.
            if (adaptorParams.AdaptorSoapParams.UseCache == false) {
                Login(loginLevel);
                return;
            }

            //Getting user token from cache
            string address = this.adaptorParams.AdaptorSoapParams.Address;

            var s = SessionCacheManager.Instance;
            // Expired sessions are cleared before the lookup, so a stale token is not reused.
            s.DestroyExpiredSessions(true);

            log.DebugFormat("KmwsDeviceController.LoginCache: started for device with {0} IP address", address);
            SessionRecord session = this.Cache(address);
            log.DebugFormat("KmwsDeviceController.LoginCache: Obtain user token from session for {0}. Session info: ({1})", address, session);

            // A usable session supplies its stored token and encoding, and the device is not
            // contacted.
            if (s.CanUseSession(session)) {
                log.DebugFormat("KmwsDeviceController.LoginCache: Use cached user token for the {0}", address);
                //Use cached user token
                this.userToken = new USERTOKEN_ENTRY();
                this.userToken.token = session.UserToken.Access;
                this.userToken.encode = (ENCODE_TYPE)session.UserToken.EncodingType;
            } else {
                // A session with retries left triggers a real login, and the result is recorded
                // even on failure. With no retries left nothing happens, and userToken keeps
                // whatever value it had before.
                if (session.RetriesCount != 0) {
                    //Try to login
                    try {
                        Login(loginLevel);
                    } finally {
                        //Save login result to cache
                        this.CacheResult(session, this.userToken);
                    }
                }
            }
            log.DebugFormat("KmwsDeviceController.LoginCache: finished for the {0}", address);
            return;
        }
        #region Login Session Cache Helpers

        /// <summary>
        /// Gets the session for the device address from the shared session manager, creating a new
        /// empty one registered with LogoutCallBack when none exists. Without session caching it
        /// returns the empty session.
        /// </summary>
        private SessionRecord Cache(string address) {
            var rv = SessionRecord.Empty;
            if (this.adaptorParams.AdaptorSoapParams.UseCache) {
                SessionCacheManager manager = SessionCacheManager.Instance;
                if (manager.SessionExists(address)) {
                    rv = manager.GetSession(address);
                } else {
                    rv = manager.CreateNewSession(address, string.Empty, EncodingType.Base64, this.LogoutCallBack, 2);
                }
            }
            return rv;
        }
        #endregion

        #region Logout

        /// <summary>
        /// Called by the session manager to end a cached token. It rebuilds a token entry from the
        /// record and sends a logout, logging any error instead of throwing.
        /// </summary>
        private void LogoutCallBack(TokenRecord tokenRecord) {
            log.Debug("KmwsDeviceController.LogoutCallBack called");
            if (tokenRecord == null) {
                log.Error("KmwsDeviceController.LogoutCallBack: accessToken is null");
                return;
            }

            var usertokenEntry = new USERTOKEN_ENTRY();
            usertokenEntry.token = tokenRecord.Access;
            usertokenEntry.encode = (ENCODE_TYPE)tokenRecord.EncodingType;
            try {
                var authService = new AuthenticationAuthorizationService();
                authService.Url = authService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
                // Uses the configured SOAP timeout, so ending a session cannot wait longer than
                // the other calls would.
                authService.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;

                var req = new logout_systemRequest();
                req.usertoken = usertokenEntry;
                authService.logout_system(req);
            } catch (Exception ex) {
                log.ErrorFormat("KmwsDeviceController.LogoutCallBack method caused an exception {0}", ex);
            }
            log.Debug("KmwsDeviceController.LogoutCallBack finished.");
        }

        #endregion

        /// <summary>
        /// Stores a token from a successful login in the session. A failed login, which leaves a
        /// null token, uses up one of the session's retries.
        /// </summary>
        private void CacheResult(SessionRecord session, USERTOKEN_ENTRY usertokenEntry) {
            if (KmwsDeviceController.IsUserTokenValid(usertokenEntry)) {
                session.UserToken.Access = usertokenEntry.token;
                session.UserToken.EncodingType = (EncodingType)usertokenEntry.encode;
            } else {
                session.DecrementRetryCount();
            }
        }

        /// <summary>
        /// Only null counts as invalid. An anonymous token with no value is still stored.
        /// </summary>
        private static bool IsUserTokenValid(USERTOKEN_ENTRY usertokenEntry) {
            return usertokenEntry != null;
        }

    }
}
