/*
 * Looks up a model name for a firmware code in the ModelHandler table under property 2104755, with
 * no device adaptor involved. Spaces stored as "-@@-" are restored before the name is returned.
 */
using System;
using System.Collections;
using Fenvevo.Core.Utils;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// 指定したfirmware用のモデル名称。
    /// </summary>
    public class FirmwareModelOp : OperatorImpl
    {
        private const String PARAM_FIRMWARE_CODE = "firmware_code";
        /// <summary>
        /// Example: a stored "-@@-ABC" is returned as " ABC".
        /// </summary>
        private const String REPLACE_SPACE_KEY = "-@@-";
        private const string SPACE = " ";

        public override string[] GetAdaptorType()
        {
            return new string[0];
        }

        public FirmwareModelOp()
        {
            propID = 2104755;
        }

        public override int init(String modelName, int propID)
        {
            // Only the model name is kept; there is nothing to prepare, so this always returns 0.
            this.modelName = modelName;
            return 0;
        }

        public override RequestResult GetProperty(object idparam)
        {
            // idparam must be a Hashtable; a missing firmware_code key passes null to the lookup.
            var param = (string)((Hashtable)idparam)[PARAM_FIRMWARE_CODE];
            var mh = ModelHandler.getModelHandler();
            var model = mh.getTableData(propID, param);
            if (model == null)
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            //先頭/最後にスペースがは設定できない問題によりこの暫定対策。
            return new RequestResult(model.Replace(REPLACE_SPACE_KEY, SPACE));
        }
    }
}
