/*
 * Wraps an auto-loaded integer setting and refuses one combination: setting "200x200" while
 * related property 20100 reads "Text Priority". Through ISubjection, the caller learns which
 * property IDs to fetch and hands their results back via RelatedProps. RelatedProps must be
 * assigned before SetProperty is called with "200x200".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocForwardedImageScanResolutionOp : TemplateIntAutoLoadOp, ISubjection
    {
        #region Constants
        const string TEXT_PRIORITY = "Text Priority";
        const string X200 = "200x200";
        #endregion

        private Dictionary<int, RequestResult> relatedProperties;

        public StoringSentDocForwardedImageScanResolutionOp() : base(6766, "kmStoreSendingOriginalImageResolution", 0, 2104408, false) { }
        #region Overrides of TemplateIntOp
        public override RequestResult SetProperty(object idparam, object value)
        {
            // Takes the string from the first related result with error 0. If none succeeded, or
            // its string is null, the check is skipped and the set goes ahead.
            if (value != null
                && value.Equals(X200)
                && relatedProperties.Where(prop => prop.Value.getError() == 0).Select(prop => prop.Value.StringValue).FirstOrDefault() is string fileForm
                && fileForm.Equals(TEXT_PRIORITY))
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            return base.SetProperty(idparam, value);
        }
        #endregion
    
        #region Implementation of ISubjection

        public List<int> RelatedPropIDs
        {
            // A new list is built on every read, so callers may change it without side effects.
            get { return new List<int>(new[] {20100}); }
        }
        Dictionary<int, RequestResult> ISubjection.RelatedProps
        {
            set { relatedProperties = value; }
        }

        #endregion
    }
}
