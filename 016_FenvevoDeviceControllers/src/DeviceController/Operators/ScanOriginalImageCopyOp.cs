/*
 * Integer property 6131 under the key "kmcpyOrigianalQuality". Its setter guards the two custom
 * choices, and every other value goes straight to TemplateIntAutoLoadOp.
 */
using System.Collections.Generic;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanOriginalImageCopyOp : TemplateIntAutoLoadOp
    {
        public ScanOriginalImageCopyOp()
            : base(6131, "kmcpyOrigianalQuality", 2, 2104401)
        {
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            int indexOfCustom1 = 33;
            int indexOfCustom2 = 34;

            // An exact, case-sensitive match on the string form; "custom 1" falls through to the
            // base setter.
            if (value.ToString() == "Custom 1")
            {
                return SetCustomValue(idparam, value, indexOfCustom1);
            }
            else if (value.ToString() == "Custom 2")
            {
                return SetCustomValue(idparam, value, indexOfCustom2);
            }

            return base.SetProperty(idparam, value);
        }

        /// <summary>
        /// Reads property 5399 through AllFirmwaresOp as a table keyed by int. The write proceeds
        /// only if colorTableIndex, 33 or 34, holds non-empty text.
        /// </summary>
        private RequestResult SetCustomValue(object idparam, object value, int colorTableIndex)
        {
            AllFirmwaresOp op = new AllFirmwaresOp();
            op.init(modelName, 5399);
            op.SetAdaptor(adaptor);
            op.SetTarget(target);

            RequestResult idxResult = op.GetProperty(idparam);
            if (idxResult != null && !idxResult.isError())
            {
                Dictionary<int, string> colorTable = idxResult.getValue() as Dictionary<int, string>;
                if (colorTable != null)
                {
                    if (colorTable.ContainsKey(colorTableIndex) && !string.IsNullOrEmpty(colorTable[colorTableIndex]))
                    {
                        return base.SetProperty(idparam, value);
                    }
                }
            }

            // Every other outcome, such as a failed read, a non-dictionary value, or a missing or
            // empty entry, is reported as an invalid parameter.
            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
        }
    }
}
