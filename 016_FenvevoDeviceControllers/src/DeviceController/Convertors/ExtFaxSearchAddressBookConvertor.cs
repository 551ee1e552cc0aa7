/*
 * Converts external address book search settings between device SOAP entries and UI values for
 * three property IDs. Initialize turns each "outer.inner" property attribute into a pair in the
 * properties map. It also keeps the property object whose ID chooses the field that Ui2Vo fills.
 * Ui2Vo wraps every UI item in its own setting entry holding one search entry. Vo2Ui uses the map
 * and GetPropertyValue to read inner fields from the setting entries. Both conversions depend on
 * Initialize having run first, because they dereference the map and the property object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using KmwsDeviceController = Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class ExtFaxSearchAddressBookConvertor : IPropertyConvertor
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Suffix added to a property name to find its companion bool flag, so item_name is checked
        /// against item_nameSpecified.
        /// </summary>
        private const string SPECIFIED = "Specified";

        /// <summary>
        /// Its ID selects, through GetTorlelinPropertyName, which search entry property Ui2Vo sets.
        /// </summary>
        private KmwsDeviceController.KmwsProperty torlelinProperty;

        /// <summary>
        /// Maps an outer property name to an inner one; AddToProperties fills it from each
        /// "outer.inner" attribute.
        /// </summary>
        private Dictionary<string, string> properties;

        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            // A new map on every call, so a second Initialize drops the earlier pairs.
            properties = new Dictionary<string, string>();

            this.torlelinProperty = torlelinProperty;

            // A node without the property attribute throws inside the try, is logged at debug
            // level and skipped, so the remaining nodes still load.
            for (var i = 0; i < convertorData.Count; ++i)
            {
                try
                {
                    var propertyName = convertorData[i].Attributes.GetNamedItem("property").Value;

                    var propertyParts = propertyName.Split('.');

                    AddToProperties(propertyParts);
                }
                catch (Exception ex)
                {
                    log.Debug("Exception while initializing ExtAddressBookConvertor", ex);
                }
            }
        }

        /// <summary>
        /// Each UI item becomes one setting entry whose search array holds one search entry with
        /// the chosen field set; for an ID outside 10442 to 10444 that array is empty. The value
        /// must be enumerable, since the as-cast result feeds the foreach directly.
        /// </summary>
        public object Ui2Vo(object value)
        {
            var address = new List<EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY>();

            var searchInfo = new List<EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY>();

            // Null for any other ID, but it is only used inside the three matching cases.
            var propertyName = GetTorlelinPropertyName(torlelinProperty.ID);

            foreach (var objValue in value as IEnumerable)
            {
                var valueEntry = new EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY();

                var searchEntry = new EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY();

                switch (torlelinProperty.ID)
                {
                    case 10442:
                    case 10443:
                    case 10444:
                        // This sets the property named by GetTorlelinPropertyName through
                        // reflection, so the UI item must already have that property's type.
                        valueEntry.GetType().GetProperty(propertyName).SetValue(valueEntry, objValue, null);
                        searchInfo.Add(valueEntry);
                        break;
                }

                // ToArray copies the list, so the Clear below keeps each setting entry to its own
                // single item instead of accumulating earlier ones.
                searchEntry.search_information_setting = searchInfo.ToArray();

                searchInfo.Clear();

                address.Add(searchEntry);
            }

            return address.ToArray();
        }

        /// <summary>
        /// Keeps a pair only when the name splits into exactly two non-empty parts and the outer
        /// part is new. For example, "search_information_setting.item_name" stores key
        /// search_information_setting with value item_name. "a.b.c", ".x" or a repeated outer name
        /// is ignored, so the first occurrence wins.
        /// </summary>
        private void AddToProperties(string[] propertyParts)
        {
            if ((propertyParts.Length == 2) && (string.IsNullOrEmpty(propertyParts[0]) == false) 
                && (string.IsNullOrEmpty(propertyParts[1]) == false) && (properties.ContainsKey(propertyParts[0]) == false))
            {
                properties.Add(propertyParts[0], propertyParts[1]);
            }
        }

        /// <summary>
        /// Reads propertyName by reflection and honours its Specified companion: a false flag
        /// yields null. An enumerable value gives an ArrayList with one slot per element, while a
        /// single object gives its value or null. Any exception, such as a null element, makes the
        /// whole call return null.
        /// </summary>
        private object GetPropertyValue(object value, string propertyName)
        {
            try
            {
                if (value is IEnumerable)
                {
                    var valueEntry = new ArrayList();

                    foreach (var objValue in value as IEnumerable)
                    {
                        var isSpecifiedName = propertyName + SPECIFIED;

                        var valueProperty = objValue.GetType().GetProperty(propertyName);

                        var specifiedProperty = objValue.GetType().GetProperty(isSpecifiedName);

                        var specified = true;

                        if (specifiedProperty != null)
                        {
                            // The flag is parsed from its string form, so True or False both
                            // parse; when there is no companion flag, the value counts as
                            // specified.
                            specified = bool.Parse(specifiedProperty.GetValue(objValue, null).ToString());
                        }

                        if (specified)
                        {
                            valueEntry.Add(valueProperty.GetValue(objValue, null));
                        }
                        else
                        {
                            valueEntry.Add(null);
                        }
                    }

                    return valueEntry;
                }
                else
                {
                    var isSpecifiedName = propertyName + SPECIFIED;

                    var valueProperty = value.GetType().GetProperty(propertyName);

                    var specifiedProperty = value.GetType().GetProperty(isSpecifiedName);

                    var specified = true;

                    if (specifiedProperty != null)
                    {
                        specified = bool.Parse(specifiedProperty.GetValue(value, null).ToString());
                    }

                    if (specified)
                    {
                        return valueProperty.GetValue(value, null);
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Maps the three supported IDs to the search entry property that Ui2Vo sets; any other ID
        /// gives null.
        /// </summary>
        private string GetTorlelinPropertyName(int propertyId)
        {
            switch (propertyId)
            {
                case 10442:
                    return "item_name";
                case 10443:
                    return "ldap_parameter";
                case 10444:
                    return "search_result";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Null input returns null. For each map pair it reads the outer property, then the inner
        /// property from the first four outer elements, and adds each first inner value as a
        /// string. It returns the strings, or an ErrorResult when none were added.
        /// </summary>
        public object Vo2Ui(object value)
        {
            if (value == null)
            {
                return null;
            }

            var valueEntry = new ArrayList();

            var valueFound = false;

            foreach (var keyValuePair in properties)
            {
                try
                {
                    var arrValue = GetPropertyValue(value, keyValuePair.Key);

                    // arrValue is an ArrayList only when the value was enumerable; otherwise list
                    // is null, the indexing below throws into the catch, and the pair adds
                    // nothing.
                    var list = arrValue as ArrayList;

                    if (arrValue != null)
                    {
                        // Reads exactly four slots: with fewer elements list[i] throws, the catch
                        // logs it, and strings already added for this pair are kept. A null or
                        // unspecified slot makes GetPropertyValue return null, so that slot is
                        // skipped.
                        for (int i = 0; i < 4; i++)
                        {
                            var pValue = GetPropertyValue(list[i], keyValuePair.Value);

                            if (pValue != null)
                            {
                                var arrList = pValue as ArrayList;

                                // Only the first inner value is used; an empty or non-list result
                                // throws here and ends this pair through the catch.
                                valueEntry.Add(arrList[0].ToString());

                                valueFound = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("ExtFaxSearchAddressBookConvertor.Vo2Ui adding value " + value, ex);
                }
            }

            // valueFound is set only after a successful add, so an ErrorResult means no pair
            // produced any string.
            if (!valueFound)
            {
                log.Debug("ExtFaxSearchAddressBookConvertor.Vo2Ui No value was found. Returning error");

                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return valueEntry;
        }
    }
}
