/*
 * Turns an array of option kit entries into the status text of the searchable PDF kit. Initialize
 * reads convertor-data nodes, and a node with a convertor attribute creates that named class from
 * this namespace by reflection. It then initializes the new object with the node's own
 * convertor-data children. Other nodes add their type attribute to a list. Ui2Vo passes values
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class OptionKitConvertor : IPropertyConvertor
    {
        const string SPECIFIED = "Specified";

        IPropertyConvertor convertor;
        private List<string> properties = new List<string>();
        
        KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            for(int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode node = convertorData[i];
                    XmlNode convertorNode = node.Attributes.GetNamedItem("convertor");
                    if (convertorNode != null)
                    {
                        string convertorName = convertorNode.Value;
                        // With a namespace-qualified name and no assembly, Type.GetType searches
                        // only the calling assembly and mscorlib; an unknown name gives null, so
                        // CreateInstance throws and the catch logs it at Debug level.
                        Type type = Type.GetType("Fenvevo.Device.Controllers.DeviceController.Convertors." + convertorName);
                        // Each node with a convertor attribute replaces the instance stored by an
                        // earlier node, so only the last one is kept.
                        convertor = (IPropertyConvertor)Activator.CreateInstance(type);
                        convertor.Initialize(node.SelectNodes("convertor-data"), kmwsProperty);
                    }
                    else
                    {
                        string propName = node.Attributes.GetNamedItem("type").Value;
                        properties.Add(propName);
                    }
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing OptionKitConvertor", ex);
                }
                

            }
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            // A null or non-array input becomes an empty array, so the query below sees no
            // entries.
            var data = value as OPTION_KIT_INFORMATION_ENTRY[] ?? new OPTION_KIT_INFORMATION_ENTRY[0];
            // Takes the status of the first SEARCHABLE_PDF_KIT entry; with no such entry
            // FirstOrDefault yields the default of the status type, and that value's text is
            // returned.
            return data.Where(x => x.type.Equals(OPTION_KIT_TYPE.SEARCHABLE_PDF_KIT)).Select(x => x.status).FirstOrDefault().ToString();
        }

        public object Ui2Vo(object value)
        {
            return value;
        }
    }
}
