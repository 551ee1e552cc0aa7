/*
 * Handles the custom media length in the feed direction as an integer array. It works first
 * through a key paired with a unit key and, when that fails, through a second TemplateSizeOp on
 * another key with no unit key. A UiSupportedParameterOp supplies the supported minimum and
 * maximum, which SetProperty uses to reject or clamp each entry before writing. init forwards to
 * both helpers, while SetAdaptor and SetTarget forward only to the fallback operator.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class CustomYSizeOp : TemplateSizeOp
    {
        private const int SUPPORTED_YSIZE_PARAMETER_ID = 2104271;

        /// <summary>
        /// Fallback operator; it has no unit key, so its values are never scaled between units.
        /// </summary>
        private TemplateSizeOp sfSizeOper;
        private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        public CustomYSizeOp()
            : base((int)OperatorTypes.CUSTOM_YSIZE, "kmprnCustomMediaSizeYDir", 1, "kmprnCustomMediaSizeUnit")
        {
            sfSizeOper = new TemplateSizeOp((int)OperatorTypes.CUSTOM_YSIZE, "kcprInputCustomDimFeedDirDeclared", 1, null);
        }

        public override int init(string modelName, int propID)
        {
            sfSizeOper.init(modelName, propID);

            parametOp.init(modelName, SUPPORTED_YSIZE_PARAMETER_ID);

            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            base.SetAdaptor(adaptor);
            sfSizeOper.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            base.SetTarget(target);
            sfSizeOper.SetTarget(target);
        }

        public override RequestResult GetProperty(object idparam)
        {
            // A failed read of the primary key is retried on the fallback key, and the fallback
            // result is returned as it is, error or not.
            RequestResult res = base.GetProperty(idparam);
            if (res.isError())
                res = sfSizeOper.GetProperty(idparam);
            return res;
        }

        /// <summary>
        /// Overrides OperatorImpl.SetProperty method: Sets the value for the current
        /// URI.
        /// </summary>
        /// <param name="idparam">identification parameters</param>
        /// <param name="value">The new value</param>
        /// <returns>A OperationResult object for this operation</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            // Check for supported parameter
            int max = -1;
            // Both bounds stay -1 when the supported range can't be read or parsed, and -1 turns
            // off the range pass below.
            int min = -1;

            try
            {
                parametOp.SetPropertyID(SUPPORTED_YSIZE_PARAMETER_ID);

                RequestResult rrr = parametOp.GetProperty(idparam);
                // Needs at least two entries: index 0 is parsed as the minimum and index 1 as the
                // maximum, both from strings.
                if (rrr != null && !rrr.isError() && rrr.VectorValue.Count > 1)
                {
                    min = Int32.Parse((String)rrr.VectorValue[0]);
                    max = Int32.Parse((String)rrr.VectorValue[1]);
                }
            }
            catch { }

            // For this logic group the list is padded to the length the device currently reports,
            // or to 19 entries when that read fails. Missing entries are inserted as nulls at the
            // front, so the given values move to the end: with 2 values a and b and a length of 4,
            // the list becomes null, null, a, b. Empty strings become null. The caller's list is
            // changed in place.
            if (logicType == UiOperatorFactory.GROUP_GRADE_1 && value is IList)
            {
                int len = 19;
                RequestResult rr = base.GetProperty(idparam);
                if (rr != null && !rr.isError())
                    if (rr.VectorValue != null)
                        len = rr.VectorValue.Count;

                IList ss = (IList)value;
                for (int i = 0; i < len; ++i)
                {
                    if (i + 1 > ss.Count)
                        ss.Insert(0, null);
                    else if (ss[i] != null && String.Empty == ss[i].ToString())
                        ss[i] = null;
                }
            }
            // Any exception in this pass, such as an entry that is not a boxed int, is swallowed,
            // and the list goes on to the set as far as it was clamped.
            try
            {
                // Null entries are skipped. An entry more than DeltaSize outside the supported
                // range fails the whole set; one within the delta is clamped by GetValueInRange.
                if (value is IList && min != -1 && max != -1)
                {
                    IList ss = (IList)value;
                    for (int i = 0; i < ss.Count; ++i)
                    {
                        if (ss[i] == null)
                            continue;

                        if (!IsValueInRangeWithDelta((int)ss[i], min, max))
                            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                        ss[i] = GetValueInRange((int)ss[i], min, max);
                    }
                }
            }
            catch
            {
            }

            // call the super class
            RequestResult res = base.SetProperty(idparam, value);
            // A failed write to the primary key is repeated on the fallback key with the same,
            // already adjusted list.
            if (res.isError())
                res = sfSizeOper.SetProperty(idparam, value);

            return res;
        }
    }
}
