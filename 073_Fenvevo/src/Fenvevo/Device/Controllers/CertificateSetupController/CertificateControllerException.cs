/*
 * Carries an OperationResult out of a failing certificate operation, so a catch block can return
 * it directly. Constructors without an OperationResult argument build one marked Failed, with
 * either UnknownError or the given reason, and the reason-based ones can also keep an inner
 * exception.
 */
using System;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class CertificateControllerException : ApplicationException
    {
        private OperationResult operationResult;

        /// <summary>
        /// Uses the result's ToString as the message, for example "{Result = Failed, Reason =
        /// UnknownError, HtmlResponse.Length =0}". A null argument throws NullReferenceException
        /// before the field is set.
        /// </summary>
        public CertificateControllerException(OperationResult operationResult) :base(operationResult.ToString())
        {
            this.operationResult = operationResult;
        }

        public CertificateControllerException(OperationResult operationResult, String message):base(message)
        {
            this.operationResult = operationResult;
        }

        public CertificateControllerException(String message) :base(message)
        {
            this.operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
        }

        public CertificateControllerException(Reason reason) : base(reason.ToString())
        {
            this.operationResult = new OperationResult(Result.Failed, reason);
        }

        public CertificateControllerException(Reason reason, String message, Exception exception) : base(message, exception)
        {
            this.operationResult = new OperationResult(Result.Failed, reason);
        }

        public OperationResult OperationResult { get { return this.operationResult; } }
    }
}
