/*
 * Turns one device value object into an ArrayList of selected property values, in the order the
 * configuration lists them. Initialize walks the convertor-data nodes. A node with a convertor
 * attribute builds a nested convertor by reflection, and any other node adds its property name to
 * the list. Vo2Ui reads each listed property by reflection and passes each value found through the
 * nested convertor, if one was set. It puts null in any slot whose property is missing or whose
 * companion flag is false or unreadable. Ui2Vo returns its input unchanged, and errors are logged
 * at debug level rather than thrown.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using log4net;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	/// <para>
	/// <c>ArrayCounterConvertor</c> takes an element of a well defined array (see
	/// <a href="../../../../schemas/PanelSettings-config.xsd">PanelSettings-Config.xsd</a>)
	/// and returns an <c>ArrayList</c> containing the elements in the array corresponding
	/// to the properties of the element this convertor has been configured with.
	/// </para>
	/// Xml configuration for <c>ArrayCounterConvertor</c>.:
	/// <para>
	/// <code>
	/// &lt;property name="MaxConnectedT30Fax"&gt;
	/// 	&lt;convertor name="ArrayCounterConvertor"&gt;
	/// 		&lt;convertor-data property="Maximum" /&gt;
	/// 		&lt;convertor-data property="Minimum" /&gt;
	/// 		&lt;convertor-data property="Default" /&gt;
	/// 		&lt;convertor-data property="Current" /&gt;
	/// 	&lt;/convertor&gt;
	/// &lt;/property&gt;
	/// </code>
	/// </para>
	/// </summary>
    internal class ArrayCounterConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Property names in configuration order; each one fixes a slot in the list Vo2Ui returns.
        /// </summary>
        private List<string> properties = new List<string>();
        /// <summary>
        /// Suffix for the companion flag property, so "Maximum" is checked against
        /// "MaximumSpecified".
        /// </summary>
        private const string SPECIFIED = "Specified";

        /// <summary>
        /// Set only by a node carrying a convertor attribute; if several nodes carry one, the last
        /// one processed replaces the earlier ones.
        /// </summary>
        private IPropertyConvertor convertor;
        private KmwsProperty torlelinProperty;

        #region IPropertyConvertor Members
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            // Each node has its own try, so a node without a property attribute or with an unknown
            // convertor name is logged and skipped while the remaining nodes still load.
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    // Get node.
                    XmlNode xmlNode = convertorData[i];

                    // Check for convertor.
                    XmlNode convertorNameNode = xmlNode.Attributes.GetNamedItem("convertor");

                    if (convertorNameNode != null)
                    {
                        // Initialize convertor.
                        string convertorName = convertorNameNode.Value;
                        // An unknown name makes Type.GetType return null, and CreateInstance then
                        // throws; the catch below logs it and the field keeps its previous value.
                        Type convertorType = Type.GetType("Fenvevo.Device.Controllers.DeviceController.Convertors." + convertorName);

                        this.convertor = (IPropertyConvertor)Activator.CreateInstance(convertorType);
                        // The nested convertor is configured from this node's own child
                        // convertor-data elements.
                        this.convertor.Initialize(xmlNode.SelectNodes("convertor-data"), torlelinProperty);
                    }
                    else
                    {
                        // Get the name of the property.
                        string propertyName = xmlNode.Attributes.GetNamedItem("property").Value;

                        // Add property to list.
                        this.properties.Add(propertyName);
                    }
                }
                catch (Exception e)
                {
                    LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing ArrayCounterConvertor", e);
                }
            }

            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            try
            {
                // A null value yields null, not an empty list.
                if (null == value)
                    return null;

                ArrayList list = new ArrayList();

                foreach (string propertyName in this.properties)
                {
                    string specified = propertyName + ArrayCounterConvertor.SPECIFIED;

                    PropertyInfo property = value.GetType().GetProperty(propertyName);
                    PropertyInfo propInfo = value.GetType().GetProperty(specified);

                    // The flag is consulted only when the value's type declares it; without it the
                    // property is read directly.
                    if (propInfo != null)
                    {
                        try
                        {
                            // The flag is read through ToString and Boolean.Parse, so a null flag
                            // or non-boolean text throws and lands in the catch, giving a null
                            // slot.
                            bool fromDeviceDefaultValue = Boolean.Parse(propInfo.GetValue(value, null).ToString());

                            if (fromDeviceDefaultValue == false)
                            {
                                // A null slot keeps positions aligned: with properties Maximum and
                                // Minimum, where MinimumSpecified is false, the result is [Maximum
                                // value, null].
                                list.Add(null);

                                continue;
                            }

                        }
                        catch
                        {
                            list.Add(null);

                            continue;

                        }

                    }

                    // A property the type doesn't declare also gets a null slot rather than
                    // shortening the list.
                    if (property == null)
                    {
                        list.Add(null);
                    }
                    else
                    {
                        Object lobjObject = property.GetValue(value, null);
                        if (this.convertor != null)
                            lobjObject = this.convertor.Vo2Ui(lobjObject);
                        list.Add(lobjObject);
                    }
                }

                return list;
            }
            catch (Exception e)
            {
                // Any other failure discards the partly built list and returns null.
                LogManager.GetLogger("fenvevo.log").Debug("Exception in ArrayCounterConvertor.Vo2Ui()", e);
                return null;
            }
        }

        public object Ui2Vo(object value)
        {
            // No reverse conversion is done; the list is passed back as is.
            return value;
        }

        #endregion

    }
}
