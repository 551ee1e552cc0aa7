/*
 * Maps external address book detail settings between the device's nested setting arrays and flat
 * UI value lists. Initialize reads "A.B" pairs from the convertor XML into a key map. For each
 * pair, Vo2Ui reads property A from every outer entry and property B from each slot's inner
 * entries, taking one string per slot for four slots. Ui2Vo goes the other way: it wraps each UI
 * value in its own setting entry holding one detail entry, and the property ID picks which detail
 * field is set. Initialize must run first, since both directions read the state it sets.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class ExtFaxDetailAddressBookConvertor : IPropertyConvertor
    {
        #region Implementation of IPropertyConvertor

        /// <summary>
        /// Suffix of the companion flag that marks whether a generated field holds a value, so
        /// property X is paired with XSpecified.
        /// </summary>
        private const string Specified = "Specified";

        private const int ExternalAddressBookRegistrationName = 10445;
        private const int ExternalAddressBookSearchKey = 10446;
        /// <summary>
        /// Error code wrapped in the ErrorResult that Vo2Ui returns when no slot yields a value.
        /// </summary>
        private const int InvalidProductOptionError = 33685513;

        private KmwsProperty kmwsProperty;
        /// <summary>
        /// Maps each outer property name to the inner property name read from its slots, with one
        /// entry per distinct outer name.
        /// </summary>
        private Dictionary<string, string> properties;
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            properties = new Dictionary<string, string>();
            this.kmwsProperty = kmwsProperty;

            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    // A node without a property attribute throws here; the catch logs it and the
                    // loop moves on to the next node.
                    string[] propertyParts = convertorData[i].Attributes.GetNamedItem("property").Value.Split('.');
                    AddToProperties(propertyParts);
                }
                catch (Exception ex)
                {
                    log.Debug("Exception while initializing ExtAddressBookConvertor", ex);
                }
            }
        }

        public object Ui2Vo(object value)
        {
            List<EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY> capasetting_list = new List<EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY>();
            List<EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY> detailsetting_list = new List<EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY>();
            // This is null for any ID other than the two handled below. The switch then skips the
            // reflection call, so each setting entry gets an empty detail array.
            string prop_name = GetKmwsPropertyName(kmwsProperty.ID);            

            foreach(var value_ui in (IEnumerable)value)
            {
                EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY detailsetting = new EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY();
                EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY capasetting = new EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY();
                switch(kmwsProperty.ID)
                {
                    case ExternalAddressBookRegistrationName:
                    case ExternalAddressBookSearchKey:
                        // Sets item_name or ldap_parameter on the detail by reflection, so
                        // value_ui must match that property's type or SetValue throws.
                        detailsetting.GetType().GetProperty(prop_name).SetValue(detailsetting, value_ui);
                        detailsetting_list.Add(detailsetting);
                        break;
                }
                // The list is emptied after each item, so every setting entry carries at most one
                // detail. For example, UI values ["a","b"] give two setting entries, each with a
                // one-element detail array.
                capasetting.detail_information_setting = detailsetting_list.ToArray();
                detailsetting_list.Clear();
                capasetting_list.Add(capasetting);
            }
            return capasetting_list.ToArray();
        }

        private void AddToProperties(string[] propertyParts)
        {
            // Only exactly two non-empty parts are kept. "x.y" adds x→y, while "x", "x.y.z" or
            // ".y" are ignored, and a repeated x keeps its first target.
            if (propertyParts.Length == 2 && !string.IsNullOrEmpty(propertyParts[0]) && !string.IsNullOrEmpty(propertyParts[1]))
            {
                if (!properties.ContainsKey(propertyParts[0]))
                    properties.Add(propertyParts[0], propertyParts[1]);
            }
        }

        /// <summary>
        /// Reads propertyName from value, or from each element when value is enumerable, in which
        /// case it returns an ArrayList. An element whose Specified flag is false yields null in
        /// its place. Any exception, such as from a missing property, makes the whole call return
        /// null.
        /// </summary>
        private object GetPropertyValue(object value, string propertyName)
        {
            try
            {
                if (value is IEnumerable)
                {
                    ArrayList valueList = new ArrayList();
                    foreach (object val in value as IEnumerable)
                    {
                        string specifiedProp = propertyName + Specified;
                        System.Reflection.PropertyInfo prop = val.GetType().GetProperty(propertyName);
                        System.Reflection.PropertyInfo specifiedPropInfo = val.GetType().GetProperty(specifiedProp);
                        bool specifiedValue = true;

                        // Types without a Specified companion are treated as always specified.
                        if (specifiedPropInfo != null)
                            specifiedValue = Boolean.Parse(specifiedPropInfo.GetValue(val, null).ToString());

                        if (specifiedValue)
                            valueList.Add(prop.GetValue(val, null));
                        else
                            valueList.Add(null);
                    }
                    return valueList;
                }
                else
                {
                    string specifiedProp = propertyName + Specified;
                    System.Reflection.PropertyInfo prop = value.GetType().GetProperty(propertyName);
                    System.Reflection.PropertyInfo specifiedPropInfo = value.GetType().GetProperty(specifiedProp);
                    bool specifiedValue = true;

                    if (specifiedPropInfo != null)
                        specifiedValue = Boolean.Parse(specifiedPropInfo.GetValue(value, null).ToString());

                    if (specifiedValue)
                        return prop.GetValue(value, null);
                }
            }
            catch
            { }
            return null;
        }

        private string GetKmwsPropertyName(int propertyId)
        {
            string propertyName = null;
            switch (propertyId)
            {
                case ExternalAddressBookRegistrationName:
                    propertyName = "item_name";
                    break;
                case ExternalAddressBookSearchKey:
                    propertyName = "ldap_parameter";
                    break;
            }
            return propertyName;
        }

        public object Vo2Ui(object value)
        {
            if (value == null)
                return null;
            ArrayList convertedValue = new ArrayList();
            bool Add = false;
            foreach (KeyValuePair<string, string> kv in properties)
            {
                try
                {
                    
                    
                    // For an enumerable value this holds one entry per outer slot, each being that
                    // slot's inner collection.
                    object tempValue = GetPropertyValue(value, kv.Key);
                    ArrayList tempArray = tempValue as ArrayList;
                    if (tempValue != null)
                    {
                        //Check for each Index
                        for (int i = 0; i < 4; i++)
                        {

                            // Slots 0 to 3 are read, so the outer list needs at least four
                            // entries. An exception here is caught below and ends this key's pass,
                            // keeping whatever was already added.
                            object tempListValue = GetPropertyValue(tempArray[i], kv.Value);
                            ArrayList newTempArray = tempListValue as ArrayList;
                            if (newTempArray != null && newTempArray.Count > 0 && newTempArray[0] != null)
                            {
                                // Only the first detail of each slot is taken.
                                convertedValue.Add(newTempArray[0].ToString());
                                // One value found anywhere is enough to return the list. Slots
                                // without a value keep null placeholders so positions match slot
                                // order.
                                Add = true;
                            }
                            else
                                convertedValue.Add(null);
        
                        }
                        
                    }
                    
                }
                   
                catch (Exception ex)
                {
                    log.Debug("ExtFaxDetailAddressBookConvertor.Vo2Ui adding value " + (value != null ? value.ToString() : null), ex);
                }
            }
            // When no slot of any key produced a value, an ErrorResult is returned instead of an
            // all-null list.
            if (!Add)
            {
                log.Debug("ExtFaxDetailAddressBookConvertor.Vo2Ui No value was found. Returning error");
                return new ErrorResult(InvalidProductOptionError);
            }
            return convertedValue;
        }
        #endregion
    }
}
