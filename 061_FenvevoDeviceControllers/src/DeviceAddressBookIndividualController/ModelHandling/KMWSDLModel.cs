/*
 * Holds the kmwsdl-list settings of one address book model: one integer for each read, add, edit
 * and delete action on contacts, groups and one-touch keys, plus two flags. LoadABModel creates
 * one per model and overwrites only the fields whose attributes appear, so the initializers below
 * are the values in effect whenever the XML omits them.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
    public class KMWSDLModel
    {
        #region Defs
        /// <summary>
        /// Contact and group values default to 10 and one-touch-key values to 2; every model whose
        /// configuration lacks the attribute reports these, so changing them changes those models.
        /// </summary>
        private int readContacts = 10;
        private int readGroups = 10;
        private int addContacts = 10;
        private int addGroups = 10;
        private int editContacts = 10;
        private int editGroups = 10;
        private int delContacts = 10;
        private int delGroups = 10;
		/// <summary>
		/// Defaults to false, so one-touch keys count as unsupported unless support-onetouchkeys is
		/// present and parses as true.
		/// </summary>
		private bool supportOneTouchKeys;

		private int readOneTouchKeys = 2;
		private int addOneTouchKeys = 2;
		private int editOneTouchKeys = 2;
		private int delOneTouchKeys = 2;
		/// <summary>
		/// Defaults to true, the one flag that is on without any XML attribute.
		/// </summary>
		private bool showOneTouchKeyName = true; 
		#endregion
		#region Constructor
		public KMWSDLModel()
		{
		}
		#endregion
		#region Properties
		public int ReadContacts
		{
			get
			{
				return readContacts;
			}
			set
			{
				readContacts = value;
			}
		}

		public int ReadGroups
		{
			get
			{
				return readGroups;
			}
			set
			{
				readGroups = value;
			}
		}

		public int AddContacts
		{
			get
			{
				return addContacts;
			}
			set
			{
				addContacts = value;
			}
		}

		public int AddGroups
		{
			get
			{
				return addGroups;
			}
			set
			{
				addGroups = value;
			}
		}

		public int EditContacts
		{
			get
			{
				return editContacts;
			}
			set
			{
				editContacts = value;
			}
		}

		public int EditGroups
		{
			get
			{
				return editGroups;
			}
			set
			{
				editGroups = value;
			}
		}

		public int DelContacts
		{
			get
			{
				return delContacts;
			}
			set
			{
				delContacts = value;
			}
		}

		public int DelGroups
		{
			get
			{
				return delGroups;
			}
			set
			{
				delGroups = value;
			}
		}

		public bool IsSupportOneTouchKey
		{
			get
			{
				return supportOneTouchKeys;
			}
			set
			{
				supportOneTouchKeys = value;
			}
		}

		public int ReadOneTouchKeys
		{
			get
			{
				return readOneTouchKeys;
			}
			set
			{
				readOneTouchKeys = value;
			}
		}

		public int AddOneTouchKeys
		{
			get
			{
				return addOneTouchKeys;
			}
			set
			{
				addOneTouchKeys = value;
			}
		}

		public int EditOneTouchKeys
		{
			get
			{
				return editOneTouchKeys;
			}
			set
			{
				editOneTouchKeys = value;
			}
		}

		public int DelOneTouchKeys
		{
			get
			{
				return delOneTouchKeys;
			}
			set
			{
				delOneTouchKeys = value;
			}
		}

		public bool ShowOneTouchKeyName
		{
			get
			{
				return showOneTouchKeyName;
			}
			set
			{
				showOneTouchKeyName = value;
			}
		} 
		#endregion
	}
}
