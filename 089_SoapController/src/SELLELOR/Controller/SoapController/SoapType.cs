/*
 * Defines the value types the controller contract exchanges: permit or prohibit flags for each job
 * kind, the authentication mode, the access level, user details, login credentials and service
 * version details.
 */
namespace SELLELOR.Controller.SoapController
{
    public enum PermitProhibit
    {
        /// <summary>
        /// Zero is NotSet, so a default JobAuthorization has every restriction NotSet.
        /// </summary>
        NotSet = 0, Permit, Prohibit
    }

    public enum AuthenticationStatus
    {
        LOCAL = 0, NETWORK, OFF
    }

    public struct JobAuthorization
    {
        public PermitProhibit print_restriction_black_and_white;
        public PermitProhibit print_restriction_full_color;
        public PermitProhibit copy_restriction_black_and_white;
        public PermitProhibit copy_restriction_single_color;
        public PermitProhibit copy_restriction_full_color;
        public PermitProhibit send_restriction;
        public PermitProhibit fax_send_restriction;
        public PermitProhibit storing_restriction_in_box;
        public PermitProhibit storing_restriction_in_memory;
    }

    public enum AccessLevel
    {
        /// <summary>
        /// Limited_User equals User (both 3), so the two cannot be told apart at runtime, and
        /// either one prints as a single name.
        /// </summary>
        NotSet = 0, DefaultAdmin, Admin, User, Limited_User = User
    }

    public struct UserInformation
    {
        public AccessLevel accessLevel;
        public string sUserName;
        public string sEmailAddress;
        public JobAuthorization jobAuth;
    }

    public struct UserInfo
    {
        public string loginUserName;
        public string password;
    }

    public struct ServiceInformation
    {
        public string sVersion;
        public string sReleaseData;
        public string sModelName;
        public string sInformation;
    }
}
