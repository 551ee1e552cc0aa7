/*
 * Builds and caches per-model address book limits from an XML configuration file. Init, inherited
 * from BaseHandler, must run first, because CheckModel and LoadABModel throw
 * IndvHandlerNotInitedException while the document is null. GetABModel looks a model name up in a
 * dictionary and, on a miss, calls LoadABModel. LoadABModel finds the model element, climbs to its
 * grandparent and reads that element's attributes into a new AddressBookModel, together with its
 * individual-list, personal-list, group-list and kmwsdl-list children. FillFieldDescription turns
 * one field element into a FieldDescription, and GetSupportedValues collects the val attributes
 * found under a field.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
	using System;
	using System.Collections.Generic;
	using ICSharpCode.Core;
	using System.Xml;
	using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
	public class IndvAddressBookModelGroupHandler : BaseHandler
	{
		#region Defs
		#region Addressbook node
		/// <summary>
		/// Id of address book model which is used in generation model name.
		/// </summary>
		private const string MODEL_GENERATION = "id";
		/// <summary>
		/// Attribute names read from the grandparent of the matched model element; each one that is
		/// missing leaves the matching AddressBookModel limit at 0.
		/// </summary>
		private const string MAX_INDVIDUAL = "max-indv-address-books";
		private const string MAX_COMMON = "max-common-address-books";
		private const string MAX_SPECIFIED_USERS = "max-local-users";
		private const string MAX_PERSONS = "max-persons";
		/// <summary>
		/// Maximum number of address books which are registered in Group directory.
		/// </summary>
		private const string MAX_GROUPS = "max-groups";
		private const string MAX_PERSONS_IN_GROUPS = "max-persons-in-group";
		private const string MAX_ONETOCHKEYS = "max-onetouchkeys";
		#endregion
		#region PERSONAL directory fields
		/// <summary>
		/// Attributes of the personal-list element itself, parsed as integers into PersonalModel,
		/// except A4, which goes into the handler's A4Model field.
		/// </summary>
		private const string FAX_CAPABILITY = "fax-capability";
		private const string IFAX_CAPABILITY = "ifax-capability";
		private const string FAX_INDEPENDENT = "fax-independent";
		/// <summary>
		/// Availability of S/MIME certificate.
		/// </summary>
		private const string SMIME_CERTIFICATE = "smime-certificate";
		private const string A4 = "A4";
		/// <summary>
		/// Values compared with a child element's name attribute; INDIVIDUAL_ names are matched
		/// only under individual-list and PERSON_ names only under personal-list, so the shared
		/// texts name and subname cannot collide.
		/// </summary>
		private const string INDIVIDUAL_NAME = "name";
		private const string INDIVIDUAL_SUBNAME = "subname";
		private const string INDIVIDUAL_SHARING = "sharing";
		private const string PERSON_NAME = "name";
		private const string PERSON_SUBNAME = "subname";
		private const string PERSON_RECIPIENT = "recipient";
		private const string PERSON_COMPANY = "company";
		private const string PERSON_DEPARTMENT = "department";
		private const string PERSON_KEISYOU = "keisyou";
		private const string PERSON_EMAIL = "email";
		private const string PERSON_FTP_HOSTNAME = "ftp_hostname";
		private const string PERSON_FTP_PATH = "ftp_path";
		private const string PERSON_FTP_LOGIN = "ftp_login";
		private const string PERSON_FTP_PASSWORD = "ftp_password";
		private const string PERSON_FTP_PORT = "ftp_port";
		private const string PERSON_SMB_HOSTNAME = "smb_hostname";
		private const string PERSON_SMB_PATH = "smb_path";
		private const string PERSON_SMB_LOGIN = "smb_login";
		private const string PERSON_SMB_PASSWORD = "smb_password";
		private const string PERSON_SMB_PORT = "smb_port";
		private const string PERSON_FAX_NUMBER = "fax_number";
		private const string PERSON_FAX_SPEED = "fax_startspeed";
		private const string PERSON_FAX_ECM = "fax_ecm";
		private const string PERSON_FAX_SUBADDRESS = "fax_subaddress";
		private const string PERSON_FAX_PASSWORD = "fax_password";
		private const string PERSON_FAX_ENC_KEY = "fax_encryptkey";
		private const string PERSON_FAX_ENC_BOX = "fax_encryptbox";
		private const string PERSON_FAX_ENC_BOX_NUMBER = "fax_encryptboxnum";
		private const string PERSON_IFAX_ADDRESS = "ifax_address";
		private const string PERSON_IFAX_MODE = "ifax_mode";
		private const string PERSON_IFAX_FILEFORMAT = "ifax_fileformat";
		private const string PERSON_IFAX_SEND_RESOLUTION = "ifax_sendresolution";
		private const string PERSON_IFAX_PAPERSIZE = "ifax_papersize";
		private const string PERSON_IFAX_SENDINGMODE = "ifax_sending_modetype";
		#endregion
		#region GROUP directory fields
		/// <summary>
		/// The first five are integer attributes of the group-list element; the last three are
		/// matched against the name attribute of its children.
		/// </summary>
		private const string GROUP_MAX_EMAIL = "max-email";
		private const string GROUP_MAX_FTP_SMB = "max-ftp-smb";
		private const string GROUP_MAX_FAX = "max-fax";
		private const string GROUP_MAX_IFAX = "max-ifax";
		private const string GROUP_FAX_INDEPENDENT = "fax-independent";
		private const string GROUP_NAME = "name";
		private const string GROUP_SUBNAME = "subname";
		private const string GROUP_MEMBERNAME = "membername";
		#endregion
		#region KMWSDL
		/// <summary>
		/// Attribute names on the kmwsdl-list element; LoadABModel parses the support-onetouchkeys
		/// and show-onetouchkey-name values as booleans and the other ones it reads as integers.
		/// </summary>
		private const string KMWSDL_SUPPORT = "support";
		private const string KMWSDL_READ_CONTACTS = "read-contacts";
		private const string KMWSDL_READ_GROUPS = "read-groups";
		private const string KMWSDL_ADD_CONTACTS = "add-contacts";
		private const string KMWSDL_ADD_GROUPS = "add-groups";
		private const string KMWSDL_EDIT_CONTACTS = "edit-contacts";
		private const string KMWSDL_EDIT_GROUPS = "edit-groups";
		private const string KMWSDL_DEL_CONTACTS = "del-contacts";
		private const string KMWSDL_DEL_GROUPS = "del-groups";
		private const string KMWSDL_SUPPORT_ONETOUCHKEYS = "support-onetouchkeys";
		private const string KMWSDL_READ_ONETOUCHKEYS = "read-onetouchkeys";
		private const string KMWSDL_ADD_ONETOUCHKEYS = "add-onetouchkeys";
		private const string KMWSDL_EDIT_ONETOUCHKEYS = "edit-onetouchkeys";
		private const string KMWSDL_DEL_ONETOUCHKEYS = "del-onetouchkeys";
		private const string KMWSDL_SHOW_ONETOUCHKEY_NAME = "show-onetouchkey-name";
		#endregion
		private const string SearchModelString = "//model[@name='{0}']";
		private const string IndividualListElement = "individual-list";
		private const string PersonListElement = "personal-list";
		private const string GroupListElement = "group-list";
		private const string KmwsdlListElement = "kmwsdl-list";
		/// <summary>
		/// Attributes of a field element: name picks the target property, len becomes an integer
		/// length, and chars and jckchars are copied as text.
		/// </summary>
		private const string FieldNameAttibute = "name";
		private const string LengthAttribute = "len";
		private const string CharactersAttibute = "chars";
		private const string JCKCharactersAttibute = "jckchars";
		/// <summary>
		/// Written by LoadABModel from the personal-list A4 attribute. It lives on the handler
		/// rather than on an AddressBookModel, so it holds the value from the most recently loaded
		/// model that had the attribute. Loading a later model that lacks the attribute does not
		/// reset it.
		/// </summary>
		public int A4Model;
		/// <summary>
		/// Cache keyed by based model name; entries are added once by GetABModel and never removed,
		/// so later calls return the same AddressBookModel instance.
		/// </summary>
		private Dictionary<string, AddressBookModel> modelDictionary;
		#endregion
		#region Constructor
		/// <summary>
		/// Sets the file name that BaseHandler.Init resolves against the executing assembly's
		/// directory; Init must be called after this constructor and before CheckModel or
		/// GetABModel.
		/// </summary>
		public IndvAddressBookModelGroupHandler()
		{
			modelDictionary = new Dictionary<string, AddressBookModel>();
			HANDLER_FILENAME = @"Conf\IndividualAddressModelGroup.xml"; 
		}
		#endregion
		#region Methods
		/// <summary>
		/// Reports whether any model element carries this name attribute; throws
		/// IndvHandlerNotInitedException if Init has not loaded the document.
		/// </summary>
		public bool CheckModel(string modeName)
		{
			if( document == null )	{ ThrowNotInitedException( this ); }
			return document.SelectSingleNode(string.Format(SearchModelString, modeName)) != null;
		}
		/// <summary>
		/// On a miss, LoadABModel runs and its result is stored even when it is null, so an unknown
		/// name is searched in the XML only once and returns null on every call. A null name makes
		/// the Dictionary lookup throw ArgumentNullException.
		/// </summary>
		public AddressBookModel GetABModel(string pBasedModelName)
		{
			if (!modelDictionary.ContainsKey(pBasedModelName))
			{
				modelDictionary[pBasedModelName] = LoadABModel(pBasedModelName);
			}
			return modelDictionary[pBasedModelName];
		}
		/// <summary>
		/// Returns null when no model element matches. Otherwise, every value absent from the XML
		/// keeps the default from the AddressBookModel, GroupModel or KMWSDLModel constructors and
		/// field initializers.
		/// </summary>
		private AddressBookModel LoadABModel( string pBasedModelName )
		{
			AddressBookModel abModel = null;
			if( document == null )	{ ThrowNotInitedException( this ); }
			XmlNode modelNode = document.SelectSingleNode(string.Format(SearchModelString, pBasedModelName));
			if( modelNode != null )
			{
				abModel = new AddressBookModel();
				abModel.BasedModelName = pBasedModelName;
				// Limits and lists are read from the model element's grandparent, so several model
				// elements under the same container get equal values and differ only in
				// BasedModelName. The grandparent is expected to be an element, because its
				// Attributes are read next.
				XmlNode addressNode = modelNode.ParentNode.ParentNode;
				XmlAttribute generationAttribute = addressNode.Attributes[MODEL_GENERATION];
				if (generationAttribute != null)
				{
					// Enum.Parse is case-sensitive and accepts a member name or a number string:
					// "GDI3" gives DeviceGenerations.GDI3, "7" gives a value with no named member,
					// and an unrecognised name throws ArgumentException. Without the attribute,
					// the generation stays Unknown.
					AddressBookModel.DeviceGenerations gen = (AddressBookModel.DeviceGenerations)Enum.Parse(typeof(AddressBookModel.DeviceGenerations), generationAttribute.Value);
					abModel.DeviceGeneration = gen;
				}
				#region addressbook-section
				XmlAttribute maxIndividualAttribute = addressNode.Attributes[MAX_INDVIDUAL];
				if (maxIndividualAttribute != null)
				{
					// Convert.ToInt32 throws FormatException for text such as "abc" or an empty
					// value and OverflowException beyond the Int32 range; the value is never null
					// here because the attribute exists.
					abModel.MaxIndivAddress = Convert.ToInt32(maxIndividualAttribute.Value);
				}
				XmlAttribute maxCommonAttribute = addressNode.Attributes[MAX_COMMON];
				if (maxCommonAttribute != null)
				{
					abModel.MaxCommonAddbooks = Convert.ToInt32(maxCommonAttribute.Value);
				}
				XmlAttribute maxPersonsAttribute = addressNode.Attributes[MAX_PERSONS];
				if (maxPersonsAttribute != null)
				{
					abModel.MaxPersons = Convert.ToInt32(maxPersonsAttribute.Value);
				}
				XmlAttribute maxGroupsAttribute = addressNode.Attributes[MAX_GROUPS];
				if (maxGroupsAttribute != null)
				{
					abModel.MaxGroups = Convert.ToInt32(maxGroupsAttribute.Value);
				}
				XmlAttribute maxPersonsInGroupAttribute = addressNode.Attributes[MAX_PERSONS_IN_GROUPS];
				if (maxPersonsInGroupAttribute != null)
				{
					abModel.MaxPersonsInGroup = Convert.ToInt32(maxPersonsInGroupAttribute.Value);
				}
				XmlAttribute maxOneTouchKeysAttribute = addressNode.Attributes[MAX_ONETOCHKEYS];
				if (maxOneTouchKeysAttribute != null)
				{
					abModel.MaxOneTouchKeys = Convert.ToInt32(maxOneTouchKeysAttribute.Value);
				}
				XmlAttribute maxSpecifiedUsersAttribute = addressNode.Attributes[MAX_SPECIFIED_USERS];
				if (maxSpecifiedUsersAttribute != null)
				{
					abModel.MaxSpecifiedUsers = Convert.ToInt32(maxSpecifiedUsersAttribute.Value);
				}
				#endregion
				#region individual-section
				// SelectSingleNode with a bare element name finds only a direct child of the
				// grandparent, and only the first such child when several exist.
				XmlNode individualNode = addressNode.SelectSingleNode(IndividualListElement);
				if (individualNode != null)
				{
					// A fresh IndividualAddressModel replaces the constructor's instance only when
					// individual-list exists; otherwise the constructor's instance stays, with its
					// defaults.
					abModel.IndividualAddressModel = new IndividualAddressModel();
					// Only direct children are visited, and each one is read through Attributes,
					// which is null for non-element nodes such as comments, so the list is
					// expected to hold only elements. A child without a name attribute, or with an
					// unmatched name, is skipped; when two children share a name, the later one
					// wins.
					foreach (XmlNode fieldNode in individualNode.ChildNodes)
					{
						XmlAttribute name = fieldNode.Attributes[FieldNameAttibute];
						if (name != null)
						{
							switch (name.Value)
							{
								case INDIVIDUAL_NAME:
									abModel.IndividualAddressModel.Name = FillFieldDescription(fieldNode);
									break;
								case INDIVIDUAL_SUBNAME:
									abModel.IndividualAddressModel.Subname = FillFieldDescription(fieldNode);
									break;
								case INDIVIDUAL_SHARING:
									abModel.IndividualAddressModel.Sharing = FillFieldDescription(fieldNode);
									// Besides its length and character limits, the sharing field
									// yields the list of allowed values from the val attributes of
									// its nested elements.
									abModel.IndividualAddressModel.AllSharingTypes = GetSupportedValues(fieldNode);
									break;
							}
						}
					}
				}
				#endregion
				#region personal-list section
				// Personal-list attributes and children are read only when the element exists;
				// otherwise PersonalModel keeps its constructor defaults.
				XmlNode personalGroupNode = addressNode.SelectSingleNode(PersonListElement);
				if (personalGroupNode != null)
				{
					// Unlike the individual and group sections, this section writes into the
					// PersonalModel created by the AddressBookModel constructor instead of
					// replacing it.
					XmlAttribute faxCapabilityAttribute = personalGroupNode.Attributes[FAX_CAPABILITY];
					if (faxCapabilityAttribute != null)
					{
						abModel.PersonalModel.FaxCapability = Convert.ToInt32(faxCapabilityAttribute.Value);
					}
					XmlAttribute ifaxCapabilityAttribute = personalGroupNode.Attributes[IFAX_CAPABILITY];
					if (ifaxCapabilityAttribute != null)
					{
						abModel.PersonalModel.IFaxCapability = Convert.ToInt32(ifaxCapabilityAttribute.Value);
					}
					XmlAttribute faxIndependentAttribute = personalGroupNode.Attributes[FAX_INDEPENDENT];
					if (faxIndependentAttribute != null)
					{
						abModel.PersonalModel.FaxIndependent = Convert.ToInt32(faxIndependentAttribute.Value);
					}
					XmlAttribute smimeCertificateAttribute = personalGroupNode.Attributes[SMIME_CERTIFICATE];
					if (smimeCertificateAttribute != null)
					{
						abModel.PersonalModel.SmimeCertificate = Convert.ToInt32(smimeCertificateAttribute.Value);
					}
					XmlAttribute a4Attribute = personalGroupNode.Attributes[A4];
					if (a4Attribute != null)
					{
						A4Model = Convert.ToInt32(a4Attribute.Value);
					}
					// Each child is sent by its name attribute to the matching PersonalModel
					// property, which receives a new FieldDescription; unmatched names are ignored
					// and a repeated name overwrites the earlier one.
					foreach (XmlNode fieldNode in personalGroupNode.ChildNodes)
					{
						XmlAttribute name = fieldNode.Attributes[FieldNameAttibute];
						if (name != null)
						{
							switch (name.Value)
							{
								case PERSON_NAME:
									abModel.PersonalModel.Name = FillFieldDescription(fieldNode);
									break;
								case PERSON_SUBNAME:
									abModel.PersonalModel.Subname = FillFieldDescription(fieldNode);
									break;
								case PERSON_RECIPIENT:
									abModel.PersonalModel.Recipient = FillFieldDescription(fieldNode);
									break;
								case PERSON_COMPANY:
									abModel.PersonalModel.Company = FillFieldDescription(fieldNode);
									break;
								case PERSON_DEPARTMENT:
									abModel.PersonalModel.Department = FillFieldDescription(fieldNode);
									break;
								case PERSON_KEISYOU:
									abModel.PersonalModel.Keisyou = FillFieldDescription(fieldNode);
									break;
								case PERSON_EMAIL:
									abModel.PersonalModel.Email = FillFieldDescription(fieldNode);
									break;
								case PERSON_FTP_HOSTNAME:
									abModel.PersonalModel.FtpHostname = FillFieldDescription(fieldNode);
									break;
								case PERSON_FTP_PATH:
									abModel.PersonalModel.FtpPath = FillFieldDescription(fieldNode);
									break;
								case PERSON_FTP_LOGIN:
									abModel.PersonalModel.FtpLogin = FillFieldDescription(fieldNode);
									break;
								case PERSON_FTP_PASSWORD:
									abModel.PersonalModel.FtpPassword = FillFieldDescription(fieldNode);
									break;
								case PERSON_FTP_PORT:
									abModel.PersonalModel.FtpPort = FillFieldDescription(fieldNode);
									break;
								case PERSON_SMB_HOSTNAME:
									abModel.PersonalModel.SmbHostname = FillFieldDescription(fieldNode);
									break;
								case PERSON_SMB_PATH:
									abModel.PersonalModel.SmbPath = FillFieldDescription(fieldNode);
									break;
								case PERSON_SMB_LOGIN:
									abModel.PersonalModel.SmbLogin = FillFieldDescription(fieldNode);
									break;
								case PERSON_SMB_PASSWORD:
									abModel.PersonalModel.SmbPassword = FillFieldDescription(fieldNode);
									break;
								case PERSON_SMB_PORT:
									abModel.PersonalModel.SmbPort = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_NUMBER:
									abModel.PersonalModel.FaxNumber = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_SPEED:
									abModel.PersonalModel.FaxSpeed = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_ECM:
									abModel.PersonalModel.FaxECM = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_SUBADDRESS:
									abModel.PersonalModel.FaxSubaddress = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_PASSWORD:
									abModel.PersonalModel.FaxPassword = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_ENC_KEY:
									abModel.PersonalModel.FaxEncKey = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_ENC_BOX:
									abModel.PersonalModel.FaxEncBox = FillFieldDescription(fieldNode);
									break;
								case PERSON_FAX_ENC_BOX_NUMBER:
									abModel.PersonalModel.FaxEncBoxNumber = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_ADDRESS:
									abModel.PersonalModel.IFaxAddress = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_MODE:
									abModel.PersonalModel.IFaxMode = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_FILEFORMAT:
									abModel.PersonalModel.IFaxFileFormat = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_SEND_RESOLUTION:
									abModel.PersonalModel.IFaxSendResolution = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_PAPERSIZE:
									abModel.PersonalModel.IFaxPapersize = FillFieldDescription(fieldNode);
									break;
								case PERSON_IFAX_SENDINGMODE:
									abModel.PersonalModel.IFaxSendType = FillFieldDescription(fieldNode);
									break;
							}
						}
					}
				}
				#endregion
				#region group-list section
				XmlNode groupNode = addressNode.SelectSingleNode(GroupListElement);
				if (groupNode != null)
				{
					// GroupModel is replaced whenever group-list exists, so limits absent from it
					// stay 0 and field descriptions stay null.
					abModel.GroupModel = new GroupModel();
					XmlAttribute groupMaxEmailAttribute = groupNode.Attributes[GROUP_MAX_EMAIL];
					if (groupMaxEmailAttribute != null)
					{
						abModel.GroupModel.MaxEmail = Convert.ToInt32(groupMaxEmailAttribute.Value);
					}
					XmlAttribute groupMaxFtpSmbAttribute = groupNode.Attributes[GROUP_MAX_FTP_SMB];
					if (groupMaxFtpSmbAttribute != null)
					{
						abModel.GroupModel.MaxFtpSmb = Convert.ToInt32(groupMaxFtpSmbAttribute.Value);
					}
					XmlAttribute groupMaxFaxAttribute = groupNode.Attributes[GROUP_MAX_FAX];
					if (groupMaxFaxAttribute != null)
					{
						abModel.GroupModel.MaxFax = Convert.ToInt32(groupMaxFaxAttribute.Value);
					}
					XmlAttribute groupMaxIFaxAttribute = groupNode.Attributes[GROUP_MAX_IFAX];
					if (groupMaxIFaxAttribute != null)
					{
						abModel.GroupModel.MaxIFax = Convert.ToInt32(groupMaxIFaxAttribute.Value);
					}
					XmlAttribute groupFaxIndependentAttribute = groupNode.Attributes[GROUP_FAX_INDEPENDENT];
					if (groupFaxIndependentAttribute != null)
					{
						abModel.GroupModel.FaxIndependent = Convert.ToInt32(groupFaxIndependentAttribute.Value);
					}
					// Same dispatch as the other lists; only the name, subname and membername
					// children are used.
					foreach (XmlNode fieldNode in groupNode.ChildNodes)
					{
						XmlAttribute name = fieldNode.Attributes[FieldNameAttibute];
						if (name != null)
						{
							switch (name.Value)
							{
								case GROUP_NAME:
									abModel.GroupModel.Name = FillFieldDescription(fieldNode);
									break;
								case GROUP_SUBNAME:
									abModel.GroupModel.Subname = FillFieldDescription(fieldNode);
									break;
								case GROUP_MEMBERNAME:
									abModel.GroupModel.MemberName = FillFieldDescription(fieldNode);
									break;
							}
						}
					}
				}
				#endregion
				#region kmwsdl-section
				XmlNode kmwsdlNode = addressNode.SelectSingleNode(KmwsdlListElement);
				// Assigned even when kmwsdl-list is absent, so KmwsdlModel is never null after
				// loading, and missing capabilities fall back to the KMWSDLModel field
				// initializers.
				abModel.KmwsdlModel = new KMWSDLModel();
				if (kmwsdlNode != null)
				{
					abModel.KmwsdlModel = new KMWSDLModel();
					XmlAttribute readContactsAttribute = kmwsdlNode.Attributes[KMWSDL_READ_CONTACTS];
					if (readContactsAttribute != null)
					{
						abModel.KmwsdlModel.ReadContacts = Convert.ToInt32(readContactsAttribute.Value);
					}
					XmlAttribute readGroupsAttribute = kmwsdlNode.Attributes[KMWSDL_READ_GROUPS];
					if (readGroupsAttribute != null)
					{
						abModel.KmwsdlModel.ReadGroups = Convert.ToInt32(readGroupsAttribute.Value);
					}
					XmlAttribute addContactsAttribute = kmwsdlNode.Attributes[KMWSDL_ADD_CONTACTS];
					if (addContactsAttribute != null)
					{
						abModel.KmwsdlModel.AddContacts = Convert.ToInt32(addContactsAttribute.Value);
					}
					XmlAttribute addGroupsAttribute = kmwsdlNode.Attributes[KMWSDL_ADD_GROUPS];
					if (addGroupsAttribute != null)
					{
						abModel.KmwsdlModel.AddGroups = Convert.ToInt32(addGroupsAttribute.Value);
					}
					XmlAttribute editContactsAttribute = kmwsdlNode.Attributes[KMWSDL_EDIT_CONTACTS];
					if (editContactsAttribute != null)
					{
						abModel.KmwsdlModel.EditContacts = Convert.ToInt32(editContactsAttribute.Value);
					}
					XmlAttribute editGroupsAttribute = kmwsdlNode.Attributes[KMWSDL_EDIT_GROUPS];
					if (editGroupsAttribute != null)
					{
						abModel.KmwsdlModel.EditGroups = Convert.ToInt32(editGroupsAttribute.Value);
					}
					XmlAttribute delContactsAttribute = kmwsdlNode.Attributes[KMWSDL_DEL_CONTACTS];
					if (delContactsAttribute != null)
					{
						abModel.KmwsdlModel.DelContacts = Convert.ToInt32(delContactsAttribute.Value);
					}
					XmlAttribute delGroupsAttribute = kmwsdlNode.Attributes[KMWSDL_DEL_GROUPS];
					if (delGroupsAttribute != null)
					{
						abModel.KmwsdlModel.DelGroups = Convert.ToInt32(delGroupsAttribute.Value);
					}
					XmlAttribute supportOneTouchKeysAttribute = kmwsdlNode.Attributes[KMWSDL_SUPPORT_ONETOUCHKEYS];
					if (supportOneTouchKeysAttribute != null)
					{
						// Convert.ToBoolean accepts only "True" or "False", ignoring case; values
						// such as "1" or "yes" throw FormatException.
						abModel.KmwsdlModel.IsSupportOneTouchKey = Convert.ToBoolean(supportOneTouchKeysAttribute.Value);
					}
					XmlAttribute readOneTouchKeysAttribute = kmwsdlNode.Attributes[KMWSDL_READ_ONETOUCHKEYS];
					if (readOneTouchKeysAttribute != null)
					{
						abModel.KmwsdlModel.ReadOneTouchKeys = Convert.ToInt32(readOneTouchKeysAttribute.Value);
					}
					XmlAttribute addOneTouchKeysAttribute = kmwsdlNode.Attributes[KMWSDL_ADD_ONETOUCHKEYS];
					if (addOneTouchKeysAttribute != null)
					{
						abModel.KmwsdlModel.AddOneTouchKeys = Convert.ToInt32(addOneTouchKeysAttribute.Value);
					}
					XmlAttribute editOneTouchKeysAttribute = kmwsdlNode.Attributes[KMWSDL_EDIT_ONETOUCHKEYS];
					if (editOneTouchKeysAttribute != null)
					{
						abModel.KmwsdlModel.EditOneTouchKeys = Convert.ToInt32(editOneTouchKeysAttribute.Value);
					}
					XmlAttribute delOneTouchKeysAttribute = kmwsdlNode.Attributes[KMWSDL_DEL_ONETOUCHKEYS];
					if (delOneTouchKeysAttribute != null)
					{
						abModel.KmwsdlModel.DelOneTouchKeys = Convert.ToInt32(delOneTouchKeysAttribute.Value);
					}
					XmlAttribute showOneTouchKeyNameAttribute = kmwsdlNode.Attributes[KMWSDL_SHOW_ONETOUCHKEY_NAME];
					if (showOneTouchKeyNameAttribute != null)
					{
						abModel.KmwsdlModel.ShowOneTouchKeyName = Convert.ToBoolean(showOneTouchKeyNameAttribute.Value);
					}
				}
				#endregion
			}
			return abModel;
		}
		/// <summary>
		/// Builds a FieldDescription from one field element. For len="40", Length becomes 40;
		/// without len it stays 0, and an empty len throws FormatException. A missing chars or
		/// jckchars leaves the matching string null.
		/// </summary>
		private static FieldDescription FillFieldDescription(XmlNode node)
		{
			FieldDescription desc = new FieldDescription();
			XmlAttribute lenAttribute = node.Attributes[LengthAttribute];
			XmlAttribute charactersAttribute = node.Attributes[CharactersAttibute];
			XmlAttribute jckcharactersAttribute = node.Attributes[JCKCharactersAttibute];
			if (lenAttribute != null)
			{
				desc.Length = Convert.ToInt32(lenAttribute.Value);
			}
			if (charactersAttribute != null)
			{
				desc.CharacterSet = charactersAttribute.Value;
			}
			if (jckcharactersAttribute != null)
			{
				desc.JapChKorCharacterSet = jckcharactersAttribute.Value;
			}
			return desc;
		}
		/// <summary>
		/// Returns an empty list when the node has no children. Otherwise it adds each child's val
		/// attribute in document order, so every child is expected to be an element that carries
		/// val; a sharing field with three value children yields their three strings.
		/// </summary>
		private List<string> GetSupportedValues(XmlNode node)
		{
			List<string> list = new List<string>();
			if( node.HasChildNodes)
			{
				foreach( XmlNode valueNode in node.ChildNodes)
				{
					list.Add(valueNode.Attributes["val"].Value);
				}
			}
			return list;
		}
		#endregion
	}
}
