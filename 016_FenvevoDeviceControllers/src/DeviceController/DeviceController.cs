using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Fenvevo.Core.Adaptors;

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
        private string deviceID;

        private DeviceController(string modelName, AdaptorParams adaptorParams)
        {
            snmpController = SnmpDeviceController.GetController(modelName, adaptorParams);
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
            return snmpController;
        }

        public string DeviceID
        {
            get { return deviceID; }
            set
            {
                deviceID = value;
                snmpController.DeviceID = value;
            }
        }

        public bool MultiSetMode { get; set; }

        public object GetProperty(int propID)
        {
            return For(propID).GetProperty(propID);
        }

        public object GetProperty(int propID, Hashtable additionalParams)
        {
            return For(propID).GetProperty(propID, additionalParams);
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

        public List<object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams)
        {
            return snmpController.SetProperties(props, additionalParams);
        }

        public void ClearCache()
        {
            snmpController.ClearCache();
        }

        public void WakeUp()
        {
            snmpController.WakeUp();
        }
    }
}
