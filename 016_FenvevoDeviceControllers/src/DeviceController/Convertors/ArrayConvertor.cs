/*
 * Maps between an object's named properties and a positional array of values, in both directions,
 * for a property described by a KmwsProperty. Initialize reads the XML convertor-data nodes first.
 * A node naming a convertor builds a nested IPropertyConvertor, and the other nodes supply
 * property names in order. Vo2Ui reads those properties into an array in that order, and Ui2Vo
 * writes array elements back into a new instance by the same positions. So Initialize must run
 * first, and the order of names is what both directions share. Each value also passes through the
 * nested convertor when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Xml;
using System.Collections;
using System.Reflection;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class ArrayConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Suffix for companion boolean properties, such as PortSpecified, that mark whether the
        /// property beside them holds a value.
        /// </summary>
        private const string SPECIFIED = "Specified";
        
        /// <summary>
        /// Property names in document order; position i here matches element i of the arrays in
        /// both directions.
        /// </summary>
        private List<String> properties = new List<String>();
        /// <summary>
        /// Nested convertor applied to every element; if several nodes name one, the last one
        /// created replaces the earlier ones.
        /// </summary>
        private IPropertyConvertor convertor;
        private KmwsProperty torlelinProperty;

        public void Initialize(System.Xml.XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode convertorNode = convertorData[i];
                    XmlNode convertorName = convertorNode.Attributes.GetNamedItem("convertor");
                    if (convertorName != null)
                    {
                        string convertorClassName = convertorName.Value;
                        // The class is looked up by name in this namespace only, so the attribute
                        // holds a bare class name; an unknown name makes CreateInstance throw and
                        // the node is skipped through the catch.
                        Type type = Type.GetType("Fenvevo.Device.Controllers.DeviceController.Convertors." + convertorClassName);
                        convertor = (IPropertyConvertor)Activator.CreateInstance(type);
                        convertor.Initialize(convertorNode.SelectNodes("convertor-data"), torlelinProperty);
                    }
                    else
                    {
                        String propertyName = convertorNode.Attributes.GetNamedItem("property").Value;
                        properties.Add(propertyName);
                    }
                }
                catch (Exception ex)
                {
                    // A bad node is logged at Debug and skipped, so the remaining nodes still
                    // load.
                    log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing ArrayConvertor", ex);
                }
            }
            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            try
            {
                if (value == null)
                    return null;

                List<object> list = new List<object>();

                // Example: names Host, Port on an object whose PortSpecified is false give
                // [hostValue, null]; each name adds exactly one slot, so the array length equals
                // the number of names.
                foreach (String s in properties)
                {
                    string specifiedName = s + SPECIFIED;
                    PropertyInfo info = value.GetType().GetProperty(s);
                    PropertyInfo specifiedInfo = value.GetType().GetProperty(specifiedName);

                    if (specifiedInfo != null)
                    {
                        try
                        {
                            bool specified = Boolean.Parse(specifiedInfo.GetValue(value, null).ToString());
                            if (!specified)
                            {
                                list.Add(null);
                                continue;
                            }
                        }
                        catch 
                        {
                            // A Specified value that is null or not parseable as a boolean counts
                            // as unspecified.
                            list.Add(null);
                            continue;
                        }
                    }

                    if (info == null)
                    {
                        list.Add(null);
                        continue;
                    }

                    object propValue = info.GetValue(value, null);

                    if (convertor != null)
                        propValue = convertor.Vo2Ui(propValue);

                    list.Add(propValue);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception in ArrayConvertor.Vo2Ui()", ex);
                // Any failure, such as the nested convertor throwing, yields null for the whole
                // array rather than a partial one.
                return null;
            }
        }

        public object Ui2Vo(object value)
        {
            try
            {
                if (value == null)
                    return null;

                IEnumerable array = value as IEnumerable;
                if (array == null)
                    return null;

                // The target type comes from the KmwsProperty type name, so it must resolve
                // through Type.GetType and have a parameterless constructor; otherwise the catch
                // returns null.
                object instance = Activator.CreateInstance(Type.GetType(torlelinProperty.PropertyTypeName));
                int i = 0;
                foreach (var val in array)
                {
                    string specifiedName = properties[i] + SPECIFIED;

                    PropertyInfo info = instance.GetType().GetProperty(properties[i]);
                    PropertyInfo specifiedInfo = instance.GetType().GetProperty(specifiedName);
                    // Names the type lacks are skipped but still consume their array element,
                    // keeping later positions aligned.
                    if (info == null)
                    {
                        i++;
                        continue;
                    }

                    object propValue = val;

                    if (convertor != null)
                        propValue = convertor.Ui2Vo(propValue);

                    info.SetValue(instance, propValue, null);

                    // Setting the companion flag marks the value as present, even when the element
                    // written was null.
                    if (specifiedInfo != null)
                    {
                        specifiedInfo.SetValue(instance, true, null);
                    }
                    i++;
                }
                return instance;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception in ArrayConvertor.Ui2Vo()", ex);
                return null;
            }
        }
    }
}
