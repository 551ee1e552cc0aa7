/*
 * Reads and writes a departmental address book as XML: a root element holding flat Item elements,
 * each marked by a Type attribute and carrying one value object's properties as attributes.
 * ReadAll checks the file against an XSD stored beside the running assembly. It then fills a fresh
 * object for each Item through reflection and drops records that lack their key fields. SaveAll
 * writes each parent record followed by the accounts, users, contacts, groups and one-touch keys
 * sharing its IndvID, then adds a checksum. Password fields are unprotected on load and protected
 * on save, and parse failures collect in the shared errors flag that both public methods check at
 * their end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Reflection;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Core.Security.Protection;
using log4net;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Holds the six record lists in memory: the first constructor plus ReadAll fills them from a
    /// file, and the second constructor plus SaveAll writes given lists to one.
    /// </summary>
    class IndvXMLFileReaderWriter
    {
        /// <summary>
        /// Path read by ReadAll and overwritten by SaveAll.
        /// </summary>
        public String filename;
        internal const String DOCUMENT_ELEMENT_NAME = "DepartmentalAddressBooks"; //tag <DepartmentalAddressBooks>
        private const String IAB_PARENT_NAME = "DepartmentalAddressBook";
        private const string IAB_ACCT = "Account";
        private const string IAB_USER = "User";
        private const string CONTACT_ELEMENT_NAME = "Contact";
        private const string GROUP_ELEMENT_NAME = "Group";
        /// <summary>
        /// Separator between numbers when an int[] property is stored in a single attribute, as in
        /// "3,7,12".
        /// </summary>
        private const char INT_ARRAY_CONCAT = ',';                  //delim character for COMA
        private const string ITEM_ELEMENT_NAME = "Item";            //tag <Item>
        private const string ONETOUCHKEY_ELEMENT_NAME = "OneTouchKey";
        private const string TYPE_ATTRIBUTE_NAME = "Type";              //name of type attribute "Type"

        /// <summary>
        /// Attribute values with these property names go through the password protector:
        /// unprotected in LoadObject and protected in SaveObject, while empty values are left as
        /// they are.
        /// </summary>
        private static List<String> encryptedFieldsList = new List<string> { "SmbLoginPasswd", "FtpLoginPasswd",  "FaxPassword" };

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private static readonly IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;

        /// <summary>
        /// Null until ReadAll or the second constructor sets them; the getters below pass them to a
        /// List constructor, which throws ArgumentNullException on null.
        /// </summary>
        List<IndvAddressValue> iab;
        List<IndvAddressValue.AccountContent> accts;
        List<UsersValue> users;
        List<IndvPersonalAddressValue> contacts;
        /// <summary>
        /// Set by StringToTypedValue on a number that cannot be parsed and by the I/O paths;
        /// ReadAll and SaveAll both throw at their end when it is set, and neither method clears
        /// it.
        /// </summary>
        bool errors = false;
        List<IndvGroupAddressValue> groups;
        List<IndvOneTouchKeyValue> oneTouchKeys;

        IProgressSender sender; 

        public List<IndvAddressValue> IAB
        {
            // Returns a new list so callers cannot add or remove entries in the reader's list,
            // though the value objects inside are shared.
            get { return new List<IndvAddressValue>(iab); }
        }
        public List<IndvAddressValue.AccountContent> IABacct
        {
            get { return new List<IndvAddressValue.AccountContent>(accts); }
        }

        public List<UsersValue> IABuser
        {
            get { return new List<UsersValue>(users); }
        }

        public List<IndvPersonalAddressValue> Contacts
        {
            get { return new List<IndvPersonalAddressValue>(contacts); }
        }

        public List<IndvGroupAddressValue> Groups
        {
            get { return new List<IndvGroupAddressValue>(groups); }
        }

        public List<IndvOneTouchKeyValue> OneTouchKeys
        {
            get { return new List<IndvOneTouchKeyValue>(oneTouchKeys); }
        }

        /// <summary>
        /// Reading constructor: the record lists stay null until ReadAll creates them.
        /// </summary>
        public IndvXMLFileReaderWriter(String filename, IProgressSender sender)
        {
            this.filename = filename;
            this.sender = sender;
        }

        /// <summary>
        /// Writing constructor: keeps references to the caller's lists, so changes made to them
        /// before SaveAll are written out.
        /// </summary>
        public IndvXMLFileReaderWriter(String filename, List<IndvAddressValue> iab, List<IndvAddressValue.AccountContent> accts, List<UsersValue> users, List<IndvPersonalAddressValue> contacts, List<IndvGroupAddressValue> groups, List<IndvOneTouchKeyValue> oneTouchKeys, IProgressSender sender)
        {
            this.filename = filename;
            this.iab = iab;
            this.accts = accts;
            this.users = users;
            this.contacts = contacts;
            this.groups = groups;
            this.oneTouchKeys = oneTouchKeys;
            this.sender = sender;
        }

        /// <summary>
        /// Accepts only DOCUMENT_ELEMENT_NAME as the root name, passing it to CoperUtilites as a
        /// one-element array.
        /// </summary>
        public static bool IsCorrectFileType(String fileName)
        {
            String[] rootElementNames = { DOCUMENT_ELEMENT_NAME };
            return CoperUtilites.IsXmlFileHeaderMatchWithAnyRootName(fileName, rootElementNames);
        }

        public void ReadAll()
        {
            // Each call starts with new lists, so a second ReadAll replaces earlier results rather
            // than adding to them.
            this.iab = new List<IndvAddressValue>();
            this.accts = new List<IndvAddressValue.AccountContent>();
            this.users = new List<UsersValue>();
            this.contacts = new List<IndvPersonalAddressValue>();
            this.groups = new List<IndvGroupAddressValue>();
            this.oneTouchKeys = new List<IndvOneTouchKeyValue>();

            // Used both while reading the schema and while validating the document; only Error
            // severity throws, so warnings pass without effect.
            ValidationEventHandler validationHandler = (object sender, ValidationEventArgs eventArgs) =>
            {
                if (eventArgs.Severity == XmlSeverityType.Error)
                {
                    log.Debug("XMLFileReaderWriter->ReadAll() validatios schema error ", eventArgs.Exception);
                    this.errors = true;
                    throw new FileInvalidException(String.Format(LocalizeManager.GetLocalized("sourceFileXsdValidationFailed"), eventArgs.Message));
                }
            };

            XmlDocument document = new XmlDocument();
            XmlSchema schema = new XmlSchema();

            // The schema file is looked up in an XmlSchemas folder next to the executing assembly;
            // this open happens before the try block, so a missing schema file raises its own I/O
            // exception rather than FileInvalidException.
            FileInfo fileInfo = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            

            using (FileStream fs = new FileStream(fileInfo.Directory.FullName + Path.DirectorySeparatorChar + "XmlSchemas" + Path.DirectorySeparatorChar + "IndvAddressBookXMLSchema.xsd", FileMode.Open, FileAccess.Read))
            {
                schema = XmlSchema.Read(fs, validationHandler);
            }

            document.Schemas.Add(schema);

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    document.Load(fs);
                }

                document.Validate(validationHandler);

            }
            catch (FileInvalidException ex)
            {
                // Lets the localized validation message from the handler reach the caller instead
                // of being replaced by the generic exceptions below.
                throw ex;
            }
            catch (XmlException ex)
            {
                // Malformed XML that cannot be loaded at all.
                log.Debug("XMLFileReaderWriter->ReadAll() (1) exception catch while loading XML file:", ex);
                errors = true;
                throw new FileInvalidException();
            }
            catch (Exception ex)
            {
                log.Debug("XMLFileReaderWriter->ReadAll() (2) exception catch while loading XML file:", ex);
                errors = true;
                throw new FileInvalidException();
            }

            XmlElement rootElement = document.DocumentElement;

            // A document without a root element sets errors and fails at the final check.
            if (rootElement != null)
            {
                if (rootElement.Name != DOCUMENT_ELEMENT_NAME)
                {
                    errors = true;
                    throw new FileInvalidException();
                }
                else
                {
                    // ChildNodes also yields comments, text and whitespace; the cast below turns
                    // those into null and skips them.
                    foreach (object element in rootElement.ChildNodes)
                    {
                        XmlElement itemElement = element as XmlElement;

                        if (itemElement != null && rootElement.Name == DOCUMENT_ELEMENT_NAME)
                        {
                            // Items without a Type attribute, or with a Type matching none of the
                            // names below, are skipped without error.
                            if (itemElement.Name == ITEM_ELEMENT_NAME && itemElement.HasAttribute(TYPE_ATTRIBUTE_NAME))
                            {
                                if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == IAB_PARENT_NAME)
                                {
                                    IndvAddressValue abObject = new IndvAddressValue();

                                    this.LoadObject(itemElement, abObject);
                                    // A parent record needs IndvID of at least 1 and a display
                                    // name; otherwise it is dropped and the loop moves to the next
                                    // item.
                                    if ( abObject.IndvID < 1 || string.IsNullOrEmpty(abObject.DisplayName))
                                    {
                                        continue;
                                    }
                                    this.iab.Add(abObject);
                                }
                                // Type values are distinct strings, so at most one branch matches;
                                // for Type="Account" only this block runs, and one without
                                // AccountId is dropped.
                                if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == IAB_ACCT)
                                {
                                    IndvAddressValue.AccountContent accObject = new IndvAddressValue.AccountContent();

                                    this.LoadObject(itemElement, accObject);
                                    if (string.IsNullOrEmpty(accObject.AccountId))
                                    {
                                        continue;
                                    }
                                    this.accts.Add(accObject);
                                }
                                if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == IAB_USER)
                                {
                                    UsersValue userObject = new UsersValue();

                                    this.LoadObject(itemElement, userObject);
                                    if (string.IsNullOrEmpty(userObject.UserLogin))
                                    {
                                        continue;
                                    }
                                    this.users.Add(userObject);
                                }
                                // Contacts and groups are kept only with Id of at least 1 and a
                                // display name, and one-touch keys only with Id of at least 1; the
                                // rest are dropped.
                                if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == CONTACT_ELEMENT_NAME)
                                {
                                    IndvPersonalAddressValue contactObject = new IndvPersonalAddressValue();

                                    this.LoadObject(itemElement, contactObject);
                                    if (contactObject.Id >= 1 && !string.IsNullOrEmpty(contactObject.DisplayName))
                                    {
                                        this.contacts.Add(contactObject);
                                    }
                                }
                                else if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == GROUP_ELEMENT_NAME)
                                {
                                    IndvGroupAddressValue groupObject = new IndvGroupAddressValue();

                                    this.LoadObject(itemElement, groupObject);
                                    if (groupObject.Id >= 1 && !string.IsNullOrEmpty(groupObject.DisplayName))
                                    {
                                        this.groups.Add(groupObject);
                                    }
                                }
                                else if (itemElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == ONETOUCHKEY_ELEMENT_NAME)
                                {
                                    IndvOneTouchKeyValue oneTouchKeyObject = new IndvOneTouchKeyValue();
                                    this.LoadObject(itemElement, oneTouchKeyObject);
                                    if (oneTouchKeyObject.Id >= 1)
                                    {
                                        this.oneTouchKeys.Add(oneTouchKeyObject);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.errors = true;
            }


            // A number that failed to parse in any item makes the whole read fail here, after all
            // items were processed, even though that property was just left at its default.
            if (errors)
            {
                throw new FileInvalidException();
            }
        }

        /// <summary>
        /// Output order is each parent record followed by its children matched by IndvID; a child
        /// whose IndvID matches no parent is not written, and one whose IndvID matches two parents
        /// is written twice.
        /// </summary>
        public void SaveAll()
        {
            XmlDocument document = new XmlDocument();
            // The declaration names no encoding and no standalone value.
            XmlDeclaration xmlDeclaration = document.CreateXmlDeclaration("1.0", null, null);

            document.AppendChild(xmlDeclaration);
            XmlElement rootElement = document.CreateElement(IndvXMLFileReaderWriter.DOCUMENT_ELEMENT_NAME); //tag <DepartmentalAddressBooks>
            document.AppendChild(rootElement);

            foreach (IndvAddressValue abObject in iab)
            {
                XmlElement itemElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                this.SaveObject(itemElement, abObject);
                rootElement.AppendChild(itemElement);

                // Each child list is scanned again for every parent, so the work grows with
                // parents times children.
                foreach (IndvAddressValue.AccountContent accObject in accts)
                {
                    if (abObject.IndvID == accObject.IndvID)
                    {
                        XmlElement itemAcctElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                        this.SaveObject(itemAcctElement, accObject);
                        rootElement.AppendChild(itemAcctElement);
                    }
                }

                foreach (UsersValue userObject in users)
                {
                    if (abObject.IndvID == userObject.IndvID)
                    {
                        XmlElement itemUserElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                        this.SaveObject(itemUserElement, userObject);
                        rootElement.AppendChild(itemUserElement);
                    }
                }

                foreach (IndvPersonalAddressValue contactObject in contacts)
                {
                    if (abObject.IndvID == contactObject.IndvID)
                    {
                        XmlElement itemContactElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                        this.SaveObject(itemContactElement, contactObject);
                        rootElement.AppendChild(itemContactElement);
                    }
                }

                foreach (IndvGroupAddressValue groupObject in groups)
                {
                    if (abObject.IndvID == groupObject.IndvID)
                    {
                        XmlElement itemGroupElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                        this.SaveObject(itemGroupElement, groupObject);
                        rootElement.AppendChild(itemGroupElement);
                    }
                }

                foreach (IndvOneTouchKeyValue oneTouchKeyObject in oneTouchKeys)
                {
                    if (abObject.IndvID == oneTouchKeyObject.IndvID)
                    {
                        XmlElement itemOneTouchKeyElement = document.CreateElement(IndvXMLFileReaderWriter.ITEM_ELEMENT_NAME);  //tag <Item>
                        this.SaveObject(itemOneTouchKeyElement, oneTouchKeyObject);
                        rootElement.AppendChild(itemOneTouchKeyElement);
                    }
                }
            }

            try
            {
                // FileMode.Create truncates an existing file, so a failure while saving can leave
                // it partly written.
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    document.Save(fs);
                }
                // Runs only after the using block has closed the stream, so the checksum step sees
                // the finished file.
                CoperUtilites.AddChecksum(filename);
            }
            catch (UnauthorizedAccessException ex)
            {
                this.errors = true;
                throw ex;
            }
            catch (Exception)
            {
                this.errors = true;
            }


            if (this.errors)
            {
                throw new Exception("Write errors");
            }
        }

        /// <summary>
        /// Each attribute other than Type is matched to a public property of the same name; unknown
        /// attributes and read-only properties are ignored, and a value that fails to parse (null
        /// result) leaves the property at its default.
        /// </summary>
        private void LoadObject(XmlElement element, object value)
        {
            Type type = value.GetType();

            foreach (XmlAttribute attribute in element.Attributes)
            {
                String name = attribute.Name;
                if (name != TYPE_ATTRIBUTE_NAME)
                {
                    PropertyInfo property = type.GetProperty(name);
                    if (property != null && property.CanWrite)
                    {
                        object parsedVal = this.StringToTypedValue(property.PropertyType, attribute.Value);
                        if (parsedVal != null)
                        {
                            try
                            {
                                // Empty strings skip unprotecting; if unprotecting fails, the
                                // failure is logged and the property gets an empty string, so the
                                // item still loads.
                                if (encryptedFieldsList.Contains(name)&& !"".Equals(parsedVal))
                                {
                                    parsedVal = protector.Unprotect(parsedVal.ToString());
                                }
                            }
                            catch (ProtectionException e)
                            {
                                CoperUtilites.WriteErrorLog(string.Format("{0} cannot be unprotected. Reason: {1}", name, e.Message));
                                parsedVal = String.Empty;
                            }
                            property.SetValue(value, parsedVal, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Type attribute first, then one attribute per writable property not marked
        /// NonSerializableAB; any object that is not one of the first five types is tagged
        /// OneTouchKey.
        /// </summary>
        private void SaveObject(XmlElement element, object value)
        {
            PropertyInfo[] properties = value.GetType().GetProperties();

            XmlAttribute attribute = element.OwnerDocument.CreateAttribute(TYPE_ATTRIBUTE_NAME);
            element.Attributes.Append(attribute);

            if (value is IndvAddressValue)
            {
                attribute.Value = IAB_PARENT_NAME;
            }
            else if (value is IndvAddressValue.AccountContent)
            {
                attribute.Value = IAB_ACCT;
            }
            else if (value is UsersValue)
            {
                attribute.Value = IAB_USER;
            }
            else if (value is IndvPersonalAddressValue)
            {
                attribute.Value = CONTACT_ELEMENT_NAME;
            }
            else if (value is IndvGroupAddressValue)
            {
                attribute.Value = GROUP_ELEMENT_NAME;
            }
            else
            {
                attribute.Value = ONETOUCHKEY_ELEMENT_NAME;
            }

            foreach (PropertyInfo property in properties)
            {
                String name = property.Name;

                // Looks on inherited members as well, so the marker on a base property also
                // excludes it.
                var serializable = property.GetCustomAttributes(typeof(NonSerializableABAttribute), true);

                // Only writable properties are saved, matching LoadObject, which sets only
                // writable ones, so saved attributes can be read back.
                if (property.CanWrite && property.CanWrite)
                {
                    if (serializable == null || serializable.Length == 0)
                    {
                        XmlAttribute att = null;

                        // Reuses an attribute already on the element, such as Type, rather than
                        // appending a second one with the same name.
                        if (element.HasAttribute(name))
                        {
                            att = element.Attributes[name];
                        }
                        else
                        {
                            att = element.OwnerDocument.CreateAttribute(name);
                            element.Attributes.Append(att);
                        }

                        // A null property value is written as an empty string.
                        att.Value = this.TypedValueToString(property.GetValue(value, null));
                        
                        try
                        {
                            // Empty values are not protected; if protecting fails, the failure is
                            // logged and an empty string is written rather than the plain value.
                            if (encryptedFieldsList.Contains(name) &&   att.Value != null && !"".Equals(att.Value))
                            {
                                att.Value = protector.Protect(att.Value);
                            }
                        }
                        catch (ProtectionException e)
                        {
                            log.Debug(string.Format("{0} cannot be protected. Reason: {1}", name, e.Message));
                            att.Value = String.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when a number cannot be parsed and sets errors; only FormatException is
        /// caught, so an unknown enum name (ArgumentException) or an out-of-range number
        /// (OverflowException) propagates out of ReadAll.
        /// </summary>
        private object StringToTypedValue(Type type, String strValue)
        {
            object value = null;

            try
            {
                if (type == typeof(int))
                {
                    value = int.Parse(strValue);
                }
                else if (type.IsEnum)
                {
                    value = Enum.Parse(type, strValue);
                }
                else if (type == typeof(int[]))
                {
                    // Example: "3,7,12" gives {3, 7, 12} and "" gives an empty array, while "3,,7"
                    // has an empty piece whose int.Parse throws FormatException.
                    String[] values = String.IsNullOrEmpty(strValue) ? new string[] { } : strValue.Split(INT_ARRAY_CONCAT);

                    int[] intValues = new int[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        intValues[i] = int.Parse(values[i]);
                    }

                    value = intValues;
                }
                else
                {
                    // Any other property type gets the raw string unchanged.
                    value = strValue;
                }
            }
            catch (FormatException)
            {
                this.errors = true;
            }

            return value;
        }
        /// <summary>
        /// Inverse of StringToTypedValue: {3, 7, 12} becomes "3,7,12" and an empty array becomes
        /// "", which reads back as an empty array; enums are written by name, which Enum.Parse
        /// accepts.
        /// </summary>
        private String TypedValueToString(object value)
        {
            if (value == null)
            {
                return String.Empty;
            }
            if (value.GetType() == typeof(int[]))
            {
                int[] values = (int[])value;

                String parsed = String.Empty;

                for (int i = 0; i < values.Length; i++)
                {
                    if (i > 0)
                    {
                        parsed += INT_ARRAY_CONCAT;
                    }

                    parsed += values[i].ToString();
                }

                return parsed;
            }

            return value.ToString();
        }
    }
}
