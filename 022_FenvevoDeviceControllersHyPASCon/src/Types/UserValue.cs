/*
 * Holds a login and password pair. Equality and the hash code use only the login, so two values
 * that differ only in password compare equal, and Clone builds a new instance holding the same two
 * strings.
 */
using System;

namespace Fenvevo.Device.Controllers.HyPASController.Types
{
    public class UserValue : ICloneable
    {
        #region Constants

        public const string NOT_SUPPORTED = "N/A";

        #endregion

        #region Variables

        private string _userLogin = string.Empty;
        private string _userPassword = string.Empty;

        #endregion

        #region Ctors

        public UserValue()
        {
        }

        public UserValue(
            string userLogin,
            string userPassword)
        {
            _userLogin = userLogin;
            _userPassword = userPassword;
        }

        #endregion

        #region Public properties

        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; }
        }

        public string UserPassword
        {
            get { return _userPassword; }
            set { _userPassword = value; }
        }
       
        #endregion

        #region Public methods

        public Object Clone()
        {
            return new UserValue(_userLogin, _userPassword);
        }

        public override bool Equals(object o)
        {
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a UserValue; the login comparison is case-sensitive.
            if (o.GetType().Equals(this.GetType()))
            {
                UserValue userValue = (UserValue)o;

                return userValue.UserLogin.Equals(this._userLogin);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashing only the login keeps the hash consistent with Equals; a null login hashes to
            // 0.
            return _userLogin == null ? 0 : _userLogin.GetHashCode();
        }

        #endregion
    }
}
