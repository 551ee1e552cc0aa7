/*
 * Reads and writes a device's remote services settings through a SOAP maintenance service. The
 * constructor points the service at the device and reads everything once through Reinitialize.
 * Reinitialize turns the flat name/value entries into one XML element, from which five settings
 * objects each deserialize their own part. Getters hand out clones of the cached objects. Each
 * setter serializes its object into entries, sends them, and caches a clone only once the send has
 * succeeded. Every service call goes through Call, which logs in, sets the user token and always
 * logs out, turning login and transport failures into RemoteSettingsControllerException.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.Maintenance;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.RemoteSettingsController.Exceptions;
using log4net;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    /// <summary>
    /// The remote services settings of a device over its maintenance web service: Reinitialize
    /// reads them all, each Set sends the settings its object holds. Login and logout through the
    /// login controller around each call, as DeviceRegistrationController does.
    /// </summary>
    public class DeviceRemoteSettingsController : IDeviceRemoteSettingsController
    {
        /// <summary>
        /// A lower limit for the service timeout, in milliseconds.
        /// </summary>
        protected const int minTimeOut = 30000;     //in ms

        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// One service instance serves every call; its UserToken is set only inside Call.
        /// </summary>
        private readonly DeviceMaintenanceService _service = new DeviceMaintenanceService();
        private readonly ILoginController _loginController;
        private readonly string _modelName;
        /// <summary>
        /// Only stored here; the dialog sets it after a successful send.
        /// </summary>
        private bool _isDataChanged;
        /// <summary>
        /// The cached values. Reinitialize or a successful setter replaces each one whole; none is
        /// changed in place.
        /// </summary>
        private RemoteServicesObj settings = new RemoteServicesObj();
        private ProxySettingsObj proxySettings = new ProxySettingsObj();
        private RemoteOperationObj remoteOperationSettings = new RemoteOperationObj();
        private AIDiagnosticServicesObj aiDiagnosticServicesSettings = new AIDiagnosticServicesObj();
        private KFSCommunicationProtocolServicesObj kfsCommunicationProtocolServicesSettings = new KFSCommunicationProtocolServicesObj();

        /// <summary>
        /// Only snmpParams is checked for null. The constructor performs the first read, so a
        /// device or login error can surface from this call.
        /// </summary>
        public static IDeviceRemoteSettingsController GetController(SnmpParams snmpParams, string modelName, string[] credentials, AdaptorParams adaptorParams)
        {
            if (snmpParams == null)
            {
                throw new ArgumentNullException("snmpParams");
            }
            return new DeviceRemoteSettingsController(modelName, adaptorParams);
        }

        /// <summary>False, never throws, when the model file cannot be read.</summary>
        public static bool CheckSupportedModel(string modelName)
        {
            try
            {
                return ModelHandling.ModelHandler.GetModelHandler().GetRemoteServicesModelGroupHandler().CheckModel(modelName);
            }
            catch (Exception e)
            {
                Log.Error("DeviceRemoteSettingsController.CheckSupportedModel(): Exception caught:", e);
                return false;
            }
        }

        /// <summary>
        /// Returns null when the model is not listed. Unlike CheckSupportedModel, it does not catch
        /// exceptions from the handler.
        /// </summary>
        public static RemoteServicesModel GetRemoteServicesModel(string modelName)
        {
            Log.InfoFormat("DeviceRemoteSettingsController.GetRemoteServicesModel(): modelName = {0}", modelName);
            return ModelHandling.ModelHandler.GetModelHandler().GetRemoteServicesModelGroupHandler().GetRemoteServicesModel(modelName);
        }

        private DeviceRemoteSettingsController(string modelName, AdaptorParams adaptorParams)
        {
            _modelName = modelName;
            // One login controller for the life of this object, used by every Call.
            _loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
            SoapParams soapParams = adaptorParams.AdaptorSoapParams;
            // Swaps the fixed local host prefix of the service's default URL for the device URI.
            // If the URL lacks that prefix, it stays as it is.
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            // A SOAP timeout of 10000 becomes 30000, while one of 60000 stays 60000.
            _service.Timeout = Math.Max(soapParams.SoapTimeout, minTimeOut);
            // read at once, as the registration controller logs in at once: the launcher shows the
            // window without reinitializing the controller
            Reinitialize();
        }

        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        public RemoteServicesModel GetModel()
        {
            return GetRemoteServicesModel(_modelName);
        }

        /// <summary>Reads all remote services settings from the device.</summary>
        public void Reinitialize()
        {
            Log.Debug("DeviceRemoteSettingsController.Reinitialize(): Started");
            get_remote_services_settingResponse res = Call(() => _service.get_remote_services_setting(new get_remote_services_settingRequest()));
            // A non-success result throws before any cached object changes.
            CheckResult(res.result);
            XmlDocument doc = new XmlDocument();
            // Every entry becomes a child of one root element, so each settings object picks the
            // names it knows from the same node.
            XmlElement node = doc.CreateElement("RemoteServices");
            doc.AppendChild(node);
            // With no entries, the objects deserialize from an empty element.
            if (res.setting != null)
            {
                foreach (REMOTE_SERVICES_SETTING_ENTRY e in res.setting)
                {
                    RemoteServicesObj.SetXmlElementWithValue(node, e.name, e.value);
                }
            }
            // All five objects are built before any field is replaced, so an exception while
            // deserializing leaves the previous cache in place.
            RemoteServicesObj newSettings = new RemoteServicesObj();
            newSettings.Deserialize(node);
            ProxySettingsObj newProxy = new ProxySettingsObj();
            newProxy.Deserialize(node);
            RemoteOperationObj newOperation = new RemoteOperationObj();
            newOperation.Deserialize(node);
            AIDiagnosticServicesObj newAi = new AIDiagnosticServicesObj();
            newAi.Deserialize(node);
            KFSCommunicationProtocolServicesObj newKfs = new KFSCommunicationProtocolServicesObj();
            newKfs.Deserialize(node);
            settings = newSettings;
            proxySettings = newProxy;
            remoteOperationSettings = newOperation;
            aiDiagnosticServicesSettings = newAi;
            kfsCommunicationProtocolServicesSettings = newKfs;
            Log.Debug("DeviceRemoteSettingsController.Reinitialize(): Finished");
        }

        /// <summary>
        /// Returning clones lets callers edit freely; only a setter changes the cache.
        /// </summary>
        public RemoteServicesObj GetSettingsValue() { return (RemoteServicesObj)settings.Clone(); }
        public ProxySettingsObj GetProxySettingsValue() { return (ProxySettingsObj)proxySettings.Clone(); }
        public RemoteOperationObj GetSettingsRemoteOperationValue() { return (RemoteOperationObj)remoteOperationSettings.Clone(); }
        public AIDiagnosticServicesObj GetAIDiagnosticServiceValue() { return (AIDiagnosticServicesObj)aiDiagnosticServicesSettings.Clone(); }
        public KFSCommunicationProtocolServicesObj GetKFSCommunicationProtocolServiceValue() { return (KFSCommunicationProtocolServicesObj)kfsCommunicationProtocolServicesSettings.Clone(); }

        public bool SetSettingsValue(RemoteServicesObj settingsValue)
        {
            // The cache is updated only if Send returns without throwing, and it stores a clone,
            // so later edits by the caller do not reach it. The other setters follow the same
            // pattern.
            Send(settingsValue.Serialize);
            settings = (RemoteServicesObj)settingsValue.Clone();
            return true;
        }

        public bool SetProxySettingsValue(ProxySettingsObj settingsValue)
        {
            Send(settingsValue.Serialize);
            proxySettings = (ProxySettingsObj)settingsValue.Clone();
            return true;
        }

        public bool SetSettingsRemoteOperationValue(RemoteOperationObj settingsValue)
        {
            Send(settingsValue.Serialize);
            remoteOperationSettings = (RemoteOperationObj)settingsValue.Clone();
            return true;
        }

        public bool SetAIDiagnosticServiceValue(AIDiagnosticServicesObj settingsValue)
        {
            Send(settingsValue.Serialize);
            aiDiagnosticServicesSettings = (AIDiagnosticServicesObj)settingsValue.Clone();
            return true;
        }

        public bool SetKFSCommunicationProtocolServiceValue(KFSCommunicationProtocolServicesObj settingsValue)
        {
            Send(settingsValue.Serialize);
            kfsCommunicationProtocolServicesSettings = (KFSCommunicationProtocolServicesObj)settingsValue.Clone();
            return true;
        }

        /// <summary>Sends the settings the object writes (each element's name and value); nothing when it holds no value.</summary>
        private void Send(Action<XmlNode> serialize)
        {
            // The serializer writes one child element per setting. The element name becomes the
            // entry name, and its value attribute becomes the entry value.
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("RemoteServices");
            doc.AppendChild(node);
            serialize(node);
            List<REMOTE_SERVICES_SETTING_ENTRY> elements = new List<REMOTE_SERVICES_SETTING_ENTRY>();
            foreach (XmlNode child in node.ChildNodes)
            {
                // Only element children are sent; text or comment nodes are skipped.
                if (child is XmlElement)
                    elements.Add(new REMOTE_SERVICES_SETTING_ENTRY { name = child.Name, value = ((XmlElement)child).GetAttribute("value") });
            }
            // With no elements, no login or request happens at all, and the calling setter still
            // caches its clone.
            if (elements.Count == 0)
            {
                return;
            }
            set_remote_services_settingRequest req = new set_remote_services_settingRequest();
            req.setting = elements.ToArray();
            set_remote_services_settingResponse res = Call(() => _service.set_remote_services_setting(req));
            CheckResult(res.result);
        }

        private static void CheckResult(RESULT_CODE_TYPE result)
        {
            // Any code other than SUCCESS is logged and thrown with the key UNEXPECTED_RESPONSE.
            // Since CheckResult runs after Call returns, this exception is not wrapped.
            if (result != RESULT_CODE_TYPE.SUCCESS)
            {
                Log.Error("DeviceRemoteSettingsController: Returned ERROR result: " + result);
                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
        }

        /// <summary>One call between a login and the logout.</summary>
        private T Call<T>(Func<T> call)
        {
            LoginResult login;
            try
            {
                // A login that throws becomes a connection-problem exception, before any token is
                // used.
                login = _loginController.Login();
            }
            catch (Exception e)
            {
                Log.Error("DeviceRemoteSettingsController.Login(): Exception caught:", e);
                throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_connectionproblem"), e);
            }
            // An AUTHERROR or any other non-success code throws before the try below is entered,
            // so no logout is attempted.
            switch (login.ResultCode)
            {
                case LoginResult.LoginResultCodeType.SUCCESS:
                    break;
                case LoginResult.LoginResultCodeType.AUTHERROR:
                    throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_auth_fail"));
                default:
                    throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
            }
            try
            {
                // The token is set just for this call and cleared in the finally block.
                _service.UserToken = login.UserToken;
                return call();
            }
            catch (DeviceControllerException)
            {
                throw;
            }
            catch (Exception e)
            {
                Log.Error("DeviceRemoteSettingsController: Exception caught:", e);
                throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_connectionproblem"), e);
            }
            finally
            {
                // Logout errors are only logged, so they never hide the call's result or its
                // exception.
                try
                {
                    _loginController.Logout(login.UserToken);
                }
                catch (Exception e)
                {
                    Log.Error("DeviceRemoteSettingsController.Logout(): Exception caught:", e);
                }
                _service.UserToken = null;
            }
        }
    }
}
