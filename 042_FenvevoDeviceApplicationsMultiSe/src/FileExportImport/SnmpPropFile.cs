using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController.Types;

using Fenvevo.Device.Services.DeviceSettings;
using PropertyEntity = Fenvevo.Device.Services.DeviceSettings.PropertyEntity;


namespace Fenvevo.Device.Applications.MultiSet.FileExportImport {
	/// <summary>
	/// XML file reader/writer class to read/save device properties
	/// </summary>
	internal class SnmpPropFile : PropertyControllerBase, IDisposable {
		

		// Version 5.2 settings file name
		private const string SuffixForName_v5_2 = "_v5_2";

		private static IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;

		// Document node name for setting
		private const string DocumnetElementName = "Properties";

		private const string SettingsNameAttribute = "Type";

		// single Property node name
		private const string PropertyElementName = "Property";
		// Property Id attribute name in single property node
		private const string PropertyIdAttrinute = "id";
		private const string ValueTypeAttrinute = "type";
		private const string ValueAttrinute = "value";

		private const string PropertyNameAttrinute = "name";

		// list item node name
		private const string ListItemElementName = "Item";

		private const string KeyAttribute = "key";

		// attribute value for boolean value
		private const string BooleanValueType = "boolean";

		// attribute value for integer value
		private const string IntegerValueType = "integer";

		// attribute value for string value
		private const string StringValueType = "string";

		// attribute value for list
		private const string ListValueType = "list";

		// attribute value for null property
		private const string NullValueType = "null";


		// attribute value for spair
		private const string StringPairValueType = "spair";

		///<summary>Schemas folder</summary> 
		private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\{0}XMLSchema.xsd";

		private string fileName;

		// session settings name to check
		private string settingsName;

		// parsed XML document tree
		private XmlDocument document;

		// flag to indocate write access
		private bool writeMode = false;

		// flag to indocate necessity to save
		private bool needSave = false;

		/// <summary>
		/// Values of these property IDs are kept protected in the file: they are protected before
		/// writing and unprotected after reading. The list must match on both sides, or stored
		/// values will not round-trip.
		/// </summary>
		private static List<int> encryptedIdsList = new List<int>(new[] { 6189 , 6202, 6198, 6758, 6763, 6774, 6776,
																		 10084, 10117, 10141, 10142,
																		 10156, 10158, 10165, 10193}
																	);

		/// <summary>
		/// Initialize instance of the class and opens an XML file
		/// </summary>
		/// <param name="fileName">Path to XML file</param>
		/// <param name="settingsName">Session settings to check</param>
		public SnmpPropFile(string fileName, string settingsName) {
			this.fileName = fileName;
			this.settingsName = settingsName;
		}

		/// <summary>
		/// Open existed XML file
		/// </summary>
		public void OpenExisting() {
			CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: Checks exist");
			// Existence is checked first, so a missing file reports "wrongSourceFile" and not a
			// format error.
			if (!File.Exists(fileName)) {
				CoperUtilites.WriteErrorLog(
						"MultiSet: SnmpPropFile: File " + fileName + " does not exist");
				throw new FileInvalidException("wrongSourceFile");
			}
			// Any exception from the extension check is turned into the "MsCsvFormatUndefined"
			// error. The comparison ignores case, so ".xml" and ".Xml" both pass.
			try {
				CoperUtilites.WriteDebugLog(
						"MultiSet: SnmpPropFile: Checks extention");
				if (Path.GetExtension(fileName).ToUpper().Equals(".XML") == false) {
					CoperUtilites.WriteErrorLog(
							"MultiSet: SnmpPropFile: File " + fileName + " does not XML file");
					throw new FileInvalidException("MsCsvFormatUndefined");
				}
			} catch {
				throw new FileInvalidException("MsCsvFormatUndefined");
			}
			using (FileStream fs = new FileStream(
					fileName, FileMode.Open, FileAccess.Read)) {
				document = new XmlDocument();
				document.Load(fs);
			}
		}

		/// <summary>
		/// Create a new XML file with write mode and empty content
		/// </summary>
		public void CreateNew() {
			// Write mode lets GetPropertyNode create missing nodes. needSave makes the flush write
			// the file even if no property is saved.
			writeMode = true;
			needSave = true;
			document = new XmlDocument();
			// create new file
			XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", null, null);
			document.AppendChild(declaration);

			// Files without a Type attribute are recognised by this root name. For example,
			// settingsName "Network" gives root "Network_v5_2".
			XmlElement rootElement = document.CreateElement(settingsName + SuffixForName_v5_2);
			document.AppendChild(rootElement);
		}

