using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
    /// <summary>
    /// Holds the device's address book limits and field rules. It is plain data with no checks, so
    /// counts and maximums are not compared anywhere in this class.
    /// </summary>
    public class IndividualAddressModel
    {
        #region members
        FieldDescription name;
        FieldDescription subname;
        FieldDescription sharing;

        int maxEmail;
        int maxFtpSmb;
        int maxFax;
        int maxIFax;
        int faxIndependent;

        /// <summary>
        /// The maximum number of individual entries the book allows. Nothing here stops
        /// CountIndivAddress from going past it.
        /// </summary>
        int maxIndivAddress;
        int countIndivAddress;
        /// <summary>
        /// Stays null until it is set, since the class has no constructor that creates the list.
        /// </summary>
        List<string> allSharingTypes;
        #endregion
        #region Accessors

        /// <summary>
        /// Gets or sets the max indiv address.
        /// </summary>
        /// <value>The max indiv address.</value>
        public int MaxIndivAddress
        {
            get { return maxIndivAddress; }
            set { maxIndivAddress = value; }
        }

        /// <summary>
        /// Gets or sets the count indiv address.
        /// </summary>
        /// <value>The count indiv address.</value>
        public int CountIndivAddress
        {
            get { return countIndivAddress; }
            set { countIndivAddress = value; }
        }


        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public FieldDescription Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the subname.
        /// </summary>
        /// <value>The subname.</value>
        public FieldDescription Subname
        {
            get { return subname; }
            set { subname = value; }
        }

        /// <summary>
        /// Gets or sets the sharing.
        /// </summary>
        /// <value>The sharing.</value>
        public FieldDescription Sharing
        {
            get { return sharing; }
            set { sharing = value; }
        }

        /// <summary>
        /// Gets or sets the max email.
        /// </summary>
        /// <value>The max email.</value>
        public int MaxEmail
        {
            get { return maxEmail; }
            set { maxEmail = value; }
        }

        /// <summary>
        /// Gets or sets the max fax.
        /// </summary>
        /// <value>The max fax.</value>
        public int MaxFax
        {
            get { return maxFax; }
            set { maxFax = value; }
        }

        /// <summary>
        /// Gets or sets the max FTP SMB.
        /// </summary>
        /// <value>The max FTP SMB.</value>
        public int MaxFtpSmb
        {
            get { return maxFtpSmb; }
            set { maxFtpSmb = value; }
        }

        /// <summary>
        /// Gets or sets the max I fax.
        /// </summary>
        /// <value>The max I fax.</value>
        public int MaxIFax
        {
            get { return maxIFax; }
            set { maxIFax = value; }
        }

        /// <summary>
        /// Gets or sets the fax independent.
        /// </summary>
        /// <value>The fax independent.</value>
        public int FaxIndependent
        {
            get { return faxIndependent; }
            set { faxIndependent = value; }
        }

        /// <summary>
        /// Gets or sets the all sharing types.
        /// </summary>
        /// <value>The all sharing types.</value>
        public List<string> AllSharingTypes
        {
            get { return allSharingTypes; }
            set { allSharingTypes = value; }
        }

		#endregion
	}
}
