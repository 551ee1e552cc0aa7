/*
 * Carries one device user's ID, display name, login name, kana reading and, when set, a password.
 * The two device constructors copy from USER_INFO or USER_INFORMATION_ENTRY, and turn the numeric
 * id of the latter into text. UserListValue uses the login as the key to find users and drop
 * duplicates.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{

    public class UserValue : ICloneable
    {
        public const string NOT_SUPPORTED = "N/A";

        private String userID;
        private String userName;
        private String userLogin;
        private String userNameKana;
        private String userPassword;

        public UserValue()
        { }

        /// <summary>
        /// Sets only login and password; ID, name and kana stay null.
        /// </summary>
        public UserValue(String userLogin, String userPassword)
        {
            this.userLogin = userLogin;
            this.userPassword = userPassword;
        }

        public UserValue(String userID, String userName, String userLogin, String userNameKana)
        {
            this.userID = userID;
            this.userName = userName;
            this.userLogin = userLogin;
            this.userNameKana = userNameKana;
        }

        public UserValue(USER_INFO user)
        {
            this.userID = user.UserID;
            this.userName = user.UserName;
            this.userLogin = user.UserLoginName;
            this.userNameKana = user.UserNameKana;
        }

        public UserValue(USER_INFORMATION_ENTRY user)
        {
            UserName = user.user_name;
            UserLogin = user.login_user_name;
            // The numeric id becomes its default ToString text, so an id of 12 is stored as "12".
            UserID = user.id.ToString();
            UserNameKana = user.furigana;
        }

        public String UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public String UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public String UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        public String UserNameKana
        {
            get { return userNameKana; }
            set { userNameKana = value; }
        }

        public String UserPassword
        {
            get { return userPassword; }
            set { userPassword = value; }
        }

        /// <summary>
        /// The copy leaves out userPassword, so a cloned user has a null password.
        /// </summary>
        public object Clone()
        {
            return new UserValue(this.userID, this.userName, this.userLogin, this.userNameKana);
        }

        /// <summary>
        /// Compares ID, name, login and kana but not password. o must be non-null, and all four
        /// fields of the other value must be non-null because Equals is called on each.
        /// </summary>
        public bool Equals(Object o)
        {
            if (o.GetType().Equals(this.GetType()))
            {
                UserValue value = (UserValue)o;
                return value.UserID.Equals(this.userID) && value.UserName.Equals(this.userName)
                    && value.UserLogin.Equals(this.userLogin) && value.UserNameKana.Equals(this.userNameKana);
            }
            return false;
        }
    }
}
