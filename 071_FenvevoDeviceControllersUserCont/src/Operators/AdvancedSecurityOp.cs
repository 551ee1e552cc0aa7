using System;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
    /// <summary>
    /// Имплементация Operator'а для работы с дополнительными опциями аутентификации.
    /// </summary>
    internal class AdvancedSecurityOp : UserOperator
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="mibDictionary">
        /// Ссылка на кэширующуй словарь.
        /// Внимание. Изменения MIB-параметров, относящихся к опциям аутентификации (USER_AUTH_ENABLE,
        /// USER_AUTH_DOMAIN_NAME, USER_AUTH_HOST_NAME, USER_AUTH_JOB_PERM), приводят к невалидности кэша,
        /// поэтому перестраховочно будем очищать словарь после любых изменений.
        /// </param>
        public AdvancedSecurityOp(System.Collections.Generic.Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Получить информацию о доплнительных опциях аутентификации.
        /// </summary>
        /// <returns>Объект SecurityValue, представляющи информацию об аутентификации.</returns>
        /// <exception cref="Fenvevo.Device.Controllers.UserController.Exceptions.UserControllerException">
        /// Ошибка при работе с аппаратом. <seealso cref="Fenvevo.Device.Controllers.UserController.Exceptions.UserControllerException"/>
        /// </exception>
        public SecurityValue GetAdvancedSecurity()
        {
            // The value is filled in three steps: the mode, then domain and host for the network
            // modes, then job permission. Any out-of-range reply throws, so a partly filled value
            // is never returned.
            var resultValue = new SecurityValue();

            var serverType = SendGetIntMessage(USER_AUTH_ENABLE);
            // Only device codes 1 to 4 are accepted as authentication modes; any other reply
            // throws exc_cannot_get_auth_parms.
            if (serverType >= 1 && serverType <= 4)
            {
                try
                {
                    resultValue.ServerType =
                        (SecurityValue.ServerTypes)Enum.Parse(typeof(SecurityValue.ServerTypes), serverType.ToString());

                    // For the other modes, DomainName and ServerName are not read and keep the
                    // values set by new SecurityValue().
                    switch (resultValue.ServerType)
                    {
                        // Запрашиваем доп. информацию только в режимах NTLM и Kerberos
                        case SecurityValue.ServerTypes.Net_NTLM:
                        case SecurityValue.ServerTypes.Net_Kerberos:
                            resultValue.DomainName = SendGetMessage(USER_AUTH_DOMAIN_NAME);
                            resultValue.ServerName = SendGetMessage(USER_AUTH_HOST_NAME);
                            break;
                    }
                }
                catch (InvalidOperationException)
                {
                    throw new UserControllerException(ResourceService.GetString("exc_incorrect_auth_type"));
                }
            }
            else
            {
                throw new UserControllerException(ResourceService.GetString("exc_cannot_get_auth_parms"));
            }

            var permitUnknownJob = SendGetIntMessage(USER_AUTH_JOB_PERM);
            // The device encodes job permission as 1 = permit and 2 = deny; any other reply
            // throws.
            if (permitUnknownJob > 0 && permitUnknownJob < 3)

            {
                resultValue.PermitUnknownJob = (permitUnknownJob == 1 ? true : false);
            }
            else
            {
                throw new UserControllerException(ResourceService.GetString("exc_cannot_get_permit_job"));
            }

            return resultValue;
        }

        /// <summary>
        /// Задать параметры о доплнительных опциях аутентификации.
        /// </summary>
        /// <param name="securityValue">Объект SecurityValue, представляющи информацию об аутентификации. Не может быть NULL.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="securityValue">securityValue</paramref> = NULL.</exception>
        /// <exception cref="Fenvevo.Device.Controllers.UserController.Exceptions.UserControllerException">Ошибка при работе с аппаратом</exception>
        public void SetAdvancedSecurity(SecurityValue securityValue)
        {
            if (securityValue == null)
            {
                throw new ArgumentNullException("securityValue");
            }

            // The mode is written first, and each failed write stops the method. Earlier writes
            // are not undone, so a failure on domain, host or job permission leaves the new mode
            // already applied on the device.
            var methodResult = SendSetMessage(USER_AUTH_ENABLE, (int)securityValue.ServerType);
            if (!methodResult)
            {
                throw new UserControllerException(ResourceService.GetString("exc_cannot_set_auth_parms"));
            }

            // For the other modes, the domain and host stored on the device are left unchanged.
            switch (securityValue.ServerType)
            {
                // дополнителные параметры устанавливаются только для NTLM и Kerberos
                case SecurityValue.ServerTypes.Net_NTLM:
                case SecurityValue.ServerTypes.Net_Kerberos:
                    methodResult = SendSetMessage(USER_AUTH_DOMAIN_NAME, securityValue.DomainName);
                    if (!methodResult)
                    {
                        throw new UserControllerException(ResourceService.GetString("exc_cannot_set_domain"));
                    }

                    methodResult = SendSetMessage(USER_AUTH_HOST_NAME, securityValue.ServerName);
                    if (!methodResult)
                    {
                        throw new UserControllerException(ResourceService.GetString("exc_cannot_set_host"));
                    }
                    break;
            }

            // This uses the same encoding the getter reads: true becomes 1 and false becomes 2. It
            // is written for every mode.
            methodResult = SendSetMessage(USER_AUTH_JOB_PERM, securityValue.PermitUnknownJob ? 1 : 2);
            if (!methodResult)
            {
                throw new UserControllerException(ResourceService.GetString("exc_cannot_set_permit_job"));
            }
        }

        #endregion
    }
}
