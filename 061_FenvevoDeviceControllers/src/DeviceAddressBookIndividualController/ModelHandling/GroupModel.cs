namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
    /// <summary>
    /// Limits for entries in the Group directory, and field rules for its name, subname and member
    /// name.
    /// </summary>
    public class GroupModel
    {
		#region Defs
        /// <summary>
        /// The field descriptions stay null unless the group list has a field element with the
        /// matching name.
        /// </summary>
        private FieldDescription name;
        private FieldDescription subname;
        private FieldDescription memberName;

		/// <summary>
		/// The counts stay 0 when the matching group list attribute is missing, so 0 also means
		/// "not specified".
		/// </summary>
		private int maxEmail;
		private int maxFtpSmb;
		private int maxFax;
		private int maxIFax;
		private int faxIndependent; 
		#endregion
		#region Constructor
        public GroupModel()
        {
        }
		#endregion
		#region Properties
        public FieldDescription Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public FieldDescription Subname
        {
            get
            {
                return subname;
            }
            set
            {
                subname = value;
            }
        }

		/// <summary>
		/// Description of member name field.
		/// </summary>
		public FieldDescription MemberName
		{
			get
			{
				return memberName;
			}
			set
			{
				memberName = value;
			}
		}

        /// <summary>
        /// Maximum number of Email addresses which can be added to 
        /// one address book registered in Group directory.
        /// </summary>
        public int MaxEmail
        {
            get
            {
                return maxEmail;
            }
            set
            {
                maxEmail = value;
            }
        }

        /// <summary>
        /// Maximum number of FAX addresses which can be added to 
        /// one address book registered in Group directory.
        /// </summary>
        public int MaxFax
        {
            get
            {
                return maxFax;
            }
            set
            {
                maxFax = value;
            }
        }
        /// <summary>
        /// Maximum number of FTP(s) and SMB addresses which can be added to 
        /// one address book registered in Group directory.
        /// </summary>
        public int MaxFtpSmb
        {
            get
            {
                return maxFtpSmb;
            }
            set
            {
                maxFtpSmb = value;
            }
        }

        /// <summary>
        /// Maximum number of Internet FAX addresses which can be added to one address 
        /// book registered in Group directory.
        /// </summary>
        public int MaxIFax
        {
            get
            {
                return maxIFax;
            }
            set
            {
                maxIFax = value;
            }
        }
		///<summary>
		/// Availability of Fax Independent 
		///</summary>
		public int FaxIndependent
		{
			get
			{
				return faxIndependent;
			}
			set
			{
				faxIndependent = value;
			}
		}
		#endregion
	}
}
