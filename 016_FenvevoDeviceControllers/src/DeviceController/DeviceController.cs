using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceSettingsController;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The device controller the applications use: GetController(model, adaptorParams) gives one
    /// controller for a device; a property that the model's web service map (property-map.xml)
    /// lists goes over SOAP, every other property through its operator over SNMP.
    /// </summary>
    public class DeviceController : IMultiSetStatefulDeviceController
    {
        private const string DEVICES_FILE = "Conf\\Devices.xml";
        private static Dictionary<string, XmlElement> models;

        private readonly SnmpDeviceController snmpController;
        private readonly KmwsDeviceController kmwsController;
        private string deviceID;
        private readonly string modelName;

        private DeviceController(string modelName, AdaptorParams adaptorParams)
        {
            this.modelName = modelName;
            snmpController = SnmpDeviceController.GetController(modelName, adaptorParams);
            kmwsController = KmwsDeviceController.GetController(modelName, adaptorParams);
            if (kmwsController != null)
            {
                // its validators read the device's capabilities through the whole controller
                kmwsController.DeviceControllerProperty = this;
            }
        }

        public static IMultiSetStatefulDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return new DeviceController(modelName, adaptorParams);
        }

        public static IMultiSetStatefulDeviceController GetController(string modelName)
        {
            return GetController(modelName, null);
        }

        /// <summary>
        /// The generation of a model ("WC3", "GDI3", ...), from the generation attribute of its
        /// model element in Conf\Devices.xml; an unknown model gives an empty string.
        /// </summary>
        public static string GetDeviceGeneration(string modelName)
        {
            return GetModelAttribute(modelName, "generation");
        }

        /// <summary>
        /// Whether the model's users can log in against the device's own user list (the
        /// local-authentication attribute of its model element in Conf\Devices.xml).
        /// </summary>
        public static bool CheckIfSupportsLocalAuthentification(string modelName)
        {
            return GetModelAttribute(modelName, "local-authentication") == "true";
        }

        private static string GetModelAttribute(string modelName, string attribute)
        {
            lock (typeof(DeviceController))
            {
                if (models == null)
                {
                    models = new Dictionary<string, XmlElement>();
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DEVICES_FILE.Replace('\\', Path.DirectorySeparatorChar)));
                    foreach (XmlElement model in document.SelectNodes("/model-list/*[@name]"))
                    {
                        models[model.GetAttribute("name")] = model;
                    }
                }
            }
            XmlElement element;
            return modelName != null && models.TryGetValue(modelName, out element) ? element.GetAttribute(attribute) : string.Empty;
        }

        /// <summary>
        /// The reason a result or an exception stands for; null when the result is no error.
        /// </summary>
        public static string GetErrorString(object result)
        {
            Exception ex = result as Exception;
            if (ex != null)
            {
                return ex.Message;
            }
            RequestResult res = result as RequestResult;
            if (res == null || !res.isError())
            {
                return null;
            }
            return res.ErrorString ?? res.getError().ToString();
        }

        private IDeviceController For(int propID)
        {
            if (kmwsController != null && kmwsController.IsPropertySupported(propID))
            {
                return kmwsController;
            }
            return snmpController;
        }

        public string DeviceID
        {
            get { return deviceID; }
            set
            {
                deviceID = value;
                snmpController.DeviceID = value;
                if (kmwsController != null)
                {
                    kmwsController.DeviceID = value;
                }
            }
        }

        public bool MultiSetMode { get; set; }

        /// <summary>Whether the model is run through its web services ("On" or "Off": the kmws-mode
        /// attribute of its model element in Conf\Devices.xml), asked as one property.</summary>
        public const int XML_IS_KMWS_MODE = 1059575;

        /// <summary>The access of a property is asked under the property's id plus this (UiAttributeOp).</summary>
        private const int ACCESS_ID_OFFSET = 0x100000;

        public object GetProperty(int propID)
        {
            if (IsWebServiceAccess(propID))
            {
                return GetProperty(propID, null);
            }
            return propID == XML_IS_KMWS_MODE ? IsKmwsMode() : For(propID).GetProperty(propID);
        }

        public object GetProperty(int propID, Hashtable additionalParams)
        {
            if (IsWebServiceAccess(propID))
            {
                // the model table's access over the web services (its wsdl attribute)
                additionalParams = additionalParams == null ? new Hashtable() : (Hashtable)additionalParams.Clone();
                additionalParams["wsdl"] = "wsdl";
            }
            return propID == XML_IS_KMWS_MODE ? IsKmwsMode() : For(propID).GetProperty(propID, additionalParams);
        }

        /// <summary>
        /// Whether propID asks the access of a property that goes over the web services.
        /// </summary>
        private bool IsWebServiceAccess(int propID)
        {
            return kmwsController != null && propID >= ACCESS_ID_OFFSET && propID < 2 * ACCESS_ID_OFFSET
                && kmwsController.IsPropertySupported(propID - ACCESS_ID_OFFSET);
        }

        private RequestResult IsKmwsMode()
        {
            return new RequestResult(GetModelAttribute(modelName, "kmws-mode") == "On" ? "On" : "Off");
        }

        public object SetProperty(int propID, object val)
        {
            return For(propID).SetProperty(propID, val);
        }

        public object SetProperty(int propID, object val, Hashtable additionalParams)
        {
            return For(propID).SetProperty(propID, val, additionalParams);
        }

        public List<object> SetProperties(Dictionary<int, object> props)
        {
            return SetProperties(props, null);
        }

        /// <summary>
        /// The web-service properties are set section by section by the SOAP controller, the
        /// others by the SNMP controller; the results of both, SOAP's first.
        /// </summary>
        public List<object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams)
        {
            Dictionary<int, object> soapProps = new Dictionary<int, object>();
            Dictionary<int, object> snmpProps = new Dictionary<int, object>();
            foreach (KeyValuePair<int, object> prop in props)
            {
                (For(prop.Key) == kmwsController ? soapProps : snmpProps)[prop.Key] = prop.Value;
            }
            List<object> results = soapProps.Count == 0 ? new List<object>() : kmwsController.SetProperties(soapProps, additionalParams);
            if (snmpProps.Count != 0)
            {
                results.AddRange(snmpController.SetProperties(snmpProps, additionalParams));
            }
            return results;
        }

        public void ClearCache()
        {
            snmpController.ClearCache();
            if (kmwsController != null)
            {
                kmwsController.ClearCache();
            }
        }

        public void WakeUp()
        {
            snmpController.WakeUp();
        }
    }
}