		/// <summary>
		/// Save the file if the file need to save and free resourses
		/// It is using when all data were written and used finished
		/// </summary>
		public void FlushXmlToFile() {
			// FileMode.Create replaces any existing file, and nothing is written while there are
			// no pending changes.
			if (needSave) {
				using (FileStream fs = new FileStream(
						fileName, FileMode.Create, FileAccess.Write)) {
					document.Save(fs);
				}
				// The checksum is added only after the stream is closed, because it covers the
				// saved bytes. CheckChecksum verifies it when the file is opened again.
				CoperUtilites.AddChecksum(fileName);
				needSave = false;
			}
		}

		/// <summary>
		/// Check session settings
		/// </summary>
		/// <param name="sender">Sender of check progress</param>
		/// <returns>True if settings is correct</returns>
		public bool IsCorrectSettingsName(IProgressSender sender) {
			// Returns false if neither OpenExisting nor CreateNew has loaded a document.
			if (document != null && document.DocumentElement != null) {
				string assemblyDir = Assembly.GetExecutingAssembly().Location;
				FileInfo fi = new FileInfo(assemblyDir);
				// Example: an assembly in C:\App with settingsName "Network" gives
				// C:\App\XmlSchemas\NetworkXMLSchema.xsd. Validation reads the file on disk, not
				// the in-memory document.
				string schemaFile = fi.Directory.FullName
					+ string.Format(SCHEMA_FILE_NAME, settingsName);
				CoperUtilites.ValidateXml(fileName, schemaFile);
				XmlAttribute setAttr = GetAttribute(
						document.DocumentElement, SettingsNameAttribute, false);
				// Files that carry a Type attribute are matched on it alone, with no checksum
				// check.
				if (setAttr != null)
					return settingsName.Equals(setAttr.Value);
				else {
					string rightRoot1_5
						= settingsName + SuffixForName_v5_2;

					bool result = rightRoot1_5.Equals(document.DocumentElement.Name);
					// The checksum is checked only for root-name matches and only when a sender is
					// given.
					if (result && sender != null)
						CoperUtilites.CheckChecksum(fileName, sender);
					return result;
				}
			}
			return false;
		}

		/// <summary>
		/// Check the file type by settings name and root node name in the XML file
		/// </summary>
		/// <param name="fileName">File name to check</param>
		/// <param name="settingsName">Session settings to check</param>
		/// <returns>True if file is correct for current settings</returns>
		public static bool IsCorrectFileType(string fileName, string settingsName) {
			// Any failure, such as a missing file or malformed XML, is logged and reported as a
			// wrong file type rather than thrown.
			try {
				CoperUtilites.WriteDebugLog("MultiSet: SnmpPropFile: IsCorrectFileType: Started: "
					 + fileName + "settingsName: " + settingsName);
				XmlDocument doc = new XmlDocument();
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
					doc.Load(fs);
				}
				XmlElement root = doc.DocumentElement;
				if (root != null) {
					XmlAttribute setAttr = GetAttribute(root, SettingsNameAttribute, false);
					if (setAttr != null)
						return settingsName.Equals(setAttr.Value);
					else {
						CoperUtilites.WriteDebugLog(
								"MultiSet: SnmpPropFile: IsCorrectFileType: rootName: "
								 + root.Name);

						string rightRoot_5_2 = settingsName + SuffixForName_v5_2;

						return rightRoot_5_2.Equals(root.Name);
					}
				}
			} catch (Exception ex) {
				CoperUtilites.WriteDebugLog(
						"MultiSet: SnmpPropFile: IsCorrectFileType: Ex.Nessage: " + ex.Message);
				CoperUtilites.WriteDebugLog(
						"MultiSet: SnmpPropFile: IsCorrectFileType: Ex.StackTrace: "
						 + ex.StackTrace);
			}
			return false;
		}

		/// <summary>
		/// Check if the section is available in the file
		/// </summary>
		/// <param name="section">Section to check</param>
		/// <returns>Section wiht new status of the section</returns>
		public override SectionEntity CheckSection(SectionEntity section) {
			// The file has no section information, so every section is reported as available.
			section.IsSectionAvailable = true;
			return section;
		}

