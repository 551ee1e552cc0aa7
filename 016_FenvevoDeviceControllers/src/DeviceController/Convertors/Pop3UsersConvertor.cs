/*
 * Converts POP3 user entries in both directions between the SOAP POP3_USER_ENTRY objects and the
 * UI-side POP3User type. It matches fields by reflection instead of one by one. Each SOAP property
 * name is stripped of "Specified" and turned into PascalCase by ConvertToVOName to find the
 * POP3User property, so "email_size_limitSpecified" pairs with EmailSizeLimit. Enum, int and
 * on/off fields travel through their "Specified" flag: a cleared flag maps to a null UI value, and
 * a null UI value maps to a cleared flag. String fields are copied directly. Null entries stay
 * null at the same position, so the indexes of both lists stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class Pop3UsersConvertor : IPropertyConvertor
    {
        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        { }

        public object Vo2Ui(object value)
        {
            // Only a POP3_USER_ENTRY array is accepted. A List or any other type gives null.
            if (!(value is POP3_USER_ENTRY[])) return null;
            List<POP3User> users = new List<POP3User>();
            POP3User user = null;
            foreach (POP3_USER_ENTRY pop3 in (POP3_USER_ENTRY[])value)
            {
                if (pop3 == null)
                {
                    users.Add(null);
                    continue;
                }
                user = new POP3User();

                // Every property of the entry is visited. For "apop_modeSpecified", name becomes
                // "apop_mode", specifiedPropertyInfo is the apop_mode value property, and
                // propertyInfo is POP3User.ApopMode. For a plain property, name and
                // specifiedPropertyInfo refer to that property itself.
                PropertyInfo[] propertiesInfo = pop3.GetType().GetProperties();
                foreach (PropertyInfo fieldInfo in propertiesInfo)
                {
                    string name = fieldInfo.Name.Replace("Specified", "");
                    PropertyInfo specifiedPropertyInfo = fieldInfo.DeclaringType.GetProperty(name);
                    PropertyInfo propertyInfo = user.GetType().GetProperty(ConvertToVOName(name));
                    if (propertyInfo != null && specifiedPropertyInfo != null)                    
                    {
                        // Only the "Specified" flags drive non-string fields. The value properties
                        // themselves are skipped here, so each such field is written once, through
                        // its flag.
                        if (fieldInfo.PropertyType == typeof(bool)
                            && fieldInfo.Name.EndsWith("Specified"))
                        {
                            object valueToSet = null;
                            // On/off values are stored as the enum member name. Ui2Vo parses them
                            // back with Enum.Parse.
                            if (specifiedPropertyInfo.PropertyType == typeof(ON_OFF_TYPE))
                                valueToSet = specifiedPropertyInfo.GetValue(pop3, null).ToString();
                            else if (specifiedPropertyInfo.PropertyType == typeof(SSL_ENCRYPTION_TYPE))
                            {
                                valueToSet = specifiedPropertyInfo.GetValue(pop3, null);
                                if (valueToSet != null)
                                {
									// Each known encryption value maps to its UI label. Any other
									// value keeps the boxed enum object.
									switch ((SSL_ENCRYPTION_TYPE)Enum.Parse(typeof(SSL_ENCRYPTION_TYPE),valueToSet.ToString()))
									{														
										case SSL_ENCRYPTION_TYPE.OFF: valueToSet = "Off";break;										
										case SSL_ENCRYPTION_TYPE.OVER_SSL: valueToSet = "SSL/TLS"; break;
										case SSL_ENCRYPTION_TYPE.TLS: valueToSet = "STARTTLS"; break;
									}
                                }
                            }
                            else if (specifiedPropertyInfo.PropertyType == typeof(int))
                                valueToSet = Convert.ToInt32(specifiedPropertyInfo.GetValue(pop3, null));
                            // When the flag is false, the UI property is set to null even though
                            // the SOAP value property holds a default.
                            propertyInfo.SetValue(user, (bool)fieldInfo.GetValue(pop3, null) ? valueToSet : null, null);
                        }
                        else if (fieldInfo.PropertyType == typeof(string))                        
                        {
                            propertyInfo.SetValue(user, specifiedPropertyInfo.GetValue(pop3, null), null);                            
                        }
                    }
                }
                users.Add(user);
            }
            // Returns a List<POP3User>, whereas Ui2Vo returns an array.
            return users;
        }

        /// <summary>
        /// Splits on '_' and upper-cases the first letter of each piece, so
        /// "delete_email_after_retrieval" becomes "DeleteEmailAfterRetrieval". Null gives null. An
        /// empty piece, from "" or a doubled underscore, makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string ConvertToVOName(string value)
        {
            string ret = null;            
            if(value != null)
            {
                string[] items = value.Split('_');
                foreach(string str in items)
                {
                    ret = ret + str.Substring(0, 1).ToUpper() + str.Substring(1);
                }                
            }            
            return ret;
        }

        public object Ui2Vo(object value)
        {
            // Any exception in the conversion, such as a bad cast, parse or SetValue, is logged at
            // Debug level and turns the whole result into null.
            try
            {
                IEnumerable users = value as IEnumerable;
                if (users == null) return null;
                List<POP3_USER_ENTRY> pop3s = new List<POP3_USER_ENTRY>();
                POP3_USER_ENTRY pop3 = null;

                foreach (POP3User user in users)
                {
                    if (user == null)
                    {
                        pop3s.Add(null);
                        continue;
                    }
                    pop3 = new POP3_USER_ENTRY();
                    // These eight flags must be set before the reflection loop, because the loop
                    // reads them back from pop3 to decide which value properties to write. A flag
                    // not set here stays false, so its value is never copied.
                    pop3.apop_modeSpecified = user.ApopMode != null;
                    pop3.cover_page_modeSpecified = user.CoverPageMode != null;
                    pop3.enable_modeSpecified = user.EnableMode != null;
                    pop3.delete_email_after_retrievalSpecified = user.DeleteEmailAfterRetrieval != null;
                    pop3.port_numberSpecified = user.PortNumber != null;
                    pop3.timeoutSpecified = user.Timeout != null;
                    pop3.email_size_limitSpecified = user.EmailSizeLimit != null;
                    pop3.pops_protocol_modeSpecified = user.PopsProtocolMode != null;

                    PropertyInfo[] propertiesInfo = pop3.GetType().GetProperties();
                    foreach (PropertyInfo fieldInfo in propertiesInfo)
                    {
                        string name = fieldInfo.Name.Replace("Specified", "");
                        PropertyInfo specifiedPropertyInfo = fieldInfo.DeclaringType.GetProperty(name);
                        PropertyInfo propertyInfo = user.GetType().GetProperty(ConvertToVOName(name));
                        if (propertyInfo != null && specifiedPropertyInfo != null)
                        {
                            // Only flags that are true lead to a copy. The UI value is read from
                            // the POP3User property named after the stripped flag name.
                            if (fieldInfo.PropertyType == typeof(bool) && (bool)fieldInfo.GetValue(pop3, null))
                            {
                                // For int fields, the UI value is passed to SetValue as is, so it
                                // must be a boxed int. Anything else throws, and the catch returns
                                // null.
                                object valueOfSet = propertyInfo.GetValue(user, null);
                                if (specifiedPropertyInfo.PropertyType == typeof(ON_OFF_TYPE))
                                {
                                    // Expects the enum member name produced by Vo2Ui. The parse is
                                    // case-sensitive, and a null or unknown name throws.
                                    specifiedPropertyInfo.SetValue(pop3, (ON_OFF_TYPE)Enum.Parse(typeof(ON_OFF_TYPE), valueOfSet.ToString()), null);
                                }
                                else if (specifiedPropertyInfo.PropertyType == typeof(SSL_ENCRYPTION_TYPE))
                                {
                                    string str = valueOfSet as string;
                                    // Text other than the three known labels, or a non-string
                                    // value, leaves OFF.
                                    SSL_ENCRYPTION_TYPE encryption = SSL_ENCRYPTION_TYPE.OFF;
                                    switch (str)
                                    {
                                        case "Off":
                                            encryption = SSL_ENCRYPTION_TYPE.OFF;
                                            break;
                                        case "SSL/TLS":
                                            encryption = SSL_ENCRYPTION_TYPE.OVER_SSL;
                                            break;
                                        case "STARTTLS":
                                            encryption = SSL_ENCRYPTION_TYPE.TLS;
                                            break;
                                    }
                                    specifiedPropertyInfo.SetValue(pop3, encryption, null);
                                }
                                else if (specifiedPropertyInfo.PropertyType == typeof(int))
                                    specifiedPropertyInfo.SetValue(pop3, valueOfSet, null);
                            }
                            else if (fieldInfo.PropertyType == typeof(string))
                            {
                                specifiedPropertyInfo.SetValue(pop3, propertyInfo.GetValue(user, null), null);
                            }
                        }
                    }
                    pop3s.Add(pop3);
                }
                return pop3s.ToArray();
            }
            catch (Exception e)
            {
                // The exception is only logged at Debug level. The caller sees just the null
                // result.
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception while converting POP3USER Filer from UI to VO", e);
                return null;
            }
        }       
    }
}
