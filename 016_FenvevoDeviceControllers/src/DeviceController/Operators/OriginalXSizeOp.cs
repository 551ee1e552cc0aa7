/*
 * A scan original size setting built on TemplateSizeOp over kmscnMediaSNsize and
 * kmscnMediaSizeUnit. GetProperty removes sizes whose matching original description, read through
 * OriginalDescriptionOp on property 6125, starts with "DP-" or "Document". SetProperty checks each
 * size against a minimum and maximum read from property 2104272 through parametOp, then pads the
 * list with leading nulls when a special original is present. Exceptions in these extra steps are
 * swallowed, and the base result or base write goes ahead.
 */
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for OriginalXSizeOp.
    /// </summary>
    public class OriginalXSizeOp : TemplateSizeOp
    {
        private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        public OriginalXSizeOp()
            : base(5407, "kmscnMediaSNsize", 3, "kmscnMediaSizeUnit")
        {
        }

        public override int init(string modelName, int propID)
        {
            parametOp.init(modelName, 2104272);
            return base.init(modelName, propID);
        }

        public override RequestResult GetProperty(object idparam)
        {
            var result = base.GetProperty(idparam);
            // Errors from the base read are returned before any filtering.
            if (result.isError())
                return result;
            try
            {
                var specialOriginalOp = new OriginalDescriptionOp();
                specialOriginalOp.init(modelName, 6125);
                specialOriginalOp.SetAdaptor(this.adaptor);
                specialOriginalOp.SetTarget(target);
                var result1 = specialOriginalOp.GetProperty(idparam);
                //Special adf size will be shown 0 if it is not loaded paper. We should exclude this one to show.
                if (result1 != null && !result1.isError() && result1.VectorValue != null && result1.VectorValue.Count == result.VectorValue.Count)
                {
                    // Walking backwards keeps the remaining indexes valid during removal;
                    // descriptions [A4, DP-X, Letter] drop the second size. Filtering happens only
                    // when both lists have the same length.
                    for (int i = result.VectorValue.Count - 1; i >= 0; i--)
                    {
                        if (((string)result1.VectorValue[i]).StartsWith("DP-") || ((string)result1.VectorValue[i]).StartsWith("Document"))
                            result.VectorValue.RemoveAt(i);
                    }
                }
            }
            catch { }
            return result;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            try
            {
                IList values = null;
                int min = -1;
                int max = -1;
                try
                {
                    parametOp.SetPropertyID(2104272);
                    var result = parametOp.GetProperty(idparam);
                    if (result != null && !result.isError() && result.VectorValue.Count > 1)
                    {
                        // Non-numeric bounds make int.Parse throw, and the inner catch then skips
                        // the range check entirely.
                        min = int.Parse((string)result.VectorValue[0]);
                        max = int.Parse((string)result.VectorValue[1]);
                        // Only list values are range-checked; a single scalar value passes through
                        // untouched.
                        if (value is IList && min != -1 && max != -1)
                        {
                            values = (IList)value;
                            for (int i = 0; i < values.Count; i++)
                            {
                                // Null entries are skipped, which leaves padded positions alone.
                                if (values[i] == null)
                                    continue;
                                // A value failing IsValueInRangeWithDelta rejects the whole write;
                                // a passing value is replaced in the list by GetValueInRange.
                                if (!IsValueInRangeWithDelta((int)values[i], min, max))
                                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                                values[i] = GetValueInRange((int)values[i], min, max);
                            }
                        }
                    }
                }
                catch { }
                bool isSpecialOriginal = false;
                var specialOriginalOp = new OriginalDescriptionOp();
                specialOriginalOp.init(modelName, 6125);
                specialOriginalOp.SetAdaptor(this.adaptor);
                specialOriginalOp.SetTarget(target);
                var result1 = specialOriginalOp.GetProperty(idparam);
                if (result1 != null && !result1.isError() && result1.VectorValue != null)
                {
                    for (int i = 0; i < result1.VectorValue.Count; i++)
                    {
                        if (((string)result1.VectorValue[i]).StartsWith("DP-") || ((string)result1.VectorValue[i]).StartsWith("Document"))
                            isSpecialOriginal = true;
                    }
                }

                values = value as IList;
                if (isSpecialOriginal && values != null)
                {
                    // With two sizes and three descriptions, the list becomes [null, a, b]; values
                    // refers to the caller's list, so value changes too.
                    while (values.Count < result1.VectorValue.Count)
                        values.Insert(0, null);
                }
            }
            catch { }
            // The base write always runs with value, which may have been adjusted or padded in
            // place above.
            return base.SetProperty(idparam, value);
        }
    }
}