		/// <summary>
		/// Read single property from the file
		/// </summary>
		/// <param name="property">Entity with Property Type and ID to search single property.
		/// Store founded value in the Value field</param>
		public override void LoadSinglePropertyBaseOnly(PropertyEntity property) {
			XmlElement propertyNode = GetPropertyNode(property);
			if (propertyNode != null) {
				object value = GetPropertyValue(propertyNode);
				// Only non-null values are unprotected. A value that cannot be unprotected loads
				// as null instead of failing the whole read.
				if (value != null && encryptedIdsList.Contains(property.PropertyID)) {
					try {
						value = protector.Unprotect(value.ToString());
					} catch (Exception) {
						value = null;
					}
				}
				property.Value = value;
			}
		}
		/// <summary>
		/// Read single property from the file
		/// </summary>
		/// <param name="property">Entity with Property Type and ID to search single property.
		/// Store founded value in the Value field</param>
		public override void LoadSingleProperty(PropertyEntity property) {
			LoadSinglePropertyBaseOnly(property);
		}

		/// <summary>
		/// Get selected device connection type (IPP V3, V4 or V5)
		/// </summary>
		public override DeviceGeneration GetDeviceGeneration() {
			// Setting file does't has device generation information
			return DeviceGeneration.Unknown;
		}

		#region IDisposable Members

		/// <summary>Clear some cached information</summary>
		public override void ClearCache() {

		}

		/// <summary>
		/// Write single property value into file
		/// </summary>
		/// <param name="property">property with value to save and with device ID 
		/// to identfy property in the file</param>
		/// <returns>Result of the saving operation (true successful, false falure)</returns>
		public override object SaveSingleProperty(PropertyEntity property) {


			XmlElement propertyNode = GetPropertyNode(property);
			object value = property.Value;
			// The value is protected as text, so any protected property is written with type
			// "string", whatever its original type.
			if (value != null && encryptedIdsList.Contains(property.PropertyID))
				value = protector.Protect(value.ToString());

			SavePropertyValue(propertyNode, value);
			needSave = true;
			// No per-property result is produced, so SaveProperties returns a list of nulls, one
			// per saved property.
			return null;
		}

