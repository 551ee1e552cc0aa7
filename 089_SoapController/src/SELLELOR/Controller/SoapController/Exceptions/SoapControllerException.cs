/*
 * Exception raised by the SOAP controller. Besides the message it carries three strings, a
 * sub-code, a reason and a result code, which are set through their properties after the exception
 * is built.
 */
using System;

namespace SELLELOR.Controller.SoapController.Exceptions
{
	/// <summary>
	/// SoapControllerの独自Exceptionクラスです。
	/// </summary>
    class SoapControllerException : Exception
    {
        /// <summary>
        /// These start as empty strings rather than null, so reading SubCode, Reason or ResultCode
        /// always gives a string even when nothing was set.
        /// </summary>
        private string sSubCode = string.Empty;
        private string sReason = string.Empty;
        private string sResultCode = string.Empty;

        public SoapControllerException()
            : base()
        {
        }

        public SoapControllerException(string message)
            : base(message)
        {
        }

        public string SubCode
        {
            get { return sSubCode; }
            set { sSubCode = value; }
        }

        public string Reason
        {
            get { return sReason; }
            set { sReason = value; }
        }

        public string ResultCode
        {
            get { return sResultCode; }
            set { sResultCode = value; }
        }
    }
}
