/*
 * Stores device property values in an XML file so that the file can stand in for a device as a
 * property controller. A caller first runs OpenExisting to read a file or CreateNew to start an
 * empty document. GetPropertyNode then finds each Property element under the root by its id
 * attribute. SavePropertyValue and GetPropertyValue turn values into a type attribute plus a value
 * attribute or child items, and back again. Properties whose ID is in encryptedIdsList pass
 * through the shared static protector in both directions. Changes set needSave, and
 * FlushXmlToFile, which Dispose and the finalizer also reach, writes the document and then adds a
 * checksum.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Services.DeviceMultiSetService.FileExportImport
{
    /// <summary>
    /// Property controller backed by one XML document held in memory, with the file path doubling
    /// as the device ID in events.
    /// </summary>
    internal class SnmpPropFile : PropertyControllerBase, IDisposable
    {
        /// <summary>
        /// Appended to settingsName to form the root element name of new files, and used as the
        /// fallback when a root has no Type attribute.
        /// </summary>
        private const string SuffixForName_v5_2 = "_v5_2";
        /// <summary>
        /// Static, so every instance shares it; it protects values of listed IDs on save and
        /// unprotects them on load.
        /// </summary>
        static IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;
        private string fileName;
        private string fileNameToDisplay;
        private string settingsName;
        /// <summary>
        /// Set only by CreateNew, so GetPropertyNode adds missing Property elements only for newly
        /// created files and returns null otherwise.
        /// </summary>
        private bool writeMode = false;
        /// <summary>
        /// Set by every change and cleared after a successful write, so repeated flushes write the
        /// file only once.
        /// </summary>
        private bool needSave = false;
        private bool _isDataChanged = false;
        private const string DocumnetElementName = "Properties";

        /// <summary>
        /// An optional attribute on the root element; when present, it alone decides whether the
        /// file matches settingsName.
        /// </summary>
        private const string SettingsNameAttribute = "Type";

        private const string PropertyElementName = "Property";
        private const string PropertyIdAttrinute = "id";
        private const string ValueTypeAttrinute = "type";
        private const string ValueAttrinute = "value";
        private const string PropertyNameAttrinute = "name";

        private const string ListItemElementName = "Item";
        private const string KeyAttribute = "key";

        /// <summary>
        /// Values of the type attribute, which tell GetPropertyValue how to read a stored value
        /// back.
        /// </summary>
        private const string BooleanValueType = "boolean";
        private const string IntegerValueType = "integer";
        private const string DecimalValueType = "decimal";
        private const string StringValueType = "string";
        private const string ListValueType = "list";
        private const string NullValueType = "null";
        private const string StringPairValueType = "spair";

        /// <summary>
        /// Stays null until OpenExisting or CreateNew runs, and most other methods dereference it.
        /// </summary>
        private XmlDocument document;
        /// <summary>
        /// Formatted with settingsName and appended to the assembly directory; for example,
        /// settingsName "Snmp" gives "&lt;dir&gt;\XmlSchemas\SnmpXMLSchema.xsd".
        /// </summary>
        private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\{0}XMLSchema.xsd";

        /// <summary>
        /// Only stores the arguments; the file is not touched until OpenExisting, CreateNew or a
        /// flush.
        /// </summary>
        public SnmpPropFile(string fileName, string fileNameToDisplay, string settingsName)
        {
            this.fileName = fileName;
            this.settingsName = settingsName;
            this.fileNameToDisplay = fileNameToDisplay;
        }

        public void OpenExisting()
        {
            CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: Checks exist");
            // A missing file is reported before the extension check, so it fails with a different
            // message key.
            if (!File.Exists(fileName))
            {
                CoperUtilites.WriteErrorLog("MultiSet: SnmpPropFile: File " + fileName + " does not exist");
                throw new FileInvalidException("wrongSourceFile");
            }
            // Any exception in this block, whether thrown by Path.GetExtension or by the explicit
            // throw, surfaces as the same FileInvalidException.
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: Checks extention");
                // ToUpper makes the check case-insensitive, so ".xml" and ".Xml" both pass.
                if (!Path.GetExtension(fileName).ToUpper().Equals(".XML"))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: SnmpPropFile: File " + fileName + " does not XML file");
                    throw new FileInvalidException("MsCsvFormatUndefined");
                }
            }
            catch
            {
                throw new FileInvalidException("MsCsvFormatUndefined");
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                document = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while parsing.
                document.XmlResolver = null;
                // Malformed XML throws from Load uncaught, and the document field then keeps the
                // new empty XmlDocument.
                document.Load(stream);
            }
        }

        /// <summary>
        /// Builds the document only in memory; needSave is set so that even an empty file gets
        /// written on the next flush.
        /// </summary>
        public void CreateNew()
        {
            writeMode = true;
            needSave = true;
            document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(declaration);
            // A new root gets no Type attribute, so the matching checks fall back to the root
            // name, for example "Snmp_v5_2".
            XmlElement docEl = document.CreateElement(settingsName + SuffixForName_v5_2);
            document.AppendChild(docEl);
        }

        private bool WriteMode
        {
            get
            {
                return writeMode;
            }
        }

        /// <summary>
        /// Writes only if something changed, then clears the flag, so later calls from Dispose or
        /// the finalizer do nothing.
        /// </summary>
        public void FlushXmlToFile()
        {
            if (needSave)
            {
                // FileMode.Create truncates any existing file, so the whole document replaces it.
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    document.Save(stream);
                }
                // Runs after the using block has closed the stream. If Save throws, this line and
                // the flag reset are skipped, so needSave stays true.
                CoperUtilites.AddChecksum(fileName);
                needSave = false;
            }
        }

        public bool IsCorrectSettingsName(Applications.CommonDeviceProperties.IProgressSender sender)
        {
            if (document != null && document.DocumentElement != null)
            {
                // The schema is looked up next to the executing assembly rather than next to the
                // data file.
                string sCodeBase = Assembly.GetExecutingAssembly().Location;
                FileInfo fileInfo = new FileInfo(sCodeBase);
                string schemaLocation = fileInfo.Directory.FullName + string.Format(SCHEMA_FILE_NAME, settingsName);
                // Validates the file on disk, not the in-memory document, so changes not yet
                // flushed are not covered.
                CoperUtilites.ValidateXml(fileName, schemaLocation);
                // A Type attribute wins over the root name when both exist.
                XmlAttribute attr = GetAttribute(document.DocumentElement, SettingsNameAttribute, false);
                if (attr != null)
                {
                    return settingsName.Equals(attr.Value);
                }
                else
                {
                    // For example, settingsName "Snmp" matches only a root named exactly
                    // "Snmp_v5_2", and the comparison is case-sensitive.
                    bool hasCorrectName = (settingsName + SuffixForName_v5_2).Equals(document.DocumentElement.Name);
                    return hasCorrectName;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Static check that loads its own copy of the file, with no extension check and no schema
        /// validation.
        /// </summary>
        public static bool IsCorrectFileType(string fileName, string settingsName)
        {
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: IsCorrectFileType: Started: " + fileName + "settingsName: " + settingsName);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    doc.Load(stream);
                }
                // A document with no root element falls through to the final return false.
                if (doc.DocumentElement != null)
                {
                    XmlElement root = doc.DocumentElement;
                    XmlAttribute attr = GetAttribute(root, SettingsNameAttribute, false);
                    if (attr!=null)
                    {
                        return settingsName.Equals(attr.Value);
                    }
                    else
                    {
                        CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: IsCorrectFileType: rootName: " + root.Name);
                        return (settingsName + SuffixForName_v5_2).Equals(root.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// A file holds whatever sections were saved, so every section is reported as available.
        /// </summary>
        public override SectionEntity CheckSection(SectionEntity section)
        {
            section.IsSectionAvailable = true;
            return section;
        }


        public override bool isDataChanged
        {
            get
            {
                return _isDataChanged;
            }
            set
            {
                _isDataChanged = value;
            }
        }

        /// <summary>
        /// Leaves property.Value unchanged when the file has no element for the property.
        /// </summary>
        public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
        {
            XmlElement element = GetPropertyNode(property);
            if (element != null)
            {
                object value = GetPropertyValue(element);

                // Only a list value has its first item checked against the allowed name
                // characters; a failed check drops the whole value to null.
                if (property.PropertyID == (int)FaxPropertyIDs.DeviceName)
                {
                    bool checkResult = true;
                    TextBoxValueCharSetChecker devnameChecker = new TextBoxValueCharSetChecker(Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.Names);
                    if (value is ArrayList)
                    {
                        ArrayList list = (ArrayList)value;
                        checkResult = devnameChecker.CheckValue((string)list[0]);
                        if (!checkResult)
                            value = null;
                    }
                }

                // try to decode values that expected to be encoded.
                if (value != null && encryptedIdsList.Contains(property.PropertyID))
                {
                    try
                    {
                        // Strings are excluded because a string is itself IEnumerable of chars and
                        // must be unprotected as a whole.
                        if (value is System.Collections.IEnumerable && !(value is string))
                        {
                            ArrayList unProtectedList = new ArrayList();
                            foreach (object o in value as System.Collections.IEnumerable)
                            {
                                // Null items stay null, so the decoded list keeps the same length
                                // and order as the stored one.
                                unProtectedList.Add(o != null ? protector.Unprotect(o.ToString()) : null);
                            }
                            value = unProtectedList;
                        }
                        else
                        {
                            value = protector.Unprotect(value.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        // If any item fails to unprotect, the whole value becomes null rather than
                        // only part of it being decoded.
                        value = null;
                    }
                }
                property.Value = value;
            }
        }

        public override void LoadSingleProperty(Device.Services.DeviceSettings.PropertyEntity property)
        {
            LoadSinglePropertyBaseOnly(property);
        }

        public override DeviceGeneration GetDeviceGeneration()
        {
            // A file has no hardware generation, so Unknown is returned.
            return DeviceGeneration.Unknown;
        }

        public override void ClearCache()
        {
            // do nothing
        }

        /// <summary>
        /// Always returns null, so each entry in the list returned by SaveProperties is null.
        /// </summary>
        public override object SaveSingleProperty(PropertyEntity property)
        {
            XmlElement element = GetPropertyNode(property);
            object valueToSave = property.Value;

            // Encode items that must be encrypted.
            if (valueToSave != null && encryptedIdsList.Contains(property.PropertyID))
            {
                // Lists are protected item by item, which matches the item-by-item decoding in
                // LoadSinglePropertyBaseOnly.
                if (valueToSave is System.Collections.IEnumerable && !(valueToSave is string))
                {
                    ArrayList protectedList = new ArrayList();
                    foreach (object o in valueToSave as System.Collections.IEnumerable)
                    {
                        protectedList.Add(o != null ? protector.Protect(o.ToString()) : null);
                    }
                    valueToSave = protectedList;
                }
                else
                {
                    valueToSave = protector.Protect(valueToSave.ToString());
                }
                    
            }

            SavePropertyValue(element, valueToSave);
            // Set here as well because an existing element can be updated without GetPropertyNode
            // having set the flag.
            needSave = true;
            return null;
        }

        public override List<object> SaveProperties(List<PropertyEntity> properties)
        {
            List<object> result = new List<object>();
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            bool isCanceled = false;
            // Cancellation applies only to events whose device_id equals this file path, so saves
            // to other targets are not affected.
            GlobalEventHandler handler = delegate(object sender, GlobalEventArgs e)
            {
                if (e["device_id"].Equals(fileName))
                {
                    isCanceled = true;
                }
            };

            // The handler is removed in the finally block, so it does not outlive this call even
            // after an early return or an exception.
            eventManager.AddHandler("DEVICE_SETTINGS_CANCLE_EVENT", handler);
            try
            {
                foreach (PropertyEntity prop in properties)
                {
                    // Checked before each property, so the property being saved finishes and the
                    // results gathered so far are returned.
                    if (isCanceled)
                        return result;
                    result.Add(SaveSingleProperty(prop));
                    // Reports success for each saved property, using the file path as DeviceID.
                    UIResultEventArgs uiResult = new UIResultEventArgs();
                    uiResult.DeviceID = fileName;
                    uiResult.Result = true;
                    uiResult.PropertyEntity = prop;
                    GlobalEventArgs globalEventArgs = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
                    globalEventArgs.GetProperties().Add("DEVICE_SETTINGS_RESULT", uiResult);
                    EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, globalEventArgs);
                }
            }
            finally
            {
                eventManager.RemoveHandler("DEVICE_SETTINGS_CANCLE_EVENT", handler);
            }
            return result;
        }

        #region IDisposable Members

        /// <summary>
        /// Flushes unsaved changes if the object is collected without Dispose having been called.
        /// </summary>
        ~SnmpPropFile()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // The finalizer is not suppressed, but after a successful flush needSave is false, so
            // its later flush does nothing.
            Dispose(false);
        }

        /// <summary>
        /// The disposing flag does not change behaviour. Flush errors are swallowed so that they
        /// cannot escape from Dispose or the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                FlushXmlToFile();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Searches only direct children of the root, in document order, and the first Property
        /// element with a matching id wins.
        /// </summary>
        private XmlElement GetPropertyNode(PropertyEntity property)
        {
            string propertyId = property.PropertyID.ToString();
            XmlElement documentElement = document.DocumentElement;

            //try to find existing property node
            foreach (XmlNode node in documentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == PropertyElementName)
                {
                    XmlAttribute idAttribute = null;
                    if (element.HasAttribute(PropertyIdAttrinute))
                        idAttribute = element.Attributes[PropertyIdAttrinute];
                    //if ID proprty match to search return it.
                    if (idAttribute != null && propertyId.Equals(idAttribute.Value))
                        return element;
                }
            }


            if (WriteMode)
            {
                // The new element gets the numeric id for lookup and a readable name attribute,
                // and is appended at the end of the root.
                XmlElement element = document.CreateElement(PropertyElementName);
                XmlAttribute idAttribute = document.CreateAttribute(PropertyIdAttrinute);
                idAttribute.Value = propertyId;
                element.Attributes.Append(idAttribute);
                idAttribute = document.CreateAttribute(PropertyNameAttrinute);
                idAttribute.Value = PropertyEntity.GetPropertyName(property.PropertyID);
                element.Attributes.Append(idAttribute);
                documentElement.AppendChild(element);
                needSave = true;
                return element;
            }
            else
                return null;
        }

        /// <summary>
        /// Picks how to rebuild the value from the type attribute. When that attribute is missing,
        /// type is null and ends in the reflection branch or the final null.
        /// </summary>
        private static object GetPropertyValue(XmlElement element)
        {
            string type = null;
            if (element.HasAttribute(ValueTypeAttrinute))
                type = element.Attributes[ValueTypeAttrinute].Value;

            // Each Item child is parsed recursively with its own type attribute, so lists can
            // nest; children with other names are ignored.
            if (ListValueType.Equals(type))
            {
                ArrayList list = new ArrayList();
                foreach (XmlNode node in element.ChildNodes)
                {
                    XmlElement item = node as XmlElement;
                    if (item != null && item.Name == ListItemElementName)
                        list.Add(GetPropertyValue(item));
                }
                return list;
            }
            else if (NullValueType.Equals(type))
            {
                return null;
            }
            else
            {
                // A missing key or value attribute gives a null in that half of the pair.
                if (StringPairValueType.Equals(type))
                {
                    try
                    {
                        string value = null;
                        if (element.HasAttribute(ValueAttrinute))
                            value = element.Attributes[ValueAttrinute].Value;
                        string key = null;
                        if (element.HasAttribute(KeyAttribute))
                            key = element.Attributes[KeyAttribute].Value;
                        return new KeyValuePair<string, string>(key, value);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    XmlAttribute valueAttribute = GetAttribute(element, ValueAttrinute, false);
                    if (valueAttribute != null)
                    {
                        if (BooleanValueType.Equals(type))
                        {
                            try
                            {
                                // Boolean.Parse accepts "True" or "false" in any case. A failure
                                // falls through the later checks and ends as null.
                                return Boolean.Parse(valueAttribute.Value);
                            }
                            catch (FormatException)
                            {
                            }
                        }
                        // This is a separate if rather than else if, but a boolean type never
                        // matches it, so the chain behaves as one dispatch.
                        if (IntegerValueType.Equals(type))
                        {
                            try
                            {
                                return Int32.Parse(valueAttribute.Value);
                            }
                            catch (FormatException)
                            {
                            }
                        }
                        else if (DecimalValueType.Equals(type))
                        {
                            try
                            {
                                decimal parsed;
                                // The invariant culture is tried first because SavePropertyValue
                                // writes decimals that way; for example, "1.5" reads back as 1.5
                                // under any current culture.
                                if (Decimal.TryParse(valueAttribute.Value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
                                    return parsed;
                                // Fallback that parses with the current culture, for example "1,5"
                                // where a comma is the decimal separator.
                                return Decimal.Parse(valueAttribute.Value);
                            }
                            catch (FormatException)
                            {
                            }
                        }
                        else if (StringValueType.Equals(type))
                        {
                            return valueAttribute.Value;
                        }
                    }
                    else
                    {
                        // With no value attribute, the type attribute is read as a full type name;
                        // a null type makes GetType throw, which is logged below and gives null.
                        try
                        {
                            // The type is looked up only in the assembly that defines
                            // BaseDeviceControllerType, and an unknown name gives null.
                            Type elementType = System.Reflection.Assembly.GetAssembly(typeof(BaseDeviceControllerType)).GetType(type);
                            if (elementType == null)
                                return null;
                            // Requires a public parameterless constructor. An instance that is not
                            // a BaseDeviceControllerType falls through to the final return null.
                            object objElement = System.Activator.CreateInstance(elementType);
                            if (objElement is BaseDeviceControllerType)
                            {
                                BaseDeviceControllerType controllerElement = objElement as BaseDeviceControllerType;
                                controllerElement.ParceXmlElement(element);
                                return controllerElement;
                            }
                        }
                        catch(Exception ex)
                        {
                            CoperUtilites.WriteErrorLog("SnmpPropFile: GetPropertyValue: Exception.Message: " + ex.Message);
                            CoperUtilites.WriteErrorLog("SnmpPropFile: GetPropertyValue: Exception.StackTrace: " + ex.StackTrace);
                            return null;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// With createIfNotExists, an empty attribute is appended and returned for the caller to
        /// fill in.
        /// </summary>
        private static XmlAttribute GetAttribute(XmlElement el, string name, bool createIfNotExists)
        {
            if (el.HasAttribute(name))
                return el.Attributes[name];
            else if (createIfNotExists)
            {
                XmlAttribute attr = el.OwnerDocument.CreateAttribute(name);
                el.Attributes.Append(attr);
                return attr;
            }
            else
                return null;
        }

        /// <summary>
        /// Writes into an existing or new element. The type attribute is always present afterwards
        /// and is set before the value or children are added.
        /// </summary>
        private static void SavePropertyValue(XmlElement element, object value)
        {
            XmlAttribute typeAttribute = GetAttribute(element, ValueTypeAttrinute, true);
            if (value == null)
            {
                // Null is stored by type alone, and GetPropertyValue reads it back as null.
                typeAttribute.Value = NullValueType;
            }
            else
            {
                bool isString = value is string;
                bool isInt = value is int;
                bool isDecimal = value is decimal;
                bool isBool = value is bool;
                // Enums are stored as the string type with their name text, so they read back as
                // strings, not enum values.
                bool isEnum = value.GetType().IsEnum;
                bool isPair = value is KeyValuePair<string, string>;

                // A KeyValuePair is tested before the general IEnumerable branch, so it keeps its
                // key and value attributes.
                if (isPair)
                {
                    KeyValuePair<string, string> pair = (KeyValuePair<string, string>)value;

                    typeAttribute.Value = StringPairValueType;
                    XmlAttribute keyAttribute = GetAttribute(element, KeyAttribute, true);
                    keyAttribute.Value = pair.Key;
                    XmlAttribute valueAttribute = GetAttribute(element, ValueAttrinute, true);
                    valueAttribute.Value = pair.Value;
                }
                else if (isString || isInt || isBool || isEnum || isDecimal)
                {
                    //simple type
                    string strType = String.Empty;
                    if (isString || isEnum)
                        strType = StringValueType;
                    else if (isInt)
                        strType = IntegerValueType;
                    else if (isDecimal)
                        strType = DecimalValueType;
                    else if (isBool)
                        strType = BooleanValueType;
                    // Decimals use the invariant culture, so 1.5m becomes "1.5"; other values use
                    // ToString, so true becomes "True".
                    string strValue = isDecimal ? ((decimal)value).ToString(CultureInfo.InvariantCulture) : value.ToString();
                    XmlAttribute valueAttribute = GetAttribute(element, ValueAttrinute, true);
                    typeAttribute.Value = strType;
                    valueAttribute.Value = strValue;
                }
                else
                {
                    // Each item becomes an Item child with its own type attribute. Values that
                    // match no branch leave the type attribute as it was, which is empty for a new
                    // one.
                    if (value is System.Collections.IEnumerable)
                    {
                        typeAttribute.Value = ListValueType;
                        foreach (object o in (value as System.Collections.IEnumerable))
                        {
                            XmlElement itemElement = element.OwnerDocument.CreateElement(ListItemElementName);
                            SavePropertyValue(itemElement, o);
                            element.AppendChild(itemElement);
                        }
                    }
                    else if (value is BaseDeviceControllerType)
                    {
                        BaseDeviceControllerType controllerElement = value as BaseDeviceControllerType;
                        // The full type name is stored so that GetPropertyValue can recreate the
                        // object by reflection before it parses the element.
                        typeAttribute.Value = controllerElement.GetType().FullName;
                        controllerElement.GetXmlElement(element);
                    }
                }
            }
        }

        /// <summary>
        /// IDs whose values are protected when saved and unprotected when loaded; list values are
        /// handled item by item.
        /// </summary>
        private static List<int> encryptedIdsList = new List<int>(new int[] 
            { 
                6189, // Smis_SolidifyImagePassword,
                6202, // Smis_SolidifyImageCredentialsA,
                6198, // Smis_SolidifyImageCredentialsB,
                6758, // Smis_UsrCred_UserPw,
                6763, // Smis_UsrCred_CertPw,
                6774, // Smis_UsrCred_SetKmUserPass,
                6776, // Smis_UsrCred_SetK2Contexts

                10084, // Snmp_V1_Community_Name 
                10117, // Snmp_V1_Trap_V1_Community_Name 
                10141, // Snmp_V1_Verify_V1_Community_Name
                10142, // Snmp_V1_Incoming_Community_Name_List - It's a list
                10156, // Snmp_V1_Trap_V2_Community_Name 
                10158, // Snmp_V1_Verify_V2_Community_Name 
                10165, // Snmp_V1_Admin_Community_Name 
                10193, // Snmp_V3_Admin_Account_Trust_Store_Passphrase 
                10328 // Snmp_V3_Admin_Account_Trust_Store_Certificate_Passphrase
            });
    }
}
