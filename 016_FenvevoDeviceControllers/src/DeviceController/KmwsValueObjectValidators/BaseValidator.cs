namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    using System.Collections.Generic;

    using log4net;

    using Fenvevo.Core.Adaptors;

    /// <summary>
    /// The base validator.
    /// </summary>
    internal abstract class BaseValidator : IValueObjectValidator
    {
        /// <summary>
        /// Shared by every validator; entries go to the "fenvevo.log" logger, which is where the
        /// catch blocks of derived validators report failures.
        /// </summary>
        protected readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The kmwsd l_ version.
        /// </summary>
        protected string kmwsdlVersion;

        /// <summary>
        /// The model name.
        /// </summary>
        protected string modelName;

        /// <summary>
        /// The adaptor params.
        /// </summary>
        protected AdaptorParams AdaptorParams;

        /// <summary>
        /// The validate.
        /// </summary>
        /// <param name="valueObject">
        /// The value object.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; System.Int32].
        /// </returns>
        public abstract List<int> Validate(object valueObject);

        /// <summary>
        /// The init.
        /// </summary>
        /// <param name="kmwsdlVersion">
        /// The kmwsd l_ version.
        /// </param>
        /// <param name="modelName">
        /// The model name.
        /// </param>
        /// <param name="adaptorParams">
        /// The adaptor params.
        /// </param>
        public virtual void Init(string kmwsdlVersion, string modelName, AdaptorParams adaptorParams)
        {
            // Validate reads these fields, so Init must run before Validate; nothing here checks
            // for null or empty values.
            this.kmwsdlVersion = kmwsdlVersion;
            this.modelName = modelName;
            this.AdaptorParams = adaptorParams;
        }
    }
}
