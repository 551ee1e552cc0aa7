/*
 * Reads and writes one size value for custom media through a TemplateSizeOp that is tied to a unit
 * key. If the primary operator reports an error, the same call is retried on a second
 * TemplateSizeOp that uses another key and no unit key. init, SetAdaptor and SetTarget forward to
 * that fallback so both operators share the model, adaptor and target. Before a write, a
 * UiSupportedParameterOp queried under 2104270 supplies bounds. For logicType 1 a list value is
 * first padded to the tray count, then each non-null entry is checked against the bounds and
 * pulled into range before the write.
 */
using System;
using System.Collections;
using Fenvevo.Core.Utils;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// 特殊用紙のプリント方向寸法(Op)
    /// </summary>
    public class CustomXSizeOp : TemplateSizeOp
    {
        /// <summary>
        /// Supplies the min/max pair used by SetProperty; it must be initialized in init before
        /// SetProperty can query it.
        /// </summary>
        private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
        /// <summary>
        /// Fallback with the same property ID but a different key and no unit key; used only when
        /// the primary operator returns an error.
        /// </summary>
        private TemplateSizeOp sfSizeOper;

        public CustomXSizeOp()
            : base(5405, "kmprnCustomMediaSizeXDir", 1,
                    "kmprnCustomMediaSizeUnit")
        {
            sfSizeOper = new TemplateSizeOp(5405, "kcprInputCustomDimXFeedDirDeclared", 1, null);
        }

        /// <seealso cref="Operator.init"/>
        public override int init(String modelName, int propID)
        {
            // Both helpers are initialized before the base operator, but only the base result is
            // returned, so a failed helper init is not reported here.
            sfSizeOper.init(modelName, propID);
            parametOp.init(modelName, 2104270);
            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Core.Adaptors.Adaptor adaptor)
        {
            base.SetAdaptor(adaptor);
            sfSizeOper.SetAdaptor(adaptor);
        }

        public override void SetTarget(Core.Adaptors.Target target)
        {
            base.SetTarget(target);
            sfSizeOper.SetTarget(target);
        }

        public override RequestResult GetProperty(object idparam)
        {
            // The fallback is tried only on an error; if it fails too, its error is what the
            // caller receives.
            RequestResult result = base.GetProperty(idparam);
            if (result.isError())
            {
                result = sfSizeOper.GetProperty(idparam);
            }
            return result;
        }

        public override RequestResult SetProperty(object idparam, Object value)
        {
            // -1 marks "bounds unknown"; the range step below runs only when both bounds were
            // parsed.
            int minValue = -1;
            int maxValue = -1;

            try
            {
                parametOp.SetPropertyID(2104270);
                RequestResult resultMinMax = parametOp.GetProperty(idparam);
                // At least two entries are needed: the first is parsed as the minimum and the
                // second as the maximum. A cast or parse exception is swallowed, leaving both at
                // -1, so the write goes ahead unchecked.
                if (resultMinMax != null && !resultMinMax.isError() && resultMinMax.VectorValue.Count > 1)
                {
                    minValue = (int.Parse((String)resultMinMax.VectorValue[0]));
                    maxValue = (int.Parse((String)resultMinMax.VectorValue[1]));
                }
            }
            catch { }

            // countTray falls back to 19 when the current value can't be read. A shorter list gets
            // nulls inserted at the front, so a 17-entry list becomes 19 with the given values
            // shifted to the end. The caller's list object is modified in place.
            if (logicType == 1 && value is IList)
            {
                int countTray = 19;
                RequestResult countResult = base.GetProperty(idparam);
                if (countResult != null && !countResult.isError() && countResult.VectorValue != null)
                    countTray = countResult.VectorValue.Count;

                IList ilist = (IList)value;
                for (int i = 0; i < countTray; ++i)
                {
                    if (i + 1 > ilist.Count)
                        ilist.Insert(0, null);
                    else if (ilist[i] != null && string.Empty == ilist[i].ToString())
                        ilist[i] = null;
                }
            }

            try
            {
                if (value is IList && minValue != -1 && maxValue != -1)
                {
                    IList ilist = (IList)value;
                    for (int i = 0; i < ilist.Count; ++i)
                    {
                        // Null entries mean "leave this tray unchanged" and skip the range check.
                        if (ilist[i] == null) continue;

                        //delta判定
                        if (!IsValueInRangeWithDelta((int)ilist[i], minValue, maxValue))
                            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

                        // An out-of-range value fails the call with invalid parameter; otherwise
                        // GetValueInRange's result replaces the entry. A non-int entry throws into
                        // the empty catch, which ends the checks but still lets the write happen.
                        ilist[i] = GetValueInRange((int)ilist[i], minValue, maxValue);
                    }
                }
            }
            catch { }

            // The write uses the same primary-then-fallback order as GetProperty.
            RequestResult result = base.SetProperty(idparam, value);
            if (result.isError())
            {
                result = sfSizeOper.SetProperty(idparam, value);
            }
            return  result;
        }
    }
}
