/*
 * Locks and unlocks the device's user-list security by writing to the USER_LIST_SECURITY_LOCK
 * object, and reads the same object to tell whether it is unlocked. Unlocking sends the
 * administrator credentials given at construction, encoded by GenerateSecurityMessage; if a
 * read-back still shows the lock, it resends them with the local-authentication flag.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.HyPASController.Operators
{
    internal class UserSecurityOp : BaseOperator
    {
        #region Constants

        /// <summary>
        /// Appended as the final byte when local authentication is requested.
        /// </summary>
        private const byte LOCAL_AUTHENTICATION = 1;

        /// <summary>
        /// The object counts as unlocked only when its UTF-8 text equals this exactly.
        /// </summary>
        private const string SECURITY_UNLOCKED_MASK = "F";

        #endregion

        #region Variables

        private UserValue adminValue;

        #endregion

        #region Ctors

        public UserSecurityOp(UserValue adminValue, Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
            this.adminValue = adminValue;
        }

        #endregion

        #region Public methods

        /**
         * Locks the security
         * @return
         * @throws HyPASControllerException
         */
        public bool LockSecurity()
        {
            // A fixed fifteen-byte payload, sent with the target's own timeout rather than the
            // raised one used for unlocking.
            byte[] message = new byte[15] { 70, 70, 70, 70, 70, 70, 70, 70, 70, 70, 70, 70, 70, 70, 70 };
            return SendSetMessage(USER_LIST_SECURITY_LOCK, message);
        }

        /**
         * Unlocks the security
         * @return
         * @throws HyPASControllerException
         */
        public bool UnLockSecurity()
        {
            byte[] message = GenerateSecurityMessage(adminValue, false);

            // Credentials go out without the local flag first, and each attempt waits at least
            // 30000 in the target's timeout units.
            bool returnValue = SendSetMessage(30000, USER_LIST_SECURITY_LOCK, message);

            // The retry's result replaces the first one and the lock is not read again afterwards,
            // so true means only that the last SET was accepted.
            if (!IsSecurityUnlocked())
            {
                message = GenerateSecurityMessage(adminValue, true);
                returnValue = SendSetMessage(30000, USER_LIST_SECURITY_LOCK, message);
            }

            return returnValue;
        }

        /**
         * Gets if the security is unlocked
         * @return
         * @throws HyPASControllerException
         */
        public bool IsSecurityUnlocked()
        {
            bool returnValue = false;
            string value = SendGetMessage(USER_LIST_SECURITY_LOCK);
            if (value.Equals(SECURITY_UNLOCKED_MASK))
            {
                returnValue = true;
            }
            return returnValue;
        }

        #endregion

        #region Utility methods

        public static byte[] GenerateSecurityMessage(UserValue user, bool isLocalAuth)
        {
            return GenerateSecurityMessage(user.UserLogin, user.UserPassword, isLocalAuth);
        }

        /// <summary>
        /// Layout: login length byte, login bytes, password length byte, password bytes, then a 1
        /// when isLocalAuth. Login "admin" with password "pw" gives 05 a d m i n 02 p w, 9 bytes,
        /// or 10 with the flag. Each UTF-8 part must stay within 255 bytes, since its length is
        /// cast to one byte.
        /// </summary>
        public static byte[] GenerateSecurityMessage(string loginString, string passwordString, bool isLocalAuth)
        {
            byte[] returnValue;
            UTF8Encoding utf8Encoding = new UTF8Encoding();
            // A null password is sent as zero length; a null login is not replaced and makes
            // GetBytes throw.
            passwordString = (passwordString != null ? passwordString : "");
            byte[] login = utf8Encoding.GetBytes(loginString);
            byte[] password = utf8Encoding.GetBytes(passwordString);

            byte loginLength = (byte)login.Length;
            byte passwordLength = (byte)password.Length;

            if (isLocalAuth)
                returnValue = new byte[1 + loginLength + 1 + passwordLength + 1];
            else
                returnValue = new byte[1 + loginLength + 1 + passwordLength];

            byte[] loginLengthByte = new byte[1];
            loginLengthByte[0] = loginLength;
            loginLengthByte.CopyTo(returnValue, 0);

            login.CopyTo(returnValue, 1);

            loginLengthByte = new byte[1];
            loginLengthByte[0] = passwordLength;
            loginLengthByte.CopyTo(returnValue, 1 + loginLength);

            password.CopyTo(returnValue, 1 + loginLength + 1);

            if (isLocalAuth)
                returnValue[returnValue.Length - 1] = LOCAL_AUTHENTICATION;

            return returnValue;
        }
        #endregion
    }
}