		/// <summary>
		/// Write list of property values into file. Events will be fired when each property was written.
		/// If there is cancel event property writing will be stoped.
		/// </summary>
		/// <param name="properties">list of entities to write</param>
		/// <returns>list of results of the properties saving</returns>
		public override List<object> SaveProperties(List<PropertyEntity> properties) {
			List<object> retList = new List<object>();
			IEventManager manager = EventManagerFactory.GetEventManager();
			bool isCanceled = false;

			// The file path serves as the device id in settings events. Cancel events for other
			// devices are ignored.
			GlobalEventHandler canceledHandler = new GlobalEventHandler(
				delegate(object sender, GlobalEventArgs e) {
					if (e["device_id"].Equals(fileName)) {
						isCanceled = true;
					}
				});
			manager.AddHandler("DEVICE_SETTINGS_CANCLE_EVENT", canceledHandler);
			try {
				foreach (PropertyEntity property in properties) {
					// Cancel is checked between properties. Properties already saved stay in the
					// document and are written on the next flush.
					if (isCanceled)
						return retList;
					retList.Add(SaveSingleProperty(property));
					UIResultEventArgs e = new UIResultEventArgs();
					e.DeviceID = fileName;
					// The result is always reported as successful, and one event is fired per
					// saved property.
					e.Result = true;
					e.PropertyEntity = property;
					GlobalEventArgs args = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
					args.GetProperties().Add("DEVICE_SETTINGS_RESULT", e);
					EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, args);
				}
			} finally {
				// Removed in finally so the handler does not outlive this call, even when saving
				// throws.
				manager.RemoveHandler("DEVICE_SETTINGS_CANCLE_EVENT", canceledHandler);
			}
			return retList;
		}

		/// <summary>
		/// Destructor implementation
		/// </summary>
		~SnmpPropFile() {
			Dispose(false);
		}

		/// <summary>
		/// Implementation of the dispose method
		/// </summary>
		public void Dispose() {
			Dispose(false);
		}

		/// <summary>
		/// Both Dispose and the finalizer flush pending changes here. An IOException from the flush
		/// does not propagate.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			try {
				FlushXmlToFile();
			} catch (IOException) {
			}
		}

		#endregion

		/// <summary>
		/// Indicate if file was opend for writing
		/// </summary>
		private bool WriteMode {
			get {
				return writeMode;
			}
		}
		#region Read-Write operations with XML DOM
		/// <summary>
		/// Get node which contain property with specified ID. If the node is not foung in the
		/// file and the file opened in WriteMode the node will be created automaticaly.
		/// </summary>
		/// <param name="property">Property to check</param>
		/// <returns>Node contains the Property value or null if the node is not foung in the
		/// file and method was callled in ReadOnly mode</returns>
		private XmlElement GetPropertyNode(PropertyEntity property) {
			// comparison by ID value - get all nodes with "Property" name and 
			// check attribute "ID"
			string id = property.PropertyID.ToString();

			XmlElement root = document.DocumentElement;
			// search through childs of the root node only - non recurcive
			foreach (XmlNode node in root.ChildNodes) {
				XmlElement propertyElement = node as XmlElement;
				if (propertyElement != null && propertyElement.Name == PropertyElementName) {
					XmlAttribute idAttribute = null;
					if (propertyElement.HasAttribute(PropertyIdAttrinute))
						idAttribute = propertyElement.Attributes[PropertyIdAttrinute];

					if (idAttribute != null && id.Equals(idAttribute.Value))
						return propertyElement;
				}
			}
			// New nodes are added only in write mode. In read mode a missing property gives null,
			// and LoadSinglePropertyBaseOnly then leaves property.Value unchanged.
			if (WriteMode) {
				XmlElement element = document.CreateElement(PropertyElementName);
				XmlAttribute attribute = document.CreateAttribute(PropertyIdAttrinute);
				attribute.Value = id;
				element.Attributes.Append(attribute);
				attribute = document.CreateAttribute(PropertyNameAttrinute);
				// The name attribute is written for readers of the file. Lookup uses only the id.
				attribute.Value = PropertyEntity.GetPropertyName(property.PropertyID);
				element.Attributes.Append(attribute);
				root.AppendChild(element);
				needSave = true;
				return element;
			} else
				return null;
		}

		/// <summary>
		/// Parse XML element
		/// </summary>
		/// <param name="element">Element which contains a property with specified Id. 
		/// It is using 'type' attribut to indicate type of a value and then parse the node as 
		/// a value of corresponding type</param>
		/// <returns>Property value</returns>
		private static object GetPropertyValue(XmlElement element) {
			string type = null;
			if (element.HasAttribute(ValueTypeAttrinute))
				type = element.Attributes[ValueTypeAttrinute].Value;
			// An empty list gives an empty ArrayList, not null. Child elements not named "Item"
			// are skipped.
			if (ListValueType.Equals(type)) {
				ArrayList list = new ArrayList();
				foreach (XmlNode node in element.ChildNodes) {
					XmlElement item = node as XmlElement;
					if (item != null && item.Name == ListItemElementName)
						list.Add(GetPropertyValue(item));
				}
				return list;
			} else if (NullValueType.Equals(type))
				return null;
			else if (StringPairValueType.Equals(type))
				try {
					string value = null;
					if (element.HasAttribute(ValueAttrinute))
						value = element.Attributes[ValueAttrinute].Value;
					string key = null;
					if (element.HasAttribute(KeyAttribute))
						key = element.Attributes[KeyAttribute].Value;
					return new KeyValuePair<string, string>(key, value);
				} catch {
				} else {
				XmlAttribute valueAttribute = GetAttribute(element, ValueAttrinute, false);
				if (valueAttribute != null) {
					// Type names are compared exactly, so "Boolean" or a missing type falls
					// through to null. A value that cannot be parsed also gives null rather than
					// an error.
					if (BooleanValueType.Equals(type))
						try {
							return Boolean.Parse(valueAttribute.Value);
						} catch (FormatException) {
						} else if (IntegerValueType.Equals(type))
						try {
							return Int32.Parse(valueAttribute.Value);
						} catch (FormatException) {
						} else if (StringValueType.Equals(type))
						return valueAttribute.Value;
				} else	{
					// Reached only when there is no "value" attribute, and the "type" attribute is
					// then read as a type name from the assembly of BaseDeviceControllerType. If
					// "type" is also missing, the lookup fails, and the error is logged and null
					// returned.
					try {
						Type t = Assembly.GetAssembly(typeof(BaseDeviceControllerType))
							.GetType(type);
						if (t == null)
							return null;
						Object oTemp = Activator.CreateInstance(t);
						if (oTemp is BaseDeviceControllerType) {
							BaseDeviceControllerType bdct = oTemp as BaseDeviceControllerType;
							bdct.ParceXmlElement(element);
							return bdct;
						}
					} catch (Exception e) {
						CoperUtilites.WriteErrorLog("SnmpPropFile: GetPropertyValue: Exception.Message: "
						                            + e.Message);
						CoperUtilites.WriteErrorLog(
								"SnmpPropFile: GetPropertyValue: Exception.StackTrace: "
								+ e.StackTrace);
						return null;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get property attribute from XML element
		/// </summary>
		/// <param name="el">Property node</param>
		/// <param name="name">Attribute name</param>
		/// <param name="createIfNotExists">Create new attribute if the attribute does not exists</param>
		/// <returns>found or new created attribute or null</returns>
		private static XmlAttribute GetAttribute(XmlElement el, string name, bool createIfNotExists) {
			if (el.HasAttribute(name)) {
				return el.Attributes[name];
			} else if (createIfNotExists) {
				XmlAttribute newAttr = el.OwnerDocument.CreateAttribute(name);
				el.Attributes.Append(newAttr);
				return newAttr;
			}
			return null;
		}

		/// <summary>
		/// Save Value in the XML node
		/// </summary>
		/// <param name="element">Node to store value</param>
		/// <param name="value">Value to save in theXML node</param>
		private static void SavePropertyValue(XmlElement element, object value) {
			// Every saved node gets a "type" attribute, which GetPropertyValue uses to choose how
			// to parse it.
			XmlAttribute attribute = GetAttribute(element, ValueTypeAttrinute, true);
			if (value == null) {
				attribute.Value = NullValueType;
			} else {
				bool isString = value is string;
				bool isInteger = value is int;
				bool isBoolean = value is bool;
				bool isEnum = value.GetType().IsEnum;
				bool isPair = value is KeyValuePair<string, string>;
				if (isPair) {
					KeyValuePair<string, string> pair =
							(KeyValuePair<string, string>) value;
					attribute.Value = StringPairValueType;
					XmlAttribute key = GetAttribute(element, KeyAttribute, true);
					key.Value = pair.Key;
					XmlAttribute pvalue = GetAttribute(element, ValueAttrinute, true);
					pvalue.Value = pair.Value;
				} else if (isString || isInteger || isBoolean || isEnum) {
					string stringValueType = string.Empty;
					// Enums are written by name with type "string", so they read back as plain
					// strings, not as enum values.
					if (isString || isEnum)
						stringValueType = StringValueType;
					else if (isInteger)
						stringValueType = IntegerValueType;
					else if (isBoolean)
						stringValueType = BooleanValueType;

					string objAsString = value.ToString();
					XmlAttribute valueAttribute = GetAttribute(
						element, ValueAttrinute, true);
					attribute.Value = stringValueType;
					valueAttribute.Value = objAsString;
				} else {
					if (value is IEnumerable) {

						attribute.Value = ListValueType;
						for (int i = element.ChildNodes.Count - 1; i >= 0; i--) {
							XmlElement oldItem = element.ChildNodes[i] as XmlElement;
							if (oldItem != null && oldItem.Name == ListItemElementName)
								element.RemoveChild(oldItem);
						}
						foreach (object item in value as IEnumerable) {
							XmlElement childElement
									= element.OwnerDocument.CreateElement(ListItemElementName);
							SavePropertyValue(childElement, item);
							element.AppendChild(childElement);
						}
					} else if (value is BaseDeviceControllerType) {
						BaseDeviceControllerType bdct =
							value as BaseDeviceControllerType;

						// The full type name is stored so GetPropertyValue can find the type again
						// and recreate it. The read path depends on this element having no "value"
						// attribute.
						attribute.Value = bdct.GetType().FullName;
						bdct.GetXmlElement(element);
					}
				}
			}
		}
		#endregion        
	}
}
