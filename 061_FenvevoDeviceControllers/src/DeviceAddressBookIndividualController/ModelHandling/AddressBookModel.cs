namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
    /// <summary>
    /// Capability description of one device model: directory limits, current counts, and the
    /// personal, group, individual and web-service submodels.
    /// </summary>
    public class AddressBookModel
    {
		#region Inner classes
		/// <summary>
		/// Device generation.
		/// </summary>
		public enum DeviceGenerations
		{
			Unknown = 0,
			SF,
			WC1,
			WC2,
			WC3,
			/// <summary>
			/// 2nd Generation Digital MFP
			/// </summary>
			GDI2,
			/// <summary>
			/// 3rd Generation Digital MFP
			/// </summary>
			GDI3
		};
		#endregion
		#region Defs
        private int maxIndivAddress;
        /// <summary>
        /// The count fields are never set by the loader. They stay 0 until a caller assigns them.
        /// </summary>
        private int countIndivAddress;
        private int maxCommonAddbooks;
        private int maxPersons;
        private int countPersonalAddress;
        private int countGroupAddress;
        private int maxGroups;
        private int maxPersonsInGroup;
        /// <summary>
        /// Filled with the name used to look up the model. It is also the cache key in the handler.
        /// </summary>
        private string basedModelName;
        /// <summary>
        /// No property exposes this field.
        /// </summary>
        private string displayModelName;
        private DeviceGenerations deviceGeneration;
        private PersonalModel personalModel;
        private GroupModel groupModel;
        private KMWSDLModel kmwsdlModel;
		private IndividualAddressModel individualModel;
		private int maxOneTouchKeys;
		private int maxSpecifiedUsers;
		#endregion

		#region Constructors
		/// <summary>
		/// The personal, group and individual submodels start as empty, non-null instances. The
		/// loader may replace the group and individual ones. KmwsdlModel stays null until a load
		/// assigns it.
		/// </summary>
		public AddressBookModel()
		{
			personalModel = new PersonalModel();
			groupModel = new GroupModel();
			individualModel = new IndividualAddressModel();
		}
		#endregion

		#region Properties
        public int MaxIndivAddress
        {
            get
            {
                return maxIndivAddress;
            }
            set
            {
                maxIndivAddress = value;
            }
        }

        public int CountIndivAddress
        {
            get
            {
                return countIndivAddress;
            }
            set
            {
                countIndivAddress = value;
            }
        }

        public int MaxCommonAddbooks
        {
            get
            {
                return maxCommonAddbooks;
            }
            set
            {
                maxCommonAddbooks = value;
            }
        }

        /// <summary>
        /// Maximum number of address books which are registered in Personal directory.
        /// </summary>
        public int MaxPersons
        {
            get
            {
                return maxPersons;
            }
            set
            {
                maxPersons = value;
            }
        }
        /// <summary>
        /// Currently counted number of address books which are registered in Personal directory.
        /// </summary>
        public int CountPersonalAddress
        {
            get
            {
                return countPersonalAddress;
            }
            set
            {
                countPersonalAddress = value;
            }
        }

        /// <summary>
        /// Maximum number of address books which are registered in Group directory.
        /// </summary>
        public int MaxGroups
        {
            get
            {
                return maxGroups;
            }
            set
            {
                maxGroups = value;
            }
        }
		/// <summary>
		/// Maximum number of Person addresses in Group.
		/// </summary>
		public int MaxPersonsInGroup
		{
			get
			{
				return maxPersonsInGroup;
			}
			set
			{
				maxPersonsInGroup = value;
			}
		}
        /// <summary>
        /// Currently counted number of address books which are registered in Group directory.
        /// </summary>
        public int CountGroupAddress
        {
            get
            {
                return countGroupAddress;
            }
            set
            {
                countGroupAddress = value;
            }
        }

        /// <summary>
        /// Basic model name.
        /// </summary>
        public string BasedModelName
        {
            get
            {
                return basedModelName;
            }
            set
            {
                basedModelName = value;
            }
        }

        /// <summary>
        /// Device generation.
        /// </summary>
        public DeviceGenerations DeviceGeneration
        {
            get
            {
                return deviceGeneration;
            }
            set
            {
                deviceGeneration = value;
            }
        }

		/// <summary>
		/// Personal model of individual address book.
		/// </summary>
		public PersonalModel PersonalModel
		{
			get
			{
				return personalModel;
			}
			set
			{
				personalModel = value;
			}
		}
		/// <summary>
		/// Group model of address book.
		/// </summary>
		public GroupModel GroupModel
		{
			get
			{
				return groupModel;
			}
			set
			{
				groupModel = value;
			}
		}
		/// <summary>
		/// KMWSDL model of address book.
		/// </summary>
		public KMWSDLModel KmwsdlModel
		{
			get
			{
				return kmwsdlModel;
			}
			set
			{
				kmwsdlModel = value;
			}
		}
		/// <summary>
		/// Individual model of address book.
		/// </summary>
		public IndividualAddressModel IndividualAddressModel
		{
			get
			{
				return individualModel;
			}
			set
			{
				individualModel = value;
			}
		}
		public int MaxOneTouchKeys
		{
			get
			{
				return maxOneTouchKeys;
			}
			set
			{
				maxOneTouchKeys = value;
			}
		}

		public int MaxSpecifiedUsers
		{
			get
			{
				return maxSpecifiedUsers;
			}
			set
			{
				maxSpecifiedUsers = value;
			}
		}
		#endregion
    }
}
