/*
 * Converts LDAP address book settings between device value objects and UI value lists, one list
 * element per LDAP server entry. Initialize must run first: it stores the property, reads
 * "outer.inner" paths from the XML nodes and fills the two-way label tables. Vo2Ui follows each
 * path by reflection, gives null for entries whose companion "Specified" flag is false, and turns
 * the encryption, display and authentication enums into labels. Ui2Vo goes the other way: it
 * builds one MULTI_LDAP_SERVER_SETTING_ENTRY per UI item and fills only the field named for the
 * current property ID, then wraps the entries in an LDAP_ENTRY.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class ExtAddressBookConvertor : IPropertyConvertor
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Suffix of the XmlSerializer companion flag: for an optional value-type field X, a bool
        /// XSpecified says whether X carries a value. GetPropertyValue reads it and Ui2Vo sets it.
        /// </summary>
        private const string SPECIFIED = "Specified";
        private KmwsProperty kmwsProperty;

        /// <summary>
        /// Maps the first segment of each configured path to the second. Only the first path seen
        /// for a given first segment is kept.
        /// </summary>
        private Dictionary<string, string> properties;

        /// <summary>
        /// Label lookups for Ui2Vo, filled in Initialize. The three reverse tables below serve
        /// Vo2Ui.
        /// </summary>
        private Dictionary<string, LDAP_ENCRYPTION_TYPE> stringToEncryption;
        private Dictionary<string, LDAP_DISPLAY_MODE_TYPE> stringToDysplayMode;
        private Dictionary<string, LDAP_AUTHENTICATION_MODE_TYPE> stringToAuthMode;

        private Dictionary<LDAP_ENCRYPTION_TYPE, string> encryptionToString;
        private Dictionary<LDAP_DISPLAY_MODE_TYPE, string> dysplayModeToString;
        private Dictionary<LDAP_AUTHENTICATION_MODE_TYPE, string> authModeToString;

        /// <summary>
        /// Registers a pair in both directions. Each direction keeps its first registration, so a
        /// repeated label or enum value is skipped instead of throwing.
        /// </summary>
        private void AddToEncryptionString(LDAP_ENCRYPTION_TYPE encryption, string encryptionStr)
        {
            if (!stringToEncryption.ContainsKey(encryptionStr))
            {
                stringToEncryption.Add(encryptionStr, encryption);
            }

            if (!encryptionToString.ContainsKey(encryption))
            {
                encryptionToString.Add(encryption, encryptionStr);
            }
        }

        private void AddToDysplayModeString(LDAP_DISPLAY_MODE_TYPE dysplayMode, string dysplayModeStr)
        {
            if (!stringToDysplayMode.ContainsKey(dysplayModeStr))
            {
                stringToDysplayMode.Add(dysplayModeStr, dysplayMode);
            }

            if (!dysplayModeToString.ContainsKey(dysplayMode))
            {
                dysplayModeToString.Add(dysplayMode, dysplayModeStr);
            }
        }

        private void AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE authMode, string authModeStr)
        {
            if (!stringToAuthMode.ContainsKey(authModeStr))
            {
                stringToAuthMode.Add(authModeStr, authMode);
            }

            if (!authModeToString.ContainsKey(authMode))
            {
                authModeToString.Add(authMode, authModeStr);
            }
        }

        #region IPropertyConvertor Members

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            // All tables are created again here, so calling Initialize a second time drops the
            // earlier mappings.
            this.stringToEncryption = new Dictionary<string, LDAP_ENCRYPTION_TYPE>();
            this.properties = new Dictionary<string, string>();
            this.stringToDysplayMode = new Dictionary<string, LDAP_DISPLAY_MODE_TYPE>();
            this.stringToAuthMode = new Dictionary<string, LDAP_AUTHENTICATION_MODE_TYPE>();
            this.encryptionToString = new Dictionary<LDAP_ENCRYPTION_TYPE, string>();
            this.dysplayModeToString = new Dictionary<LDAP_DISPLAY_MODE_TYPE, string>();
            this.authModeToString = new Dictionary<LDAP_AUTHENTICATION_MODE_TYPE, string>();

            this.kmwsProperty = kmwsProperty;
            // Each node needs a "property" attribute. If it is missing, GetNamedItem returns null
            // and the access throws. The catch logs it, skips that node and goes on with the rest.
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode property = convertorData[i];
                    string propertyName = property.Attributes.GetNamedItem("property").Value;
                    string[] propertyParts = propertyName.Split(new char[] { '.' });
                    // For example "x.y" stores properties["x"] = "y". AddToProperties drops
                    // "x.y.z", ".y" and "x" because they do not have exactly two non-empty parts.
                    AddToProperties(propertyParts);
                }
                catch (Exception ex)
                {
                    log.Debug("Exception while initializing ExtAddressBookConvertor", ex);
                }
                
            }

            // Vo2Ui emits these labels and Ui2Vo looks them up. Ui2Vo uses the default
            // case-sensitive comparer, so incoming text must match exactly.
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.OFF, "Off");
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.LDAP_OVER_SSL, "SSL/TLS");
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.LDAP_V3_TLS, "STARTTLS");

            AddToDysplayModeString(LDAP_DISPLAY_MODE_TYPE.FAMILY_NAME, "Display from the family name");
            AddToDysplayModeString(LDAP_DISPLAY_MODE_TYPE.FIRST_NAME, "Display from the first name");

            AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE.NORMAL, "Simple");
            AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE.SASL, "SASL");
        }

        public object Vo2Ui(object value)
        {
            if (value == null)
            {
                return null;
            }
           
            ArrayList convertedResult = new System.Collections.ArrayList();
            bool propertyFound = false;
            // Each mapping is read in two steps: first the outer property of value, then the inner
            // property of that result. When the outer result is a collection, the second step
            // yields an ArrayList with one slot per item. Any later mapping that is found replaces
            // convertedResult.
            foreach (KeyValuePair<string, string> keyValue in properties)
            {
                try
                {
                    object objectValue = GetPropertyValue(value, keyValue.Key);
                    if (objectValue != null)
                    {
                        object result = GetPropertyValue(objectValue, keyValue.Value);
                        // The "as" cast gives an ArrayList only when the second step ran over a
                        // collection. A single non-list value becomes null here.
                        convertedResult = result as System.Collections.ArrayList;
                        propertyFound = true;
                    }
                }
                catch (Exception e)
                {
                    log.Debug("ExtAddressBookConvertor.Vo2Ui addding value " + value, e);
                }
                
            }
            // propertyFound is set only when an outer property returned non-null. If none did,
            // callers get an ErrorResult and not a list.
            if (!propertyFound)
            {
                log.Debug("ExtAddressBookConvertor.Vo2Ui No value was found. Returning error");
                return new ErrorResult((int)KmwsResults.INTERNAL_SERVER_ERROR);
            }

            // Only these three IDs hold enums that need labels. A null element stays null, because
            // GetPropertyValue uses null for an unspecified entry. An enum value with no label
            // throws KeyNotFoundException, which is not caught here.
            if (kmwsProperty.ID == (int)KmwsProperties.ExAddressBookLDAPMode
                || kmwsProperty.ID == (int)KmwsProperties.ExAddressBookLDAPDisplay
                || kmwsProperty.ID == (int)KmwsProperties.ExAddressBookLDAPAuth)
            {
                ArrayList resultValue = new System.Collections.ArrayList();
                foreach (var convertedElement in convertedResult)
                {
                    switch (kmwsProperty.ID)
                    {
                        case (int)KmwsProperties.ExAddressBookLDAPMode:
                        {
                            resultValue.Add(convertedElement == null ? null : encryptionToString[(LDAP_ENCRYPTION_TYPE)convertedElement]);
                            break;
                        }
                        case (int)KmwsProperties.ExAddressBookLDAPDisplay:
                        {
                            resultValue.Add(convertedElement == null ? null : dysplayModeToString[(LDAP_DISPLAY_MODE_TYPE)convertedElement]);
                            break;
                        }
                        case (int)KmwsProperties.ExAddressBookLDAPAuth:
                        {
                            resultValue.Add(convertedElement == null ? null : authModeToString[(LDAP_AUTHENTICATION_MODE_TYPE)convertedElement]);
                            break;
                        }
                    }
                }
                return resultValue;
            }

            // All other properties are returned as raw field values, in the same order as the
            // server entries.
            return convertedResult; 

            
        }

        /// <summary>
        /// Each UI item yields exactly one setting entry, kept in input order, so element i lines
        /// up with entry i. Only the field named by GetKmwsPropertyName is written. All other
        /// fields keep their defaults, with their Specified flags false.
        /// </summary>
        public object Ui2Vo(object value)
        {
            LDAP_ENTRY multiLDAP = new LDAP_ENTRY();
            List<MULTI_LDAP_SERVER_SETTING_ENTRY> settings = new List<MULTI_LDAP_SERVER_SETTING_ENTRY>();
            string propertyName = GetKmwsPropertyName(this.kmwsProperty.ID);
            // value must be enumerable. If it is null or not IEnumerable, the "as" cast gives null
            // and foreach throws NullReferenceException.
            foreach (var item in value as IEnumerable)
            {
                MULTI_LDAP_SERVER_SETTING_ENTRY setting = new MULTI_LDAP_SERVER_SETTING_ENTRY();
                switch (this.kmwsProperty.ID)
                {
                    case (int)KmwsProperties.ExAddressBookLDAPEnabled:
                        {
                            // A null or empty item leaves this entry's field and its Specified
                            // flag unset, but the entry is still added below.
                            if (item != null && !string.IsNullOrEmpty(item.ToString()))
                            {
                                // Enum.Parse with ignoreCase true, so "on" and "ON" parse the
                                // same. Text that names no member throws ArgumentException, which
                                // is not caught here.
                                ON_OFF_TYPE enable = (ON_OFF_TYPE)Enum.Parse(typeof(ON_OFF_TYPE), item.ToString(), true);
                                setting.GetType().GetProperty(propertyName).SetValue(setting, enable, null);
                                // Without this flag the serializer would leave out the value that
                                // was just set.
                                setting.GetType().GetProperty(propertyName + "Specified").SetValue(setting, true, null);
                            }
                            break;
                        }
                    case (int)KmwsProperties.ExAddressBookLDAPMode:
                        {
                            if (item != null && !string.IsNullOrEmpty(item.ToString()))
                            {
                                // Exact-label lookup into the table built in Initialize. For
                                // example "STARTTLS" gives LDAP_V3_TLS, while "starttls" throws
                                // KeyNotFoundException.
                                LDAP_ENCRYPTION_TYPE encryption = stringToEncryption[item.ToString()];
                                setting.GetType().GetProperty(propertyName).SetValue(setting, encryption, null);
                                setting.GetType().GetProperty(propertyName + "Specified").SetValue(setting, true, null);
                            }
                            break;
                        }
                    case (int)KmwsProperties.ExAddressBookLDAPDisplay:
                        {
                            if (item != null && !string.IsNullOrEmpty(item.ToString()))
                            {
                                LDAP_DISPLAY_MODE_TYPE display = stringToDysplayMode[item.ToString()];
                                setting.GetType().GetProperty(propertyName).SetValue(setting, display, null);
                                setting.GetType().GetProperty(propertyName + "Specified").SetValue(setting, true, null);
                            }
                            break;
                        }
                    case (int)KmwsProperties.ExAddressBookLDAPAuth:
                        {
                            if (item != null && !string.IsNullOrEmpty(item.ToString()))
                            {
                                LDAP_AUTHENTICATION_MODE_TYPE authMode = stringToAuthMode[item.ToString()];
                                setting.GetType().GetProperty(propertyName).SetValue(setting, authMode, null);
                                setting.GetType().GetProperty(propertyName + "Specified").SetValue(setting, true, null);
                            }
                            break;
                        }
                    // These three fields are integers. Int32.Parse throws FormatException for
                    // non-numeric text and OverflowException beyond the int range: "389" gives
                    // 389, while "3000000000" overflows.
                    case (int)KmwsProperties.ExAddressBookLDAPPort:
                    case (int)KmwsProperties.ExAddressBookLDAPTimeout:
                    case (int)KmwsProperties.ExAddressBookMaxSearchResults:
                        {
                            if (item != null && !string.IsNullOrEmpty(item.ToString()))
                            {
                                setting.GetType().GetProperty(propertyName).SetValue(setting, Int32.Parse(item.ToString()), null);
                                setting.GetType().GetProperty(propertyName + "Specified").SetValue(setting, true, null);
                            }
                            break;
                        }
                    default:
                        {
                            // The remaining fields are assigned as given, with no Specified flag.
                            // Unlike the cases above, an empty string is stored and not skipped.
                            if (item != null)
                            {
                                setting.GetType().GetProperty(propertyName).SetValue(setting, item, null);
                            }
                            break;
                        }
                }
                // Added even when nothing was set, so the count of entries always equals the count
                // of UI items.
                settings.Add(setting);
            }
            multiLDAP.multi_ldap_server_setting = settings.ToArray();
            return multiLDAP;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Takes only exactly two non-empty parts. If the first part is already a key, this path is
        /// ignored and the earlier one stays.
        /// </summary>
        private void AddToProperties(string[] propertyParts)
        {
            if (propertyParts.Length == 2 && !string.IsNullOrEmpty(propertyParts[0])
                && !string.IsNullOrEmpty(propertyParts[1]))
            {
                if (!properties.ContainsKey(propertyParts[0]))
                {
                    properties.Add(propertyParts[0], propertyParts[1]);
                }
            }
        }

        /// <summary>
        /// Reads propertyName from value, or from each item when value is a collection, and returns
        /// null where the "Specified" flag is false. Any exception makes the whole call return
        /// null, for example a missing property (a null PropertyInfo) or a null item in the
        /// collection.
        /// </summary>
        private object GetPropertyValue(object value, string propertyName)
        {
            try
            {
                // Strings are also IEnumerable, so a string value takes this branch and is read
                // character by character.
                if (value is System.Collections.IEnumerable)
                {
                    System.Collections.ArrayList results = new System.Collections.ArrayList();
                    foreach (var item in value as System.Collections.IEnumerable)
                    {
                        string specifiedPropertyName = propertyName + SPECIFIED;
                        PropertyInfo itemProperty = item.GetType().GetProperty(propertyName);
                        PropertyInfo itemSpecificationProperty = item.GetType().GetProperty(specifiedPropertyName);

                        bool isValue = true;
                        if (itemSpecificationProperty != null)
                        {
                            // The flag is read through ToString and bool.Parse, which accepts the
                            // "True" and "False" that bool.ToString gives.
                            isValue = bool.Parse(itemSpecificationProperty.GetValue(item, null).ToString());
                        }

                        // Adds a null placeholder so that positions stay aligned with the source
                        // items.
                        if (isValue) results.Add(itemProperty.GetValue(item, null));
                        else results.Add(null);

                    }
                    return results;
                }

                // Single-object path: the same Specified check, applied once to value itself.
                string specified = propertyName + SPECIFIED;
                PropertyInfo property = value.GetType().GetProperty(propertyName);
                PropertyInfo specificationProperty = value.GetType().GetProperty(specified);

                bool isSpecified = true;
                if (specificationProperty != null)
                {
                    isSpecified = bool.Parse(specificationProperty.GetValue(value, null).ToString());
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
            // An unspecified value also returns null here, so callers cannot tell it apart from a
            // failed lookup.
            return null;
        }
        
        /// <summary>
        /// Maps a property ID to the field name on MULTI_LDAP_SERVER_SETTING_ENTRY that Ui2Vo sets
        /// by reflection. Its "Specified" companion is found by appending the suffix. The names
        /// must match the generated class exactly. IDs not listed give null.
        /// </summary>
        private string GetKmwsPropertyName(int propertyId)
        {
            switch (propertyId)
            {
                case (int)KmwsProperties.ExAddressBookLDAPEnabled:
                    {
                        return "enable";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPName:
                    {
                        return "address_book_name";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPServerName:
                    {
                        return "server_name";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPPort:
                    {
                        return "port_number";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPTimeout:
                    {
                        return "search_timeout";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPAuth:
                    {
                        return "authentication_mode";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPPwd:
                    {
                        return "password"; 
                    }
                case (int)KmwsProperties.ExAddressBookLDAPUsr:
                    {
                        return "user_name"; 
                    }
                case (int)KmwsProperties.ExAddressBookMaxSearchResults:
                    {
                        return "max_search_result";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPSearch:
                    {
                        return "search_base";
                    }
                case (int)KmwsProperties.ExAddressBookLDAPDisplay:
                    {
                        return "display_mode"; 
                    }
                case (int)KmwsProperties.ExAddressBookLDAPMode:
                    {
                        return "ldaps_protocol_mode";
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        #endregion
    }
}
