using System;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
    /// <summary>
    /// Класс исключения SmimeCertificateController.
    /// </summary>
    public class SmimeCertificateControllerException : System.ApplicationException
    {
        /// <summary>
        /// Для хранения результата выполнени операции работы с сертификатом.
        /// </summary>
        private SmimeOperationResult smimeOperationResult;

        /// <summary>
        /// Инициализация класса.
        /// </summary>
        /// <param name="smimeOperationResult"></param>
        public SmimeCertificateControllerException(SmimeOperationResult smimeOperationResult)
            : base(smimeOperationResult.ToString())
        {
            // Keeps the caller's result object as passed, so its Result, Reason, HtmlResponse and
            // Certificates stay readable from the catch site. The message is that object's
            // ToString summary.
            this.smimeOperationResult = smimeOperationResult;
        }

        /// <summary>
        /// Инициализация класса.
        /// </summary>
        /// <param name="smimeOperationResult"></param>
        public SmimeCertificateControllerException(SmimeOperationResult smimeOperationResult, string message)
            : base(message)
        {
            // Same as the constructor above, but the caller chooses the message instead of the
            // ToString summary.
            this.smimeOperationResult = smimeOperationResult;
        }

        /// <summary>
        /// Инициализация класса.
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public SmimeCertificateControllerException(string message)
            : base(message)
        {
            // With only a message there is no result from the device, so a Failed result with
            // UnknownError is built; SmimeOperationResult is therefore never null after this
            // constructor.
            smimeOperationResult = new SmimeOperationResult(Result.Failed, Reason.UnknownError);
        }

        /// <summary>
        /// Инициализация класса.
        /// </summary>
        /// <param name="reason">Причина.</param>
        public SmimeCertificateControllerException(Reason reason)
            : base(reason.ToString())
        {
            // The reason's enum name becomes the message, and the result is always Failed.
            smimeOperationResult = new SmimeOperationResult(Result.Failed, reason);
        }

        /// <summary>
        /// Создает ислючение.
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public SmimeCertificateControllerException(Reason reason, string message, Exception exception)
            : base(message, exception)
        {
            // Keeps the inner exception for logging while still giving callers a Failed result
            // with the given reason.
            smimeOperationResult = new SmimeOperationResult(Result.Failed, reason);            
        }

        /// <summary>
        /// Результат операций с сертификатом.
        /// </summary>
        public SmimeOperationResult SmimeOperationResult
        {
            get
            {
                // Read-only; the result is fixed at construction.
                return smimeOperationResult;
            }
        }
    }
}
