/*
 * Outcome object that certificate operations return or carry inside
 * CertificateControllerException. It holds a Result, a Reason explaining a failure, optionally the
 * HTML page the device answered with, and optionally a list of CertificateInfo entries. All
 * members are mutable. Public methods commonly create one as Failed/UnknownError and overwrite
 * Result and Reason as the operation proceeds.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class OperationResult
    {
        /// <summary>The result 069's wizard compares with.</summary>
        public const Result SUCCESS = Result.Success;

        #region Member variables
        /// <summary>
        /// When built with the parameterless constructor, result and reason hold their enum types'
        /// default zero values.
        /// </summary>
        private Result result;
        private Reason reason;
        /// <summary>
        /// Set when a device page was read for a failed request, as with a rejected import or
        /// delete; otherwise null.
        /// </summary>
        private String htmlResponse;

        /// <summary>
        /// Gets or sets the certificates.
        /// </summary>
        /// <value>The certificates.</value>
        private List<CertificateInfo> certificates;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationResult" /> class.
        /// </summary>
        public OperationResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationResult" /> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="reason">The reason.</param>
        public OperationResult(Result result, Reason reason)
        {
            this.result = result;
            this.reason = reason;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationResult" /> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="reason">The reason.</param>
        /// <param name="htmlResponse">The HTML response.</param>
        public OperationResult(Result result, Reason reason, String htmlResponse)
        {
            this.result = result;
            this.reason = reason;
            this.htmlResponse = htmlResponse;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public Result Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>The reason.</value>
        public Reason Reason
        {
            get { return this.reason; }
            set { this.reason = value; }
        }

        /// <summary>
        /// Gets or sets the HTML response.
        /// </summary>
        /// <value>The HTML response.</value>
        public String HtmlResponse
        {
            get { return this.htmlResponse; }
            set { this.htmlResponse = value; }
        }

        /// <summary>
        /// Gets or sets the certificates.
        /// </summary>
        /// <value>The certificates.</value>
        public List<CertificateInfo> Certificates
        {
            get { return this.certificates; }
            set { this.certificates = value; }
        }
        #endregion

        #region Overridden methods
        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override String ToString()
        {
            // Prints the HTML length instead of its content, with a null page shown as 0, and
            // leaves out Certificates. Example: a success with no page prints "{Result = Success,
            // Reason = None, HtmlResponse.Length =0}". The doubled braces in the format string
            // produce literal braces.
            return String.Format("{{Result = {0}, Reason = {1}, HtmlResponse.Length ={2}}}", this.Result, this.Reason, htmlResponse==null?0:htmlResponse.Length);
        }
        #endregion
    }
}
