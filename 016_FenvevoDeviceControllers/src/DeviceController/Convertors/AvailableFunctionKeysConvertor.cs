/*
 * Converts a device function-key capability entry into three lists of key/label pairs, one list
 * per function key. Initialize must run first, because it is the only place the vo-to-ui string
 * map is filled from the convertor-data XML nodes. Vo2Ui then walks each key's capability entries,
 * reading fields by reflection through GetPropertyValue. For item types other than PROGRAM and
 * APPLICATION it looks the label up in the map. Ui2Vo returns null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class AvailableFunctionKeysConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Maps item_type strings as the device sends them (vo attribute) to UI labels (ui
        /// attribute); read by the default branch when key lists are built.
        /// </summary>
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();

        KmwsProperty _kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            for (var i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    var node = convertorData[i];
                    // Nodes without attributes are skipped; a node lacking vo or ui throws on
                    // .Value, which is logged while the loop goes on to the next node.
                    if (node.Attributes == null) continue;
                    var voValue = node.Attributes.GetNamedItem("vo").Value;
                    var uiValue = node.Attributes.GetNamedItem("ui").Value;
                    // Indexer assignment, so a repeated vo value keeps the last ui value instead
                    // of throwing.
                    _vo2UI[voValue] = uiValue;
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception while initializing MapEnumConvertor", ex);
                }
            }
            _kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            // One list per function key; a slot stays null for any key not reached when an
            // exception is caught below.
            var keyPairList = new List<KeyValuePair<string, string>>[3];
            try
            {
                // If value is not this entry type, info is null and the first member access
                // throws; the catch logs it and all three slots come back null.
                var info = value as FUNCTION_KEY_ASSIGN_ITEM_INFORMATION_CAPABILITY_ENTRY;
                Logger.Debug("getList_ofAvailableFunctionkeys(): FUNCTION KEY 1..");
                keyPairList[0] = getList_ofAvailableFunctionkeys(info.function_key1);

                Logger.Debug("getList_ofAvailableFunctionkeys(): FUNCTION KEY 2..");
                keyPairList[1] = getList_ofAvailableFunctionkeys(info.function_key2);

                Logger.Debug("getList_ofAvailableFunctionkeys(): FUNCTION KEY 3..");
                keyPairList[2] = getList_ofAvailableFunctionkeys(info.function_key3);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in AvailableFunctionKeyConverter.Vo2Ui()",ex);
            }
            return keyPairList;
        }

        /// <summary>
        /// Builds pairs in entry order: PROGRAM and APPLICATION keep their type as key and carry
        /// their id, so a PROGRAM entry with program_id 5 gives (PROGRAM, 5); any other type gives
        /// (mapped label, empty string), and a type missing from the map throws
        /// KeyNotFoundException out to Vo2Ui.
        /// </summary>
        private List<KeyValuePair<string, string>> getList_ofAvailableFunctionkeys(FUNCTION_KEY_ASSIGN_ITEM_ENTRY[] capability_entryList )
        {
            var availableKeys = new List<KeyValuePair<string, string>>();
            string itemType = null;
            foreach (var capability_entry in capability_entryList)
            {
                itemType = GetPropertyValue(capability_entry,"item_type").ToString();
                switch (itemType)
                {
                    case "PROGRAM":
                        availableKeys.Add(new KeyValuePair<string, string>("PROGRAM", GetPropertyValue(capability_entry, "program_id").ToString()));
                        Logger.Debug("getList_ofAvailableFunctionkeys(): KeyPair = PROGRAM : " + GetPropertyValue(capability_entry, "program_id").ToString());
                        break;
                    case "APPLICATION":
                        availableKeys.Add(new KeyValuePair<string, string>("APPLICATION", GetPropertyValue(capability_entry, "application_id").ToString()));
                        Logger.Debug("getList_ofAvailableFunctionkeys(): KeyPair = APPLICATION : " + GetPropertyValue(capability_entry, "application_id").ToString());
                        break;
                    default:
                        availableKeys.Add(new KeyValuePair<string, string>(_vo2UI[itemType], String.Empty));
                        Logger.Debug("getList_ofAvailableFunctionkeys(): KeyPair = " + _vo2UI[itemType]);
                        break;
                }
            }
            return availableKeys;
        }

        /// <summary>
        /// Reads a property by name through reflection and honours the serializer's NameSpecified
        /// flag: if program_idSpecified exists and is false, the result is null; if no flag exists,
        /// the value is read as is. Any reflection failure also gives null, and a caller that then
        /// calls ToString on it throws.
        /// </summary>
        private object GetPropertyValue(object value, string propertyName)
        {

            try
            {
                var isSpecifiedProperty = propertyName + "Specified";
                var property = value.GetType().GetProperty(propertyName);
                var specifiedProperty = value.GetType().GetProperty(isSpecifiedProperty);
            
                var isSpecified = true;
                if (specifiedProperty != null)
                {
                    isSpecified = Boolean.Parse(specifiedProperty.GetValue(value, null).ToString());
                }

                if (isSpecified)
                {
                    return property.GetValue(value, null);
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        public object Ui2Vo(object value)
        {
            return null;
        }
    }
}
