/*
 * Maps public string constants that name device database tables and columns to and from the names
 * of those constants, and defines plain holders for device data. The static constructor of
 * DeviceInfoDBConstant reflects over the class's own public fields once and fills two lookup
 * tables. GetPropertyColumnName and GetPropertyName read those tables, and GetPropertyTableName
 * picks a table for a constant name. DeviceInfo and OptionUnit only carry values. ObjectEntries is
 * an id-keyed IDictionary over a Hashtable holding ObjectEntry items, each owning a
 * PropertyCollection created with the entry's id, and ValueCollection is an ArrayList tagged with
 * a table name and an id.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using PropertyCollection = Fenvevo.Core.Framework.Data.PropertyCollection;

using log4net;
namespace Fenvevo.Device.Data.DeviceInfoData
{
	#region "DeviceInfoDBConstant"	
	/// <summary>
	/// The lookups treat the constants' names, not their values, as property names, so renaming a
	/// constant changes the key that callers must pass to GetPropertyColumnName and
	/// GetPropertyTableName.
	/// </summary>
	public class DeviceInfoDBConstant
	{
		#region "EVENT"
		/// <summary>
		/// The event names and parameter keys are public string fields, so the reflection scan puts
		/// them into both lookup tables along with the column names.
		/// </summary>
		public const string EVENT_TYPE_DID_NEW_DEVICE = "EVENT_DEVICE_INFO_DATA_NEW_DEVICE";
		public const string EVENT_TYPE_DID_UPDATE_DEVICE = "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE";
		public const string EVENT_TYPE_DID_DELETE_DEVICE = "EVENT_DEVICE_INFO_DATA_DELETE_DEVICE";
		public const string EVENT_PARAM_DID_OLD_VALUE = "DeviceInfoDataOldValue" ;
		public const string EVENT_PARAM_DID_NEW_VALUE = "DeviceInfoDataNewValue" ;
		#endregion "EVENT"

		#region "Device Info Table"
		/// <summary>
		/// describe device information
		/// </summary>
		public const string TBL_DEV_DEVICE_INFO = "DEV_DEVICE_INFO";

		/// <summary>
		/// Column constants in this region, and any name GetPropertyTableName does not list,
		/// resolve to TBL_DEV_DEVICE_INFO through that method's default branch.
		/// </summary>
		public const string DEVICE_ID = "DEVICE_ID";

		public const string DB_DISPLAY_NAME = "DISPLAY_NAME";

		public const string DEV_STATUS = "DEVICE_STATUS";

		public const string DB_DEVICE_ADDRESS = "DEVICE_ADDRESS";

		public const string DEV_IPADDRESS = "IP_ADDRESS";
		public const string DB_IPADDRESS_FOR_SORTING = "IP_ADDRESS_FOR_SORTING";

		public const string DEV_HOSTNAME = "HOST_NAME";

		public const string DEV_MACADDRESS = "MAC_ADDRESS";

		public const string DEV_NICVERSION = "FIRMWARE_NIC";

		public const string DEV_SYSLOCATION = "SYS_LOCATION";

		public const string DB_DESCRIPTION = "DESCRIPTION";

		public const string DEV_MODELNAME ="MODEL_NAME";

		public const string DEV_BASEDMODELNAME ="BASE_MODEL_NAME";

		public const string DEV_BRANDNAME = "BRAND_NAME";

		public const string DEV_OEMBRANDNAME = "OEM_BRAND_NAME";

		public const string DEV_DOCPROCESSOR = "DOCUMENT_PROCESSOR";

		public const string DEV_COLORMONO = "COLOR_MONO";

		public const string DEV_PRINTSPEED = "PRINT_SPEED";

		public const string DEV_SERIALNUMBER = "SERIAL_NUMBER";

		public const string DEV_ASSETNUMBER = "ASSET_NUMBER";

		public const string DEV_MEMORY = "TOTAL_MEMORY";

		public const string DEV_DUPLEXER = "SUPPORT_DUPLEXER";

		public const string DEV_FAXBOARD = "SUPPORT_FAX";

		public const string DEV_SCANNER = "SUPPORT_SCANNER";

		public const string DEV_STAPLER = "SUPPORT_STAPLE";

		public const string DEV_PUNCH = "SUPPORT_PUNCH";

		public const string XML_ADDRESSBOOK_PARAM = "SUPPORT_ADDRESS_BOOK";

		public const string XML_DOCUMENTBOX_PARAM = "SUPPORT_DOCUMENT_BOX";

		public const string XML_USERLIST_PARAM = "SUPPORT_USER_LIST";

		public const string XML_JOBLOG_PARAM = "SUPPORT_JOB_LOG";

		public const string DEV_PAGECOUNT = "PRINTED_PAGE_TOTAL";

		public const string DEV_PRINTEDPAGECOPIERCOUNT = "PRINTED_PAGE_COPIER";
		
		public const string DEV_PRINTEDPAGEPRINTERCOUNT = "PRINTED_PAGE_PRINTER";

		public const string DEV_PRINTEDPAGEFAXCOUNT = "PRINTED_PAGE_FAX";

		public const string DEV_MONOCHROMEPAGECOUNT = "PRINTED_PAGE_MONOCHROME";

		public const string DEV_SINGLECOLORPAGECOUNT = "PRINTED_PAGE_SINGLE_COLOR";

		public const string DEV_FULLCOLORPAGECOUNT = "PRINTED_PAGE_FULL_COLOR";

		public const string DEV_PRINTEDPAGEDUPLEXCOUNT = "PRINTED_PAGE_DUPLEX";

		public const string DEV_TOTALSCANNEDPAGECOUNT = "SCANNED_PAGE_TOTAL";

		public const string DEV_SCANNEDPAGECOPIERCOUNT = "SCANNED_PAGE_COPIER";

		public const string DEV_SCANNEDPAGEOTHERCOUNT = "SCANNED_PAGE_OTHER";

		public const string DEV_SYSTEMFIRMWARE = "FIRMWARE_SYSTEM";

		public const string DEV_ENGINEFIRMWARE = "FIRMWARE_ENGINE";

		public const string DEV_FAXSYSTEMFIRMWARE = "FIRMWARE_FAX";

		public const string DEV_PANELFIRMWARE = "FIRMWARE_PANEL";

		public const string DEV_SCANNERFIRMWARE = "FIRMWARE_SCANNER"; 

		public const string DEV_TONERCURRENTLEVEL = "TONER_LEVEL";

		public const string DEV_DEVICEFUNCTIONTYPE = "FUNCTION_TYPE";

		public const string DEV_SCANNEDPAGEFAXCOUNT = "SCANNED_PAGE_FAX";

		public const string KMWS_VERSION = "KM_WSDL_VERSION";

		public const string XML_PAC_PARAM = "SUPPORT_PAC";

		public const string XML_AUTHENTICATION_PARAM = "SUPPORT_AUTHENTICATION";

		public const string DEV_VMB = "SUPPORT_VMB";

		public const string DEV_STOREDJOBS = "SUPPORT_STORED_JOB";

		public const string DEV_HARDDISK = "SUPPORT_HARD_DISK";	

		public const string DEV_FAXPORT2FIRMWARE = "FIRMWARE_FAX_2"; 

		// New combine color model
		public const string DB_TONERCURRENTLEVEL_BLACK = "TONER_LEVEL_BLACK";

		public const string DB_TONERCURRENTLEVEL_CYAN = "TONER_LEVEL_CYAN";

		public const string DB_TONERCURRENTLEVEL_YELLOW = "TONER_LEVEL_YELLOW";

		public const string DB_TONERCURRENTLEVEL_MAGENTA = "TONER_LEVEL_MAGENTA";

		
		public const string DB_RESERVED_COLUMN1 = "RESERVED_COLUMN1";
       
		/// <summary>
		/// Alert code
		/// </summary>
		public const string DEV_ALERT_CODE = "RESERVED_COLUMN2";
       

		public const string DB_RESERVED_COLUMN3 = "RESERVED_COLUMN3";

		#endregion "Device Info Table"
		#region "Option Unit Table"

		// Option Unit Information Model 
		public const string TBL_DEV_OPTION_UNIT = "DEV_OPTION_UNIT";

		// UnitCategory
		public const string DB_UNIT_CATEGORY = "UNIT_CATEGORY";

		// UnitIndex
		public const string DB_UNIT_INDEX = "UNIT_INDEX";

		// UnitName
		public const string DB_UNIT_NAME = "UNIT_NAME";

		/// <summary>
		/// These four constants share the value "UNIT_NAME" with DB_UNIT_NAME. The forward table
		/// keeps all five, but the reverse table toggles on each repeat, so five occurrences leave
		/// one entry holding whichever name reflection yields last.
		/// </summary>
		public const string DEV_SUBUNITNAME = "UNIT_NAME";

		public const string DEV_SUBUNITABSOLUTENAME = "UNIT_NAME";

		public const string DEV_INPUTMODELNAME = "UNIT_NAME";

		public const string DEV_OUTPUTMODELNAME = "UNIT_NAME";

		#endregion "Option Unit Table"

		#region "Serial Subunit Table" 
	
		/// <summary>
		/// Serial Number Subunit Information  
		/// </summary>
		public const string TBL_DEV_SERIAL_SUBUNIT = "DEV_SERIAL_SUBUNIT";

		public const string DB_SERIAL_TYPE = "SUBUNIT_SERIAL_TYPE";

		public const string DB_SERIAL_NUMBER = "SUBUNIT_SERIAL_NUMBER";

		/// <summary>
		/// This constant shares "SUBUNIT_SERIAL_NUMBER" with DB_SERIAL_NUMBER. The first one
		/// scanned adds the reverse entry and the second removes it, so
		/// GetPropertyName("SUBUNIT_SERIAL_NUMBER") returns null.
		/// </summary>
		public const string KMWS_SERIAL_NUMBER_SUBUNITS = "SUBUNIT_SERIAL_NUMBER";
		#endregion "Serial Subunit Table"
		#region "other const"

		public const string KMWS_HYPAS_EMB_API = "HYPAS_EMB_API";

		public const string DEV_PANELWEBBROWSERFIRMWARE = "FIRMWARE_PANEL_BROWSER";

		public const string KMWS_AVAILABLE_BOX_TYPE = "AVAILABLE_BOX";

		#endregion "other const"

		private static ILog logger;

		/// <summary>
		/// Keyed by constant name, so each key is unique. Filled once by the static constructor and
		/// only read afterwards.
		/// </summary>
		private static Hashtable propName2ColumnName; // store PropertyName -> ColumnName

		/// <summary>
		/// Keyed by column value. A column appears here only when an odd number of constants carry
		/// it (see the toggle in GetPropertyNameAndColumnName).
		/// </summary>
		private static Hashtable columnName2PropName; // store ColumnName -> PropertyName 

		/// <summary>
		/// An instance is needed only so the scan can call GetType() on it.
		/// </summary>
		private static DeviceInfoDBConstant deviceDBConstant = null; 

		/// <summary>
		/// Runs once, before the first use of any static member, so the tables are full before any
		/// lookup. The Hashtables must be created before the scan, which adds to them directly.
		/// </summary>
		static DeviceInfoDBConstant() 
		{
			logger = LogManager.GetLogger("fenvevo.log");

			propName2ColumnName = new Hashtable();
			columnName2PropName = new Hashtable();
			deviceDBConstant = null;
			// Because deviceDBConstant was just set to null, the scan creates its own instance.
			GetPropertyNameAndColumnName();
		}

		/// <summary>
		/// Example: "DEV_HOSTNAME" gives "HOST_NAME". An unknown name gives null, and a null name
		/// makes the Hashtable throw ArgumentNullException.
		/// </summary>
		public static string GetPropertyColumnName(string propName)
		{
			return (string)propName2ColumnName[propName];
		}

		/// <summary>
		/// Example: "HOST_NAME" gives "DEV_HOSTNAME". It returns null for an unknown column and for
		/// a column cancelled out by an even number of sharing constants.
		/// </summary>
		public static string GetPropertyName(string columnName)
		{
			return (string)columnName2PropName[columnName];
		}

		/// <summary>
		/// Matches constant names, not column values. "UNIT_NAME", "DB_UNIT_NAME",
		/// "DB_SERIAL_NUMBER" and null all fall to the default branch and yield DEV_DEVICE_INFO.
		/// </summary>
		public static string GetPropertyTableName(string propName)
		{
			switch(propName)
			{
				case "DEV_SUBUNITNAME":
					return TBL_DEV_OPTION_UNIT;

				case "DEV_SUBUNITABSOLUTENAME":
					return TBL_DEV_OPTION_UNIT;

				case "DEV_INPUTMODELNAME":
					return TBL_DEV_OPTION_UNIT;

				case "DEV_OUTPUTMODELNAME":
					return TBL_DEV_OPTION_UNIT;
							
				// Only this name among the serial constants routes to DEV_SERIAL_SUBUNIT.
				case "KMWS_SERIAL_NUMBER_SUBUNITS":
					return TBL_DEV_SERIAL_SUBUNIT;

				default:
					return TBL_DEV_DEVICE_INFO;
			}
		}

		/// <summary>
		/// GetFields() with no flags returns public fields only, and const fields count as public
		/// static fields. The private static fields of this class are therefore never scanned.
		/// </summary>
		private static void GetPropertyNameAndColumnName()
		{
			if (deviceDBConstant == null) 
			{
				deviceDBConstant = new DeviceInfoDBConstant();
			} 

			// For static and const fields, GetValue ignores its object argument, so passing the
			// FieldInfo itself still returns the constant's value.
			FieldInfo[] fields = deviceDBConstant.GetType().GetFields();
			string columnName = null;
			string propName = null;
			for(int i = 0; i < fields.Length; i++)
			{
				propName = fields[i].Name;   
				// Keeps any public field whose value is not a string out of both tables.
				if (fields[i].GetValue(fields[i]) is string)
				{
					columnName = (string) fields[i].GetValue(fields[i]);
					if (columnName != null && propName != null)
					{
						 // Hashtable.Add throws on a duplicate key, and field names are unique
						 // within a type, so this add cannot collide.
						 propName2ColumnName.Add(propName, columnName);
						 // The first constant carrying a value adds it, the second removes it and
						 // a third adds it again.
						 if (columnName2PropName.Contains(columnName))
						 {
							columnName2PropName.Remove(columnName);

						 }
						 else 
						 {
							 columnName2PropName.Add(columnName, propName);

						 }
					}
				}   
			}
		}
	}
	#endregion

	#region "DeviceInfo"
	/// <summary>
	/// A holder with public fields only. Nothing shown fills or checks it, and the Hashtable and
	/// ArrayList fields stay null until assigned.
	/// </summary>
	public class DeviceInfo
	{
		public string DeviceID;
		public string DisplayName;
		public string DeviceStatus;
		public string DeviceAddress;
		public string IpAddress;
		public string IpAddressForSorting;
		public string MacAddress;
        public string HostName;
		public string FirmwareNic;
		public string SysLocation;
		public string SysDescription;
		public string ModelName;
		public string BaseModelName;
		public string BrandName;
		public string OemBrandName;
		public string DocumentProcessor;
		public string ColorMono;
		public int PrintSpeed;
		public string SerialNumber;
		public string AssetNumber;
		public long TotalMemory;
		public string DeviceFunctionType;
		public string SupportDuplexer;
		public string SupportScanner;
		public string SupportFax;
		public string SupportStaple;
		public string SupportPunch;
		public string SupportAddressBook;
		public string SupportDocumentBox;
		public string SupportUserList;
		public string SupportJobLog;
		public long PrintedPageTotal;
		public long PrintedPageCopier;
		public long PrintedPagePrinter;
		public long PrintedPageFax;
		public long PrintedPageMonoChrome;
		public long PrintedPageSingleColor;
		public long PrintedPageFullColor; 
		public long PrintedPageDuplex;
		public long ScannedPageTotal;
		public long ScannedPageCopier;
		public long ScannedPageOther;
		public int TonerLevelBlack;
		public int TonerLevelCyan;
		public int TonerLevelYellow;
		public int TonerLevelMagenta;
		public string FirmwareSystem;
		public string FirmwareEngine;
		public string FirmwareFax;
		public string FirmwarePanel;
		public string FirmwareScanner;
		public string ReservedColumn1;
		public string ReservedColumn2;
		public string ReservedColumn3;
		public long ScannedPageFax;
		public string KmwsdlVersion;

		public string SupportPAC;
		public string SupportAuthentication;
		public string SupportVMB;
		public string SupportStoredJob;
		public string FirmwareFax2;
		public string SupportHardDisk;

		public string HypasEmbApi;
		public string PanelBrowserFirmware;
		public string AvailableBox;



		// SerialSubunitList
		public Hashtable SerialSubunitList;

		public ArrayList UnitNameList;

		public ArrayList BaseUnitNameList;

		public ArrayList InputTrayNameList;

		public ArrayList OutputTrayNameList;
	}
	#endregion

	#region "OptionUnit"
	/// <summary>
	/// Its fields parallel the DEV_OPTION_UNIT column constants (category, index and unit name)
	/// plus the owning device id.
	/// </summary>
	public class OptionUnit
	{
		public string DeviceID;

		public string UnitCategory;

		public int UnitIndex;

		public string UnitName;
	}
	#endregion

	/// <summary>
	/// Keeps all ArrayList behaviour and adds a table name that can change after construction. The
	/// id is set only by the constructor and has no accessor.
	/// </summary>
	public class ValueCollection : ArrayList
	{
		private string tableName;
		private string id;

		public string TableName
		{
			get 
			{
				return this.tableName;
			}
			set 
			{
				this.tableName = value;
			}
		}


		public ValueCollection(string idArg, string tableNameArg):base()
		{
			this.id = idArg;
			this.tableName = tableNameArg;
		}
	}

	/// <summary>
	/// Forwards every IDictionary member to a private Hashtable keyed by id. It reports itself as
	/// writable and growable.
	/// </summary>
	public  class ObjectEntries: IDictionary
	{
		private Hashtable items;

		public ObjectEntries()
		{
			items = new Hashtable();
		}

		#region IDictionary implements
		//Notifying the status whether Modifying collection is able(enable) or not.
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}


		//Notifying if the collection contains the specific id. (true/false)
		public bool Contains(object id)
		{
			return this.items.Contains(id);
		}

		//notify whether deceasing or adding the colection is able or not.
		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		//Remove the item by Id
		public void Remove(object id)
		{
			if (id == null)
			{
				throw new ArgumentNullException("id");
			}

			this.items.Remove(id);
		}

		//Clear the coolection

		public void Clear()
		{
			this.items.Clear();
		}

		//Add the value by id
		void IDictionary.Add(object id, object value)
		{
			// The explicit interface Add accepts any value, while the public Add accepts only
			// ObjectEntry. Both throw ArgumentException on a duplicate id, as Hashtable.Add does.
			this.items.Add(id, value);
		}
		
		public void Add(object id, ObjectEntry value)
		{
			this.items.Add(id,value);
		}
		//Returning the ids of the collection
		ICollection IDictionary.Keys
		{
			get
			{
				return this.items.Keys;
			}
		}

		public ICollection IDs
		{
			get
			{
				return this.items.Keys;
			}
		}

		public ICollection Values
		{
			get
			{
				return this.items.Values;
			}
		}

		//Getting or setting the item by id

		object IDictionary.this[object id] 
		{
			// Returns null for a missing id instead of throwing. A null id throws
			// ArgumentNullException from Contains.
			get 
			{ 
				if (this.items.Contains(id) == true)
				{
					return this.items[id];
				}
				else {
					return null;
				}
			}
			set 
			{ 
				if (this.items.Contains(id) == true)
				{
					this.items[id] = value;
				}
				else 
				{
					// A new id goes through the typed Add, so a value that is not an ObjectEntry
					// throws InvalidCastException. An existing id is overwritten without that
					// cast.
					this.Add(id, (ObjectEntry)value);
				}
			}
		}

		/// <summary>
		/// The setter checks Contains first, so a new id reaches Add without a duplicate, and an
		/// existing id is replaced in place.
		/// </summary>
		public ObjectEntry this[object id] 
		{
			get 
			{ 
				if (this.items.Contains(id) == true)
				{
					return (ObjectEntry)this.items[id];
				}
				else {
					return null;
				}
			}
			set 
			{ 
				if (this.items.Contains(id) == true)
				{
					this.items[id] = value;
				}
				else 
				{
					this.Add(id,value);
				}
			}
		}

		//Returning the Enumerator of the Collection

		public IDictionaryEnumerator GetEnumerator()
		{
			// Yields DictionaryEntry pairs with the id as Key and the ObjectEntry as Value, in
			// Hashtable order, which is unspecified.
			return this.items.GetEnumerator();
		}

		//Notifying whether the collection is synchronized or not.

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		//Implementing the SyncRoot method
		public object SyncRoot
		{
			get
			{
				// IsSynchronized is false, but callers can lock on this root, which belongs to the
				// underlying Hashtable, to guard access.
				return this.items.SyncRoot;
			}
		}

		//Return the element which are already in the collection
		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}

		//Copy the entries to the array.

		public void CopyTo(Array array, int index)
		{
			// Copies DictionaryEntry pairs, not bare ObjectEntry values, into the array starting
			// at index.
			this.items.CopyTo(array, index);
		}

		//Returning the enumerator for the collection.
		IEnumerator IEnumerable.GetEnumerator()
		{
			// The cast resolves to the public GetEnumerator, which implicitly implements
			// IDictionary.GetEnumerator, so both enumerations return the same Hashtable
			// enumerator.
			return ((IDictionary)this).GetEnumerator();	
		}

		#endregion

	}
	/// <summary>
	/// The id and the PropertyCollection are fixed at construction and have no setters. Properties
	/// returns the same collection each time, so callers change it in place.
	/// </summary>
	public class ObjectEntry
	{
		private string id;
		private PropertyCollection properties;

		public PropertyCollection Properties
		{
			get 
			{
				return this.properties;
			}
		}

		public string ID
		{
			get 
			{
				return this.id;
			}
		}

		public ObjectEntry(string idArg)
		{
			this.id = idArg;
			this.properties = new PropertyCollection(this.id);
		}

	}
}
