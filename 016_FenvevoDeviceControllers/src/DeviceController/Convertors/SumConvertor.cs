/*
 * Adds up several integer-valued properties of one object into a single number, and passes values
 * through unchanged in the other direction. Initialize collects property names from the "property"
 * attribute of each configuration node. Vo2Ui then reads each named property by reflection and
 * sums the ones that count as specified.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{

    internal class SumConvertor : IPropertyConvertor
    {
        private KmwsDeviceController.KmwsProperty kmwsProperty;
        private const string SPECIFIED = "Specified";
        private List<string> properties = new List<string>();

        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
            // Each call appends to properties, so a name listed twice is counted twice. A node
            // without a "property" attribute throws inside the try and is logged and skipped.
            for (int i = 0; i < convertorData.Count; i++) 
            {
                try
                {
                    XmlNode xmlNode = convertorData[i];
                    String property = xmlNode.Attributes.GetNamedItem("property").Value;
                    properties.Add(property);
                } 
                catch (Exception ex) 
                { 
                    LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing ArrayConvertor", ex);
                }
            }
        }

        public object Vo2Ui(object value)
        {
            if (value == null) return null;
            int sum = 0;
            foreach (string p in properties)
            {
                try
                {
                    string specifiedProp = p + SPECIFIED;

                    PropertyInfo pi = value.GetType().GetProperty(p);
                    PropertyInfo pis = value.GetType().GetProperty(specifiedProp);
                    
                    // A property counts unless a companion "<name>Specified" property exists and
                    // reads false. Example: with names a and b, a = 3, b = 4 and bSpecified =
                    // false, the result is 3.
                    bool isSpecified = true;
                    if (pis != null) 
                    {
                        isSpecified = bool.Parse(pis.GetValue(value, null).ToString());
                    }
                    
                    if (isSpecified) 
                    {
                        // A missing property, a null value or text that is not an int throws here,
                        // and that property is silently left out of the sum.
                        object valueObject = pi.GetValue(value, null);
                        int amount = int.Parse(valueObject.ToString());
                        sum += amount;
                    }
                } 
                catch
                {
                    
                }
            }
            // Null input gives null; otherwise the result is a boxed int, which is 0 when no
            // property contributed.
            return sum;
        }
        
        public object Ui2Vo(object value)
        {
            return value;
        }
    }
}
