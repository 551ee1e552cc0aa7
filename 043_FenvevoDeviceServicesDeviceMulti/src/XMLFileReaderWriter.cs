/*
 * Reads and writes address book XML files holding contacts, groups and one-touch keys, mapping
 * each XML attribute to a writable property of the same name through reflection. ReadAll checks
 * the file against an XSD found beside the executing assembly and accepts two root names: one with
 * Contact/Group child elements, the other with Item elements tagged by a Type attribute. It fills
 * three lists that the properties hand out as copies. SaveAll writes the supplied lists in the
 * Item layout and then adds a checksum. Listed password fields are unprotected on load and
 * protected on save, and parse or write failures set a shared flag that ends each call with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;
using System.Xml.Schema;
using Fenvevo.Core.Security.Protection;
using log4net;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	internal class XMLFileReaderWriter
	{
        static ILog log = LogManager.GetLogger("fenvevo.log");
        static IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;

        /// <summary>
        /// Property names whose values go through the password protector. Matching is by exact,
        /// case-sensitive attribute or property name in LoadObject and SaveObject.
        /// </summary>
        static List<string> encryptedFieldsList = new List<string>(new string[] { "SmbLoginPasswd", "FtpLoginPasswd", "FaxPassword" });

		internal const string DOCUMENT_ELEMENT_NAME = "DeviceAddressBook";
		internal const string DOCUMENT_5_2_ELEMENT_NAME = "DeviceAddressBook_v5_2";
								
		private const string ITEM_ELEMENT_NAME = "Item";
		private const string GROUP_ELEMENT_NAME = "Group";
		private const string CONTACT_ELEMENT_NAME = "Contact";
		
		private const string TYPE_ATTRIBUTE_NAME = "Type";		
		private const char INT_ARRAY_CONCAT = ',';
						
		private const string ONETOUCHKEY_ELEMENT_NAME = "OneTouchKey"; 
				 
		List<PersonalAddressValue> contacts;
		List<GroupAddressValue> groups;
		public string filename;
		/// <summary>
		/// Set by the validation handler, a bad root, number parse failures in StringToTypedValue
		/// and write failures. It is only ever set to true, so once raised every later ReadAll or
		/// SaveAll on this instance also ends in an exception.
		/// </summary>
		bool errors = false;
        IProgressSender sender;
        List<OneTouchKeyValue> oneTouchKeys;

		/// <summary>
		/// Reading constructor. The lists stay null until ReadAll runs, so the list properties (new
		/// List over null throws ArgumentNullException) and SaveAll fail if called first.
		/// </summary>
		public XMLFileReaderWriter(string filename, IProgressSender sender)
		{
			this.filename = filename;
            this.sender = sender;
		}

        /// <summary>
        /// Writing constructor. The lists are kept by reference, so changes the caller makes before
        /// SaveAll are what gets written.
        /// </summary>
        public XMLFileReaderWriter(string filename,
            List<PersonalAddressValue> contacts, 
            List<GroupAddressValue> groups, List<OneTouchKeyValue> oneTouchKeys, IProgressSender sender)
                 
		{
			this.filename = filename;
			this.contacts = contacts;
			this.groups = groups;
            this.oneTouchKeys = oneTouchKeys;
            this.sender = sender;		
		}

		/// <summary>
		/// Returns a new list, so adding or removing on the result leaves the reader's own list
		/// unchanged.
		/// </summary>
		public List<PersonalAddressValue> Contacts
		{
			get { return new List<PersonalAddressValue>(contacts); }
		}

		public List<GroupAddressValue> Groups
		{
			get { return new List<GroupAddressValue>(groups); }
		}

        public List<OneTouchKeyValue> OneTouchKeys
        { get { return new List<OneTouchKeyValue>(oneTouchKeys); } }
	        
		/// <summary>
		/// The lists are replaced at the start, so results of an earlier read are gone even if this
		/// read fails.
		/// </summary>
		public void ReadAll()
		{			
			contacts = new List<PersonalAddressValue>();
			groups = new List<GroupAddressValue>();
            oneTouchKeys = new List<OneTouchKeyValue>();
									
            // Shared by schema reading and document validation. Only Error severity stops the
            // read, while warnings pass silently. The thrown FileInvalidException carries the
            // localized validator message out through the matching catch below.
            ValidationEventHandler validationEventHandler = delegate(object sender, ValidationEventArgs eventArgs)
            {
                if (eventArgs.Severity == XmlSeverityType.Error)
                {
                    log.Debug("XMLFileReaderWriter->ReadAll() validatios schema error ", eventArgs.Exception);
                    errors = true;
                    string exMessage = string.Format(LocalizeManager.GetLocalized("sourceFileXsdValidationFailed"),
                                        eventArgs.Message);
                    throw new FileInvalidException(exMessage);
                }
            };

            #region Load and validate XML file

            // Set XMLSchemas folder relative to DDS's Bin folder
            string current = Assembly.GetExecutingAssembly().Location;
            FileInfo thisFileInfo = new FileInfo(current);
            string binAppDir = thisFileInfo.Directory.FullName;
            // The schema path is built with a backslash under the assembly's directory. Opening it
            // lies outside the try, so a missing schema surfaces as a file exception rather than
            // FileInvalidException.
            string xmlSchemaFilename = binAppDir + @"\XmlSchemas\AddressBookXMLSchema.xsd";

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the input are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            XmlSchema xmlSchema = new XmlSchema();
                                    
            using (FileStream fs = new FileStream(xmlSchemaFilename, FileMode.Open, FileAccess.Read))
            {                                
                xmlSchema = XmlSchema.Read(fs, validationEventHandler);
            }
                        
            xmlDoc.Schemas.Add(xmlSchema);
                        
             try
             {
                 using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                 {
                     xmlDoc.Load(fs);
                 }
                 // Validation runs against the schema added above after the whole file has loaded.
                 // Malformed XML fails earlier in Load as an XmlException.
                 xmlDoc.Validate(validationEventHandler);
             }
             catch (FileInvalidException ex)
             {
                // Keeps the localized validation message rather than replacing it with the generic
                // exception thrown by the later catches.
                throw ex;
             }
             catch (XmlException ex)
             {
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

            #endregion 

            XmlElement root = xmlDoc.DocumentElement;

            #region XML to AB list cast
			
			if (root != null)
			{
                // Only the two known root names are accepted. Any other root rejects the file even
                // if it passed the schema.
                if (root.Name != DOCUMENT_ELEMENT_NAME && root.Name != DOCUMENT_5_2_ELEMENT_NAME)
				{
					errors = true;
					throw new FileInvalidException();
				}

                // Read all subelements of Document element.
				foreach (XmlNode childNode in root.ChildNodes)
				{
                    // Comments, whitespace and text nodes are not elements and are skipped.
                    XmlElement childElement = childNode as XmlElement;
					if (childElement != null)
					{
                        // In this layout the element name alone picks the record type, and child
                        // elements with any other name are ignored.
                        if (root.Name == DOCUMENT_ELEMENT_NAME)
                        {
                            if (childElement.Name == CONTACT_ELEMENT_NAME)
                            {
                                PersonalAddressValue value = new PersonalAddressValue();
                                LoadObject(childElement, value);
                                // Records with Id below 1 or an empty display name are dropped
                                // without flagging an error. For example Id="0" or a missing
                                // DisplayName attribute, which leaves the default value, skips the
                                // record.
                                if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
                                {
                                    continue;
                                }
                                contacts.Add(value);
                            }
                            else if (childElement.Name == GROUP_ELEMENT_NAME)
                            {
                                GroupAddressValue value = new GroupAddressValue();
                                LoadObject(childElement, value);
                                if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
                                {
                                    continue;
                                }
                                groups.Add(value);
                            }
                        }
                        else if (root.Name == DOCUMENT_5_2_ELEMENT_NAME)
                        {
                            if (childElement.Name == ITEM_ELEMENT_NAME)
                            {
                                // An Item without a Type attribute is skipped, and one whose Type
                                // is not Contact, Group or OneTouchKey falls through all branches
                                // and is ignored.
                                if (!childElement.HasAttribute(TYPE_ATTRIBUTE_NAME))
                                {
                                    continue;
                                }

                                if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == CONTACT_ELEMENT_NAME)
                                {
                                    PersonalAddressValue value = new PersonalAddressValue();
                                    LoadObject(childElement, value);
                                    if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
                                    {
                                        continue;
                                    }
                                    contacts.Add(value);
                                }
                                else if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == GROUP_ELEMENT_NAME)
                                {
                                    GroupAddressValue value = new GroupAddressValue();
                                    LoadObject(childElement, value);
                                    if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
                                    {
                                        continue;
                                    }
                                    groups.Add(value);
                                }
                                else if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == ONETOUCHKEY_ELEMENT_NAME)
                                {                                    
                                        OneTouchKeyValue value = new OneTouchKeyValue();
                                        LoadObject(childElement, value);
                                        // One-touch keys need only a positive Id, with no
                                        // display-name check.
                                        if (value.Id < 1)
                                        {
                                            continue;
                                        }
                                        oneTouchKeys.Add(value);
                                }

                            }
                        }
					}
				}
			}
			else
				errors = true;

            #endregion

			// LoadObject may have set errors on a bad number while still filling the lists. The
			// file is then rejected here after every record was read, though the lists stay
			// populated.
			if (errors)
				throw new FileInvalidException();
		}

		public void SaveAll()
		{
			XmlDocument document = new XmlDocument();
			XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", null, null);
			document.AppendChild(xmldecl);
			// The root is always the Item-layout name, so a file read in the Contact/Group layout
			// is written back in the Item layout.
			XmlElement root = document.CreateElement(DOCUMENT_5_2_ELEMENT_NAME);
			document.AppendChild(root);

			// Contacts, then groups, then one-touch keys are appended in that order, each as an
			// Item whose Type attribute SaveObject sets.
			foreach (PersonalAddressValue contact in contacts)
			{
				XmlElement contactElement = document.CreateElement(ITEM_ELEMENT_NAME);
				SaveObject(contactElement, contact);
				root.AppendChild(contactElement);
			}

			foreach (GroupAddressValue group in groups)
			{
				XmlElement groupElement = document.CreateElement(ITEM_ELEMENT_NAME);
				SaveObject(groupElement, group);
				root.AppendChild(groupElement);
			}

            foreach (OneTouchKeyValue oneTouchkey in oneTouchKeys)
            {
                XmlElement oneTouchKeyElement = document.CreateElement(ITEM_ELEMENT_NAME);
                SaveObject(oneTouchKeyElement, oneTouchkey);
                root.AppendChild(oneTouchKeyElement);
            }

			try
			{               			
	            // FileMode.Create truncates an existing file, and the stream is closed before the
	            // checksum is computed over the finished file.
	            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
	            {
	                document.Save(fs);
	            }
                
				// save checksum file siynture
				CoperUtilites.AddChecksum(filename);
			}
			catch (Exception)
			{
				// Any failure in writing or checksumming lands here, and the caller only sees the
				// generic exception thrown below.
				errors = true;
			}
			
			if (errors)
				throw new Exception("Write errors");
		}

		/// <summary>
		/// Return true if filename pointed to xml document with correct name
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
        public static bool IsCorrectFileType(string fileName)
        {
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Started: " + fileName);

                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    xDoc.Load(fs);
                }

                XmlElement root = xDoc.DocumentElement;

                if (root != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: rootName: " + root.Name);
                    if (root.Name == DOCUMENT_ELEMENT_NAME || root.Name == DOCUMENT_5_2_ELEMENT_NAME)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }

            return false;
        }

		/// <summary>
		/// Converts attribute text to int, an enum value by name or number, or int[] from
		/// comma-separated text, and returns any other type as the raw string. For example "3,7,12"
		/// gives [3,7,12] and "" gives an empty array. Only FormatException is caught: "3,,7" fails
		/// on the empty piece, sets errors and returns null. Out-of-range numbers or unknown enum
		/// names throw other exceptions that leave the method.
		/// </summary>
		private object StringToTypedValue(System.Type type, string strValue)
		{

			object result = null;
			try
			{
				if (type == typeof(int))
					result = Int32.Parse(strValue);
				else if (type.IsEnum)
					result = Enum.Parse(type, strValue);
				else if (type == typeof(int[]))
				{
					// strValue is int values separeted INT_ARRAY_CONCAT charecter
					string[] srtArray = (String.IsNullOrEmpty(strValue)) ? (new string[0]) : strValue.Split(new char[] { INT_ARRAY_CONCAT });
					int[] resultArray = new int[srtArray.Length];
					for (int i = 0; i < srtArray.Length; i++)
						resultArray[i] = Int32.Parse(srtArray[i]);

					result = resultArray;
				}
				else
					result = strValue;
			}
			catch (FormatException)
			{
				errors = true;
			}

			return result;
		}

		/// <summary>
		/// Inverse of StringToTypedValue. An int[] of [3,7,12] becomes "3,7,12" and an empty array
		/// becomes "", which reads back as an empty array. Enums are written by name, which
		/// Enum.Parse accepts, and null becomes an empty string.
		/// </summary>
		private string TypedValueToString(object value)
		{
			if (value == null)
				return String.Empty;
			else if (value.GetType() == typeof(int[]))
			{
				int[] srcArray = (int[])value;
				string result = String.Empty;
				for (int i = 0; i < srcArray.Length; i++)
				{
					if (i > 0)
                        result += INT_ARRAY_CONCAT;

                    result += srcArray[i].ToString();
				}
				return result;
			}
			else
				return value.ToString();
		}

		/// <summary>
		/// Each attribute except Type is matched to a public property of the same name. Unknown or
		/// read-only names are skipped, and properties with no attribute keep whatever the new
		/// object started with.
		/// </summary>
		private void LoadObject(XmlElement element, object value)
		{
			Type type = value.GetType();

			foreach (XmlAttribute attr in element.Attributes)
			{
				string propName = attr.Name;
                if (propName == TYPE_ATTRIBUTE_NAME)
					continue;

				PropertyInfo pi = type.GetProperty(propName);
				if (pi == null || !pi.CanWrite)
				{
					continue;
				}

				// Null here only comes from a caught FormatException, with errors already set, so
				// the property is left untouched.
				object strValue = StringToTypedValue(pi.PropertyType, attr.Value);
				if (strValue == null)
					continue;

                try
                {
                    // Empty values are left as they are. A value that cannot be unprotected is
                    // logged and stored as an empty string, so one bad password does not reject
                    // the file.
                    if (encryptedFieldsList.Contains(propName) && !"".Equals(strValue))
                        strValue = protector.Unprotect(strValue.ToString());
                }
                catch (ProtectionException ex)
                {
                    CoperUtilites.WriteErrorLog(string.Format("{0} with password cannot be unprotected. Reason: {1}", propName, ex.Message));
                    strValue = string.Empty;
                }

				pi.SetValue(value, strValue, null);
			}
		}

		/// <summary>
		/// The Type attribute is added before the properties. Any object that is neither a contact
		/// nor a group is tagged OneTouchKey, matching how ReadAll dispatches on Type.
		/// </summary>
		private void SaveObject(XmlElement element, object value)
		{
            PropertyInfo[] propInfos = value.GetType().GetProperties();

            XmlAttribute typeAttribute = element.OwnerDocument.CreateAttribute(TYPE_ATTRIBUTE_NAME);
            element.Attributes.Append(typeAttribute);
            if (value is PersonalAddressValue)
            {
                typeAttribute.Value = CONTACT_ELEMENT_NAME;
            }
            else if (value is GroupAddressValue)
            {
                typeAttribute.Value = GROUP_ELEMENT_NAME;
            }
            else
            {
                typeAttribute.Value = ONETOUCHKEY_ELEMENT_NAME;
            }   

			foreach (PropertyInfo property in propInfos)
			{
				string propName = property.Name;

				object[] attributes = property.GetCustomAttributes(
							typeof(NonSerializableABAttribute), true);

				// Only writable properties without NonSerializableABAttribute (inherited markers
				// included) are written. This mirrors LoadObject, which ignores read-only
				// properties anyway.
				if (property.CanWrite &&
					(attributes == null || attributes.Length == 0)
					)
				{
					XmlAttribute attribute = null;
					// An attribute already on the element is reused rather than appended again.
					if (element.HasAttribute(propName))
						attribute = element.Attributes[propName];
					else
					{
						attribute = element.OwnerDocument.CreateAttribute(propName);
						element.Attributes.Append(attribute);
					}

                    attribute.Value = TypedValueToString(property.GetValue(value, null));
                    try
                    {
                        // Non-empty listed fields are written protected. If protection fails the
                        // attribute is emptied, so the unprotected value is not left in the file.
                        if (encryptedFieldsList.Contains(propName) && attribute.Value != null && !"".Equals(attribute.Value))
                            attribute.Value = protector.Protect(attribute.Value);
                    }
                    catch (ProtectionException ex)
                    {
                        CoperUtilites.WriteErrorLog(string.Format("{0} with password cannot be protected. Reason: {1}", propName, ex.Message));
                        attribute.Value = string.Empty;
                    }
				}
			}
		}

	}
}
