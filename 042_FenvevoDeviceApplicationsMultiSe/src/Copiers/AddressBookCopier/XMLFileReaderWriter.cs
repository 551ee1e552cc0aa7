/*
 * Reads and writes lists of address book contacts, groups and one-touch keys as XML, with one
 * element per item whose attributes carry the item's property values. ReadAll checks the file
 * against an XSD that sits next to the assembly and accepts two root formats. For the v5_2 root it
 * also verifies a checksum, then maps attributes onto objects through LoadObject and
 * StringToTypedValue. SaveAll always writes the v5_2 format through SaveObject and
 * TypedValueToString, then adds the checksum. The instance flag errors is shared by both paths; it
 * is only ever set to true, and ReadAll and SaveAll both throw at their end when it is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.RestartDeviceController.ValueObjects;
using System.Xml.Schema;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
	internal class XMLFileReaderWriter
	{
		private static ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		
		/// <summary>
		/// Files with either root name are accepted when reading, but SaveAll only ever writes the
		/// v5_2 root.
		/// </summary>
		internal const string DOCUMENT_ELEMENT_NAME = "DeviceAddressBook";
		internal const string DOCUMENT_5_2_ELEMENT_NAME = "DeviceAddressBook_v5_2";

		const string ITEM_ELEMENT_NAME = "Item";
		const string GROUP_ELEMENT_NAME = "Group";
		const string CONTACT_ELEMENT_NAME = "Contact";
		const string TYPE_ATTRIBUTE_NAME = "Type";
		
		/// <summary>
		/// Separates the elements of an int[] property in its attribute text, so {3,7,12} is stored
		/// as "3,7,12".
		/// </summary>
		const char INT_ARRAY_CONCAT = ',';

		const string ONETOUCHKEY_ELEMENT_NAME = "OneTouchKey";

		/// <summary>
		/// Set by parse failures in StringToTypedValue and by load, validation or save failures,
		/// and checked at the end of ReadAll and SaveAll.
		/// </summary>
		private bool errors = false;
		
		List<PersonalAddressValue> contacts;
		List<GroupAddressValue> groups;
		public string filename;
		
		IProgressSender sender;

		private List<OneTouchKeyValue> oneTouchKeys;


		/// <summary>
		/// Constructor for reading: the three lists stay null until ReadAll fills them, so the list
		/// getters throw before then because copying a null list throws ArgumentNullException.
		/// </summary>
		public XMLFileReaderWriter(string filename, IProgressSender sender)
		{
			this.filename = filename;
			this.sender = sender;
		}
		
		/// <summary>
		/// Constructor for writing: SaveAll iterates all three lists, so none of them may be null.
		/// </summary>
		public XMLFileReaderWriter(string filename, List<PersonalAddressValue> contacts, List<GroupAddressValue> groups, List<OneTouchKeyValue> oneTouchKeys, IProgressSender sender) {
			this.filename = filename;
			this.contacts = contacts;
			this.groups = groups;
			this.oneTouchKeys = oneTouchKeys;
			this.sender = sender;
		}
		
		/// <summary>
		/// Returns a new list, so adding or removing entries does not touch the internal list,
		/// though the items themselves are shared.
		/// </summary>
		public List<PersonalAddressValue> Contacts
		{
			get
			{
				return new List<PersonalAddressValue>(contacts);
			}
		}
		
		public List<GroupAddressValue> Groups
		{
			get
			{
				return new List<GroupAddressValue>(groups);
			}
		}

		public List<OneTouchKeyValue> OneTouchKeys
		{
			get
			{
				return new List<OneTouchKeyValue>(oneTouchKeys);
			}
		}

		/// <summary>
		/// Replaces all three lists, so a failing read leaves them partly filled or empty rather
		/// than holding earlier data.
		/// </summary>
		public void ReadAll()
		{
			contacts = new List<PersonalAddressValue>();
			groups = new List<GroupAddressValue>();
			oneTouchKeys = new List<OneTouchKeyValue>();
			
			//Validation schema for Address Book xml file
			ValidationEventHandler eventHandler = new ValidationEventHandler((sender, eventArgs) =>
			{
				if (eventArgs.Severity == XmlSeverityType.Error)
				{
					log.Debug("XMLFileReaderWriter->ReadAll() validatios schema error ", eventArgs.Exception);
					errors = true;
					string errorText = string.Format(LocalizeManager.GetLocalized("sourceFileXsdValidationFailed"), eventArgs.Message);
					throw new FileInvalidException(errorText);
				}
			}
			                                   );
			
			
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, loading does not fetch external resources such as DTDs or entities
			// referenced by the file.
			xmlDoc.XmlResolver = null;
			XmlSchema xmlSchema = new XmlSchema();
			string assemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
			FileInfo fileInfo = new FileInfo(assemblyLocation);
			// The schema is found relative to the executing assembly's folder; this happens
			// outside the try below, so a missing schema file escapes as an I/O exception rather
			// than FileInvalidException.
			string xmlSchemaPath = fileInfo.Directory.FullName + "\\XmlSchemas\\AddressBookXMLSchema.xsd";
			using (FileStream fs = new FileStream(xmlSchemaPath, FileMode.Open, FileAccess.Read))
			{
				xmlSchema = XmlSchema.Read(fs, eventHandler);
			}
			xmlDoc.Schemas.Add(xmlSchema);
			
			try
			{
				using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
					xmlDoc.Load(fs);
				}
				// Validation runs after loading, and any schema error reaches this method as the
				// FileInvalidException thrown by the handler.
				xmlDoc.Validate(eventHandler);
			}
			catch (FileInvalidException ex)
			{
				// Lets the handler's exception, which carries the localized message, pass through
				// before the general catch below can replace it with one that has no message.
				throw ex;
			}
			catch (XmlException ex)
			{
				log.Debug("XMLFileReaderWriter->ReadAll() (1) exception catch while loading XML file:",ex);
				errors = true;
				throw new FileInvalidException();
			}
			catch (Exception ex) {
				log.Debug("XMLFileReaderWriter->ReadAll() (2) exception catch while loading XML file:",ex);
				errors = true;
				throw new FileInvalidException();
			}
			
			// A document with no root element is not thrown at once; it sets errors and fails at
			// the final check.
			XmlElement document = xmlDoc.DocumentElement;
			if (document != null) {
				// test if it's correct file
				if (document.Name != DOCUMENT_ELEMENT_NAME && document.Name != DOCUMENT_5_2_ELEMENT_NAME)
				{
					errors = true;
					throw new FileInvalidException();
				}
				
				// if it's correct version check if signature is correct
				if (document.Name == DOCUMENT_5_2_ELEMENT_NAME)
					CoperUtilites.CheckChecksum(this.filename, this.sender);
				
				// Non-element children such as comments or whitespace nodes are skipped.
				foreach (XmlNode childNode in document.ChildNodes) {
					XmlElement childElement = childNode as XmlElement;
					if (childElement != null) {
						// In the older format the element name itself selects the item kind, and
						// elements with other names are ignored.
						if (document.Name == DOCUMENT_ELEMENT_NAME)
						{
							if (childElement.Name == CONTACT_ELEMENT_NAME) {
								PersonalAddressValue value = new PersonalAddressValue();
								LoadObject(childElement, value);
								
								//discard not correct items
								if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
									continue;
								
								contacts.Add(value);
							} else if (childElement.Name == GROUP_ELEMENT_NAME) {
								GroupAddressValue value = new GroupAddressValue();
								LoadObject(childElement, value);
								
								//discard not correct items
								if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
									continue;
								
								groups.Add(value);
							}
						}
						else if (document.Name == DOCUMENT_5_2_ELEMENT_NAME)
						{
							// In the v5_2 format every item is an Item element whose Type
							// attribute selects the class; items with no Type or an unknown Type
							// are skipped.
							if (childElement.Name == ITEM_ELEMENT_NAME)
							{
								//discard not recognized element
								if (!childElement.HasAttribute(TYPE_ATTRIBUTE_NAME))
									continue;
								
								if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == CONTACT_ELEMENT_NAME) {
									PersonalAddressValue value = new PersonalAddressValue();
									LoadObject(childElement, value);
									
									//discard not correct items
									if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
										continue;
									
									contacts.Add(value);
								} else if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == GROUP_ELEMENT_NAME) {
									GroupAddressValue value = new GroupAddressValue();
									LoadObject(childElement, value);
									
									//discard not correct items
									if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
										continue;
									
									groups.Add(value);
								} else if (childElement.Attributes[TYPE_ATTRIBUTE_NAME].Value == ONETOUCHKEY_ELEMENT_NAME) {
									OneTouchKeyValue value = new OneTouchKeyValue();
									LoadObject(childElement, value);
									
									//discard not correct items
									if (value.Id < 1 || string.IsNullOrEmpty(value.DisplayName))
										continue;
									
									oneTouchKeys.Add(value);
								}
							}
						}
					}
				}
			} else
				errors = true;
			
			// errors can also have been set inside LoadObject when a value failed to parse, so the
			// whole read fails after every item has been processed.
			if (errors) throw new FileInvalidException();
		}
		
		static IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;
		/// <summary>
		/// Names of attributes whose values are passed through the password protector when saved
		/// and restored when loaded.
		/// </summary>
		static List<string> encryptedFieldsList = new List<string>(new string[]{"SmbLoginPasswd",
		                                                        		"FtpLoginPasswd",
		                                        						"FaxPassword"});
		                                        					
		/// <summary>
		/// Writes contacts, then groups, then one-touch keys, each as an Item element whose Type
		/// attribute SaveObject sets from the object's class.
		/// </summary>
		public void SaveAll() {
			XmlDocument xmlDoc = new XmlDocument();
			
			XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", null, null);
			xmlDoc.AppendChild(xmlDeclaration);
			
			XmlElement document = xmlDoc.CreateElement(DOCUMENT_5_2_ELEMENT_NAME);
			xmlDoc.AppendChild(document);
			
			foreach (PersonalAddressValue value in contacts) {
				XmlElement element = xmlDoc.CreateElement(ITEM_ELEMENT_NAME);
				SaveObject(element, value);
				document.AppendChild(element);
			}
			
			foreach (GroupAddressValue value in groups) {
				XmlElement element = xmlDoc.CreateElement(ITEM_ELEMENT_NAME);
				SaveObject(element, value);
				document.AppendChild(element);
			}

			foreach (OneTouchKeyValue value in oneTouchKeys)
			{
				XmlElement element = xmlDoc.CreateElement(ITEM_ELEMENT_NAME);
				SaveObject(element, value);
				document.AppendChild(element);
			}
			
			try {
				// FileMode.Create truncates an existing file, so a failure partway through leaves
				// the target incomplete.
				using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write)) {
					xmlDoc.Save(fs);
				}
				
				// if save was succesfull add checksum
				CoperUtilites.AddChecksum(filename);
			} catch (Exception) {
				// Any failure in writing or adding the checksum is recorded here and surfaces as
				// the generic exception below.
				errors = true;
			}
			// error during saving
			if (errors) throw new Exception("Write errors");
		}
		
		/// <summary>
		/// Checks only that the file is well-formed XML with one of the two root names, with no
		/// schema or checksum check; any exception yields false.
		/// </summary>
		public static bool IsCorrectFileType(string fileName) {
			try {
				CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Started: "+fileName);
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
					xmlDoc.Load(fs);
				}
				XmlElement document = xmlDoc.DocumentElement;
				if (document != null) {
					CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: rootName: "+document.Name);
					if (document.Name == DOCUMENT_ELEMENT_NAME || document.Name == DOCUMENT_5_2_ELEMENT_NAME)
					{
						return true;
					}

				}
			} catch (Exception ex) {
				CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Ex.Nessage: "+ex.Message);
				CoperUtilites.WriteDebugLog("MultiSet: XMLFileReaderWriter: IsCorrectFileType: Ex.StackTrace: "+ex.StackTrace);
			}
			
			return false;
		}
		
		/// <summary>
		/// Converts the string value from XML file to correct (from the point of view of the object)
		/// data type
		/// </summary>
		/// <param name="type">Destiantion data type</param>
		/// <param name="strValue">Value stored as string</param>
		/// <returns>Converterd value suitable for given type</returns>
		private object StringToTypedValue(Type type, string strValue) {
			object value = null;
			
			try {
				if (type == typeof(int))
					value = Int32.Parse(strValue);
				else if (type.IsEnum)
					value = Enum.Parse(type, strValue);
				else if (type == typeof(int[])) {
					// An empty value becomes an empty array; "3,,7" yields an empty element, whose
					// Convert.ToInt32 throws FormatException, so the value is null and errors is
					// set.
					string[] strArray = string.IsNullOrEmpty(strValue) ? new string[0] : strValue.Split(INT_ARRAY_CONCAT);
					int[] arrInt = new int[strArray.Length];
					
					for (int i = 0; i < strArray.Length; i++)
						arrInt[i] = Convert.ToInt32(strArray[i]);
					
					value = arrInt;
				} else
					value = strValue;

			} catch (FormatException) {
				// Only FormatException is caught here; any other exception from the parsers
				// propagates to the caller.
				errors = true;
			}
			
			// Null after a failed parse, which LoadObject treats as "leave the property at its
			// default".
			return value;
		}
		
		/// <summary>
		/// Converts the object fields's value to a string to serialize it to XML file
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <returns>Converterd value suitable to serialize to XML file</returns>
		private string TypedValueToString(object value) {
			if (value == null)
				return string.Empty;
			else if (value.GetType() == typeof(int[])) {
				int[] arrInt = (int[])value;
				string strArray = string.Empty;
				
				for (int i = 0; i < arrInt.Length; i++) {
					if (i > 0)
						strArray += INT_ARRAY_CONCAT;
					
					// For {3,7,12} this builds "3", then "3,7", then "3,7,12".
					strArray += arrInt[i].ToString();
				}
				
				return strArray;
			} else
				return value.ToString();
		}
		
		/// <summary>
		/// Loads all values stored within XML element to a given object. Attributes are readed automatically
		/// by their names.
		/// </summary>
		/// <param name="element">XMl element to read the values from</param>
		/// <param name="value">Destination object</param>
		private void LoadObject(XmlElement element, object value) {
			// Each attribute is matched by exact name to a public property of the object's runtime
			// type; the Type attribute, unknown names and read-only properties are skipped.
			Type type = value.GetType();
			foreach (XmlAttribute attrib in element.Attributes) {
				string attribName = attrib.Name;
				
				if (attribName == TYPE_ATTRIBUTE_NAME)
					continue;
				
				PropertyInfo property = type.GetProperty(attribName);

				if (property == null || !property.CanWrite)
					continue;
				
				object attribValue = StringToTypedValue(property.PropertyType, attrib.Value);
				
				if (attribValue == null)
					continue;
				
				try {
					// Protected fields are unprotected only when they have a value; an empty
					// password stays empty.
					if (encryptedFieldsList.Contains(attribName) && !("".Equals(attribValue)))
						attribValue = protector.Unprotect(attribValue.ToString());
				} catch (ProtectionException e) {
					CoperUtilites.WriteErrorLog(string.Format("{0} password cannot be unprotected. Reason: {1}",
				                                              attribName, e.Message));
					// A value that cannot be unprotected is stored as empty rather than failing
					// the whole read.
					attribValue = string.Empty;
				}
				
				property.SetValue(value, attribValue, null);
			}
		}
		
		/// <summary>
		/// Saves all the fields of given object to a XML element
		/// </summary>
		/// <param name="element">Destination XML element</param>
		/// <param name="value">Source object</param>
		private void SaveObject(XmlElement element, object value) {
			// Objects that are neither contacts nor groups are labeled OneTouchKey, so ReadAll
			// loads them back as one-touch keys.
			PropertyInfo[] properties = value.GetType().GetProperties();
			XmlAttribute attribType = element.OwnerDocument.CreateAttribute(TYPE_ATTRIBUTE_NAME);
			element.Attributes.Append(attribType);

			if (value is PersonalAddressValue)
			{
				attribType.Value = CONTACT_ELEMENT_NAME;
			}
			else if (value is GroupAddressValue)
			{
				attribType.Value = GROUP_ELEMENT_NAME;
			}
			else
			{
				attribType.Value = ONETOUCHKEY_ELEMENT_NAME;
			}
				
			
			foreach (PropertyInfo info in properties) {
				string attribName = info.Name;
				
				// Properties marked with NonSerializableABAttribute are left out, and only
				// writable properties are saved, the same set that LoadObject can restore.
				object[] nonSerializableABAtts = info.GetCustomAttributes(typeof(NonSerializableABAttribute), true);

 				if (nonSerializableABAtts == null || nonSerializableABAtts.Length == 0) {
 					if (info.CanWrite) {
						XmlAttribute attrib = null;
						// If the element already has an attribute with this name, it is
						// overwritten instead of being added a second time.
						if (element.HasAttribute(attribName))
							attrib = element.Attributes[attribName];
						else {
							attrib = element.OwnerDocument.CreateAttribute(attribName);
							element.Attributes.Append(attrib);
						}
						
						attrib.Value = TypedValueToString(info.GetValue(value, null));
						
						try {
							// Protection is applied after the value is turned into text, and empty
							// values are left as they are, matching the check in LoadObject.
							if (encryptedFieldsList.Contains(attribName) && attrib.Value != null && !("".Equals(attrib.Value)))
								attrib.Value = protector.Protect(attrib.Value);
						} catch (ProtectionException e) {
							CoperUtilites.WriteErrorLog(string.Format("{0} password cannot be protected. Reason: {1}",
					                                          attribName, e.Message));
							attrib.Value = string.Empty;
						}
					}
				}
			}
		}
	}
}
