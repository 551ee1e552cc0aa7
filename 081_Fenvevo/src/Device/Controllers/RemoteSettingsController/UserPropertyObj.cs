/*
 * Plain holder for a user's display name, login name and password strings, each stored and
 * returned as given with no checks.
 */
namespace Device.Controllers.RemoteSettingsController
{
    public class UserPropertyObj
    {
        #region Private Fields

        private string username;
        private string loginUsername;
        /// <summary>
        /// Stored exactly as set; this class does not transform it.
        /// </summary>
        private string password;

        #endregion

        #region User Property

        public string Username
        {
            get { return username; }
            set { username = value; }
 
        }

        public string LoginUsername
        {
            get { return loginUsername; }
            set { loginUsername = value; }
 
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
 
        }

        #endregion

    }
}
