using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
    /// <summary>
    /// Имплементация Operator'а для работы с безопасным режимом аппарата.
    /// </summary>
    internal class UserSecurityOp : UserOperator
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="adminValue">Текущие аутентификационные данные для того, чтобы иметь возможность залочить Security.</param>
        /// <param name="mibDictionary">
        /// Ссылка на кэширующуй словарь.
        /// Внимание. Изменения MIB-параметров, относящихся к опциям аутентификации, например timeout'а работы
        /// залоченного Security,  приводят к невалидности кэша, поэтому перестраховочно будем очищать словарь
        /// после любых изменений.
        /// </param>
        public UserSecurityOp(UserValue adminValue, Dictionary<string, string> mibDictionary)
            : base(mibDictionary)
        {
            // These are the credentials that UnLockSecurity and UnlockAccounting send to the
            // device. Their login and password are read at each unlock call, not here.
            this.adminValue = adminValue;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Залочить режим Security.
        /// </summary>
        /// <returns>true в случае успеха, false в случае провала</returns>
        public bool LockSecurity()
        {
            // мы точно знаем, что 15 байт запишутся в MIB-параметр USER_LIST_SECURITY_LOCK
            byte[] buffer = { Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F') };

            // There is no read-back after the write, so the result is only the status of the
            // write.
            return SendSetMessage(USER_LIST_SECURITY_LOCK, buffer);
        }

        /// <summary>
        /// Разлочить режим Security.
        /// </summary>
        /// <returns>true в случае успеха, false в случае провала</returns>
        public bool UnLockSecurity()
        {
            // The first attempt omits the local-authentication flag. Only if the lock still does
            // not read back as unlocked is a second message sent with the trailing
            // LOCAL_AUTHENTICATION byte. The return value is the outcome of the last write, not a
            // fresh check of the lock state.
            var message = GenerateSecurityMessage(adminValue, false);

            var result = SendSetMessage(USER_LIST_SECURITY_LOCK, message);
            if (!IsSecurityUnlocked())
            {
                message = GenerateSecurityMessage(adminValue, true);

                result = SendSetMessage(USER_LIST_SECURITY_LOCK, message);
            }

            return result;
        }

        /// <summary>
        /// Выяснить, разлочен ли режим Security.
        /// </summary>
        /// <returns>true, если разлочен, иначе false</returns>
        public bool IsSecurityUnlocked()
        {
            var isUnlocked = false;
            var resultMes = SendGetMessage(USER_LIST_SECURITY_LOCK);
            // The reply must match SECURITY_UNLOCKED_MASK exactly; any other reply, including an
            // empty one, counts as locked.
            if (resultMes.Equals(SECURITY_UNLOCKED_MASK))
            {
                isUnlocked = true;
            }

            return isUnlocked;
        }

        /// <summary>
        /// Залочить механизм учета счетчиков аппарата для данного пользователя.
        /// </summary>
        /// <returns>true в случае успеха, false в случае провала</returns>
        public bool LockAccounting()
        {
            // мы точно знаем, что 15 байт запишутся в MIB-параметр KEY_ACNT_SECURITY_LOCK
            byte[] buffer = { Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F'),
                              Convert.ToByte('F'), Convert.ToByte('F'), Convert.ToByte('F') };

            return SendSetMessage(KEY_ACNT_SECURITY_LOCK, buffer);
        }

        /// <summary>
        /// Разлочить механизм учета счетчиков аппарата для данного пользователя.
        /// </summary>
        /// <returns>true в случае успеха, false в случае провала</returns>
        public bool UnlockAccounting()
        {
            // This is the same two-step attempt as UnLockSecurity: plain credentials first, then
            // the local-authentication byte if accounting still reads as locked. The result is
            // that of the last write.
            var message = GenerateSecurityMessage(adminValue, false);

            var result = SendSetMessage(KEY_ACNT_SECURITY_LOCK, message);
            if (!IsAccountingUnlocked())
            {
                message = GenerateSecurityMessage(adminValue, true);

                result = SendSetMessage(KEY_ACNT_SECURITY_LOCK, message);
            }

            return result;
        }

        /// <summary>
        /// Выяснить, разлочен ли механизм учета счетчиков аппарата.
        /// </summary>
        /// <returns>true, если разлочен, иначе false</returns>
        public bool IsAccountingUnlocked()
        {
            var isUnlocked = false;
            var resultMes = SendGetMessage(KEY_ACNT_SECURITY_LOCK);
            if (resultMes.Equals(SECURITY_UNLOCKED_MASK))
            {
                isUnlocked = true;
            }

            return isUnlocked;
        }

        /// <summary>
        /// Генерация лок/разлок сообщения Security. Для внешнего использования.
        /// </summary>
        /// <param name="user">Данные пользователя. Не могут быть NULL.</param>
        /// <param name="isLocalAuth">Установить локальную аутентификацию.</param>
        /// <returns>Сгенерированный байт-массив.</returns>
        /// <exception cref="System.ArgumentException">Если свойства параметра <paramref name="user"/> = NULL.</exception>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="user"/> = NULL.</exception>
        public static byte[] GenerateSecurityMessage(UserValue user, bool isLocalAuth)
        {
            // user must not be null. Its login and password are passed on unchanged, so a null
            // login fails in the overload below.
            return GenerateSecurityMessage(user.UserLogin, user.UserPassword, isLocalAuth);
        }

        /// <summary>
        /// Генерация лок/разлок сообщения Security. Для внешнего использования.
        /// </summary>
        /// <param name="loginString">Логин пользователя (максимум 40 символов). Не может быть NULL.</param>
        /// <param name="passwordString">Пароль пользователя (максимум 15 символов). Может быть NULL.</param>
        /// <param name="isLocalAuth">Установить локальную аутентификацию.</param>
        /// <returns>Сгенерированный байт-массив.</returns>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="loginString"/> = NULL.</exception>
        public static byte[] GenerateSecurityMessage(string loginString, string passwordString, bool isLocalAuth)
        {
            byte[] resultBuf;

            var enc = new UTF8Encoding();

            // A null password is sent as an empty field with length byte 0.
            passwordString = (passwordString != null) ? passwordString : "";

            var loginBuf = enc.GetBytes(loginString);
            var passwordBuf = enc.GetBytes(passwordString);
            // Lengths are UTF-8 byte counts, not characters, and each must fit in one byte. A
            // login or password above 255 bytes cannot be encoded, and building the message then
            // throws.
            var loginLength = (byte)loginBuf.Length;
            var passwordLength = (byte)passwordBuf.Length;

            if (isLocalAuth)
            {
                // Layout: [login length][login][password length][password][1 if local]. Example:
                // login "adm" and password "12" give 3,'a','d','m',2,'1','2', which is 7 bytes, or
                // 8 with the local flag.
                resultBuf = new byte[1 + loginLength + 1 + passwordLength + 1];
            }
            else
            {
                resultBuf = new byte[1 + loginLength + 1 + passwordLength];
            }

            byte[] locBuf = { loginLength };
            locBuf.CopyTo(resultBuf, 0);

            loginBuf.CopyTo(resultBuf, 1);

            byte[] locBuf2 = { passwordLength };
            locBuf2.CopyTo(resultBuf, 1 + loginLength);

            passwordBuf.CopyTo(resultBuf, 1 + loginLength + 1);

            if (isLocalAuth)
            {
                resultBuf[resultBuf.Length - 1] = LOCAL_AUTHENTICATION;
            }

            return resultBuf;
        }

        #endregion

        #region Private fields

        private const byte LOCAL_AUTHENTICATION = 1;
        private const string SECURITY_UNLOCKED_MASK = "F";
        private UserValue adminValue;

        #endregion
    }
}
