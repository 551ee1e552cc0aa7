/*
 * Connects the property-sheet framework to one IndvPersonalAddressValue, where each sheet property
 * is an integer id from the constants below. CheckSection and LoadSingleProperty call
 * GetPropertyAccess and GetPropertyValue for each id, and list properties also get their choices
 * from GetPropertyValues. SaveSingleProperty writes an edited value back into the same stored
 * value object and fires a DEVICE_SETTINGS_RESULT event. Access depends on the capability flags
 * given to the constructor, on ListNumbers, and on whether the model's PersonalModel has a
 * description for the field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
	public class IndvAddressBookPropertyController : PropertyControllerBase
	{
		public const int NAME_ID						= 257;
		public const int SUBNAME_ID						= 258;
		public const int NUMBER_ID						= 259;

		public const int RECEPIENT_ID					= 513;
		public const int COMPANY_ID						= 514;   
		public const int DEPARTMENT_ID					= 515;
		public const int KEISYOU_ID						= 516;

		public const int MAIL_ID						= 769;

		public const int FTP_HOST_ID					= 1025;
		public const int FTP_PATH_ID					= 1026;
		public const int FTP_LOGIN_ID					= 1027;
		public const int FTP_PSW_ID						= 1028;
		public const int FTP_PORT_ID					= 1029;
		
		public const int SMB_HOST_ID					= 1281;
		public const int SMB_PATH_ID					= 1282;
		public const int SMB_LOGIN_ID					= 1283;
		public const int SMB_PSW_ID						= 1284;
		public const int SMB_PORT_ID					= 1285;

		/// <summary>
		/// FAX_SUPPORT only reports isFaxSupport as a value. It lies below the FAX_NUMBER_ID range
		/// and has no field description, so its access is NotSupported.
		/// </summary>
		public const int FAX_SUPPORT							= 1536;
		public const int FAX_NUMBER_ID							= 1537;
		public const int FAX_START_SPEED_ID						= 1538;
		public const int FAX_ECM_ID								= 1539;
		public const int FAX_SUBADDRESS_ID						= 1540;
		public const int FAX_PASSWORD_ID						= 1541;
		public const int FAX_ENCRYPTION_KEY_ID					= 1542;
		public const int FAX_ENCRYPTION_BOX_ID					= 1543;
		public const int FAX_ENCRYPTION_BOX_NUMBER_ID			= 1544;

		public const int IFAX_SUPPORT							= 1792;
		public const int IFAX_ADRESS_ID							= 1793;
		public const int IFAX_MODE_ID							= 1794;
		public const int IFAX_FILE_FORMAT_ID					= 1795;
		public const int IFAX_SEND_RESOLUTION_ID				= 1796;
		public const int IFAX_PAPER_SIZE_ID						= 1797;
		/// <summary>
		/// Lies outside the IFAX_ADRESS_ID..IFAX_PAPER_SIZE_ID range checked in GetPropertyAccess,
		/// so isIFaxSupport does not hide it. Only its field description decides its access.
		/// </summary>
		public const int IFAX_SEND_TYPE_ID						= 1798;

		/// <summary>
		/// Lies just past the internet fax range but outside the IFAX_ADRESS_ID..IFAX_PAPER_SIZE_ID
		/// check. It has no case in any switch, so it resolves to NotSupported.
		/// </summary>
		public const int INDV_ADDR_ID							= 1799;

		/// <summary>
		/// The list entry and read value that stand for "encryption off". On save, any other text
		/// is parsed as a key number.
		/// </summary>
		private const string EncryptionNone						= "None";

        private AddressBookModel model;
		private IndvPersonalAddressValue value;
		private bool isIFaxSupport;
		private bool isFaxSupport;
        private bool isKeisyouSupport;
        private bool isFaxInstalled;
		private List<int> availableEncryptionKeys;
		bool isFaxEncriptionVisible;
        private bool isNewContact = false;
		private bool _isDataChanged = false;
        private bool _isMultiset = false;
		public AddressBookModel Model
		{
			get { return model; }
		}

		private IndividualAddressModel indvModel;
		public IndividualAddressModel IndvModel
		{
			get { return indvModel; }
		}
		public List<int> AvailableEncryptionKeys
		{
			get { return availableEncryptionKeys; }
		}
		public bool IsFaxEncriptionVisible
		{
			get { return isFaxEncriptionVisible; }
		}

        public bool IsFaxInstalled
        {
            get { return isFaxInstalled; }
        }

        /// <summary>
        /// Holds the candidate numbers for NUMBER_ID. While it has fewer than two entries,
        /// NUMBER_ID stays ReadOnly.
        /// </summary>
        private List<int> listNumbers = new List<int>();

		/// <summary>
		/// Keeps the value object that GetPropertyValue reads and SaveSingleProperty writes into.
		/// The flags fix which property groups GetPropertyAccess hides.
		/// </summary>
		public IndvAddressBookPropertyController( AddressBookModel model, IndvPersonalAddressValue value, bool isIFaxSupport, bool isKeisyouSupport, bool isFaxSupport, List<int> availableEncryptionKeys, bool isFaxEncriptionVisible, bool isFaxInstalled, bool isMultiSetState)
		{
			this.model = model;
			this.value = value;
			this.isIFaxSupport = isIFaxSupport;
			this.isKeisyouSupport = isKeisyouSupport;
			this.isFaxSupport = isFaxSupport;
			this.availableEncryptionKeys = availableEncryptionKeys;
			this.isFaxEncriptionVisible = isFaxEncriptionVisible;
            this.isFaxInstalled = isFaxInstalled;
            this._isMultiset = isMultiSetState;
		}

		#region implement PropertyControllerBase member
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

        public bool Multiset
        {
            get
            {
                return _isMultiset;
            }
            set
            {
                _isMultiset = value;
            }
        }

		/// <summary>
		/// A property is marked available only when its access is ReadOnly or ReadWrite. NotSupported
		/// hides it.
		/// </summary>
		public override SectionEntity CheckSection( SectionEntity section )
		{
			// The section is always marked available, even if every property in it ends up hidden.
			section.IsSectionAvailable = true;
			foreach( PropertyEntity propertyEntity in section.Properties )
			{
				PropertyEntity.PropertyAccess access = GetPropertyAccess(propertyEntity.PropertyID);
				propertyEntity.Available = (access == PropertyEntity.PropertyAccess.ReadOnly || access == PropertyEntity.PropertyAccess.ReadWrite);
				propertyEntity.PropertyAccessID = 0; //has no meaning.
			}
			return section;
		}

		public override DeviceGeneration GetDeviceGeneration()
		{
			// Converts the model's generation to DeviceGeneration through its name. Enum.Parse
			// throws ArgumentException if that name has no member in DeviceGeneration.
			return (DeviceGeneration)Enum.Parse( typeof(DeviceGeneration),model.DeviceGeneration.ToString());
		}

		public override void ClearCache() // no cached section
		{
			
		}

		public override void LoadSingleProperty( PropertyEntity property )
		{
			// Value and access are set first. For list properties, the choices are then replaced,
			// and they become null for ids that have no list in GetPropertyValues.
			LoadSinglePropertyBaseOnly(property);
			ListPropertyEntity listPropertyEntity = property as ListPropertyEntity;
			if (listPropertyEntity != null)
			{
				listPropertyEntity.Values = GetPropertyValues(listPropertyEntity.PropertyID);
			}
		}

		public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
		{
			property.Value = GetPropertyValue(property.PropertyID);
			property.Access = GetPropertyAccess(property.PropertyID);
		}


        /// <summary>
        /// Converts by id: string fields use "as", so a non-string value becomes null. Int and enum
        /// fields use unboxing casts, which throw InvalidCastException on a different boxed type.
        /// Enum.Parse fields need the member name and throw on unknown text or null. An unknown id
        /// changes nothing, but the event still fires. The method returns null and does not set
        /// isDataChanged.
        /// </summary>
        public override object SaveSingleProperty( PropertyEntity property )
        {
			switch(property.PropertyID)
			{
				#region Enter propertyID case
				case NAME_ID:
					value.DisplayName = property.Value as string;
					break;
				case SUBNAME_ID:
					value.DisplayNameKana = property.Value as string;
					break;
				case NUMBER_ID: // delegate by address.idx dll
                    string numberValue = property.Value.ToString();
                    // The localized Auto text becomes Id -1, which GetPropertyValue shows again as
                    // Auto. Any other text goes through Int32.Parse, so "12" gives 12, while "abc"
                    // throws FormatException.
                    if (numberValue == AutoString)
                    {
                        value.Id = -1;
                    }
                    else {
                    value.Id = Int32.Parse(numberValue);
                    }
					break;
				case RECEPIENT_ID:
					value.SendAddrName = property.Value as string;
					break;

				case COMPANY_ID:
					value.SendCorpName = property.Value as string;
					break;
				
				case DEPARTMENT_ID:
					value.SendPostName = property.Value as string;
					break;

				case KEISYOU_ID:
					value.SendKeisyou = (int)property.Value;
					break;

				case MAIL_ID:
					value.MailAddress = property.Value as string;
					break;
				
				case FTP_HOST_ID:
					string ftpHost = property.Value as string;
					value.FtpHostName = ftpHost;
					break;
								
				case FTP_PATH_ID:
					value.FtpPath = property.Value as string;
					break;

				case FTP_LOGIN_ID:
					value.FtpLoginName = property.Value as string;
					break;

				case FTP_PSW_ID:
					value.FtpLoginPasswd = property.Value as string;
					break;

				case FTP_PORT_ID:
					value.FtpPort = (int)property.Value;
					break;
				
				case SMB_HOST_ID:
					string smbHost = property.Value as string;
					value.SmbHostName = smbHost;
					break;
				
				case SMB_PATH_ID:
					value.SmbPath = property.Value as string;
					break;

				case SMB_LOGIN_ID:
					value.SmbLoginName = property.Value as string;
					break;

				case SMB_PSW_ID:
					value.SmbLoginPasswd = property.Value as string;
					break;

				case SMB_PORT_ID:
					value.SmbPort = (int)property.Value;
					break;
				case FAX_NUMBER_ID:
					value.FaxNumber = property.Value as string;
					break;
				
				case FAX_START_SPEED_ID:
					value.FaxCommSpeed = (IndvPersonalAddressValue.FaxStartSpeed)Enum.Parse(typeof(IndvPersonalAddressValue.FaxStartSpeed),property.Value as string);
					break;

				case FAX_ECM_ID:
					value.FaxECM = (IndvPersonalAddressValue.FaxOnOff)Enum.Parse(typeof(IndvPersonalAddressValue.FaxOnOff),property.Value as string);
					break;

				case FAX_SUBADDRESS_ID:
					value.FaxSubaddress = property.Value as string;
					break;

				case FAX_PASSWORD_ID:
					value.FaxPassword = property.Value as string;
					break;

				case FAX_ENCRYPTION_KEY_ID:
					// "None" gives FaxEncryption Off and leaves FaxEncryptKeyNumber unchanged. Any
					// other text must parse as an integer, so "07" gives On with key 7.
					string encryptionStr = property.Value.ToString();
					bool hasEncryption = encryptionStr != EncryptionNone;
					value.FaxEncryption = hasEncryption ? IndvPersonalAddressValue.FaxOnOff.On : IndvPersonalAddressValue.FaxOnOff.Off;
					if (hasEncryption)
					{
						value.FaxEncryptKeyNumber = int.Parse(encryptionStr);
					}
					break;

				case FAX_ENCRYPTION_BOX_ID:
					value.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)Enum.Parse(typeof(IndvPersonalAddressValue.FaxOnOff),property.Value as string);
					break;

				case FAX_ENCRYPTION_BOX_NUMBER_ID:
					value.FaxEncryptBoxID = property.Value as string;
					break;
				
				case IFAX_ADRESS_ID:
					value.InetFAXAddr = property.Value as string;
					break;

				case IFAX_MODE_ID:
					value.InetFAXMode = (IndvPersonalAddressValue.IFaxMode)Enum.Parse(typeof(IndvPersonalAddressValue.IFaxMode),property.Value as string);
					break;

				case IFAX_FILE_FORMAT_ID:
					// Expects a boxed int, matching the (int) that GetPropertyValue returns for
					// this id.
					value.InetFAXFileType = (IndvPersonalAddressValue.IFaxFileFormat)(int)property.Value;
					break;

				case IFAX_SEND_RESOLUTION_ID:
					// The unboxing cast needs the boxed enum or its underlying integer type. Any
					// other type throws InvalidCastException.
					value.InetFAXResolutionEnum = (IndvPersonalAddressValue.IFaxResolution)property.Value;
					break;

				case IFAX_PAPER_SIZE_ID:
					value.InetFAXPaperSizeEnum = (IndvPersonalAddressValue.IFaxPaperSize)property.Value;
					break;
				
				case IFAX_SEND_TYPE_ID:
					value.IFaxSendModeType = (IndvPersonalAddressValue.SENDINGMODETYPE)Enum.Parse(typeof(IndvPersonalAddressValue.SENDINGMODETYPE),property.Value as string);
					break;

				#endregion
			}
            // Reports success with an empty device id after every call, whatever the id was.
            UIResultEventArgs result = new UIResultEventArgs();
            result.PropertyEntity = property;
            result.Result = true;
            result.DeviceID = string.Empty;

            GlobalEventArgs globalEvent  = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
            globalEvent.GetProperties().Add("DEVICE_SETTINGS_RESULT", result);

			EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, globalEvent);

            return null;
		}

		/// <summary>
		/// Mirrors SaveSingleProperty for each id. Unknown ids, including INDV_ADDR_ID, return
		/// null.
		/// </summary>
		private object GetPropertyValue(int id)
		{

			switch(id)
			{
				#region Enter case id
				case NAME_ID:
					return value.DisplayName;
				case SUBNAME_ID:
					return value.DisplayNameKana;
				case NUMBER_ID:
                    // Any Id of 0 or less, such as the -1 stored for Auto, shows as the Auto text.
                    if (value.Id <= 0)
                    {
                        return AutoString;
                    }
                    else {
					return value.Id.ToString();
                    }
				case RECEPIENT_ID:
					return value.SendAddrName ;
				case COMPANY_ID:
					return value.SendCorpName;
				case DEPARTMENT_ID:
                    return value.SendPostName;
				case KEISYOU_ID:
					return value.SendKeisyou;
				case MAIL_ID:
					return value.MailAddress;
				case FTP_HOST_ID:
					return value.FtpHostName;
				case FTP_PATH_ID:
					return value.FtpPath;
				case FTP_LOGIN_ID:
					return value.FtpLoginName;
				case FTP_PSW_ID:
					return value.FtpLoginPasswd;
				case FTP_PORT_ID:
					return value.FtpPort;
				case SMB_HOST_ID:
					return value.SmbHostName;
				case SMB_PATH_ID:
					return value.SmbPath;
				case SMB_LOGIN_ID:
					return value.SmbLoginName;
				case SMB_PSW_ID:
					return value.SmbLoginPasswd;
				case SMB_PORT_ID:
					return value.SmbPort;
				// fax
				case FAX_SUPPORT:
					return isFaxSupport;

				case FAX_NUMBER_ID:
					return value.FaxNumber;
				
				case FAX_START_SPEED_ID:
					return value.FaxCommSpeed;

				case FAX_ECM_ID:
					return value.FaxECM;

				case FAX_SUBADDRESS_ID:
					return value.FaxSubaddress;

				case FAX_PASSWORD_ID:
					return value.FaxPassword;

				case FAX_ENCRYPTION_KEY_ID:
					// Returns the string "None" when encryption is not On, and otherwise the key
					// number as an int. Callers get different types depending on the state.
					if( value.FaxEncryption != IndvPersonalAddressValue.FaxOnOff.On )
						return EncryptionNone;
					else
						return value.FaxEncryptKeyNumber;

				case FAX_ENCRYPTION_BOX_ID:
					return value.FaxEncryptBoxEnabled;

				case FAX_ENCRYPTION_BOX_NUMBER_ID:
					return value.FaxEncryptBoxID;

				case IFAX_ADRESS_ID:
					return value.InetFAXAddr;

				case IFAX_MODE_ID:
					return value.InetFAXMode;

				case IFAX_FILE_FORMAT_ID:
					return (int)value.InetFAXFileType;

				case IFAX_SEND_RESOLUTION_ID:
					return value.InetFAXResolutionEnum;

				case IFAX_PAPER_SIZE_ID:
					return value.InetFAXPaperSizeEnum;

				// ifax
				case IFAX_SUPPORT:
					return isIFaxSupport;
				case IFAX_SEND_TYPE_ID:
					return value.IFaxSendModeType;

				#endregion
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// Checks run in order: the fax, internet fax, keisyou and encryption flags are checked
		/// first. NUMBER_ID is handled before the field lookup because GetFieldDescription has no
		/// case for it. For example, with isFaxSupport false, id 1539 gives NotSupported. Id 1536
		/// is outside that range, but it has no field description, so it also gives NotSupported.
		/// NUMBER_ID is the only id that can be ReadOnly.
		/// </summary>
		private PropertyEntity.PropertyAccess GetPropertyAccess(int id)
		{
			
			//ifax not support
			if ((id >= IFAX_ADRESS_ID && id <= IFAX_PAPER_SIZE_ID)	// ifax
				&& !isIFaxSupport)
			{
				return PropertyEntity.PropertyAccess.NotSupported;
			}

			// fax not support
			if ((id >= FAX_NUMBER_ID && id <= FAX_ENCRYPTION_BOX_NUMBER_ID)	// fax
				&& !isFaxSupport) 
			{
				return PropertyEntity.PropertyAccess.NotSupported;
			}

			// keisyou not support
			if ((id == KEISYOU_ID) && !isKeisyouSupport)
			{
				return PropertyEntity.PropertyAccess.NotSupported;
			}

			// fax encryption not support
			if ((id == FAX_ENCRYPTION_KEY_ID || id == FAX_ENCRYPTION_BOX_ID || id == FAX_ENCRYPTION_BOX_NUMBER_ID)
				&& !isFaxEncriptionVisible) 
			{
				return PropertyEntity.PropertyAccess.NotSupported;
			}



			if (id ==  NUMBER_ID)
			{
				// Editable only when there is a choice: two or more candidates give ReadWrite,
				// while zero or one give ReadOnly.
				if (listNumbers.Count > 1)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				return PropertyEntity.PropertyAccess.ReadOnly;
			}
			var fieldDescription = GetFieldDescription(id);
			if(fieldDescription == null)
			{
				return PropertyEntity.PropertyAccess.NotSupported;
			}
			return PropertyEntity.PropertyAccess.ReadWrite;
		}

		/// <summary>
		/// Builds the choices for list properties, and ids without a case get null. For encryption,
		/// the list is "None" followed by "01" to "20". Each number is followed by two spaces and
		/// the localized registered or unregistered text, depending on whether
		/// AvailableEncryptionKeys contains it. For example, with keys {3}, the entry "03" is
		/// marked as registered.
		/// </summary>
		private List<string> GetPropertyValues(int id)
		{
			List<string> returnList = new List<string>();
			switch(id)
			{
				case FAX_ENCRYPTION_KEY_ID:
					returnList.Add(EncryptionNone);
					for (int i = 1; i <= 20; i++)
					{
						String stringItem = String.Format("{0:D2}", i);
						if (AvailableEncryptionKeys.Contains(i))
						{
							stringItem += "  " + encryptionRegistered;
						}
						else {
							stringItem += "  " + encryptionUnregistered;
						}
						returnList.Add(stringItem);
					}
					return returnList;

				case NUMBER_ID:
					foreach (int item in ListNumbers)
					{
						// Non-positive candidates are shown as the Auto text, just as
						// GetPropertyValue shows a non-positive Id.
						if (item <= 0)
						{
							returnList.Add(AutoString);
						}
						else { returnList.Add(item.ToString()); }
					}
					return returnList;
				case IFAX_FILE_FORMAT_ID:
					// fix this list according to the 
					//	enum IndvPersonalAddressValue.IFaxFileFormat
					returnList.Add("TIFF-MMR");
					returnList.Add("TIFF-MR");
					returnList.Add("TIFF-MH");
					returnList.Add("TIFF-JBIG");
					return returnList;
				#region special requirement
				// Four fixed resource keys, in index order 0 to 3.
				case KEISYOU_ID:
					returnList.Add("keisyou_0");
					returnList.Add("keisyou_1");
					returnList.Add("keisyou_2");
					returnList.Add("keisyou_3");
					return returnList;
				#endregion
			}
			return null;
		}

		public static string AutoString
		{
			get
			{
				// Each read sets the current thread's UI culture to its formatting culture, then
				// looks up "number_Auto" through ResourceService. Saving NUMBER_ID compares
				// against this same text.
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
				return ICSharpCode.Core.ResourceService.GetString("number_Auto");
			}
		}

		public List<int> ListNumbers
		{
			get { return listNumbers; }
			set { listNumbers = value; }
		}

		public bool IsNewContact
		{
			get { return isNewContact; }
			set { isNewContact = value; }
		}
		//Get property description
		private FieldDescription GetFieldDescription(int id)
		{
			FieldDescription fieldDescription = null;
			// PersonalModel is read again on each call. Ids without a case here return null, and
			// so does a null entry in the model; GetPropertyAccess then reports NotSupported.
			PersonalModel personalModel = model.PersonalModel;
			switch( id )
			{
				case NAME_ID:
					fieldDescription = personalModel.Name;
					break;
				case SUBNAME_ID:
					fieldDescription = personalModel.Subname;
					break;
				case RECEPIENT_ID:
					fieldDescription = personalModel.Recipient;
					break;
				case COMPANY_ID:
					fieldDescription = personalModel.Company ;
					break;
				case DEPARTMENT_ID:
					fieldDescription = personalModel.Department ;
					break;
				case KEISYOU_ID:
					fieldDescription = personalModel.Keisyou;
					break;
				case MAIL_ID:
					fieldDescription = personalModel.Email;
					break;
				case FTP_HOST_ID:
					fieldDescription = personalModel.FtpHostname;
					break;
				case FTP_PATH_ID:
					fieldDescription = personalModel.FtpPath;
					break;
				case FTP_LOGIN_ID:
					fieldDescription = personalModel.FtpLogin;
					break;
				case FTP_PSW_ID:
					fieldDescription = personalModel.FtpPassword;
					break;
				case FTP_PORT_ID:
					fieldDescription = personalModel.FtpPort;
					break;
				case SMB_HOST_ID:
					fieldDescription = personalModel.SmbHostname;
					break;
				case SMB_PATH_ID:
					fieldDescription = personalModel.SmbPath;
					break;
				case SMB_LOGIN_ID:
					fieldDescription = personalModel.SmbLogin;
					break;
				case SMB_PSW_ID:
					fieldDescription = personalModel.SmbPassword;
					break;
				case SMB_PORT_ID:
					fieldDescription = personalModel.SmbPort;
					break;
				case FAX_NUMBER_ID:
					fieldDescription = personalModel.FaxNumber;
					break;
				case FAX_START_SPEED_ID:
					fieldDescription = personalModel.FaxSpeed;
					break;
				case FAX_ECM_ID:
					fieldDescription = personalModel.FaxECM;
					break;
				case FAX_SUBADDRESS_ID:
					fieldDescription = personalModel.FaxSubaddress;
					break;
				case FAX_PASSWORD_ID:
					fieldDescription = personalModel.FaxPassword;
					break;
				case FAX_ENCRYPTION_KEY_ID:
					fieldDescription = personalModel.FaxEncKey;
					break;
				case FAX_ENCRYPTION_BOX_ID:
					fieldDescription = personalModel.FaxEncBox;
					break;
				case FAX_ENCRYPTION_BOX_NUMBER_ID:
					fieldDescription = personalModel.FaxEncBoxNumber;
					break;
				case IFAX_ADRESS_ID:
					fieldDescription = personalModel.IFaxAddress;
					break;
				case IFAX_MODE_ID:
					fieldDescription = personalModel.IFaxMode;
					break;
				case IFAX_FILE_FORMAT_ID:
					fieldDescription = personalModel.IFaxFileFormat;
					break;
				case IFAX_SEND_RESOLUTION_ID:
					fieldDescription = personalModel.IFaxSendResolution;
					break;
				case IFAX_PAPER_SIZE_ID:
					fieldDescription = personalModel.IFaxPapersize;
					break;
				case IFAX_SEND_TYPE_ID:
					fieldDescription = personalModel.IFaxSendType;
					break;
				default:
					break;
			}
			return fieldDescription;
		}

		/// <summary>
		/// Appends the port only when it differs from the default. For example, "srv" with port
		/// 2121 and default 21 gives "srv:2121", while port 21 leaves "srv".
		/// </summary>
		private static string GetHostWithPort(string host, int port, int defaultPort)
		{
			if( port != defaultPort )
				host += ":" + port.ToString();
			return host;
		}

		/// <summary>
		/// Splits at the last colon, so "srv:2121" with default 21 gives host "srv" and port 2121.
		/// With no colon, or with non-numeric text after it, the host is left unchanged and the
		/// port keeps its default. An out-of-range number throws OverflowException, which is not
		/// caught.
		/// </summary>
		private static void ParseHost(ref string host, out int port, int defaultPort)
		{
			port = defaultPort;
			int index = host.LastIndexOf(':');
			if( index >= 0 )
			{
				try
				{
					port = int.Parse(host.Substring(index + 1).Trim());
					host = host.Substring(0, index).TrimEnd();
				}
				catch(FormatException)
				{
				}
			}
		}

		/// <summary>
		/// Static fields are initialized once per process, so these labels keep the culture that
		/// was active when the type was first used.
		/// </summary>
		static string encryptionRegistered = LocalizeManager.GetLocalized("encryptionRegistered");
		static string encryptionUnregistered = LocalizeManager.GetLocalized("encryptionUnregistered");
	 
		#endregion
	}
}
